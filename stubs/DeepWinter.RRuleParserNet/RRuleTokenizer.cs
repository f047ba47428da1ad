// Stand-in for DeepWinter.RRuleParserNet (not served): splits an RRULE such as
// "FREQ=WEEKLY;INTERVAL=2;BYDAY=MO,TH;UNTIL=20240131T235900Z" into its parts, reads their values
// and rejects rules that are not valid.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using DeepWinter.RRuleParserNet.Tokenizer.Token;
using DeepWinter.RRuleParserNet.Tokenizer.Token.ByDayToken;
using DeepWinter.RRuleParserNet.Tokenizer.Token.UntilToken;
using DeepWinter.RRuleParserNet.Tokenizer.Validation;
using DeepWinter.RRuleParserNet.Tokenizer.Value;
using FreqValue = DeepWinter.RRuleParserNet.Tokenizer.Token.FreqToken.FreqValue;
using FreqTokenType = DeepWinter.RRuleParserNet.Tokenizer.Token.FreqToken.FreqToken;

namespace DeepWinter.RRuleParserNet.Tokenizer
{
    public interface IRRuleTokenContainer
    {
        FreqTokenType GetFreq();
        UntilToken GetUntil();
        IntegerToken GetCount();
        IntegerToken GetInterval();
        ByDayToken GetByDay();
        IntegerToken GetByMontDay();
        IntegerToken GetByMonth();
        IntegerToken GetBySetPos();
    }

    public class RRuleTokenContainer : IRRuleTokenContainer
    {
        internal FreqTokenType Freq = new FreqTokenType();
        internal UntilToken Until = new UntilToken();
        internal IntegerToken Count = new IntegerToken();
        internal IntegerToken Interval = new IntegerToken();
        internal ByDayToken ByDay = new ByDayToken();
        internal IntegerToken ByMonthDay = new IntegerToken();
        internal IntegerToken ByMonth = new IntegerToken();
        internal IntegerToken BySetPos = new IntegerToken();

        public FreqTokenType GetFreq() => Freq;
        public UntilToken GetUntil() => Until;
        public IntegerToken GetCount() => Count;
        public IntegerToken GetInterval() => Interval;
        public ByDayToken GetByDay() => ByDay;
        public IntegerToken GetByMontDay() => ByMonthDay;
        public IntegerToken GetByMonth() => ByMonth;
        public IntegerToken GetBySetPos() => BySetPos;
    }

    public class RRuleTokenizer
    {
        private readonly RRuleValueParser _valueParser;
        private readonly RRuleValidator _validator;

        public RRuleTokenizer(RRuleValueParser valueParser, RRuleValidator validator)
        {
            _valueParser = valueParser;
            _validator = validator;
        }

        /// <summary>
        /// Throws an RRuleFormatException for an unknown part, a value that cannot be read or a
        /// rule the validator rejects.
        /// </summary>
        public IRRuleTokenContainer Tokenize(string rrule)
        {
            var parts = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (var part in (rrule ?? string.Empty).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var eq = part.IndexOf('=');
                if (eq <= 0)
                {
                    throw new RRuleFormatException("Part without value: '" + part + "'");
                }
                parts[part.Substring(0, eq).Trim()] = part.Substring(eq + 1).Trim();
            }
            _validator.Validate(parts);

            var tokens = new RRuleTokenContainer();
            foreach (var part in parts)
            {
                switch (part.Key.ToUpperInvariant())
                {
                    case "FREQ": tokens.Freq = new FreqTokenType(_valueParser.ParseFreq(part.Value)); break;
                    case "UNTIL": tokens.Until = new UntilToken(new UntilValue(_valueParser.ParseDateTime(part.Value))); break;
                    case "COUNT": tokens.Count = new IntegerToken(_valueParser.ParseInteger(part.Value)); break;
                    case "INTERVAL": tokens.Interval = new IntegerToken(_valueParser.ParseInteger(part.Value)); break;
                    case "BYDAY": tokens.ByDay = new ByDayToken(new ByDayValue(_valueParser.ParseDays(part.Value))); break;
                    case "BYMONTHDAY": tokens.ByMonthDay = new IntegerToken(_valueParser.ParseInteger(part.Value)); break;
                    case "BYMONTH": tokens.ByMonth = new IntegerToken(_valueParser.ParseInteger(part.Value)); break;
                    case "BYSETPOS": tokens.BySetPos = new IntegerToken(_valueParser.ParseInteger(part.Value)); break;
                }
            }
            return tokens;
        }
    }

    public class RRuleFormatException : FormatException
    {
        public RRuleFormatException(string message) : base(message)
        {
        }
    }
}

namespace DeepWinter.RRuleParserNet.Tokenizer.Value
{
    public class RRuleValueParser
    {
        private static readonly string[] Days = { "SU", "MO", "TU", "WE", "TH", "FR", "SA" };

        public FreqValue ParseFreq(string value)
        {
            FreqValue result;
            if (!Enum.TryParse(value.ToUpperInvariant(), false, out result) || !Enum.IsDefined(typeof(FreqValue), result))
            {
                throw new RRuleFormatException("Unknown FREQ: '" + value + "'");
            }
            return result;
        }

        /// <summary>
        /// The first number of the value ("1,15" gives 1).
        /// </summary>
        public int ParseInteger(string value)
        {
            int result;
            if (!int.TryParse(value.Split(',')[0], NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out result))
            {
                throw new RRuleFormatException("Not a number: '" + value + "'");
            }
            return result;
        }

        /// <summary>
        /// "20240131T235900Z" (UTC), "20240131T235900" (local) or "20240131" (local midnight).
        /// </summary>
        public DateTime ParseDateTime(string value)
        {
            var utc = value.EndsWith("Z", StringComparison.OrdinalIgnoreCase);
            var text = utc ? value.Substring(0, value.Length - 1) : value;
            DateTime result;
            if (!DateTime.TryParseExact(text, new[] { "yyyyMMdd'T'HHmmss", "yyyyMMdd'T'HHmm", "yyyyMMdd" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out result))
            {
                throw new RRuleFormatException("Not a date: '" + value + "'");
            }
            return DateTime.SpecifyKind(result, utc ? DateTimeKind.Utc : DateTimeKind.Local);
        }

        /// <summary>
        /// "MO,2TU,-1FR" gives Monday, Tuesday, Friday.
        /// </summary>
        public List<DayOfWeek> ParseDays(string value)
        {
            var days = new List<DayOfWeek>();
            foreach (var item in value.Split(','))
            {
                var text = item.Trim().ToUpperInvariant();
                var index = text.Length >= 2 ? Array.IndexOf(Days, text.Substring(text.Length - 2)) : -1;
                int ordinal;
                if (index < 0 || (text.Length > 2 && !int.TryParse(text.Substring(0, text.Length - 2), NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out ordinal)))
                {
                    throw new RRuleFormatException("Unknown week day: '" + item + "'");
                }
                days.Add((DayOfWeek)index);
            }
            return days;
        }
    }
}

namespace DeepWinter.RRuleParserNet.Tokenizer.Validation
{
    public class RRuleValidator
    {
        private static readonly string[] Known = { "FREQ", "UNTIL", "COUNT", "INTERVAL", "BYSECOND", "BYMINUTE", "BYHOUR", "BYDAY", "BYMONTHDAY", "BYYEARDAY", "BYWEEKNO", "BYMONTH", "BYSETPOS", "WKST" };

        /// <summary>
        /// A rule needs FREQ, knows only the RFC 5545 parts and may not hold both UNTIL and COUNT.
        /// </summary>
        public void Validate(IDictionary<string, string> parts)
        {
            var unknown = parts.Keys.FirstOrDefault(k => !Known.Contains(k.ToUpperInvariant()));
            if (unknown != null)
            {
                throw new RRuleFormatException("Unknown rule part: '" + unknown + "'");
            }
            if (!parts.ContainsKey("FREQ"))
            {
                throw new RRuleFormatException("The rule has no FREQ");
            }
            if (parts.ContainsKey("UNTIL") && parts.ContainsKey("COUNT"))
            {
                throw new RRuleFormatException("UNTIL and COUNT may not stand together");
            }
        }
    }
}
