/*
 * Clamps dates into a range and converts boxed DateTime or DateOnly values, falling back to a
 * default for anything else, including null.
 */
using System;

namespace DevExpress.XtraEditors.Helpers {
    public sealed class DateTimeHelper {
        DateTimeHelper() { }
        /// <summary>
        /// The result has Unspecified kind and drops ticks below a millisecond.
        /// </summary>
        static DateTime AssignDatePart(DateTime target, DateTime source) {
            return new DateTime(source.Year, source.Month, source.Day, target.Hour, target.Minute, target.Second, target.Millisecond);
        }
        /// <summary>
        /// Fits the date part first while keeping the time of day, then clamps the full value; a
        /// maxValue of DateTime.MinValue means no upper limit. Example: 10 Mar 15:30 with min 12
        /// Mar 09:00 becomes 12 Mar 15:30; with min 12 Mar 18:00 it becomes the min itself.
        /// </summary>
        public static DateTime FitDateTime(DateTime value, DateTime minValue, DateTime maxValue) {
            if(value.Date < minValue.Date)
                value = AssignDatePart(value, minValue);
            if((maxValue != DateTime.MinValue) && (value.Date > maxValue.Date))
                value = DateTimeHelper.AssignDatePart(value, maxValue);

            if(value < minValue)
                value = minValue;
            if((maxValue != DateTime.MinValue) && (value > maxValue))
                value = maxValue;

            return value;
        }
        public static DateOnly FitDateTime(DateOnly value, DateOnly minValue, DateOnly maxValue) {
            if (value < minValue)
                return minValue;
            if (value > maxValue)
                return maxValue;

            return value;
        }
        public static DateTime ToDateTime(object dateObject, DateTime defaultValue) {
            DateTime result = defaultValue;
            if(dateObject is DateTime) result = (DateTime)dateObject;
            // A DateOnly becomes midnight of that day.
            if(dateObject is DateOnly) result = ((DateOnly)dateObject).ToDateTime(TimeOnly.MinValue);
            return result;
        }
        public static DateOnly ToDateOnly(object dateObject, DateOnly defaultValue) {
            DateOnly result = defaultValue;
            if(dateObject is DateTime) result = DateOnly.FromDateTime((DateTime)dateObject);
            if(dateObject is DateOnly) result = (DateOnly)dateObject;
            return result;
        }
    }
}
