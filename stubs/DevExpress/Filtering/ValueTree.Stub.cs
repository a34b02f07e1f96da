// Stand-in for the editor suite's Excel-style filter UI parts that the library's value tree and
// templates use (DevExpress.XtraEditors.Filtering.Controls / .Templates, DevExpress.XtraWaitForm):
// the value tree's node (a value, a text, its interval as Tag, a check state with
// "indeterminate", and the child nodes for months, days, hours, minutes, seconds), the "select
// all" element, the progress panel (none is shown here), the period and user-defined lists, and
// the filter templates, which are empty user controls of their own types.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils.Filtering.Internal;

namespace DevExpress.XtraWaitForm {
    public partial class ProgressPanel : Control { }
    /// <summary>No progress panel is shown here.</summary>
    public static partial class ProgressTracker {
        public static bool EnsureProgressPanel(ref ProgressPanel panel, int count) { return false; }
        public static void CompleteVisibleProgress() { }
        public static void DestroyProgressPanel(ref ProgressPanel panel) { panel?.Dispose(); panel = null; }
    }
}

namespace DevExpress.XtraEditors.Filtering.Controls {
    /// <summary>The "select all" entry of a value tree.</summary>
    public partial class TreeShowAllElement {
        readonly string name;
        public TreeShowAllElement(FilterTreeControl tree, string name) { Tree = tree; this.name = name; }
        public FilterTreeControl Tree { get; }
        public override string ToString() { return name ?? DevExpress.XtraEditors.Controls.Localizer.Active.GetLocalizedString(DevExpress.XtraEditors.Controls.StringId.FilterShowAll); }
    }

    /// <summary>A node of the value tree: Value is its part of the date or time (year, month, ...), Tag its interval.</summary>
    public partial class FilterTreeNode : TreeNode {
        public FilterTreeNode(object value) : this(value, value?.ToString(), null) { }
        public FilterTreeNode(object value, string text, object tag) : base(text) { Value = value; Tag = tag; }
        public object Value { get; }
        public bool IsIndeterminate { get; set; }
        public CheckState CheckState { get { return IsIndeterminate ? CheckState.Indeterminate : Checked ? CheckState.Checked : CheckState.Unchecked; } }
        public IEnumerable<FilterTreeNode> GetNodes() { return Nodes.Cast<FilterTreeNode>(); }
        public int GetNodesCount() { return Nodes.Count; }
        public void EnsureCompactedNodes() { }
        public void CompactNodes() { }
        /// <summary>True when there is no predicate, or this node or one of its children passes it.</summary>
        public bool ApplyFilter(Func<TreeNode, bool> predicate) { return predicate == null || predicate(this) || GetNodes().Any(n => n.ApplyFilter(predicate)); }

        /// <summary>The child of that value (the last child when the values come in order), added if it is not there.</summary>
        FilterTreeNode AddChild(object value, string text, object interval) {
            if(Nodes.Count > 0 && Equals(((FilterTreeNode)Nodes[Nodes.Count - 1]).Value, value)) return (FilterTreeNode)Nodes[Nodes.Count - 1];
            var node = new FilterTreeNode(value, text, interval);
            Nodes.Add(node);
            return node;
        }
        static readonly TimeSpan tick = TimeSpan.FromTicks(1);
        public FilterTreeNode AddMonth(CultureInfo culture, DateTime date) {
            var start = new DateTime(date.Year, date.Month, 1);
            return AddChild(date.Month, culture.DateTimeFormat.GetMonthName(date.Month), new DateInterval(start, start.AddMonths(1) - tick));
        }
        public FilterTreeNode AddMonth(CultureInfo culture, DateOnly date) {
            var start = new DateOnly(date.Year, date.Month, 1);
            return AddChild(date.Month, culture.DateTimeFormat.GetMonthName(date.Month), new DateOnlyInterval(start, start.AddMonths(1).AddDays(-1)));
        }
        public FilterTreeNode AddDay(DateTime date) { return AddChild(date.Day, date.Day.ToString(), new DateInterval(date.Date, date.Date.AddDays(1) - tick)); }
        public FilterTreeNode AddDay(DateOnly date) { return AddChild(date.Day, date.Day.ToString(), new DateOnlyInterval(date, date)); }
        FilterTreeNode AddDuration(string unit, int value, TimeSpan start, TimeSpan length) { return AddChild(value, unit + ":" + value, new DurationInterval(start, start + length - tick)); }
        public FilterTreeNode AddHours(TimeSpan duration) { return AddDuration("Hours", duration.Hours, new TimeSpan(duration.Days, duration.Hours, 0, 0), TimeSpan.FromHours(1)); }
        public FilterTreeNode AddMinutes(TimeSpan duration) { return AddDuration("Minutes", duration.Minutes, new TimeSpan(duration.Days, duration.Hours, duration.Minutes, 0), TimeSpan.FromMinutes(1)); }
        public FilterTreeNode AddSeconds(TimeSpan duration) { return AddDuration("Seconds", duration.Seconds, new TimeSpan(duration.Days, duration.Hours, duration.Minutes, duration.Seconds), TimeSpan.FromSeconds(1)); }
        FilterTreeNode AddTime(int value, TimeSpan start, TimeSpan length) { return AddChild(value, value.ToString(), new TimeInterval(TimeOnly.FromTimeSpan(start), TimeOnly.FromTimeSpan(start + length - tick))); }
        public FilterTreeNode AddMinute(TimeOnly time) { return AddTime(time.Minute, new TimeSpan(time.Hour, time.Minute, 0), TimeSpan.FromMinutes(1)); }
        public FilterTreeNode AddSecond(TimeOnly time) { return AddTime(time.Second, new TimeSpan(time.Hour, time.Minute, time.Second), TimeSpan.FromSeconds(1)); }
        public FilterTreeNode AddMillisecond(TimeOnly time) { return AddTime(time.Millisecond, new TimeSpan(0, time.Hour, time.Minute, time.Second, time.Millisecond), TimeSpan.FromMilliseconds(1)); }
    }

    public partial class DatePeriodsList : Control, ISupportInitialize {
        public void BeginInit() { }
        public void EndInit() { }
    }
    public partial class UserDefinedList : Control, ISupportInitialize {
        public void BeginInit() { }
        public void EndInit() { }
    }
    public partial class CustomUIFiltersTemplateSelectorComboBox : ImageComboBoxEdit { }
}

namespace DevExpress.XtraEditors.Filtering.Templates.Range {
    public partial class DefaultTemplate : XtraUserControl { }
    public partial class RangeTemplate : XtraUserControl { }
    public partial class TextTemplate : XtraUserControl { }
    public partial class SpinTemplate : XtraUserControl { }
}
namespace DevExpress.XtraEditors.Filtering.Templates.DateTimeRange {
    public partial class DefaultTemplate : XtraUserControl { }
    public partial class TreeTemplate : XtraUserControl { }
    public partial class DateTreeTemplate : XtraUserControl { }
    public partial class PickerTemplate : XtraUserControl { }
    public partial class DateSelectorTemplate : XtraUserControl { }
    public partial class RangeTemplate : XtraUserControl { }
    public partial class CalendarTemplate : XtraUserControl { }
}
namespace DevExpress.XtraEditors.Filtering.Templates.Choice {
    public partial class DefaultTemplate : XtraUserControl { }
    public partial class CheckTemplate : XtraUserControl { }
    public partial class ToggleTemplate : XtraUserControl { }
    public partial class ListTemplate : XtraUserControl { }
    public partial class DropDownTemplate : XtraUserControl { }
}
namespace DevExpress.XtraEditors.Filtering.Templates.Lookup {
    public partial class DefaultTemplate : XtraUserControl { }
    public partial class ListTemplate : XtraUserControl { }
    public partial class DropDownTemplate : XtraUserControl { }
    public partial class SearchListTemplate : XtraUserControl { }
    public partial class TokenTemplate : XtraUserControl { }
}
namespace DevExpress.XtraEditors.Filtering.Templates.Group {
    public partial class ListTemplate : XtraUserControl { }
}
