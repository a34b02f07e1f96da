/*
 * Turns an edit value into a TimeSpan and renders it through a brace-based display format such as
 * "{hh}:{mm}". GetDisplayText first swaps each brace group for a per-unit token, then replaces
 * every token with that unit's number. The largest unit in the format shows its floored total, so
 * no time is lost above it, and smaller units show only their components. Zero-padding width comes
 * from how many times the unit letter repeats inside its braces. ObjectToTimeSpan and FitTimeSpan
 * convert and clamp values for callers.
 */
namespace DevExpress.XtraEditors.Mask {
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using DevExpress.XtraEditors.Internal;
    using DevExpress.XtraEditors.DXErrorProvider;
    using DevExpress.Utils;
    using DevExpress.XtraEditors.Repository;
    internal static class TimeSpanParser {
        /// <summary>
        /// Random tokens, created once per process, mark each brace group after it is removed. They
        /// contain no braces, so the brace loop in GetDisplayText ends once every group is swapped.
        /// </summary>
        internal static string dId = Guid.NewGuid().ToString();
        internal static string hId = Guid.NewGuid().ToString();
        internal static string mId = Guid.NewGuid().ToString();
        internal static string sId = Guid.NewGuid().ToString();
        internal static string fId = Guid.NewGuid().ToString();
        internal static List<string> delimiterFormat = new List<string>()
            {
                "{",
                "}"
            };
        /// <summary>
        /// Returns an empty string for a null or null-equivalent value. Example: format "{hh}:{mm}"
        /// and 1 day 2 h 5 min pick Hours as the senior unit, so hours show floor(TotalHours) = 26
        /// and minutes show 5 with two digits, giving "26:05".
        /// </summary>
        public static string GetDisplayText(object editValue, string format, RepositoryItemTimeSpanEdit properties) {
            TimeSpan? objectTimeSpan = ObjectToTimeSpan(editValue, properties);
            if(!objectTimeSpan.HasValue || properties.IsNullValue(editValue))
                return string.Empty;
            TimeSpan value = objectTimeSpan.Value;
            string str = format;
            while(str.Any(x => delimiterFormat.Contains(x.ToString()))) {
                str = Replace(str);
            }
            // Uses the original format, because str now holds tokens whose hex letters could match
            // the unit letters.
            SeniorFormat seniorFormat = GetSeniorFormat(format);
            str = str.
                Replace(dId, FormatValue(format, SeniorFormat.Days, seniorFormat == SeniorFormat.Days ? Math.Floor(value.TotalDays) : value.Days)).
                Replace(hId, FormatValue(format, SeniorFormat.Hours, seniorFormat == SeniorFormat.Hours ? Math.Floor(value.TotalHours) : value.Hours)).
                Replace(mId, FormatValue(format, SeniorFormat.Minutes, seniorFormat == SeniorFormat.Minutes ? Math.Floor(value.TotalMinutes) : value.Minutes)).
                Replace(sId, FormatValue(format, SeniorFormat.Seconds, seniorFormat == SeniorFormat.Seconds ? Math.Floor(value.TotalSeconds) : (double)value.Seconds)).
                Replace(fId, FormatValue(format, SeniorFormat.Milliseconds, seniorFormat == SeniorFormat.Milliseconds ? Math.Floor(value.TotalMilliseconds) : (double)value.Milliseconds));
            return str;
        }
        private static string FormatValue(string format, SeniorFormat current, double value) {
            return string.Format(CalcFormat(format, current), value);
        }
        private static string CalcFormat(string format, SeniorFormat current) {
            string str = "{0:";
            if(current == SeniorFormat.Days)
                return CalcFormatCore(str, CalcDigitCount(format, 'd'));
            if(current == SeniorFormat.Hours)
                return CalcFormatCore(str, CalcDigitCount(format, 'h'));
            if(current == SeniorFormat.Minutes)
                return CalcFormatCore(str, CalcDigitCount(format, 'm'));
            if(current == SeniorFormat.Seconds)
                return CalcFormatCore(str, CalcDigitCount(format, 's'));
            if(current == SeniorFormat.Milliseconds)
                return CalcFormatCore(str, CalcDigitCount(format, 'f'));
            return string.Empty;
        }
        /// <summary>
        /// Splitting on both braces puts every in-brace segment at an odd index. For "{hh}:{mm}"
        /// the parts are "", "hh", ":", "mm", "", so 'h' gives 2. Returns 0 when no group has the
        /// letter.
        /// </summary>
        private static int CalcDigitCount(string format, char c) {
            string[] arFormat = format.Split(new char[] { '{', '}' });
            for(int i = 1; i < arFormat.Length; i += 2) {
                if(arFormat[i].Contains(c))
                    return arFormat[i].Count(x => x == c);
            }
            return 0;
        }
        /// <summary>
        /// Builds "{0:" plus p zeros plus "}"; for example, p = 2 gives "{0:00}", which pads 5 to
        /// "05".
        /// </summary>
        private static string CalcFormatCore(string format, int p) {
            for(int i = 0; i < p; i++) {
                format += "0";
            }
            return format += "}";
        }
        /// <summary>
        /// The scan keeps the latest '{' and stops at the first '}' after one, which isolates the
        /// first complete group. A '}' before any '{', or a '{' with no closing '}', leaves the end
        /// before the start and throws. Every identical copy of that group is replaced at once.
        /// </summary>
        static string Replace(string text) {
            int startIndex = -1;
            int endIndex = -1;
            for(int i = 0; i < text.Length; i++) {
                if(delimiterFormat[0] == text[i].ToString())
                    startIndex = i;
                if(delimiterFormat[1] == text[i].ToString())
                    endIndex = i;
                if(startIndex != -1 && endIndex != -1)
                    break;
            }
            if(endIndex - startIndex < 0)
                throw new Exception("Bad display format");
            string needReplace = text.Substring(startIndex, endIndex - startIndex + 1);
            switch(GetSeniorFormat(needReplace)) {
            case SeniorFormat.Days:
                text = text.Replace(needReplace, dId);
                break;
            case SeniorFormat.Hours:
                text = text.Replace(needReplace, hId);
                break;
            case SeniorFormat.Minutes:
                text = text.Replace(needReplace, mId);
                break;
            case SeniorFormat.Seconds:
                text = text.Replace(needReplace, sId);
                break;
            case SeniorFormat.Milliseconds:
                text = text.Replace(needReplace, fId);
                break;
            // A group with none of the letters d, h, H, m, s or f has no unit and is rejected.
            case SeniorFormat.None:
                throw new Exception("Bad display format");
            }
            return text;
        }
        /// <summary>
        /// Null, DBNull and unparsable strings give properties.NullTimeSpan. DateTime and
        /// DateTimeOffset use their ticks since year 1. DateOnly becomes DayNumber whole days, so
        /// day number 3 gives 3 days. Any other type gives TimeSpan.Zero.
        /// </summary>
        public static TimeSpan? ObjectToTimeSpan(object val, RepositoryItemTimeSpanEdit properties) {
            if(val == null || val is DBNull)
                return properties.NullTimeSpan;
            if(val is TimeSpan)
                return (TimeSpan)val;
            if(val is DateTime)
                return new TimeSpan(((DateTime)val).Ticks);
            if(val is DateTimeOffset) {
                return new TimeSpan(((DateTimeOffset)val).Ticks);
            } else if(val is DateOnly) {
                return new TimeSpan(((DateOnly)val).DayNumber * TimeSpan.TicksPerDay);
            } else if(val is TimeOnly) {
                return new TimeSpan(((TimeOnly)val).Ticks);
            }
            if(val is string) {
                TimeSpan ts;
                if(!TimeSpan.TryParse((string)val, out ts))
                    return properties.NullTimeSpan;
                return ts;
            }
            return TimeSpan.Zero;
        }
        /// <summary>
        /// Checks go from days down to milliseconds, so the largest unit present wins: "{mm}:{ss}"
        /// gives Minutes. Letters anywhere in the string count, including those outside braces.
        /// </summary>
        public static SeniorFormat GetSeniorFormat(string format) {
            if(format.Contains('d'))
                return SeniorFormat.Days;
            if(format.Contains('h') || format.Contains('H'))
                return SeniorFormat.Hours;
            if(format.Contains('m'))
                return SeniorFormat.Minutes;
            if(format.Contains('s'))
                return SeniorFormat.Seconds;
            if(format.Contains('f'))
                return SeniorFormat.Milliseconds;
            return SeniorFormat.None;
        }
        /// <summary>
        /// The minimum is applied before the maximum, so when min exceeds max the maximum wins.
        /// Example: value 5 s, min 10 s and max 8 s give 8 s.
        /// </summary>
        public static TimeSpan FitTimeSpan(TimeSpan value, TimeSpan? minValue, TimeSpan? maxValue) {
            if(minValue != null) {
                if(value < minValue)
                    value = minValue.Value;
            }
            if(maxValue != null) {
                if(value > maxValue)
                    value = maxValue.Value;
            }
            return value;
        }
    }
}
