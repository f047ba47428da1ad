using System;
using System.Collections.Generic;
using System.Linq;
using DeepWinter.RRuleParserNet.Tokenizer;
using DeepWinter.RRuleParserNet.Tokenizer.Token.FreqToken;
using DeepWinter.RRuleParserNet.Tokenizer.Validation;
using DeepWinter.RRuleParserNet.Tokenizer.Value;
using EvmeVio.Application;
using EvmeVio.Application.CalendarSync;
using EvmeVio.Application.SyncServices;
using EvmeVio.Application.Workout;

namespace EvmeVio.GUI.Workout.ApiTools
{
    public static class RecurrenceTools
    {
        /// <summary>
        /// The exclusion outputs are always set to null; only recurrenceRule carries content. The
        /// Begin date is used only to clamp UNTIL; no DTSTART is written.
        /// </summary>
        public static void CreateWorkoutRecurrenceRule(WorkoutRecurrenceData rules, out string recurrenceRule, out string exclusionRule, out string exclusionDates)
        {
            var usedEndDate = rules.EndDate;
            if (rules.EndDate.Year>1975)
            {
                usedEndDate = rules.EndDate;
            }

            // None (the editor's "no recurrence": once a day over the workout's period) is written as
            // FREQ=DAILY with no INTERVAL or BYDAY. Without a positive count it yields an empty rule,
            // so ReadRecurrenceRule reads it back as None.
            if (rules.IterationType == IterationType.None)
            {
                // With a count of 3 and no end date this gives "FREQ=DAILY;COUNT=3".
                if (rules.IterationCount>0)
                {
                    recurrenceRule =
                        RemoveTrailingSemicolon(Frequency(rules.IterationType) + CountParam(rules.IterationCount)
                                                + UntilParam(usedEndDate, rules.Begin));
                }
                else
                {
                    recurrenceRule = "";
                }

                exclusionDates = null;
                exclusionRule = null;
                return;
            }

            // Parts are joined in the order FREQ, INTERVAL, BYDAY, BYMONTHDAY, COUNT, UNTIL. For
            // example, Weekly with sequence value 2, Monday and Wednesday, count 0 and the
            // sentinel end date gives "FREQ=WEEKLY;INTERVAL=2;BYDAY=MO,WE". UntilParam adds no
            // semicolon, so UNTIL only works as the last part.
            recurrenceRule = RemoveTrailingSemicolon(Frequency(rules.IterationType) + Interval(rules.IterationSequenceValue) +WeekDayParam(rules.DaysOfWeek) + ByMonthDayParam(rules.Monthdays)+CountParam(rules.IterationCount)+UntilParam(usedEndDate, rules.Begin) );
                exclusionDates = null;
                exclusionRule = null;
                
        }
        /// <summary>
        /// The time is passed as UTC. For example, a DateTime in UTC gives
        /// "DTSTART=20240105T080000Z;" without a zone, or "DTSTART;TZID=&lt;local
        /// zone&gt;:&lt;local time&gt;;" with one.
        /// </summary>
        private static string StartParam(DateTime localDateTime, bool includeTimezone)
        {
            return "DTSTART" + iCalTime(localDateTime.ToUniversalTime(), includeTimezone) + ";";
        }

        /// <summary>
        /// Drops exactly one trailing ';', e.g. "FREQ=DAILY;COUNT=5;" becomes "FREQ=DAILY;COUNT=5".
        /// Null and empty input are returned unchanged.
        /// </summary>
        private static string RemoveTrailingSemicolon(string v)
        {
            if (string.IsNullOrEmpty(v))
            {
                return v;
            }

            if (v[v.Length-1]==';')
            {
                return v.Substring(0, v.Length-1);
            }
            return v;
        }

        /// <summary>
        /// Returns the text that follows "DTSTART". The "=" form carries the UTC time with a Z
        /// suffix. The zone form starts with ';' and so becomes a parameter of DTSTART.
        /// </summary>
        private static string iCalTime(DateTime dateTime, bool includeTimeZone)
        {
            if(includeTimeZone)
            {
                return ToTzStringWithTimezone(dateTime);
            }
            return "="+dateTime.ToString("yyyyMMddTHHmmssZ");
        }
        
        /// <summary>
        /// The iCalendar form with the local time zone named: ";TZID=&lt;zone&gt;:yyyyMMddTHHmmss" in that zone's time.
        /// </summary>
        private static string ToTzStringWithTimezone(DateTime dateTime)
        {
            return ";TZID=" + TimeZoneInfo.Local.Id + ":" + dateTime.ToLocalTime().ToString("yyyyMMddTHHmmss");
        }

        /// <summary>
        /// Returns the last date RecurrenceDates writes to its ref value; when it makes no date, the
        /// preset dateEnd.
        /// </summary>
        public static DateTime GetLastWorkoutReccurrence(string rrule, DateTime dateBegin, DateTime dateEnd)
        {
            // The end date here comes from the UNTIL token when there is one, or the sentinel
            // otherwise; the dateEnd parameter is used only as the preset result.
            var rule = ReadRecurrenceRule(rrule, dateBegin, dateEnd);
            var result = dateEnd;
            rule.RecurrenceDates(dateBegin, ref result); 
            return result;
        }

        /// <summary>
        /// A null workout yields a None (once a day) default whose begin and end are both the current time.
        /// </summary>
        public static WorkoutRecurrenceData ReadRecurrenceRule(EvmeVio.Application.Workout.Workout workout)
        {
            if (workout == null)
            {
                return new WorkoutRecurrenceData
                {
                    Begin = DateTime.Now,
                    EndDate = DateTime.Now,
                    DaysOfWeek = new List<DayOfWeek>(),
                    IterationCount = 0,
                    IterationSequenceValue = 1,
                    IterationType = IterationType.None,
                    Monthdays = new List<int>()
                };
            }
            return ReadRecurrenceRule(workout.RecurrenceRule, workout.StartDate, workout.EndDate);
        }

        /// <summary>
        /// An empty rule means None (once a day) with no count. Begin and end come from the parameters here,
        /// not from the rule.
        /// </summary>
        public static WorkoutRecurrenceData ReadRecurrenceRule(string rrule, DateTime startDate, DateTime endDate)
        {
            if (string.IsNullOrEmpty(rrule))
            {
                return new WorkoutRecurrenceData
                {
                    Begin = startDate,
                    EndDate = endDate,
                    DaysOfWeek = new List<DayOfWeek>(),
                    IterationCount = 0,
                    IterationSequenceValue = 1,
                    IterationType = IterationType.None,
                    Monthdays = new List<int>()
                };    
            }

            // The step order matters. CheckFrequencyToken reads IterationSequenceValue before
            // GetIntervalFromTokens assigns it. GetIntervalFromTokens runs last, so the INTERVAL
            // value, or 1, is the one kept.
            var result = new WorkoutRecurrenceData();
            var tokens = new RRuleTokenizer(new RRuleValueParser(), new RRuleValidator()).Tokenize(rrule);
            
            //dates
            result.Begin = startDate;
            // Fills EndDate from UNTIL, or from the 1974-01-01 sentinel when UNTIL is absent.
            CheckUntilToken(ref result, tokens);
            
            //rules
            CheckFrequencyToken(ref result, tokens);
            GetCountFromTokens(ref result, tokens);
            GetWeekDaysFromTokens(ref result, tokens);
            GetIntervalFromTokens(result, tokens);

            return result;
        }

        /// <summary>
        /// Each CustomIterationTranslator sets the type and may read INTERVAL, BYDAY or BYMONTHDAY.
        /// It always ends with GetSetPosFromTokens, which always assigns IterationSequenceValue, so
        /// BYSETPOS (or 1) is the value left there.
        /// </summary>
        private static void CustomIterationTranslatorYearly(WorkoutRecurrenceData rules, IRRuleTokenContainer tokens)
        {
            rules.IterationType = IterationType.Yearly;
            GetSetPosFromTokens(rules, tokens);
        }
        private static void CustomIterationTranslatorMonthly(WorkoutRecurrenceData rules, IRRuleTokenContainer tokens)
        {
            rules.IterationType = IterationType.Monthly;
            // Only one BYMONTHDAY value is read from the token, and it is appended to the existing
            // Monthdays list.
            if (tokens.GetByMontDay()?.HasValue() ?? false)
            {
                var monthday = tokens.GetByMontDay().GetValue();
                rules.Monthdays.Add(monthday);
            }
            GetIntervalFromTokens(rules, tokens);
            GetSetPosFromTokens(rules, tokens);
        }

        private static void CustomIterationTranslatorWeekly(WorkoutRecurrenceData rules, IRRuleTokenContainer tokens)
        {
            rules.IterationType = IterationType.Weekly;

            GetIntervalFromTokens(rules, tokens);
            if (tokens.GetByDay()?.HasValue() ?? false)
            {
                GetWeekDaysFromTokens(ref rules, tokens);
            }
            GetSetPosFromTokens(rules, tokens);
        }

        private static void CustomIterationTranslatorDaily(WorkoutRecurrenceData rules, IRRuleTokenContainer tokens)
        {
            rules.IterationType = IterationType.Daily;
            // The interval is read only when the token has a value; GetSetPosFromTokens below
            // assigns the same field afterwards.
            if (tokens.GetInterval()?.HasValue() ?? false)
            {
                GetIntervalFromTokens(rules, tokens);
            }
            if (tokens.GetByDay()?.HasValue() ?? false)
            {
                GetWeekDaysFromTokens(ref rules, tokens);
            }
            GetSetPosFromTokens(rules, tokens);
        }

        /// <summary>
        /// Stores BYSETPOS in IterationSequenceValue, defaulting to 1 when the token is missing or
        /// has no value.
        /// </summary>
        private static void GetSetPosFromTokens(WorkoutRecurrenceData rules, IRRuleTokenContainer tokens)
        {
            if (tokens.GetBySetPos()?.HasValue() ?? false)
            {
                rules.IterationSequenceValue = tokens.GetBySetPos().GetValue();
            }
            else
            {
                rules.IterationSequenceValue = 1;
            }
        }

        /// <summary>
        /// A missing COUNT becomes 0. CountParam writes nothing for 0, so a rule without COUNT
        /// round-trips without one.
        /// </summary>
        private static void GetCountFromTokens(ref WorkoutRecurrenceData rules, IRRuleTokenContainer tokens)
        {
            if (tokens.GetCount()?.HasValue() ?? false)
            {
                rules.IterationCount = tokens.GetCount().GetValue();
            }
            else
            {
                rules.IterationCount = 0;
            }
        }

        /// <summary>
        /// Always leaves DaysOfWeek non-null: either the BYDAY day list or an empty list.
        /// </summary>
        private static void GetWeekDaysFromTokens(ref WorkoutRecurrenceData rules, IRRuleTokenContainer tokens)
        {
            if (tokens.GetByDay()?.HasValue() ?? false)
            {
                rules.DaysOfWeek = new List<DayOfWeek>();
                rules.DaysOfWeek = tokens.GetByDay().GetValue().GetDayList();
            }
            else
            {
                rules.DaysOfWeek = new List<DayOfWeek>();
            }
        }

        /// <summary>
        /// The INTERVAL value, or 1 when the token is absent or empty, so a plain "FREQ=DAILY"
        /// reads back with sequence value 1.
        /// </summary>
        private static void GetIntervalFromTokens(WorkoutRecurrenceData rules, IRRuleTokenContainer tokens)
        {
            if (tokens.GetInterval()?.HasValue() ?? false)
            {
                rules.IterationSequenceValue = tokens.GetInterval()?.GetValue() ?? 1;
            }
            else
            {
                rules.IterationSequenceValue = 1;
            }
        }

        /// <summary>
        /// FREQ selects IterationType. Without a FREQ value the rule is read as Daily every 1. A
        /// rule that CreateWorkoutRecurrenceRule wrote for None therefore reads back as Daily,
        /// because both use FREQ=DAILY.
        /// </summary>
        private static void CheckFrequencyToken(ref WorkoutRecurrenceData rules, IRRuleTokenContainer tokens)
        {
            if (tokens.GetFreq()?.HasValue() ?? false)
            {
                switch (tokens.GetFreq().GetValue())
                {
                    case FreqValue.DAILY:
                        rules.IterationType = IterationType.Daily;
                        break;

                    case FreqValue.WEEKLY:
                        rules.IterationType = IterationType.Weekly;
                        break;

                    case FreqValue.MONTHLY:
                        // MONTHLY and YEARLY are turned into day counts by scaling. For example, a
                        // prior value of 2 becomes 60 for monthly and 730 for yearly. Note that
                        // MONTHLY maps to Monthly.
                        rules.IterationType = IterationType.Monthly;
                        rules.IterationSequenceValue *= 30;
                        break;

                    case FreqValue.YEARLY:
                        rules.IterationType = IterationType.Yearly;
                        rules.IterationSequenceValue *= 365;
                        break;

                    default:
                        rules.IterationType = IterationType.Daily;
                        rules.IterationSequenceValue = 1;
                        break;

                }
            }
            else
            {
                rules.IterationType = IterationType.Daily;
                rules.IterationSequenceValue = 1;
            }
        }

        /// <summary>
        /// UNTIL is converted to local time so it compares with the local begin date. Without it
        /// the year is 1974, below the 1980 threshold that UntilParam treats as undefined.
        /// </summary>
        private static void CheckUntilToken(ref WorkoutRecurrenceData rules, IRRuleTokenContainer tokens)
        {
            if (tokens.GetUntil()?.HasValue() ?? false)
            {
                rules.EndDate = tokens.GetUntil().GetValue().getLocalDateTime().ToLocalTime();
                
            }
            else
            {
                rules.EndDate = new DateTime(1974, 1, 1);
            }
        }

        #region private serialize functions /parser

        /// <summary>
        /// Takes the first ';'-separated part containing DTSTART (case-insensitive) and reads the
        /// text after its first '='. If that text does not parse as a Zulu time, it falls back to
        /// the 1974 sentinel.
        /// </summary>
        private static DateTime GetStartParam(string rrules)
        {
            var dtStart = rrules.Split(';')?.FirstOrDefault(p => p.ToUpper().Contains("DTSTART"));
            var dt = dtStart.Substring(dtStart.IndexOf('=') + 1);

            var result = ApplicationHelperTools.ReadZuluDateTimeString(dt);
            if(result.HasValue)
            {
                return result.Value;
            }

            return new DateTime(1974, 1, 1);
        }

        /// <summary>
        /// Zero or negative intervals are left out, so the reader falls back to 1.
        /// </summary>
        private static string Interval(int intervalBetweenRecurrences)
        {
            
            if (intervalBetweenRecurrences <= 0)
            {
                return "";
            }

            return "INTERVAL=" + intervalBetweenRecurrences + ";";
        }

        /// <summary>
        /// Any year before 1980, including the 1974 sentinel, means no end date and yields an empty
        /// part.
        /// </summary>
        private static string UntilParam(DateTime endDate, DateTime startDate)
        {
            if (endDate.Year<1980) //undefined enddate
            {
                return "";
            }

            // An end before the start is clamped to midnight of the start day. For example, start
            // 2024-03-10 09:00 with end 2024-03-01 gives UNTIL at 2024-03-10 00:00 local time,
            // converted to UTC.
            if (endDate<startDate)
            {
                endDate = startDate.Date;
            }

            return "UNTIL=" + endDate.ToUniversalTime().ToString("yyyyMMddTHHmmssZ");
        }

        /// <summary>
        /// None shares FREQ=DAILY with Daily; the two differ only in that None writes no INTERVAL,
        /// BYDAY or BYMONTHDAY.
        /// </summary>
        private static string Frequency(IterationType iterationType)
        {
            switch (iterationType)
            {
                case IterationType.Daily:
                    return "FREQ=DAILY;";

                case IterationType.Weekly:
                    return "FREQ=WEEKLY;";

                case IterationType.Monthly:
                    return "FREQ=MONTHLY;";

                case IterationType.Yearly:
                    return "FREQ=YEARLY;";

                case IterationType.None:
                    return "FREQ=DAILY;";

                default:
                    return null;
            }
        }

        private static string CountParam(int iterationCount)
        {
            if (iterationCount <= 0)
            {
                return "";
            }

            return "COUNT=" + iterationCount + ";";
        }

        /// <summary>
        /// For example, [1, 15] gives "BYMONTHDAY=1,15;". A null or empty list gives an empty part.
        /// </summary>
        private static string ByMonthDayParam(IEnumerable<int> daysOfMonth)
        {
            if (daysOfMonth == null || daysOfMonth.Count()<=0)
            {
                return "";
            }

            var result = "BYMONTHDAY=";

            foreach (var t in daysOfMonth)
            {
                result += t + ",";
            }

            // Replaces the last comma with the part's closing semicolon.
            return result.Substring(0, result.Length - 1) + ";";
        }

        /// <summary>
        /// For example, [Monday, Friday] gives "BYDAY=MO,FR;". The trailing comma from
        /// ConvertWeekDay is cut before the semicolon is added.
        /// </summary>
        private static string WeekDayParam(IEnumerable<DayOfWeek> daysOfWeek)
        {
            if (daysOfWeek == null || daysOfWeek.Count()<=0)
            {
                return "";
            }

            string result = "BYDAY=";
            foreach (var t in daysOfWeek)
            {
                result += ConvertWeekDay(t);
            }

            return result.Substring(0, result.Length - 1) + ";";
        }

        /// <summary>
        /// Every code carries its own trailing comma, which WeekDayParam relies on. Values outside
        /// the seven days fall back to "SU,".
        /// </summary>
        private static string ConvertWeekDay(DayOfWeek weekDay)
        {
            switch (weekDay)
            {
                case DayOfWeek.Monday: { return "MO,"; }
                case DayOfWeek.Tuesday: { return "TU,"; }
                case DayOfWeek.Wednesday: { return "WE,"; }
                case DayOfWeek.Thursday: { return "TH,"; }
                case DayOfWeek.Friday: { return "FR,"; }
                case DayOfWeek.Saturday: { return "SA,"; }
                case DayOfWeek.Sunday: { return "SU,"; }
                default: { return "SU,"; }
            }

        }

       
    }
    #endregion
}
