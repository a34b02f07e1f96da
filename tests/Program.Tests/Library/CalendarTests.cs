using System;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using Xunit;

namespace Program.Tests.Library
{
    public class CalendarTests
    {
        [Fact]
        public void DateValuesWeekNumbersAndTheVistaCalendar()
        {
            var converter = new DateEditValueConverter(new RepositoryItemDateEdit());
            var day = new DateTime(2024, 2, 29, 13, 45, 0);
            Assert.Equal(day.Date, converter.ConvertToDateTime(DateOnly.FromDateTime(day)));
            Assert.Equal(DateOnly.FromDateTime(day).DayNumber, converter.ConvertToDateOnly(day).DayNumber);
            Assert.Equal(new DateTime(2024, 3, 1), converter.ConvertToDateTime("2024-03-01"));
            Assert.Equal(DateTime.MinValue, converter.ConvertToDateTime("not a date"));
            Assert.Equal(DateOnly.MinValue.DayNumber, converter.ConvertToDateOnly(null).DayNumber);

            var week = new CustomWeekNumberEventArgs { Date = day, WeekNumber = 9 };
            Assert.Equal((day, DateOnly.FromDateTime(day).DayNumber, 9), (week.DateTime, week.DateOnly.DayNumber, week.WeekNumber.Value));

            using (var vista = new VistaCalendarControl())
            {
                Assert.True(vista.AutoSize);
                Assert.False(vista.ShouldDrawCellFocusRect);
                Assert.Equal(CalendarView.Vista, vista.ActualCalendarView);
                vista.CalendarView = CalendarView.Classic;
                Assert.Equal(CalendarView.Classic, vista.ActualCalendarView);
            }
        }
    }
}
