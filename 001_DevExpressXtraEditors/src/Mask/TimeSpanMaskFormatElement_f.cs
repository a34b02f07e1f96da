/*
 * Supplies the millisecond element of a time-span mask, giving the shared numeric-range base class
 * the values it needs in milliseconds. Each bound is read two ways: as a whole total in
 * milliseconds (the senior form) and as its 0–999 millisecond component (the junior form). The two
 * CanLimited checks compare the current value's days, hours, minutes and seconds against MinValue
 * or MaxValue, and only milliseconds are left free to differ.
 */
namespace DevExpress.XtraEditors.Mask {
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using DevExpress.Utils.Localization.Internal;
    using DevExpress.XtraEditors.Repository;
    public class TimeSpanMaskFormatElement_f : TimeSpanNumericRangeFormatElementEditable {
        public TimeSpanMaskFormatElement_f(string mask, DateTimeFormatInfo dateTimeFormatInfo, RepositoryItemTimeSpanEdit properties)
            : base(mask, dateTimeFormatInfo, properties) {
        }
        /// <summary>
        /// Returns false when no MaxValue is set. Example: with MaxValue 1:02:03.500, a current
        /// value of 1:02:03.100 gives true, while 1:02:04.000 gives false because the seconds
        /// differ.
        /// </summary>
        protected override bool CanLimitedTop(TimeSpan currentValue) {
            if(Properties.MaxValue == null)
                return false;
            bool res = true;
            res &= Properties.MaxValue.GetValueOrDefault().Days == currentValue.Days;
            res &= Properties.MaxValue.GetValueOrDefault().Hours == currentValue.Hours;
            res &= Properties.MaxValue.GetValueOrDefault().Minutes == currentValue.Minutes;
            res &= Properties.MaxValue.GetValueOrDefault().Seconds == currentValue.Seconds;
            return res;
        }
        /// <summary>
        /// Mirror of CanLimitedTop against MinValue, with the same four fields compared and false
        /// when MinValue is null.
        /// </summary>
        protected override bool CanLimitedBottom(TimeSpan currentValue) {
            if(Properties.MinValue == null)
                return false;
            bool res = true;
            res &= Properties.MinValue.GetValueOrDefault().Days == currentValue.Days;
            res &= Properties.MinValue.GetValueOrDefault().Hours == currentValue.Hours;
            res &= Properties.MinValue.GetValueOrDefault().Minutes == currentValue.Minutes;
            res &= Properties.MinValue.GetValueOrDefault().Seconds == currentValue.Seconds;
            return res;
        }
        /// <summary>
        /// For a bound of 00:00:02.250 the senior value is 2250 (TotalMilliseconds, a double) and
        /// the junior value is 250 (the Milliseconds component).
        /// </summary>
        protected override double MinValueCoreAsSenior {
            get { return MinValueCore.TotalMilliseconds; }
        }
        protected override int MinValueCoreAsJunior {
            get { return MinValueCore.Milliseconds; }
        }
        protected override double MaxValueCoreAsSenior {
            get { return MaxValueCore.TotalMilliseconds; }
        }
        protected override int MaxValueCoreAsJunior {
            get { return MaxValueCore.Milliseconds; }
        }
        protected override int MinValueNotLimiter {
            get { return Properties.MinMilliseconds; }
        }
        protected override int MaxValueNotLimiter {
            // One less than the MaxMilliseconds setting, while the minimum uses MinMilliseconds
            // unchanged.
            get { return Properties.MaxMilliseconds - 1; }
        }
        protected override int GetInitialValue(DateTime value) {
            return GetMilliseconds(value);
        }
        protected override SeniorFormat CurrentFormat {
            get { return SeniorFormat.Milliseconds; }
        }
    }
}
