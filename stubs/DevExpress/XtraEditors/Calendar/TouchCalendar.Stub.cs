// Stand-in for the editor suite's touch calendar parts that the library's touch time pickers build
// on: the date-time mask's format elements (parsed from a custom or standard .NET pattern), the
// wheel item providers, the pick container with one panel (a wheel with a selected index) per
// provider, the touch calendar control, its handler and view info bases, the touch popup form with
// its OK/Cancel result, and the time editor. Wheels are not drawn; touch and mouse input only
// reaches the container's handlers, which do nothing here.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data.Mask.Internal;
using DevExpress.XtraEditors.Calendar;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraEditors.Popups;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.Data.Mask.Internal {
    public partial class DateTimeMaskFormatElement {
        public DateTimeMaskFormatElement(string mask, bool editable) { Mask = mask; Editable = editable; }
        public string Mask { get; }
        public bool Editable { get; }
    }
    public abstract partial class DateTimeMaskFormatElementEditable : DateTimeMaskFormatElement {
        protected DateTimeMaskFormatElementEditable(string mask) : base(mask, true) { }
    }
    public partial class DateTimeMaskFormatElement_h12 : DateTimeMaskFormatElementEditable { public DateTimeMaskFormatElement_h12(string mask) : base(mask) { } }
    public partial class DateTimeMaskFormatElement_H24 : DateTimeMaskFormatElementEditable { public DateTimeMaskFormatElement_H24(string mask) : base(mask) { } }
    public partial class DateTimeMaskFormatElement_Min : DateTimeMaskFormatElementEditable { public DateTimeMaskFormatElement_Min(string mask) : base(mask) { } }
    public partial class DateTimeMaskFormatElement_s : DateTimeMaskFormatElementEditable { public DateTimeMaskFormatElement_s(string mask) : base(mask) { } }
    public partial class DateTimeMaskFormatElement_d : DateTimeMaskFormatElementEditable { public DateTimeMaskFormatElement_d(string mask) : base(mask) { } }
    public partial class DateTimeMaskFormatElement_Month : DateTimeMaskFormatElementEditable { public DateTimeMaskFormatElement_Month(string mask) : base(mask) { } }
    public partial class DateTimeMaskFormatElement_Year : DateTimeMaskFormatElementEditable { public DateTimeMaskFormatElement_Year(string mask) : base(mask) { } }
    public partial class DateTimeMaskFormatElement_AmPm : DateTimeMaskFormatElementEditable { public DateTimeMaskFormatElement_AmPm(string mask) : base(mask) { } }

    public static partial class DateTimeMaskManagerHelper {
        /// <summary>The mask's elements in order: a run of one pattern letter is an editable element, anything else a literal.</summary>
        public static IEnumerable<DateTimeMaskFormatElement> GetFormatInfo(DateTimeMaskManager manager) {
            // A one-letter mask is a .NET standard format, so the culture's first pattern for that
            // letter takes its place; for example, "T" turns into the culture's first long-time
            // pattern. A letter the culture has no standard pattern for makes
            // GetAllDateTimePatterns throw FormatException.
            string mask = manager.Mask;
            if(mask.Length == 1) mask = manager.Culture.DateTimeFormat.GetAllDateTimePatterns(mask[0]).First();
            // Runs are cut only where the letter changes, and quotes and backslashes are plain
            // characters here. So in "h 'h'" the quoted h still gives an hour element. .NET custom
            // patterns, and the library's parser, treat quoted text and backslash escapes as
            // literals. "h:mm tt" gives h12("h"), literal(":"), Min("mm"), literal(" ") and
            // AmPm("tt").
            for(int i = 0; i < mask.Length;) {
                char c = mask[i];
                int end = i;
                while(end < mask.Length && mask[end] == c) end++;
                string run = mask.Substring(i, end - i);
                i = end;
                switch(c) {
                    case 'h': yield return new DateTimeMaskFormatElement_h12(run); break;
                    case 'H': yield return new DateTimeMaskFormatElement_H24(run); break;
                    case 'm': yield return new DateTimeMaskFormatElement_Min(run); break;
                    case 's': yield return new DateTimeMaskFormatElement_s(run); break;
                    // "d" and "dd" give an editable day element. Longer runs such as "ddd" or
                    // "dddd" stand for the weekday name and are kept as a fixed literal here.
                    case 'd': yield return run.Length <= 2 ? (DateTimeMaskFormatElement)new DateTimeMaskFormatElement_d(run) : new DateTimeMaskFormatElement(run, false); break;
                    case 'M': yield return new DateTimeMaskFormatElement_Month(run); break;
                    case 'y': yield return new DateTimeMaskFormatElement_Year(run); break;
                    case 't': yield return new DateTimeMaskFormatElement_AmPm(run); break;
                    default: yield return new DateTimeMaskFormatElement(run, false); break;
                }
            }
        }
    }
}

namespace DevExpress.Data.Mask {
    public partial class DateTimeMaskManager {
        /// <summary>
        /// Only the mask and the culture are kept; isOperatorMask, allowNull and the last two
        /// arguments are ignored. The library's manager uses allowNull to decide whether the value
        /// can be cleared to null. An empty or null mask becomes "T".
        /// </summary>
        public DateTimeMaskManager(string mask, bool isOperatorMask, CultureInfo culture, bool allowNull, object arg5, object arg6) {
            Mask = string.IsNullOrEmpty(mask) ? "T" : mask;
            Culture = culture ?? CultureInfo.CurrentCulture;
        }
        public string Mask { get; }
        public CultureInfo Culture { get; }
        public DateTime? EditValue { get; private set; }
        public void SetInitialEditValue(DateTime value) { EditValue = value; }
    }
}

namespace DevExpress.XtraEditors.Calendar {
    public enum DateEditCalendarViewType { MonthInfo, YearInfo, YearsInfo, YearsGroupInfo, QuarterInfo }
    public partial class CalendarHitInfo { }
    public partial class CalendarCellViewInfo { }
    public partial class CalendarAreaViewInfoBase { }

    /// <summary>The calendar's input handler: the selected date and the mouse and key events, which do nothing here.</summary>
    public partial class CalendarControlHandlerBase {
        DateTime selectedDate;
        public CalendarControlHandlerBase(Controls.CalendarControlBase calendar) { CalendarControl = calendar; }
        public Controls.CalendarControlBase CalendarControl { get; }
        public DateTime SelectedDate { get { return selectedDate; } set { selectedDate = value; OnSelectedDateChanged(); } }
        protected internal virtual DateTime CheckUpdateValidDate() { return SelectedDate; }
        protected internal virtual void UpdatePickContainer() { }
        protected internal virtual bool WndProc(ref Message m) { return false; }
        public virtual void OnMouseDown(MouseEventArgs e) { }
        public virtual void OnMouseClick(MouseEventArgs e) { }
        public virtual void OnMouseUp(MouseEventArgs e) { }
        public virtual void OnMouseMove(MouseEventArgs e) { }
        public virtual void OnMouseLeave(EventArgs e) { }
        public virtual void OnMouseWheel(MouseEventArgs e) { }
        public virtual bool OnKeyDown(KeyEventArgs e) { return false; }
        protected virtual DateTime GetCalendarDateTime() { return SelectedDate; }
        protected virtual void OnSelectedDateChanged() { }
    }

    public abstract partial class CalendarViewInfoBase : ViewInfo.BaseStyleControlViewInfo {
        protected CalendarViewInfoBase(BaseStyleControl calendar) : base(calendar) { }
        protected virtual bool UpdateVisualInfo(CalendarHitInfo info) { return false; }
        protected internal abstract void UpdateClock();
        public abstract CalendarAreaViewInfoBase RightArea { get; }
        protected internal abstract CalendarHitInfo PressedInfo { get; set; }
        protected internal abstract CalendarHitInfo HoverInfo { get; set; }
        protected internal abstract void OnStateChanged(DateEditCalendarViewType prevView, DateEditCalendarViewType currView, bool shouldUpdateLayout);
        protected internal abstract void OnStateChanging(DateEditCalendarViewType prevView, DateEditCalendarViewType currView, bool shouldUpdateLayout);
        protected internal abstract void OnViewChanged(DateEditCalendarViewType prevView, DateEditCalendarViewType currView, bool shouldUpdateLayout);
        protected internal abstract void OnViewChanging(DateEditCalendarViewType prevView, DateEditCalendarViewType currView, bool shouldUpdateLayout);
        protected internal abstract void ResetContextButtons();
        protected internal abstract void ResetAnimation();
        public abstract CalendarHitInfo CalcHitInfo(Point point);
        protected internal abstract CalendarCellViewInfo GetFirstActiveVisibleCellInfo();
        protected internal abstract CalendarCellViewInfo GetLastActiveVisibleCellInfo();
        public abstract CalendarCellViewInfo GetCellByDate(DateTime dateTime);
        public abstract void UpdateVisualInfo();
        public abstract List<CalendarCellViewInfo> GetSelectedCells();
        public Rectangle ContentRect { get; protected set; }
        protected virtual void CalcRects() { BaseCalcRects(); }
        protected void BaseCalcRects() { ContentRect = OwnerControl == null ? Rectangle.Empty : OwnerControl.ClientRectangle; }
    }
}

namespace DevExpress.XtraEditors.Popups {
    public partial interface ITouchCalendarControl {
        bool RaiseDisableCalendarDate(DateTime date);
        void Invalidate();
    }

    public partial interface IItemsProvider {
        bool IsDateProvider { get; }
        int ItemsCount { get; }
        int FirstItemIndex { get; }
        int FirstDrawingItemIndex { get; }
        int LastDrawingItemIndex { get; }
    }

    /// <summary>The items of one wheel: ItemsCount of them, of which those from the min to the max index can be picked.</summary>
    public abstract partial class BaseCalendarItemsProvider : IItemsProvider {
        int? first, last;
        protected BaseCalendarItemsProvider(int itemsCount) { ItemsCount = itemsCount; }
        public int ItemsCount { get; private set; }
        public int StartIndex { get; set; }
        public bool HasNegativeValue { get; set; }
        public int Increment { get; set; } = 1;
        public virtual bool IsDateProvider { get { return false; } }
        public int FirstItemIndex { get { return 0; } }
        public int FirstDrawingItemIndex { get { return first ?? 0; } }
        public int LastDrawingItemIndex { get { return last ?? ItemsCount - 1; } }
        public void SetMinMaxValue(int start, int last) { first = start < 0 ? (int?)null : start; this.last = last < 0 ? (int?)null : last; }
        public void SetItemsCount(int count) { ItemsCount = count; }
    }
    public partial class HoursItemsProvider : BaseCalendarItemsProvider { public HoursItemsProvider(int count) : base(count) { } }
    public partial class MinsItemsProvider : BaseCalendarItemsProvider { public MinsItemsProvider(int count) : base(count) { } }
    public partial class SecondsItemsProvider : BaseCalendarItemsProvider { public SecondsItemsProvider(int count) : base(count) { } }
    public partial class MeridiemItemsProvider : BaseCalendarItemsProvider { public MeridiemItemsProvider(int count) : base(count) { } }
    public partial class DaysItemsProvider : BaseCalendarItemsProvider { public DaysItemsProvider(int count) : base(count) { } public override bool IsDateProvider { get { return true; } } }
    public partial class MonthItemsProvider : BaseCalendarItemsProvider { public MonthItemsProvider(int count) : base(count) { } public override bool IsDateProvider { get { return true; } } }
    public partial class YearItemsProvider : BaseCalendarItemsProvider { public YearItemsProvider(int count) : base(count) { } public override bool IsDateProvider { get { return true; } } }

    public partial class PickItemInfo {
        public PickItemInfo(PickItemsPanel panel, int index) { Panel = panel; Index = index; }
        public PickItemsPanel Panel { get; }
        public int Index { get; }
    }

    /// <summary>One wheel: its items' provider and the selected item's index (kept within the items).</summary>
    public partial class PickItemsPanel {
        public PickItemsPanel(IItemsProvider provider) { ItemsProvider = provider; }
        public IItemsProvider ItemsProvider { get; }
        public int SelectedItemIndex { get; private set; } = -1;
        public bool ItemIsSelected { get { return SelectedItemIndex >= 0; } }
        public bool IsReady { get; set; } = true;
        public bool Loop { get; set; } = true;
        public void SelectItem(int index) { SelectedItemIndex = Math.Max(-1, Math.Min(index, ItemsProvider.ItemsCount - 1)); IsReady = true; }
        public PickItemInfo FindItemByIndex(int index) { return index < 0 || index >= ItemsProvider.ItemsCount ? null : new PickItemInfo(this, index); }
    }

    /// <summary>The wheels: a panel for each item (provider) added, found again by that item.</summary>
    public partial class CalendarPickItemsContainer {
        readonly Dictionary<object, PickItemsPanel> panels = new Dictionary<object, PickItemsPanel>();
        public CalendarPickItemsContainer() { Items = new PickItems(this); }
        public Control Owner { get; set; }
        public Collection<object> Items { get; }
        public bool IsReady { get { return Owner != null && Items.Count > 0; } }
        public PickItemsPanel SelectedPanel { get; set; }
        public PickItemsPanel FindPanelByItem(object item) { return item != null && panels.TryGetValue(item, out PickItemsPanel panel) ? panel : null; }
        public PickItemInfo GetItemByPoint(Point point) { return null; }
        public void OnPropertiesChanged() { }
        public bool ProcessTouchEvents(ref Message m) { return false; }
        public void OnMouseDown(MouseEventArgs e) { }
        public void OnMouseClick(MouseEventArgs e) { }
        public void OnMouseUp(MouseEventArgs e) { }
        public void OnMouseMove(MouseEventArgs e) { }
        public void OnMouseWheel(MouseEventArgs e) { }
        public void OnKeyDown(KeyEventArgs e) { }
        sealed partial class PickItems : Collection<object> {
            readonly CalendarPickItemsContainer owner;
            public PickItems(CalendarPickItemsContainer owner) { this.owner = owner; }
            protected override void InsertItem(int index, object item) { base.InsertItem(index, item); owner.panels[item] = new PickItemsPanel(item as IItemsProvider); }
            protected override void ClearItems() { base.ClearItems(); owner.panels.Clear(); owner.SelectedPanel = null; }
        }
    }

    /// <summary>A touch calendar: its handler (made when first asked for) keeps the wheels and the selected date.</summary>
    public partial class TouchCalendar : Controls.CalendarControlBase, ITouchCalendarControl {
        TouchCalendarHandler handler;
        public TouchCalendarHandler Handler { get { return handler ?? (handler = CreateHandler()); } }
        protected virtual TouchCalendarHandler CreateHandler() { return new TouchCalendarHandler(this); }
        protected virtual BaseControl OwnerEdit { get { return null; } }
        public bool IsInitialized { get; private set; }
        /// <summary>Makes the handler and its wheels for the current owner.</summary>
        public void Initialize() { Handler.CreateProviders(); IsInitialized = true; }
        public event EventHandler<DisableCalendarDateEventArgs> DisableCalendarDate;
        public bool RaiseDisableCalendarDate(DateTime date) {
            var e = new DisableCalendarDateEventArgs(date);
            DisableCalendarDate?.Invoke(this, e);
            return e.IsDisabled;
        }
        public void OnMouseWheelCore(MouseEventArgs e) { Handler.OnMouseWheel(e); }
    }
    public partial class DisableCalendarDateEventArgs : EventArgs {
        public DisableCalendarDateEventArgs(DateTime date) { Date = date; }
        public DateTime Date { get; }
        public bool IsDisabled { get; set; }
    }
}

namespace DevExpress.XtraEditors.Popup {
    public partial class PopupBaseFormViewInfo {
        public PopupBaseFormViewInfo(PopupBaseForm form) { Form = form; }
        public PopupBaseForm Form { get; }
        protected Rectangle fClientRect;
        public Rectangle ClientRect { get { return fClientRect; } }
        public void Calculate(Rectangle bounds) { CalcClientRect(bounds); }
        protected virtual void CalcClientRect(Rectangle bounds) { fClientRect = Rectangle.Inflate(bounds, -1, -1); }
    }
    public partial class CustomBlobPopupFormViewInfo : PopupBaseFormViewInfo {
        public CustomBlobPopupFormViewInfo(PopupBaseForm form) : base(form) { }
    }

    /// <summary>
    /// A popup holding a touch calendar: made with the form, it gets the owner's value through
    /// SetDate; OK keeps the calendar's value (ResultValue), Cancel the value it had before.
    /// </summary>
    public abstract partial class TouchPopupForm : PopupBaseForm {
        protected TouchPopupForm(PopupBaseEdit ownerEdit) : base(ownerEdit) {
            ViewInfo = CreateViewInfo();
            CreateTouchCalendar();
            Controls.Add(TouchCalendar);
            TouchCalendar.Initialize();
            SetDate(ownerEdit?.EditValue);
        }
        public TouchCalendar TouchCalendar { get; protected set; }
        public PopupBaseFormViewInfo ViewInfo { get; }
        protected abstract void CreateTouchCalendar();
        public virtual void SetDate(object val) { }
        protected bool IsNull(object value) { return value == null || value is DBNull; }
        public object OldEditValue { get; set; }
        public bool IsCancel { get; private set; }
        public override object ResultValue { get { return IsCancel ? OldEditValue : TouchCalendar.Handler.SelectedDate; } }
        public void PerformOk() { OnOkButtonClick(); }
        public void PerformCancel() { OnCloseButtonClick(); }
        protected virtual void OnOkButtonClick() { IsCancel = false; DialogResult = DialogResult.OK; }
        protected virtual void OnCloseButtonClick() { IsCancel = true; DialogResult = DialogResult.Cancel; }
    }
}

namespace DevExpress.XtraEditors.Design {
    public partial class TimeSpanUITypeEditor : System.Drawing.Design.UITypeEditor {
        public void CloseDropDown() { }
    }
}

namespace DevExpress.XtraEditors.Repository {
    public partial class RepositoryItemTimeEdit {
        public string EditMask { get { return string.IsNullOrEmpty(Mask.EditMask) ? "T" : Mask.EditMask; } set { Mask.EditMask = value; } }
        public int TouchUISecondIncrement { get; set; } = 1;
        public int TouchUIMinuteIncrement { get; set; } = 1;
        public DateTime TouchUIMinValue { get; set; } = DateTime.MinValue;
        public DateTime TouchUIMaxValue { get; set; } = DateTime.MaxValue;
    }
}

namespace DevExpress.XtraEditors {
    /// <summary>A time editor: its EditValue is a DateTime (Time), shown in the edit mask's format.</summary>
    public partial class TimeEdit : PopupBaseEdit {
        object editValue;
        protected override void CreateRepositoryItem() { fProperties = new RepositoryItemTimeEdit(); fProperties.SetOwnerEdit(this); }
        public new RepositoryItemTimeEdit Properties { get { return (RepositoryItemTimeEdit)base.Properties; } }
        public DateTime Time { get { return editValue is DateTime time ? time : DateTime.MinValue; } set { EditValue = value; } }
        public bool IsRightToLeft { get { return RightToLeft == RightToLeft.Yes; } }
        public override object EditValue {
            get { return editValue; }
            set { editValue = value; base.Text = value is DateTime time ? time.ToString(Properties.EditMask) : Convert.ToString(value); }
        }
    }
}

