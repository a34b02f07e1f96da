/*
 * Drives the touch-style popup of a time editor: the form picks the starting time, a calendar
 * subclass reads step sizes and min/max limits from the editor's properties, and a handler turns
 * those limits into the first and last selectable item of each wheel. SetDate first stores the
 * time in the handler's SelectedDate. Only once the calendar is initialized does it push that time
 * into the panels and record it as the value to restore. Resizing re-applies the date and, when a
 * limit is set, rebuilds the panels.
 */
using System;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Globalization;
using DevExpress.Data.Mask;
using DevExpress.Data.Mask.Internal;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Popups;
using DevExpress.XtraEditors.Viewinfo;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Text;
using DevExpress.XtraEditors.Drawing;
using DevExpress.Utils.Popup;
using DevExpress.XtraPrinting;
using DevExpress.XtraEditors.Internal;
using DevExpress.Utils.Two;
using DevExpress.XtraEditors.Design;
using DevExpress.Utils.Paint;

namespace DevExpress.XtraEditors.Popup {
	[ToolboxItem(false)]
	public class TouchPopupTimeEditForm : TouchPopupForm {
		public TouchPopupTimeEditForm(PopupBaseEdit ownerEdit) : base(ownerEdit) {
		}
		public TimeEdit TimeEdit {
			get { return (TimeEdit)OwnerEdit; }
		}
		protected override void CreateTouchCalendar() {
			TouchCalendar = new TimeEditTouchCalendar(this);
		}
		public override void SetDate(object val) {
			// A null value opens the wheels at the current time; otherwise the editor's Time is
			// shown.
			DateTime time = IsNull(val) ? DateTime.Now : TimeEdit.Time;
			TouchCalendar.Handler.SelectedDate = time;
			// Before initialization only SelectedDate is stored; OldEditValue changes only when
			// the panels were actually set.
			if(TouchCalendar.IsInitialized) {
				TouchCalendar.Handler.SetDate();
				OldEditValue = time;
			}
		}
	}

	public class TimeEditTouchCalendar : TouchCalendar {
		protected TouchPopupTimeEditForm Form { get; set; }
		public TimeEditTouchCalendar(TouchPopupTimeEditForm form) : base() { Form = form; }
		protected internal TimeEdit TimeEdit { get { return (Form == null) ? null : Form.TimeEdit; } }
		protected override BaseControl OwnerEdit {
			get { return TimeEdit; }
		}
		protected override TouchCalendarHandler CreateHandler() {
			return new TimeEditTouchCalendarHandler(this);
		}
		protected override void OnSizeChanged(EventArgs e) {
			base.OnSizeChanged(e);
			Handler.SetDate();
			((TimeEditTouchCalendarHandler)Handler).ForceUpdatePanels();
		}
		/// <summary>
		/// Without an owning editor the step and limit getters fall back to 1 and the full DateTime
		/// range, which ShouldUpdatePanels treats as no limit.
		/// </summary>
		protected internal int GetSecondIncrement() {
			return (TimeEdit == null) ? 1 : TimeEdit.Properties.TouchUISecondIncrement;
		}
		protected internal int GetMinuteIncrement() {
			return (TimeEdit == null) ? 1 : TimeEdit.Properties.TouchUIMinuteIncrement;
		}
		protected internal DateTime GetMinValue() {
			return (TimeEdit == null) ? DateTime.MinValue : TimeEdit.Properties.TouchUIMinValue;
		}
		protected internal DateTime GetMaxValue() {
			return (TimeEdit == null) ? DateTime.MaxValue : TimeEdit.Properties.TouchUIMaxValue;
		}
	}

	public class TimeEditTouchCalendarHandler : TouchCalendarHandler {
		public TimeEditTouchCalendarHandler(TouchCalendar calendar) : base(calendar) { }
		new public TimeEditTouchCalendar Calendar { get { return base.Calendar as TimeEditTouchCalendar; } }
		public override bool ShowTime() {
			return true;
		}
		protected internal override void CheckContainer() {
			// OnDateChanged runs only once the pick container reports it is ready.
			if(PickContainer.IsReady)
				OnDateChanged();
		}
		public override void AddNewProvider(DateTimeMaskFormatElementEditable editableFormat) {
			IItemsProvider provider = CreateNewProvider(editableFormat);
			if(provider != null) {
				// In right-to-left layout the AM/PM provider is put at the front of the list;
				// every other provider is appended in mask order, and TotalProviders counts it
				// either way.
				if(ShouldInsertProvider(provider))
					Providers.Insert(0, provider);
				else
					Providers.Add(provider);
				TotalProviders++;
			}
		}
		protected bool ShouldInsertProvider(IItemsProvider provider) {
			return provider is MeridiemItemsProvider && Calendar.TimeEdit != null && Calendar.TimeEdit.IsRightToLeft;
		}
		public override void UpdateMaskManager() {
			if(Calendar.TimeEdit == null) return;
			// The wheels follow the editor's EditMask, parsed with the current culture.
			MaskManager = new DateTimeMaskManager(Calendar.TimeEdit.Properties.EditMask, true, CultureInfo.CurrentCulture, false, null, null);
		}
		protected internal override int GetSecondIncrement() {
			return Calendar.GetSecondIncrement();
		}
		protected internal override int GetMinuteIncrement() {
			return Calendar.GetMinuteIncrement();
		}
		protected override bool ShouldUpdatePanels {
			get {
				// Panels need clamping only when a TimeEdit exists and at least one limit differs
				// from the DateTime extremes.
				return Calendar.TimeEdit == null ? false : 
				Calendar.GetMinValue() != DateTime.MinValue || Calendar.GetMaxValue() != DateTime.MaxValue;
			}
		}
		/// <summary>
		/// Returns the first selectable index of each wheel from the minimum time, or -1 for any
		/// other provider.
		/// </summary>
		protected override int GetStartItemIndex(BaseCalendarItemsProvider provider) {
			DateTime minValue = Calendar.GetMinValue();
			if(provider is MeridiemItemsProvider) {
				// Meridiem index 1, PM only, when the minimum is noon or later.
				if(minValue.TimeOfDay > new TimeSpan(11, 59, 59))
					return 1;
				return 0;
			}
			if(provider is HoursItemsProvider) {
				bool isH24format = (((HoursItemsProvider)provider).StartIndex == 0);
				// Any minimum from 1:00 on limits hours; 12-hour wheels apply it only when the
				// selected hour and the minimum share a half of the day: min 14:30 with 15:00
				// selected gives 14 % 12 = 2, with 09:00 selected 0.
				if(minValue.TimeOfDay > new TimeSpan(0, 59, 59)) {
					if(isH24format) return minValue.Hour;
					if(SelectedDate.Hour < 12 && minValue.Hour < 12)
						return Math.Max(minValue.Hour, 0);
					if(SelectedDate.Hour > 11 && minValue.Hour > 11)
						return Math.Max(minValue.Hour % 12, 0);
					return 0;
				}
				return 0;
			}
			if(provider is MinsItemsProvider) {
				// Min 14:30 with hour 14 selected: 14:30 is past 14:00:59, so the first minute is
				// 30; with hour 16 selected it is 0.
				if(minValue.TimeOfDay > new TimeSpan(SelectedDate.Hour, 0, 59))
					return minValue.Minute;
				return 0;
			}
			if(provider is SecondsItemsProvider) {
				if(minValue.TimeOfDay > new TimeSpan(SelectedDate.Hour, SelectedDate.Minute, 0))
					return minValue.Second;
				return 0;
			}
			return -1;
		}
		protected override int GetLastItemIndex(BaseCalendarItemsProvider provider) {
			DateTime maxValue = Calendar.GetMaxValue();
			// A maximum left at DateTime.MinValue counts as unset.
			if(maxValue == DateTime.MinValue) maxValue = DateTime.MaxValue; 
			if(provider is MeridiemItemsProvider) {
				// Meridiem index 0, AM only, when the maximum is before noon.
				if(maxValue.TimeOfDay < new TimeSpan(12, 0, 0))
					return 0;
				return 1;
			}
			if(provider is HoursItemsProvider) {
				bool isH24format = (((HoursItemsProvider)provider).StartIndex == 0);
				// Maximums before 23:00 cap the hour wheel; 12-hour wheels cap only within the
				// same half of the day, e.g. max 17:45 with 16:00 selected gives 17 % 12 = 5,
				// otherwise 11.
				if(maxValue.TimeOfDay < new TimeSpan(23, 0, 0)) {
					if(isH24format) return maxValue.Hour;
					if(SelectedDate.Hour < 12 && maxValue.Hour < 12) 
						return maxValue.Hour;
					if(SelectedDate.Hour > 11 && maxValue.Hour > 11) 
						return maxValue.Hour % 12;
					return 11;
				}
				if(!isH24format) return 11;
				return 23;
			}
			if(provider is MinsItemsProvider) {
				// Max 17:45 with hour 17 selected: 17:45 is before 17:59:00, so the last minute is
				// 45; with hour 16 selected it stays 59.
				if(maxValue.TimeOfDay < new TimeSpan(SelectedDate.Hour, 59, 0))
					return maxValue.Minute;
				return 59;
			}
			if(provider is SecondsItemsProvider) {
				if(maxValue.TimeOfDay < new TimeSpan(SelectedDate.Hour, SelectedDate.Minute, 59))
					return maxValue.Second;
				return 59;
			}
			return -1;
		}
		protected override bool ShouldUpdatePanel(IItemsProvider provider) {
			// Date wheels are never clamped by these time limits.
			return !provider.IsDateProvider;
		}
		protected internal void ForceUpdatePanels() {
			if(ShouldUpdatePanels)
				UpdatePanels();
		}
	}
}
