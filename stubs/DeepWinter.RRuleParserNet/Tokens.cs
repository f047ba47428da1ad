// Stand-in for DeepWinter.RRuleParserNet (not served): the tokens of one RRULE part each; a
// token whose part the rule does not have answers HasValue() with false.
using System;
using System.Collections.Generic;

namespace DeepWinter.RRuleParserNet.Tokenizer.Token
{
    public class RRuleToken<T>
    {
        private readonly bool _hasValue;
        private readonly T _value;

        public RRuleToken()
        {
        }

        public RRuleToken(T value)
        {
            _value = value;
            _hasValue = true;
        }

        public bool HasValue()
        {
            return _hasValue;
        }

        public T GetValue()
        {
            return _value;
        }
    }

    /// <summary>
    /// A whole number part: INTERVAL, COUNT, BYMONTHDAY, BYMONTH, BYSETPOS (the first value when
    /// the rule lists several).
    /// </summary>
    public class IntegerToken : RRuleToken<int>
    {
        public IntegerToken()
        {
        }

        public IntegerToken(int value) : base(value)
        {
        }
    }
}

namespace DeepWinter.RRuleParserNet.Tokenizer.Token.FreqToken
{
    public enum FreqValue
    {
        SECONDLY,
        MINUTELY,
        HOURLY,
        DAILY,
        WEEKLY,
        MONTHLY,
        YEARLY
    }

    public class FreqToken : RRuleToken<global::DeepWinter.RRuleParserNet.Tokenizer.Token.FreqToken.FreqValue>
    {
        public FreqToken()
        {
        }

        public FreqToken(global::DeepWinter.RRuleParserNet.Tokenizer.Token.FreqToken.FreqValue value) : base(value)
        {
        }

        /// <summary>
        /// The same values under the names the application (EvmeVio.Application) uses (FreqToken.FreqValue.Daily);
        /// the workout part (EvmeVio.GUI.Workout) names them FreqValue.DAILY.
        /// </summary>
        public static class FreqValue
        {
            public const global::DeepWinter.RRuleParserNet.Tokenizer.Token.FreqToken.FreqValue Secondly = global::DeepWinter.RRuleParserNet.Tokenizer.Token.FreqToken.FreqValue.SECONDLY;
            public const global::DeepWinter.RRuleParserNet.Tokenizer.Token.FreqToken.FreqValue Minutely = global::DeepWinter.RRuleParserNet.Tokenizer.Token.FreqToken.FreqValue.MINUTELY;
            public const global::DeepWinter.RRuleParserNet.Tokenizer.Token.FreqToken.FreqValue Hourly = global::DeepWinter.RRuleParserNet.Tokenizer.Token.FreqToken.FreqValue.HOURLY;
            public const global::DeepWinter.RRuleParserNet.Tokenizer.Token.FreqToken.FreqValue Daily = global::DeepWinter.RRuleParserNet.Tokenizer.Token.FreqToken.FreqValue.DAILY;
            public const global::DeepWinter.RRuleParserNet.Tokenizer.Token.FreqToken.FreqValue Weekly = global::DeepWinter.RRuleParserNet.Tokenizer.Token.FreqToken.FreqValue.WEEKLY;
            public const global::DeepWinter.RRuleParserNet.Tokenizer.Token.FreqToken.FreqValue Monthly = global::DeepWinter.RRuleParserNet.Tokenizer.Token.FreqToken.FreqValue.MONTHLY;
            public const global::DeepWinter.RRuleParserNet.Tokenizer.Token.FreqToken.FreqValue Yearly = global::DeepWinter.RRuleParserNet.Tokenizer.Token.FreqToken.FreqValue.YEARLY;
        }
    }
}

namespace DeepWinter.RRuleParserNet.Tokenizer.Token.UntilToken
{
    public class UntilValue
    {
        private readonly DateTime _value;

        public UntilValue(DateTime value)
        {
            _value = value;
        }

        /// <summary>
        /// The date-time as the rule writes it: kind UTC for "...Z", local otherwise.
        /// </summary>
        public DateTime getLocalDateTime()
        {
            return _value;
        }
    }

    public class UntilToken : RRuleToken<UntilValue>
    {
        public UntilToken()
        {
        }

        public UntilToken(UntilValue value) : base(value)
        {
        }
    }
}

namespace DeepWinter.RRuleParserNet.Tokenizer.Token.ByDayToken
{
    public class ByDayValue
    {
        private readonly List<DayOfWeek> _days;

        public ByDayValue(List<DayOfWeek> days)
        {
            _days = days;
        }

        /// <summary>
        /// The week days of BYDAY in rule order, without their ordinals ("2TU" gives Tuesday).
        /// </summary>
        public List<DayOfWeek> GetDayList()
        {
            return new List<DayOfWeek>(_days);
        }
    }

    public class ByDayToken : RRuleToken<ByDayValue>
    {
        public ByDayToken()
        {
        }

        public ByDayToken(ByDayValue value) : base(value)
        {
        }
    }
}
