/*
 * Reuses the touch time popup to edit a signed TimeSpan instead of a time of day. The form swaps
 * in a TouchTimeSpanEditor whose handler builds a signed hour wheel plus 60-item minute and second
 * wheels and converts between wheel values and a TimeSpan in both directions. SetTime seeds the
 * handler's SelectedTimeSpan and ResultValue reads the wheels back. When built with a
 * TimeSpanUITypeEditor the form acts as a design-time drop-down: OK, Close and the mouse wheel are
 * routed to it, and the view info gives it the full bounds.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.Data.Mask;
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
using DevExpress.Data.Mask.Internal;

namespace DevExpress.XtraEditors.Popup {
	[ToolboxItem(false)]
	public class TouchTimeEditorPopupForm : TouchPopupTimeEditForm {
		DevExpress.XtraEditors.Design.TimeSpanUITypeEditor uiTypeEditor;
		bool isDesignTimeEditor;
		/// <summary>
		/// Design-time constructor: marks the form so buttons and layout act on the drop-down owned
		/// by the given type editor.
		/// </summary>
		public TouchTimeEditorPopupForm(DevExpress.XtraEditors.Design.TimeSpanUITypeEditor uiTypeEditor, TimeEdit timeEdit)
			: this(timeEdit) {
			this.isDesignTimeEditor = true;
			this.uiTypeEditor = uiTypeEditor;
		}
		public TouchTimeEditorPopupForm(TimeEdit timeEdit) : base(timeEdit) { }
		public override object ResultValue {
			get {
				if(TouchCalendar == null) return null;
				// Cancel yields OldEditValue; otherwise the span is rebuilt from the current wheel
				// values.
				return IsCancel ? OldEditValue : ((TouchTimeSpanEditor)TouchCalendar).GetTimeSpanFromContainer();
			}
		}
		/// <summary>
		/// Date seeding does nothing here; SetTime sets the initial span instead.
		/// </summary>
		public override void SetDate(object val) { }
		public void SetTime(TimeSpan timeSpan) {
			if(TouchCalendar == null) return;
			TouchTimeSpanEditorHandler handler = TouchCalendar.Handler as TouchTimeSpanEditorHandler;
			if(handler != null)
				handler.SelectedTimeSpan = timeSpan;
		}
		protected override void OnMouseWheel(MouseEventArgs e) {
			base.OnMouseWheel(e);
			// In design-time mode the wheel event is also forwarded to the calendar.
			if(IsDesignTimeEditor && TouchCalendar != null)
				TouchCalendar.OnMouseWheelCore(e);
		}
		protected override void CreateTouchCalendar() {
			TouchCalendar = new TouchTimeSpanEditor(this);
		}
		protected override PopupBaseFormViewInfo CreateViewInfo() {
			return new TouchTimeEditorPopupFormViewInfo(this);
		}
		protected override void OnOkButtonClick() {
			if(IsDesignTimeEditor) { CloseOwnerForm(DialogResult.OK); return; }
			base.OnOkButtonClick();
		}
		protected override void OnCloseButtonClick() {
			if(IsDesignTimeEditor) { CloseOwnerForm(DialogResult.Cancel); return; }
			base.OnCloseButtonClick();
		}
		protected override bool ProcessDialogKey(Keys keyData) {
			// Enter accepts with DialogResult.OK in both modes; the drop-down is closed only when
			// a type editor was supplied.
			if(keyData == Keys.Enter) {
				CloseOwnerForm(DialogResult.OK);
				return true;
			}
			return base.ProcessDialogKey(keyData);
		}
		protected void CloseOwnerForm(DialogResult result) {
			this.DialogResult = result;
			if(uiTypeEditor != null) uiTypeEditor.CloseDropDown();
		}
		protected override void Dispose(bool disposing) {
			uiTypeEditor = null;
			base.Dispose(disposing);
		}
		protected internal bool IsDesignTimeEditor { get { return isDesignTimeEditor; } }
	}
	public class TouchTimeEditorPopupFormViewInfo : CustomBlobPopupFormViewInfo {
		public TouchTimeEditorPopupFormViewInfo (PopupBaseForm form) : base(form) { }
		protected override void CalcClientRect(Rectangle bounds) {
			TouchTimeEditorPopupForm form = Form as TouchTimeEditorPopupForm;
			// Design-time drop-downs use the whole bounds as the client area.
			if(form != null && form.IsDesignTimeEditor)
				fClientRect = bounds;
			else base.CalcClientRect(bounds);
		}
	}

	[ToolboxItem(false)]
	public class TouchTimeSpanEditor : TimeEditTouchCalendar {
		public TouchTimeSpanEditor(TouchPopupTimeEditForm form) : base(form) { }
		protected override TouchCalendarHandler CreateHandler() {
			return new TouchTimeSpanEditorHandler(this);
		}
		protected internal TimeSpan GetTimeSpanFromContainer() {
			return ((TouchTimeSpanEditorHandler)Handler).GetTimeSpanFromContainer();
		}
	}

	public class TouchTimeSpanEditorHandler : TimeEditTouchCalendarHandler {
		/// <summary>
		/// Last span set through SetTime or picked on the wheels; GetValueForPanel positions the
		/// wheels from it.
		/// </summary>
		TimeSpan selectedTimeSpan;
		public TouchTimeSpanEditorHandler(TouchCalendar calendar) : base(calendar) { }
		public override IItemsProvider CreateNewProvider(DateTimeMaskFormatElementEditable editableFormat) {
			// Both 12- and 24-hour mask elements produce the same signed hour wheel: 24 - 1 = 23,
			// so 23 * 2 + 2 = 48 items starting at -23.
			if(editableFormat is DevExpress.Data.Mask.Internal.DateTimeMaskFormatElement_h12 || editableFormat is DevExpress.Data.Mask.Internal.DateTimeMaskFormatElement_H24) {
				int itemsCount = (int)TimeSpan.FromDays(1).TotalHours - 1;
				return new HoursItemsProvider(itemsCount * 2 + 2) { StartIndex = -itemsCount, HasNegativeValue = true };
			}
			if(editableFormat is DevExpress.Data.Mask.Internal.DateTimeMaskFormatElement_Min) {
				// Sixty minute items and sixty second items; any other mask element returns null
				// and gets no wheel.
				int itemsCount = (int)TimeSpan.FromHours(1).TotalMinutes;
				return new MinsItemsProvider(itemsCount);
			}
			if(editableFormat is DevExpress.Data.Mask.Internal.DateTimeMaskFormatElement_s) {
				int itemsCount = (int)TimeSpan.FromMinutes(1).TotalSeconds;
				return new SecondsItemsProvider(itemsCount);
			}
			return null;
		}
		// The minute and second wheels have one item per minute and per second, so no increment applies.
		protected internal override int GetMinuteIncrement() { return 1; }
		protected internal override int GetSecondIncrement() { return 1; }
		public override void OnDateChanged() {
			// Keeps SelectedTimeSpan in step with the wheels whenever the container reports a
			// change.
			SelectedTimeSpan = GetTimeSpanFromContainer();
		}
		protected internal TimeSpan GetTimeSpanFromContainer() {
			int hour = GetValueFromContainer(typeof(HoursItemsProvider));
			// A missing minute or second wheel answers -1 and counts as 0.
			int min = Math.Max(0, GetValueFromContainer(typeof(MinsItemsProvider)));
			int sec = Math.Max(0, GetValueFromContainer(typeof(SecondsItemsProvider)));
			// Hour values below 24 form the negative half: 21 gives 21 - 23 = -2, 23 gives -0, 24
			// gives +0 and 27 gives +3. Minutes and seconds take the same sign, so 21, 15, 30
			// becomes -02:15:30, and 23, 5, 0 becomes -00:05:00.
			bool isNegative = hour < 24;
			hour = isNegative ? hour - 23 : hour - 24;
			if(isNegative) {
				min = -min;
				sec = -sec;
			}
			return new TimeSpan(hour, min, sec);
		}
		public TimeSpan SelectedTimeSpan {
			get { return selectedTimeSpan; }
			set { selectedTimeSpan = value; }
		}
		/// <summary>
		/// Inverse of GetTimeSpanFromContainer: -02:15:30 puts the hour wheel at 23 - 2 = 21 and
		/// minutes and seconds at 15 and 30, while zero and positive spans map to 24 + hours. Only
		/// the Hours, Minutes and Seconds components are read, so Days is not shown.
		/// </summary>
		protected override int GetValueForPanel(IItemsProvider iItemsProvider) {
			if(iItemsProvider is HoursItemsProvider) {
				bool isNegative = SelectedTimeSpan < TimeSpan.Zero;
				int hours = Math.Abs(SelectedTimeSpan.Hours);
				if(isNegative) return 23 - hours;
				return 24 + hours;
			}
			if(iItemsProvider is MinsItemsProvider) {
				return Math.Abs(SelectedTimeSpan.Minutes);
			}
			if(iItemsProvider is SecondsItemsProvider) {
				return Math.Abs(SelectedTimeSpan.Seconds);
			}
			return -1;
		}
	}
}
