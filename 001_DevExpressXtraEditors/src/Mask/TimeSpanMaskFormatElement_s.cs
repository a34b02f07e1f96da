/*
 * Supplies the seconds element of a time-span mask, giving the shared numeric-range base class the
 * values it needs in seconds. Each bound is read as a whole total in seconds (senior) and as its
 * 0–59 seconds component (junior). The two CanLimited checks compare only days, hours and minutes
 * with MinValue or MaxValue, leaving seconds as the one unit that may differ.
 */
namespace DevExpress.XtraEditors.Mask {
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using DevExpress.Data.Mask;
    using DevExpress.Utils.Localization.Internal;
    using DevExpress.XtraEditors.Repository;
    public class TimeSpanMaskFormatElement_s : TimeSpanNumericRangeFormatElementEditable {
        public TimeSpanMaskFormatElement_s(string mask, DateTimeFormatInfo dateTimeFormatInfo, RepositoryItemTimeSpanEdit properties)
            : base(mask, dateTimeFormatInfo, properties) {
        }
        /// <summary>
        /// False without a MaxValue. Example: MaxValue 0:10:45 and current 0:10:20 match in days,
        /// hours and minutes, giving true; milliseconds are never compared.
        /// </summary>
        protected override bool CanLimitedTop(TimeSpan currentValue) {
            if(Properties.MaxValue == null)
                return false;
            bool res = true;
            res &= Properties.MaxValue.GetValueOrDefault().Days == currentValue.Days;
            res &= Properties.MaxValue.GetValueOrDefault().Hours == currentValue.Hours;
            res &= Properties.MaxValue.GetValueOrDefault().Minutes == currentValue.Minutes;
            return res;
        }
        /// <summary>
        /// Same comparison against MinValue, returning false when it is null.
        /// </summary>
        protected override bool CanLimitedBottom(TimeSpan currentValue) {
            if(Properties.MinValue == null)
                return false;
            bool res = true;
            res &= Properties.MinValue.GetValueOrDefault().Days == currentValue.Days;
            res &= Properties.MinValue.GetValueOrDefault().Hours == currentValue.Hours;
            res &= Properties.MinValue.GetValueOrDefault().Minutes == currentValue.Minutes;
            return res;
        }
        /// <summary>
        /// For a bound of 00:01:30 the senior value is 90 (TotalSeconds) and the junior value is 30
        /// (the Seconds component).
        /// </summary>
        protected override double MinValueCoreAsSenior {
            get { return MinValueCore.TotalSeconds; }
        }
        protected override int MinValueCoreAsJunior {
            get { return MinValueCore.Seconds; }
        }
        protected override double MaxValueCoreAsSenior {
            get { return MaxValueCore.TotalSeconds; }
        }
        protected override int MaxValueCoreAsJunior {
            get { return MaxValueCore.Seconds; }
        }
        protected override int MinValueNotLimiter {
            get { return Properties.MinSeconds; }
        }
        protected override int MaxValueNotLimiter {
            // One below the MaxSeconds setting; the minimum uses MinSeconds as is.
            get { return Properties.MaxSeconds - 1; }
        }
        protected override int GetInitialValue(DateTime value) {
            return GetSeconds(value);
        }
        protected override SeniorFormat CurrentFormat {
            get { return SeniorFormat.Seconds; }
        }
    }
}
