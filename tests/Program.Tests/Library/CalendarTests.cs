/*
 * A single test walks through the date and time parts of DevExpress editors. It covers
 * DateEditValueConverter conversions between DateTime, DateOnly and text, week-number event
 * arguments and VistaCalendarControl defaults. It checks that the touch time pickers round to the
 * minute step and keep negative spans. It ends with the DateTimeOffset item's display text, masks
 * and read-only button state.
 */
using System;
using System.Globalization;
using DevExpress.Data.Mask;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraEditors.Repository;
using Xunit;

namespace Program.Tests.Library
{
    public class CalendarTests
    {
        [Fact]
        public void DateValuesPickersVistaCalendarAndDateTimeOffsetSettings()
        {
            var converter = new DateEditValueConverter(new RepositoryItemDateEdit());
            var day = new DateTime(2024, 2, 29, 13, 45, 0);
            // Converting a DateOnly back gives midnight, so 13:45 on 2024-02-29 becomes day.Date.
            Assert.Equal(day.Date, converter.ConvertToDateTime(DateOnly.FromDateTime(day)));
            Assert.Equal(DateOnly.FromDateTime(day).DayNumber, converter.ConvertToDateOnly(day).DayNumber);
            Assert.Equal(new DateTime(2024, 3, 1), converter.ConvertToDateTime("2024-03-01"));
            // Unparseable text is expected to give DateTime.MinValue rather than throw, and null
            // gives DateOnly.MinValue.
            Assert.Equal(DateTime.MinValue, converter.ConvertToDateTime("not a date"));
            Assert.Equal(DateOnly.MinValue.DayNumber, converter.ConvertToDateOnly(null).DayNumber);

            var week = new CustomWeekNumberEventArgs { Date = day, WeekNumber = 9 };
            // Setting Date fills both DateTime and DateOnly. WeekNumber is nullable, hence .Value.
            Assert.Equal((day, DateOnly.FromDateTime(day).DayNumber, 9), (week.DateTime, week.DateOnly.DayNumber, week.WeekNumber.Value));

            using (var vista = new VistaCalendarControl())
            {
                Assert.True(vista.AutoSize);
                Assert.False(vista.ShouldDrawCellFocusRect);
                Assert.Equal(CalendarView.Vista, vista.ActualCalendarView);
                vista.CalendarView = CalendarView.Classic;
                // ActualCalendarView starts at Vista and follows CalendarView once that is set to
                // Classic.
                Assert.Equal(CalendarView.Classic, vista.ActualCalendarView);
            }

            var timeEdit = new TimeEdit { EditValue = new DateTime(2024, 5, 1, 14, 35, 20) };
            timeEdit.Properties.EditMask = "HH:mm:ss";
            using (var picker = new TouchPopupTimeEditForm(timeEdit))
            {
                picker.SetDate(timeEdit.EditValue);
                var handler = (TimeEditTouchCalendarHandler)picker.TouchCalendar.Handler;
                // With the HH:mm:ss mask, the handler is expected to have three providers.
                Assert.Equal(3, handler.Providers.Count);
                Assert.Equal(new TimeSpan(14, 35, 20), handler.GetDateTimeFromContainer().TimeOfDay);
                Assert.Equal(new TimeSpan(14, 35, 20), ((DateTime)picker.OldEditValue).TimeOfDay);
            }
            timeEdit.Properties.EditMask = "h:mm tt";
            timeEdit.Properties.TouchUIMinuteIncrement = 15;
            using (var picker = new TouchPopupTimeEditForm(timeEdit))
            {
                var handler = (TimeEditTouchCalendarHandler)picker.TouchCalendar.Handler;
                // With a 15-minute step and the h:mm tt mask, 14:35:20 shows as 14:30:00: 35
                // minutes round down to 30 and the seconds go.
                Assert.Equal(new TimeSpan(14, 30, 0), handler.GetDateTimeFromContainer().TimeOfDay);
            }
            timeEdit.Properties.EditMask = "HH:mm:ss";
            timeEdit.Properties.TouchUIMinuteIncrement = 1;
            using (var span = new TouchTimeEditorPopupForm(timeEdit))
            {
                // TimeSpan(-1, -15, -30) is -01:15:30. It must pass through SetDate and PerformOk
                // unchanged.
                span.SetTime(new TimeSpan(-1, -15, -30));
                span.TouchCalendar.Handler.SetDate();
                span.PerformOk();
                Assert.Equal(new TimeSpan(-1, -15, -30), span.ResultValue);
                span.OldEditValue = TimeSpan.Zero;
                // Cancel returns OldEditValue, set just before to zero.
                span.PerformCancel();
                Assert.Equal(TimeSpan.Zero, span.ResultValue);
            }
            // 2:30 must survive both a mask without seconds and a 15-minute step, since 30 is a
            // multiple of 15.
            foreach (var (mask, increment) in new[] { ("HH:mm", 1), ("HH:mm:ss", 15) })
            {
                timeEdit.Properties.EditMask = mask;
                timeEdit.Properties.TouchUIMinuteIncrement = increment;
                using (var span = new TouchTimeEditorPopupForm(timeEdit))
                {
                    span.SetTime(new TimeSpan(2, 30, 0));
                    span.TouchCalendar.Handler.SetDate();
                    span.PerformOk();
                    Assert.Equal(new TimeSpan(2, 30, 0), span.ResultValue);
                }
            }

            var item = new RepositoryItemDateTimeOffsetEdit { EditMask = "yyyy-MM-dd HH:mm zzz" };
            var value = new DateTimeOffset(2024, 5, 1, 9, 30, 0, TimeSpan.FromHours(3));
            // With no FormatInfo, the display text follows EditMask.
            Assert.Equal(("DateTimeOffsetEdit", "2024-05-01 09:30 +03:00"), (item.EditorTypeName, item.GetDisplayText(null, value)));
            item.CustomDisplayText += (s, e) => e.DisplayText = "[" + e.DisplayText + "]";
            // The given format string wins over the mask, and the CustomDisplayText handler then
            // wraps the text in brackets.
            Assert.Equal("[2024-05-01]", item.GetDisplayText(new DevExpress.Utils.FormatInfo { FormatString = "yyyy-MM-dd" }, value));
            Assert.True(item.TryGetThreadSafeGetDisplayTextFunc(null, out Func<object, string> texter));
            item.EditMask = "HH:mm";
            // The function obtained before EditMask became HH:mm still formats with the earlier
            // mask and still applies the handler.
            Assert.Equal("[2024-05-01 09:30 +03:00]", texter(value));
            Assert.Equal(typeof(DateTimeOffsetMaskManager), item.GetDefaultMaskManagerType());
            // The default mask is the culture's short date pattern, a space, its long time pattern
            // and " zzz". For the invariant culture, that is MM/dd/yyyy HH:mm:ss zzz.
            Assert.Equal(CultureInfo.InvariantCulture.DateTimeFormat.ShortDatePattern + " " + CultureInfo.InvariantCulture.DateTimeFormat.LongTimePattern + " zzz",
                item.GetDefaultEditMask(CultureInfo.InvariantCulture));
            item.ReadOnly = true;
            Assert.False(item.IsButtonEnabled(new DevExpress.XtraEditors.Controls.EditorButton()));
            item.AllowDropDownWhenReadOnly = DevExpress.Utils.DefaultBoolean.True;
            // A read-only item disables its buttons unless AllowDropDownWhenReadOnly is True.
            Assert.True(item.IsButtonEnabled(new DevExpress.XtraEditors.Controls.EditorButton()));
        }
    }
}
