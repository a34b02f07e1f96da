/*
 * A touch-style date and time picker handler that turns the editable elements of a date-time mask
 * into scrolling item columns, one provider per element, shown as panels in a pick container.
 * CreateProviders rebuilds the provider list from the mask manager's format elements and copies it
 * into the container in the same order, so provider i and container item i always describe the
 * same column. Reading goes from panel selections to a DateTime through GetDateTimeFromContainer,
 * which clamps the day to the month's length. Writing goes from SelectedDate back to panel indices
 * through SetDate. Mouse, wheel, key and touch input is forwarded to the container, and the item
 * under the pointer or keyboard is tracked as HotItem.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Collections;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Calendar;
using DevExpress.XtraEditors.Controls;
using DevExpress.Data.Mask.Internal;
using DevExpress.Data.Mask;
using DevExpress.Skins;
using DevExpress.Utils.Internal;
using DevExpress.Utils.Drawing;
namespace DevExpress.XtraEditors.Popups {
    /// <summary>
    /// Several members are empty or constant virtual hooks here (CheckSelectedDate, AddNewProvider,
    /// AddCustomProviders, GetStartItemIndex, ShouldUpdatePanels and others), so the base handler
    /// builds no columns until a derived class supplies them.
    /// </summary>
    public class TouchCalendarHandler : CalendarControlHandlerBase {
        ITouchCalendarControl calendar;
        public TouchCalendarHandler(ITouchCalendarControl calendar) : base(calendar as CalendarControlBase) {
            this.calendar = calendar;
            // Init is virtual and runs inside the base constructor, so an override executes before
            // the derived class's constructor body has run.
            Init();
        }
        protected virtual void Init() {
            // SelectedDate must be set before the providers are built, because
            // InitializeItemsControl seeds the mask manager with it and the panel indices are
            // later derived from it.
            this.SelectedDate = DateTime.Today;
            // The container has to exist before CreateProviders, which clears and refills its
            // Items.
            this.PickContainer = CreatePickContainer();
            this.TotalProviders = 0;
            this.CreateProviders();
        }
        public ITouchCalendarControl Calendar { get { return calendar; } }
        public int TotalProviders { get; set; }
        #region ContainerCreation
        protected virtual CalendarPickItemsContainer CreatePickContainer() {
            var res = new CalendarPickItemsContainer();
            res.Owner = this.Calendar as Control;
            return res;
        }
        #endregion  ContainerCreation
        #region OnStartMostMethods
        /// <summary>
        /// Starts as default(DateTime), so the first OnDateChanged call goes through unless the
        /// panels produce that same minimum value.
        /// </summary>
        DateTime lastSelectedDate;
        /// <summary>
        /// Recomputes the date from the panels and returns early when it equals the last one seen.
        /// Repeated change notifications with the same result then skip the selection check and the
        /// panel update.
        /// </summary>
        public virtual void OnDateChanged() {
            var newDate = GetDateTimeFromContainer();
            if(lastSelectedDate.Equals(newDate)) return;
            this.lastSelectedDate = newDate;
            this.SelectedDate = newDate;
            if(PickContainer.IsReady)
                CheckSelectedDate();
            if(ShouldUpdatePanels) UpdatePanels();
        }
        protected virtual void CheckSelectedDate() {

        }
        /// <summary>
        /// Asks the calendar whether the date is disabled. If it is, SelectedDate and the panels
        /// stay unchanged and false is returned. Otherwise the date is stored and pushed into every
        /// column through SetDate.
        /// </summary>
        protected bool SelectEnabledDate(DateTime date) {
            if(Calendar.RaiseDisableCalendarDate(date))
                return false;
            this.SelectedDate = date;
            SetDate();
            return true;
        }
        #endregion
        #region DateCheck
        /// <summary>
        /// Panel indices are zero-based, so year and month get +1; a missing column falls back to
        /// SelectedDate. Example: year index 2023 gives 2024, month index 1 gives February, and a
        /// day index of 30 (the 31st) gives realDays 29. The day panel is moved to index 28, its
        /// item count is cut to 29, and the result is 29 February 2024.
        /// </summary>
        protected internal override DateTime CheckUpdateValidDate() {
            int year = GetValueFromContainer(typeof(YearItemsProvider));
            if(year == -1) year = SelectedDate.Year;
            else year++;
            int month = GetValueFromContainer(typeof(MonthItemsProvider));
            if(month == -1) month = SelectedDate.Month;
            else month++;
            var dayPanel = GetPanelFromType(typeof(DaysItemsProvider));
            int day = dayPanel == null ? SelectedDate.Day : dayPanel.SelectedItemIndex + 1;
            var realDays = DateTime.DaysInMonth(year, month);
            if(dayPanel != null) {
                if(day > realDays) {
                    dayPanel.SelectItem(realDays - 1);
                }
                dayPanel.IsReady = false;
                // The day provider is created with 31 items, so its count is resized here to match
                // the chosen month.
                if(dayPanel.ItemsProvider.ItemsCount != realDays)
                    ((DaysItemsProvider)dayPanel.ItemsProvider).SetItemsCount(realDays);
            }
            day = Math.Min(day, realDays);
            var dateTime = new DateTime(year, month, day);
            return dateTime;
        }
        /// <summary>
        /// When there is no hour, minute or second column, the date is returned at midnight. If any
        /// one of them exists, the missing parts become zero, so a single hour column at 14 yields
        /// 14:00:00.
        /// </summary>
        protected internal DateTime GetDateTimeFromContainer() {
            var date = CheckUpdateValidDate();
            int hours = GetHoursFromContainer();
            int mins = GetValueFromContainer(typeof(MinsItemsProvider));
            int secs = GetValueFromContainer(typeof(SecondsItemsProvider));
            if(hours == -1 && mins == -1 && secs == -1) return date;
            if(hours == -1) hours = 0;
            if(mins == -1) mins = 0;
            if(secs == -1) secs = 0;
            return new DateTime(date.Year, date.Month,date.Day, hours, mins, secs);
        }
        /// <summary>
        /// Maps one item of a column to a date. A year item maps to 1 January of that year and a
        /// month item to the first of that month in the current year. A day item maps to that day
        /// of the current month, but falls back to the current date when it lies past the month's
        /// end, as index 29 in February 2023 (day 30 &gt; 28) does. Any other provider returns the
        /// current date.
        /// </summary>
        public virtual DateTime GetDateFromIndex(IItemsProvider provider, int itemIndex) {
            var date = GetDateTimeFromContainer();
            int num = itemIndex + 1;
            if(provider is YearItemsProvider)
                return new DateTime(num, 1, 1);
            if(provider is MonthItemsProvider)
                return new DateTime(date.Year, num, 1);
            if(provider is DaysItemsProvider) {
                if(num > DateTime.DaysInMonth(date.Year, date.Month))
                    return date;
                return new DateTime(date.Year, date.Month, num);
            }
            return date;
        }
        /// <summary>
        /// Returns the span a column item covers: a whole month for the month provider, 1 January
        /// to 31 December for the year provider, and a single-day range (start equals end) for
        /// everything else.
        /// </summary>
        public DateTime[] GetDateRangeForProvider(IItemsProvider provider, DateTime date) {
            DateTime start;
            DateTime end;
            var range = new DateTime[2];
            if(provider is MonthItemsProvider) {
                start = new DateTime(date.Year, date.Month, 1);
                end = new DateTime(date.Year, date.Month, DateTime.DaysInMonth(date.Year, date.Month));
                range[0] = start;
                range[1] = end;
                return range;
            }
            if(provider is YearItemsProvider) {
                start = new DateTime(date.Year, 1, 1);
                end = new DateTime(date.Year, 12, 31);
                range[0] = start;
                range[1] = end;
                return range;
            }
            range[0] = range[1] = date;
            return range;
        }
        #endregion DateCheck
        /// <summary>
        /// False in the base class, so OnDateChanged never calls UpdatePanels unless an override
        /// enables it.
        /// </summary>
        protected virtual bool ShouldUpdatePanels { get { return false; } }
        /// <summary>
        /// With the default increment of 1, the minute and second columns each get 60 items.
        /// </summary>
        protected internal virtual int GetMinuteIncrement() { return 1; }
        protected internal virtual int GetSecondIncrement() { return 1; }
        #region PanelUpdate
        /// <summary>
        /// Runs only when the container is ready, and relies on Providers[i] and
        /// PickContainer.Items[i] being aligned. For each date column whose panel has a selection,
        /// it applies new bounds, decides whether the column may wrap, and clamps the old selection
        /// back into the drawn range.
        /// </summary>
        protected internal void UpdatePanels() {
            if(!PickContainer.IsReady) return;
            for(int i = 0; i < Providers.Count; i++) {
                if(ShouldUpdatePanel(Providers[i]) == false) continue;
                var provider = Providers[i] as BaseCalendarItemsProvider;
                if(provider == null) continue;
                var panel = PickContainer.FindPanelByItem(PickContainer.Items[i]);
                if(panel == null || !panel.ItemIsSelected) continue;
                int lastSelectedItem = panel.SelectedItemIndex;
                if(panel.ItemIsSelected) {
                    UpdateMinMaxValue(provider);
                    CheckPanelLoop(i);
                    CheckSelectedItemIndex(Providers[i], panel, lastSelectedItem);
                }
            }
        }
        protected virtual bool ShouldUpdatePanel(IItemsProvider provider) {
            return provider.IsDateProvider;
        }
        /// <summary>
        /// A column may wrap only when it draws its full set. Days wrap when the drawn count equals
        /// the length of SelectedDate's month; months wrap only when all 12 are drawn. For example,
        /// bounds of 3..12 draw 10 months, so there is no wrap. Every other column is set not to
        /// wrap.
        /// </summary>
        protected void CheckPanelLoop(int index) {
            if(Providers[index] is DaysItemsProvider) {
                int daysInMonth = DateTime.DaysInMonth(SelectedDate.Year, SelectedDate.Month);
                int loop1 = Providers[index].LastDrawingItemIndex - Providers[index].FirstDrawingItemIndex + 1;
                PickContainer.FindPanelByItem(PickContainer.Items[index]).Loop = daysInMonth == loop1;
                return;
            }
            if(Providers[index] is MonthItemsProvider) {
                int monthInYear = 12;
                int loop2 = Providers[index].LastDrawingItemIndex - Providers[index].FirstDrawingItemIndex + 1;
                PickContainer.FindPanelByItem(PickContainer.Items[index]).Loop = monthInYear == loop2;
                return;
            }
            PickContainer.FindPanelByItem(PickContainer.Items[index]).Loop = false;
        }
        /// <summary>
        /// The base bound hooks both return -1; derived classes that override them decide the real
        /// range passed to SetMinMaxValue.
        /// </summary>
        protected virtual void UpdateMinMaxValue(BaseCalendarItemsProvider provider) {
            int start = GetStartItemIndex(provider);
            int last = GetLastItemIndex(provider);
            provider.SetMinMaxValue(start, last);
        }
        /// <summary>
        /// Both bounds are taken relative to FirstItemIndex. Example: FirstItemIndex 0, drawn range
        /// 4..10 and a previous selection of 12 give Min(12,10)=10, then Max(10,4)=10.
        /// </summary>
        protected void CheckSelectedItemIndex(IItemsProvider provider, PickItemsPanel panel, int lastSelectedItem) {
            int rightBound = provider.LastDrawingItemIndex - provider.FirstItemIndex;
            int leftBound = provider.FirstDrawingItemIndex - provider.FirstItemIndex;
            int index = Math.Max(Math.Min(lastSelectedItem, rightBound), leftBound);
            panel.SelectItem(index);
        }
        protected virtual int GetStartItemIndex(BaseCalendarItemsProvider provider) { return -1; }
        protected virtual int GetLastItemIndex(BaseCalendarItemsProvider provider) { return -1; }
        #endregion  PanelUpdate
        #region ProvidersCreation
        /// <summary>
        /// Picks a provider by the mask element's type. The 12-hour column gets StartIndex 1, which
        /// later switches hour reading and writing to the AM/PM rules. Minute and second counts are
        /// 60 divided by the increment using integer division, so an increment of 5 gives 12 items
        /// and 7 gives 8. Years get 9999 items and AM/PM gets 2. Unknown elements return null.
        /// </summary>
        public virtual IItemsProvider CreateNewProvider(DateTimeMaskFormatElementEditable editableFormat) {
            if(editableFormat is DateTimeMaskFormatElement_h12) {
                var provider = new HoursItemsProvider(12);
                provider.StartIndex = 1;
                return provider;
            }
            if(editableFormat is DateTimeMaskFormatElement_H24)
                return new HoursItemsProvider(24);
            if(editableFormat is DateTimeMaskFormatElement_d)
                return new DaysItemsProvider(31);
            if(editableFormat is DateTimeMaskFormatElement_Min) {
                int inc = GetMinuteIncrement();
                return new MinsItemsProvider(60 / inc) { Increment = inc };
            }
            if(editableFormat is DateTimeMaskFormatElement_Month)
                return new MonthItemsProvider(12);
            if(editableFormat is DateTimeMaskFormatElement_s) {
                int inc = GetSecondIncrement();
                return new SecondsItemsProvider(60 / inc) { Increment = inc };
            }
            if(editableFormat is DateTimeMaskFormatElement_Year)
                return new YearItemsProvider(9999);
            if(editableFormat is DateTimeMaskFormatElement_AmPm)
                return new MeridiemItemsProvider(2);
            return null;
        }
        /// <summary>
        /// Writes SelectedDate into every column in provider order, expecting each provider to have
        /// a panel in the container, then repaints the calendar.
        /// </summary>
        public void SetDate() {
            for(int i = 0; i < Providers.Count; i++) {
                int index = GetValueForPanel(Providers[i]);
                PickContainer.FindPanelByItem(PickContainer.Items[i]).SelectItem(index);
            }
            Calendar.Invalidate();
        }
        /// <summary>
        /// Matches the exact runtime type, so a subclass of the requested provider is not found.
        /// Minute and second indices are scaled by their increment (index 3 with increment 5
        /// returns 15). Hours and all other columns return the raw index, and a missing column
        /// returns -1.
        /// </summary>
        protected virtual int GetValueFromContainer(Type type) {
            for(int i = 0; i < Providers.Count; i++) {
                if(Providers[i].GetType() == type) {
                    int comp = PickContainer.FindPanelByItem(PickContainer.Items[i]).SelectedItemIndex;
                    if(IsHoursItemsProvider(type))
                        return comp;
                    if(IsMinsItemsProvider(type)) {
                        return comp * GetMinuteIncrement();
                    }
                    if(IsSecondsItemsProvider(type)) {
                        return comp * GetSecondIncrement();
                    }
                    return comp;
                }
            }
            return -1;
        }
        /// <summary>
        /// Uses the first hours column found, including subclasses. On a 12-hour column an AM/PM
        /// index of 1 adds 12, so index 3 with PM gives 15 and index 0 with AM gives 0. With no
        /// hours column, -1 is returned and GetDateTimeFromContainer treats it as absent.
        /// </summary>
        protected virtual int GetHoursFromContainer() {
            for(int i = 0; i < Providers.Count; i++) {
                var provider = Providers[i] as HoursItemsProvider;
                if(provider != null) {
                    var panel = PickContainer.FindPanelByItem(PickContainer.Items[i]);
                    int i2 = panel.SelectedItemIndex;
                    if(provider.StartIndex == 1) {
                        int comp2 = GetValueFromContainer(typeof(MeridiemItemsProvider));
                        if(comp2 == 1) i2 += 12;
                    }
                    return i2;
                }
            }
            return -1;
        }
        protected virtual bool IsHoursItemsProvider(Type type) {
            return type == typeof(HoursItemsProvider);
        }
        protected virtual bool IsMinsItemsProvider(Type type) {
            return type == typeof(MinsItemsProvider);
        }
        protected virtual bool IsSecondsItemsProvider(Type type) {
            return type == typeof(SecondsItemsProvider);
        }
        public virtual bool ShowTime() {
            return false;
        }
        internal PickItemsPanel GetPanelFromType(Type type) {
            for(int i = 0; i < Providers.Count; i++) {
                if(Providers[i].GetType() == type) {
                    return PickContainer.FindPanelByItem(PickContainer.Items[i]);
                }
            }
            return null;
        }
        /// <summary>
        /// This is the reverse of the reading methods. A 12-hour column uses Hour % 12, so 15
        /// becomes 3, and AM/PM uses Hour / 12, which gives 1 from noon on. Minutes and seconds are
        /// divided by the increment with truncation, so 17 with increment 5 selects index 3, which
        /// reads back as 15. Day, month and year are shifted down by one.
        /// </summary>
        protected virtual int GetValueForPanel(IItemsProvider iItemsProvider) {
            if(iItemsProvider is HoursItemsProvider) {
                if(((HoursItemsProvider)iItemsProvider).StartIndex == 1)
                    return SelectedDate.Hour % 12;
                return SelectedDate.Hour;
            }
            if(iItemsProvider is DaysItemsProvider)
                return SelectedDate.Day - 1;
            if(iItemsProvider is MinsItemsProvider)
                return SelectedDate.Minute / GetMinuteIncrement();
            if(iItemsProvider is MonthItemsProvider)
                return SelectedDate.Month - 1;
            if(iItemsProvider is SecondsItemsProvider)
                return SelectedDate.Second / GetSecondIncrement();
            if(iItemsProvider is YearItemsProvider)
                return SelectedDate.Year - 1;
            if(iItemsProvider is MeridiemItemsProvider)
                return SelectedDate.Hour / 12;
            return -1;
        }
        #endregion ProvidersCreation
        protected DateTimeMaskManager MaskManager { get; set; }
        public virtual void UpdateMaskManager() {
        }
        /// <summary>
        /// Null when there is no mask manager, which leaves InitializeItemsControl with no
        /// providers at all.
        /// </summary>
        protected internal IEnumerable<DateTimeMaskFormatElement> Formats {
            get {
                if(MaskManager == null) return null;
                return DateTimeMaskManagerHelper.GetFormatInfo(MaskManager);
            }
        }
        /// <summary>
        /// Clears the list and counter first, so repeated calls rebuild from scratch. Only editable
        /// elements that are DateTimeMaskFormatElementEditable reach AddNewProvider, and custom
        /// providers are appended after all mask-driven ones.
        /// </summary>
        protected virtual void InitializeItemsControl() {
            this.Providers.Clear();
            TotalProviders = 0;
            if(Formats == null) return;
            foreach(var mask in Formats) {
                MaskManager.SetInitialEditValue(SelectedDate);
                if(mask.Editable) {
                    var format = mask as DateTimeMaskFormatElementEditable;
                    if(format == null) continue;
                    AddNewProvider(format);
                }
            }
            AddCustomProviders();
        }
        protected virtual void AddCustomProviders() {
        }
        /// <summary>
        /// Created on first access, so callers never see a null list.
        /// </summary>
        protected internal List<IItemsProvider> Providers {
            get {
                return providers ?? (providers = new List<IItemsProvider>());
            }
        }
        /// <summary>
        /// The order matters: refresh the mask manager, rebuild providers, then mirror them into
        /// the container one to one. Wrapping is then turned off for columns that AllowLoop
        /// rejects, which in the base class is only AM/PM.
        /// </summary>
        public void CreateProviders() {
            UpdateMaskManager();
            InitializeItemsControl();
            this.PickContainer.Items.Clear();
            for(int i = 0; i < Providers.Count; i++) {
                this.PickContainer.Items.Add(Providers[i]);
            }
            for(int i = 0; i < PickContainer.Items.Count; i++) {
                if(!AllowLoop(Providers[i]))
                    PickContainer.FindPanelByItem(PickContainer.Items[i]).Loop = false;
            }
        }
        protected virtual bool AllowLoop(IItemsProvider provider) {
            return !(provider is MeridiemItemsProvider);
        }
        public virtual void AddNewProvider(DateTimeMaskFormatElementEditable editableFormat) {
        }
        List<IItemsProvider> providers;
        CalendarPickItemsContainer pickContainer;
        /// <summary>
        /// Assigning the same instance does nothing. On a real change, the old container is
        /// detached from the calendar control and the new one is attached to it.
        /// </summary>
        public CalendarPickItemsContainer PickContainer {
            get { return pickContainer; }
            set {
                if(PickContainer == value) return;
                var old = PickContainer;
                this.pickContainer = value;
                OnPickContainerChanged(old, PickContainer);
            }
        }
        protected internal virtual void CheckContainer() {
        }
        protected internal override void UpdatePickContainer() {
            this.PickContainer.OnPropertiesChanged();
        }
        protected virtual void OnPickContainerChanged(CalendarPickItemsContainer oldContainer, CalendarPickItemsContainer newContainer) {
            if(oldContainer != null) {
                oldContainer.Owner = null;
            }
            if(newContainer != null) {
                newContainer.Owner = this.Calendar as Control;
            }
        }
        #region TouchEvents
        /// <summary>
        /// Without a container the message is reported as not handled; otherwise the container
        /// decides.
        /// </summary>
        protected internal override bool WndProc(ref Message m) {
            if(PickContainer == null) return false;
            return PickContainer.ProcessTouchEvents(ref m);
        }
        #endregion
        #region MouseEvents
        public override void OnMouseDown(MouseEventArgs e) {
            PickContainer.OnMouseDown(e);
        }
        public override void OnMouseClick(MouseEventArgs e) {
            PickContainer.OnMouseClick(e);
        }
        public override void OnMouseUp(MouseEventArgs e) {
            PickContainer.OnMouseUp(e);
        }
        /// <summary>
        /// The container handles the move first, then the item under the pointer becomes the hot
        /// item.
        /// </summary>
        public override void OnMouseMove(MouseEventArgs e) {
            PickContainer.OnMouseMove(e);
            HotItem = PickContainer.GetItemByPoint(e.Location);
        }
        public override void OnMouseLeave(EventArgs e) {
            base.OnMouseLeave(e);
            HotItem = null;
        }
        PickItemInfo hotItem;
        /// <summary>
        /// OnHotItemChanged fires only when the value actually changes; the base handler does
        /// nothing with it.
        /// </summary>
        internal PickItemInfo HotItem {
            get {
                return hotItem;
            }
            set {
                if(HotItem == value) return;
                hotItem = value;
                OnHotItemChanged();
            }
        }
        protected virtual void OnHotItemChanged() {
        }
        public override void OnMouseWheel(MouseEventArgs e) {
            PickContainer.OnMouseWheel(e);
        }
        #endregion
        #region KeyDown
        /// <summary>
        /// After the container handles the key, the selected panel's selected item becomes the hot
        /// item, so the highlight follows keyboard navigation. The method always returns false.
        /// </summary>
        public override bool OnKeyDown(KeyEventArgs e) {
            PickContainer.OnKeyDown(e);
            var selPanel = PickContainer.SelectedPanel;
            if(selPanel != null) {
                var item = selPanel.FindItemByIndex(selPanel.SelectedItemIndex);
                if(item != null)
                    HotItem = item;
            }
            return false;
        }
        #endregion KeyDown
        /// <summary>
        /// The calendar's current value is simply SelectedDate, which holds the panel-derived date.
        /// </summary>
        protected override DateTime GetCalendarDateTime() {
            return SelectedDate;
        }
        protected override void OnSelectedDateChanged() {
        }   
    }
    /// <summary>
    /// Stubs out the grid-calendar view: there is no right area, UpdateVisualInfo(info) returns
    /// false, hit testing and cell lookups return null, view and state changes do nothing, and
    /// layout is limited to BaseCalcRects.
    /// </summary>
    public class TouchCalendarViewInfoBase : CalendarViewInfoBase {
        public TouchCalendarViewInfoBase(BaseStyleControl calendar) : base(calendar) { }
        protected override bool UpdateVisualInfo(CalendarHitInfo info) {
            return false;
        }
        #region clock
        #region calc-update clock
        protected internal override void UpdateClock() { }
        #endregion
        #region properties
        public override CalendarAreaViewInfoBase RightArea { get { return null; } }
        #region hit-test
        protected internal override CalendarHitInfo PressedInfo { get; set; }
        protected internal override CalendarHitInfo HoverInfo { get; set; }
        #endregion
        #endregion
        #endregion
        protected internal override void OnStateChanged(DateEditCalendarViewType prevView, DateEditCalendarViewType currView, bool shouldUpdateLayout) { }
        protected internal override void OnStateChanging(DateEditCalendarViewType prevView, DateEditCalendarViewType currView, bool shouldUpdateLayout) { }
        protected internal override void OnViewChanged(DateEditCalendarViewType prevView, DateEditCalendarViewType currView, bool shouldUpdateLayout) { }
        protected internal override void OnViewChanging(DateEditCalendarViewType prevView, DateEditCalendarViewType currView, bool shouldUpdateLayout) { }
        protected internal override void ResetContextButtons() { }
        protected internal override void ResetAnimation() { }
        public override CalendarHitInfo CalcHitInfo(Point point) {
            return null;
        }
        protected internal override CalendarCellViewInfo GetFirstActiveVisibleCellInfo() { return null; }
        protected internal override CalendarCellViewInfo GetLastActiveVisibleCellInfo() { return null; }
        public override CalendarCellViewInfo GetCellByDate(DateTime dateTime) { return null; }
        public override void UpdateVisualInfo() { }
        public override List<CalendarCellViewInfo> GetSelectedCells() {
            return null;
        }
        protected override void CalcRects() {
            BaseCalcRects();
        }
    }
}
