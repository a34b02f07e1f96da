/*
 * Calendar control hidden from the toolbox that sizes itself automatically, shows the Vista view
 * whenever CalendarView is Default, and never draws a focus rectangle on a cell.
 */
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using System.ComponentModel;
using DevExpress.Utils;

namespace DevExpress.XtraEditors {
    [ToolboxItem(false)]
    public class VistaCalendarControl : CalendarControl {
        public VistaCalendarControl()
            : base() {
            AutoSize = true;
        }
        protected internal override CalendarView ActualCalendarView {
            get {
                if(this.CalendarView == CalendarView.Default) return CalendarView.Vista;
                return base.CalendarView;
            }
        }
        protected internal override bool ShouldDrawCellFocusRect { get { return false; } }
    }
}
