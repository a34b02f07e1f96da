/*
 * Describes how one lookup column's header is drawn: the constructor stores the column and at once
 * converts its HorzAlignment into a StringAlignment, which Alignment then returns unchanged.
 */
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.ViewInfo;
using System.Drawing;

namespace DevExpress.XtraEditors.Popup {
    public class LookUpColumnHeaderObjectInfoArgs : DevExpress.Utils.Drawing.HeaderObjectInfoArgs {
        private LookUpColumnInfo column;
        private StringAlignment alignment;
        public LookUpColumnHeaderObjectInfoArgs(LookUpColumnInfo column) : base() {
            this.column = column;
            CalcHeaderAlignment();
        }
        public LookUpColumnInfo Column { get { return column; } }
        public StringAlignment Alignment { get { return alignment; } }
        void CalcHeaderAlignment() {
            // With no column there is nothing to align, so the header falls back to Near.
            if(Column == null) {
                this.alignment = StringAlignment.Near;
                return;
            }
            switch(Column.Alignment) {
                case DevExpress.Utils.HorzAlignment.Near:
                    this.alignment = StringAlignment.Near;
                    break;
                case DevExpress.Utils.HorzAlignment.Center:
                    this.alignment = StringAlignment.Center;
                    break;
                case DevExpress.Utils.HorzAlignment.Far:
                    this.alignment = StringAlignment.Far;
                    break;
                // Default picks by data kind: a Numeric FormatType aligns Far, so numbers line up
                // on the right, and every other format aligns Near.
                case DevExpress.Utils.HorzAlignment.Default: 
                    this.alignment = Column.FormatType == DevExpress.Utils.FormatType.Numeric ? StringAlignment.Far : StringAlignment.Near;
                    break;
            }
        }
    }
}
