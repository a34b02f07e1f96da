/*
 * Event data holding a date and an optional week number; DateTime and DateOnly both read Date, and
 * WeekNumber starts null.
 */
using System;
using System.ComponentModel;

namespace DevExpress.XtraEditors.Repository {
    public class CustomWeekNumberEventArgs : EventArgs {
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public DateTime Date { get; internal set; }
        public DateTime DateTime => Date;
        public DateOnly DateOnly => DateOnly.FromDateTime(DateTime);
        public int? WeekNumber { get; set; }
    }
}
