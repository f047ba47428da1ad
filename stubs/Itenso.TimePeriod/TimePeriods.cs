// Stand-in for Itenso.TimePeriod (not served): a time period (start, end, duration), its two
// kinds TimeRange and TimeBlock, and a collection of periods.
using System;
using System.Collections.Generic;

namespace Itenso.TimePeriod
{
    public interface ITimePeriod
    {
        DateTime Start { get; }
        DateTime End { get; }
        TimeSpan Duration { get; }
    }

    /// <summary>
    /// A period that can be set after it was made (the subtractor builds its results this way).
    /// </summary>
    public interface ITimeRange : ITimePeriod
    {
        void Setup(DateTime start, DateTime end);
    }

    public interface ITimePeriodCollection : IList<ITimePeriod>
    {
    }

    /// <summary>
    /// Start and end given in either order are stored earliest first.
    /// </summary>
    public class TimeRange : ITimeRange
    {
        public TimeRange()
        {
        }

        public TimeRange(DateTime start, DateTime end)
        {
            Setup(start, end);
        }

        public TimeRange(DateTime start, TimeSpan duration) : this(start, start.Add(duration))
        {
        }

        public DateTime Start { get; private set; }
        public DateTime End { get; private set; }
        public TimeSpan Duration => End - Start;

        public void Setup(DateTime start, DateTime end)
        {
            Start = start <= end ? start : end;
            End = start <= end ? end : start;
        }

        public override string ToString()
        {
            return Start + " - " + End;
        }
    }

    /// <summary>
    /// A period held by its start and duration.
    /// </summary>
    public class TimeBlock : TimeRange
    {
        public TimeBlock()
        {
        }

        public TimeBlock(DateTime start, DateTime end) : base(start, end)
        {
        }

        public TimeBlock(DateTime start, TimeSpan duration) : base(start, duration)
        {
        }
    }

    public class TimePeriodCollection : List<ITimePeriod>, ITimePeriodCollection
    {
        public TimePeriodCollection()
        {
        }

        public TimePeriodCollection(IEnumerable<ITimePeriod> periods) : base(periods)
        {
        }
    }
}
