// Stand-in for the editor suite's calendar parts that the library's calendar files build on: the
// calendar control and its view setting, the date-time owner that DateEdit's value converter asks,
// and the edit-value conversion arguments. Plain holders; nothing is drawn.
using System;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Controls {
    public partial class CalendarControlBase : BaseStyleControl { }

    public partial class ConvertEditValueEventArgs : EventArgs {
        public ConvertEditValueEventArgs(object value) { Value = value; }
        public object Value { get; set; }
        public bool Handled { get; set; }
    }
}

namespace DevExpress.XtraEditors.Repository {
    /// <summary>What DateEditValueConverter asks its owner: the parsed and formatted value, and the null date.</summary>
    public partial interface IDateTimeOwner {
        ConvertEditValueEventArgs DoParseEditValue(object value);
        ConvertEditValueEventArgs DoFormatEditValue(object value);
        object NullDate { get; }
    }
}

namespace DevExpress.XtraEditors {
    public enum CalendarView { Default, Classic, Vista, TouchUI }

    /// <summary>A calendar: its view setting and the view it actually shows.</summary>
    public partial class CalendarControl : CalendarControlBase {
        public CalendarView CalendarView { get; set; }
        protected internal virtual CalendarView ActualCalendarView { get { return CalendarView; } }
        protected internal virtual bool ShouldDrawCellFocusRect { get { return true; } }
    }
}

namespace DevExpress.XtraEditors.Repository {
    /// <summary>The date editor's settings answer its value converter: values pass unparsed and unformatted.</summary>
    public partial class RepositoryItemDateEdit : IDateTimeOwner {
        public object NullDate { get; set; }
        public ConvertEditValueEventArgs DoParseEditValue(object value) { return new ConvertEditValueEventArgs(value); }
        public ConvertEditValueEventArgs DoFormatEditValue(object value) { return new ConvertEditValueEventArgs(value); }
    }
}
