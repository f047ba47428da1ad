// Stand-in for Itenso.TimePeriod (not served): subtracts one set of periods from another, e.g.
// a shift 8:00-12:00 minus an appointment 9:00-10:00 leaves 8:00-9:00 and 10:00-12:00.
using System.Collections.Generic;
using System.Linq;

namespace Itenso.TimePeriod
{
    public class TimePeriodSubtractor<T> where T : ITimeRange, new()
    {
        /// <summary>
        /// The parts of the source periods that no subtracting period covers, sorted by start.
        /// Overlapping or touching source periods are joined first when combinePeriods is set;
        /// empty parts are left out.
        /// </summary>
        public ITimePeriodCollection SubtractPeriods(ITimePeriodCollection sourcePeriods, ITimePeriodCollection subtractingPeriods, bool combinePeriods = true)
        {
            var sources = combinePeriods ? Combine(sourcePeriods) : sourcePeriods.OrderBy(p => p.Start).ToList();
            var subtracting = Combine(subtractingPeriods);
            var result = new TimePeriodCollection();
            foreach (var source in sources)
            {
                var start = source.Start;
                foreach (var cut in subtracting)
                {
                    if (cut.End <= start || cut.Start >= source.End)
                    {
                        continue;
                    }
                    if (cut.Start > start)
                    {
                        result.Add(Create(start, cut.Start));
                    }
                    start = cut.End;
                    if (start >= source.End)
                    {
                        break;
                    }
                }
                if (start < source.End)
                {
                    result.Add(Create(start, source.End));
                }
            }
            return result;
        }

        private static List<ITimePeriod> Combine(IEnumerable<ITimePeriod> periods)
        {
            var combined = new List<ITimePeriod>();
            foreach (var period in periods.OrderBy(p => p.Start))
            {
                var last = combined.LastOrDefault();
                if (last != null && period.Start <= last.End)
                {
                    if (period.End > last.End)
                    {
                        combined[combined.Count - 1] = Create(last.Start, period.End);
                    }
                }
                else
                {
                    combined.Add(Create(period.Start, period.End));
                }
            }
            return combined;
        }

        private static T Create(System.DateTime start, System.DateTime end)
        {
            var period = new T();
            period.Setup(start, end);
            return period;
        }
    }
}
