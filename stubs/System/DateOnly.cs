// Stand-in for System.DateOnly and System.TimeOnly, which net48 lacks: only the members that the
// library's files call.
namespace System {
    public readonly partial struct DateOnly {
        readonly int dayNumber;
        DateOnly(int dayNumber) { this.dayNumber = dayNumber; }
        public int DayNumber => dayNumber;
        public static DateOnly MinValue => new DateOnly(0);
        public static DateOnly FromDateTime(DateTime dateTime) { return new DateOnly((int)(dateTime.Ticks / TimeSpan.TicksPerDay)); }
        public DateTime ToDateTime(TimeOnly time) { return new DateTime(dayNumber * TimeSpan.TicksPerDay + time.Ticks); }
        public static bool operator <(DateOnly left, DateOnly right) { return left.dayNumber < right.dayNumber; }
        public static bool operator >(DateOnly left, DateOnly right) { return left.dayNumber > right.dayNumber; }
    }

    public readonly partial struct TimeOnly {
        /// <summary>
        /// Private and unchecked here. In .NET, TimeOnly(long) is public and rejects ticks outside
        /// one day.
        /// </summary>
        TimeOnly(long ticks) { Ticks = ticks; }
        public long Ticks { get; }
        public static TimeOnly MinValue => new TimeOnly(0);
    }
}
