// Stand-in for Liquid.NET (not served): the values templates and filters work with.
using System;
using System.Collections.Generic;
using Liquid.NET.Utils;

namespace Liquid.NET.Constants
{
    /// <summary>
    /// A value in a template; Value is the plain .NET value it holds.
    /// </summary>
    public interface ILiquidValue
    {
        object Value { get; }
    }

    public class LiquidString : ILiquidValue
    {
        private LiquidString(string value)
        {
            StringVal = value;
        }

        public string StringVal { get; }

        public object Value => StringVal;

        public static LiquidString Create(string value)
        {
            return new LiquidString(value);
        }

        public override string ToString()
        {
            return StringVal;
        }
    }

    public class LiquidNumeric : ILiquidValue
    {
        protected LiquidNumeric(decimal value)
        {
            DecimalValue = value;
        }

        public decimal DecimalValue { get; }

        public int IntValue => (int)Math.Round(DecimalValue);

        public virtual object Value => DecimalValue;

        public static LiquidNumeric Create(decimal value)
        {
            return new LiquidNumeric(value);
        }
    }

    /// <summary>
    /// A whole number.
    /// </summary>
    public class IntLiquidNumeric : LiquidNumeric
    {
        public IntLiquidNumeric(int value) : base(value)
        {
        }

        public override object Value => IntValue;
    }

    public class LiquidBoolean : ILiquidValue
    {
        public LiquidBoolean(bool value)
        {
            BoolValue = value;
        }

        public bool BoolValue { get; }

        public object Value => BoolValue;
    }

    public class LiquidDate : ILiquidValue
    {
        public LiquidDate(DateTime? value)
        {
            DateTimeValue = value;
        }

        public DateTime? DateTimeValue { get; }

        public object Value => DateTimeValue;
    }

    /// <summary>
    /// Named values, keys matched as written.
    /// </summary>
    public class LiquidHash : ILiquidValue
    {
        private readonly Dictionary<string, Option<ILiquidValue>> _values = new Dictionary<string, Option<ILiquidValue>>();

        public ICollection<string> Keys => _values.Keys;

        /// <summary>
        /// A missing key gives an empty option.
        /// </summary>
        public Option<ILiquidValue> this[string key]
        {
            get { return _values.TryGetValue(key, out var value) ? value : Option<ILiquidValue>.None(); }
            set { _values[key] = value ?? Option<ILiquidValue>.None(); }
        }

        public void Add(string key, ILiquidValue value)
        {
            _values[key] = Option<ILiquidValue>.Create(value);
        }

        public object Value => this;
    }

    /// <summary>
    /// A list of values; Value is the list itself.
    /// </summary>
    public class LiquidCollection : ILiquidValue
    {
        private readonly List<Option<ILiquidValue>> _values = new List<Option<ILiquidValue>>();

        public void Add(ILiquidValue value)
        {
            _values.Add(Option<ILiquidValue>.Create(value));
        }

        public object Value => _values;
    }
}
