/*
 * Turns an edit value into a DateTime or DateOnly through an IDateTimeOwner. The owner's parse
 * step runs first, and ConvertToObject then reduces the result to a date or null. If no date comes
 * out, the owner's format step is tried, then a NullDate of the matching type, then MinValue.
 */
using System;
using DevExpress.Utils.Controls;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository {
    public class DateEditValueConverter {
        readonly IDateTimeOwner Owner;
        public DateEditValueConverter(IDateTimeOwner owner) {
            this.Owner = owner;
        }
        /// <summary>
        /// Example: if parsing yields an empty string, ConvertToObject returns null, and the format
        /// step gets null; if that gives no DateTime and NullDate is no DateTime, the result is
        /// DateTime.MinValue.
        /// </summary>
        public DateTime ConvertToDateTime(object value) {
            var obj = ConvertToObject(Owner.DoParseEditValue(value));
            if (obj is DateTime dateTime)
                return dateTime;
            if (obj is DateOnly dateOnly)
                return dateOnly.ToDateTime(TimeOnly.MinValue);
            var converterArgs = Owner.DoFormatEditValue(obj);
            if (converterArgs.Value is DateTime value2)
                return value2;
            if (Owner.NullDate is DateTime nullDate)
                return nullDate;
            return DateTime.MinValue;
        }
        public DateOnly ConvertToDateOnly(object value) {
            var obj = ConvertToObject(Owner.DoParseEditValue(value));
            if (obj is DateOnly dateOnly)
                return dateOnly;
            if (obj is DateTime dateTime)
                return DateOnly.FromDateTime(dateTime);
            var converterArgs = Owner.DoFormatEditValue(obj);
            if (converterArgs.Value is DateOnly value2)
                return value2;
            if (Owner.NullDate is DateOnly nullDate)
                return nullDate;
            return DateOnly.MinValue;
        }
        /// <summary>
        /// A handled value passes through unchanged. Null, DBNull, a value equal to NullDate and an
        /// empty string all become null, and DateTime or DateOnly pass as they are. Anything else
        /// goes through DateTime.TryParse on its ToString, and a failed parse or an exception gives
        /// null.
        /// </summary>
        protected internal virtual object ConvertToObject(ConvertEditValueEventArgs args) {
            object value = args.Value;
            if(args.Handled)
                return value;
            if(value == null || value == DBNull.Value) return null;
            if(value.Equals(Owner.NullDate)) return null;
            if(value is string && ((string)value).Length == 0) return null;
            if (value is DateTime)
                return value;
            if (value is DateOnly)
                return value;
            try {
                DateTime res;
                if(DateTime.TryParse(value.ToString(), out res))
                    return res;
                else
                    return null;
            } catch {
                return null;
            }
        }
    }
}
