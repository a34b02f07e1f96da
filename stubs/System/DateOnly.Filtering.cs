// Stand-in for System.DateOnly and System.TimeOnly (net48 lacks them): the parts, constructors,
// arithmetic and comparisons that the library's date and time value tree uses.
namespace System {
    public readonly partial struct DateOnly : IEquatable<DateOnly> {
        public DateOnly(int year, int month, int day) : this((int)(new DateTime(year, month, day).Ticks / TimeSpan.TicksPerDay)) { }
        DateTime Date => new DateTime(dayNumber * TimeSpan.TicksPerDay);
        public int Year => Date.Year;
        public int Month => Date.Month;
        public int Day => Date.Day;
        public DateOnly AddDays(int value) { return new DateOnly(dayNumber + value); }
        public DateOnly AddMonths(int value) { return FromDateTime(Date.AddMonths(value)); }
        public DateOnly AddYears(int value) { return FromDateTime(Date.AddYears(value)); }
        public bool Equals(DateOnly other) { return dayNumber == other.dayNumber; }
        public override bool Equals(object obj) { return obj is DateOnly other && Equals(other); }
        public override int GetHashCode() { return dayNumber; }
        public override string ToString() { return Date.ToShortDateString(); }
        public static bool operator ==(DateOnly left, DateOnly right) { return left.dayNumber == right.dayNumber; }
        public static bool operator !=(DateOnly left, DateOnly right) { return left.dayNumber != right.dayNumber; }
        public static bool operator <=(DateOnly left, DateOnly right) { return left.dayNumber <= right.dayNumber; }
        public static bool operator >=(DateOnly left, DateOnly right) { return left.dayNumber >= right.dayNumber; }
    }

    public readonly partial struct TimeOnly : IEquatable<TimeOnly> {
        /// <summary>
        /// Hours, minutes or seconds out of range are folded into the ticks instead of rejected. In
        /// .NET, the TimeOnly constructor throws ArgumentOutOfRangeException for them.
        /// </summary>
        public TimeOnly(int hour, int minute, int second = 0, int millisecond = 0) : this(new TimeSpan(0, hour, minute, second, millisecond).Ticks) { }
        public static TimeOnly FromTimeSpan(TimeSpan time) { return new TimeOnly(time.Ticks); }
        public TimeSpan ToTimeSpan() { return new TimeSpan(Ticks); }
        public int Hour => ToTimeSpan().Hours;
        public int Minute => ToTimeSpan().Minutes;
        public int Second => ToTimeSpan().Seconds;
        public int Millisecond => ToTimeSpan().Milliseconds;
        public bool Equals(TimeOnly other) { return Ticks == other.Ticks; }
        public override bool Equals(object obj) { return obj is TimeOnly other && Equals(other); }
        public override int GetHashCode() { return Ticks.GetHashCode(); }
        /// <summary>
        /// Gives TimeSpan text such as 14:35:20. In .NET, TimeOnly.ToString uses the culture's
        /// short time pattern.
        /// </summary>
        public override string ToString() { return ToTimeSpan().ToString(); }
        public static bool operator ==(TimeOnly left, TimeOnly right) { return left.Ticks == right.Ticks; }
        public static bool operator !=(TimeOnly left, TimeOnly right) { return left.Ticks != right.Ticks; }
        public static bool operator <=(TimeOnly left, TimeOnly right) { return left.Ticks <= right.Ticks; }
        public static bool operator >=(TimeOnly left, TimeOnly right) { return left.Ticks >= right.Ticks; }
    }
}
