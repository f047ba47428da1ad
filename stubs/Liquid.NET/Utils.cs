// Stand-in for Liquid.NET (not served): optional values and the conversion of .NET objects to
// template values.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Liquid.NET.Constants;

namespace Liquid.NET.Utils
{
    /// <summary>
    /// A value that may be missing (a template's nil).
    /// </summary>
    public class Option<T>
    {
        private Option(T value, bool hasValue)
        {
            Value = value;
            HasValue = hasValue;
        }

        public bool HasValue { get; }

        public T Value { get; }

        public static Option<T> Create(T value)
        {
            return value == null ? None() : new Option<T>(value, true);
        }

        public static Option<T> None()
        {
            return new Option<T>(default(T), false);
        }
    }

    public static class LiquidValueExtensions
    {
        /// <summary>
        /// Turns a .NET value into a template value: strings, numbers, booleans and dates as they
        /// are, dictionaries and objects (public properties and fields, by their names) into
        /// hashes, other sequences into collections. Null gives null; a reference back to an
        /// object that is being converted gives null.
        /// </summary>
        public static ILiquidValue ToLiquid(this object obj)
        {
            return Convert(obj, new HashSet<object>(ReferenceComparer.Instance));
        }

        private static ILiquidValue Convert(object obj, HashSet<object> path)
        {
            switch (obj)
            {
                case null:
                    return null;
                case ILiquidValue value:
                    return value;
                case string s:
                    return LiquidString.Create(s);
                case bool b:
                    return new LiquidBoolean(b);
                case DateTime d:
                    return new LiquidDate(d);
                case DateTimeOffset o:
                    return new LiquidDate(o.DateTime);
                case int _:
                case short _:
                case byte _:
                case sbyte _:
                case ushort _:
                    return new IntLiquidNumeric(System.Convert.ToInt32(obj));
                case long _:
                case uint _:
                case ulong _:
                case float _:
                case double _:
                case decimal _:
                    return LiquidNumeric.Create(System.Convert.ToDecimal(obj));
                case char _:
                case Guid _:
                case Enum _:
                case TimeSpan _:
                    return LiquidString.Create(obj.ToString());
            }

            if (!path.Add(obj))
            {
                return null;
            }

            try
            {
                if (obj is IDictionary dictionary)
                {
                    var hash = new LiquidHash();
                    foreach (DictionaryEntry entry in dictionary)
                    {
                        hash.Add(entry.Key.ToString(), Convert(entry.Value, path));
                    }
                    return hash;
                }

                if (obj is IEnumerable enumerable)
                {
                    var collection = new LiquidCollection();
                    foreach (var item in enumerable)
                    {
                        collection.Add(Convert(item, path));
                    }
                    return collection;
                }

                var result = new LiquidHash();
                var type = obj.GetType();
                foreach (var property in type.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                             .Where(p => p.CanRead && p.GetIndexParameters().Length == 0))
                {
                    result.Add(property.Name, Convert(property.GetValue(obj), path));
                }
                foreach (var field in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
                {
                    result.Add(field.Name, Convert(field.GetValue(obj), path));
                }
                return result;
            }
            finally
            {
                path.Remove(obj);
            }
        }

        private class ReferenceComparer : IEqualityComparer<object>
        {
            public static readonly ReferenceComparer Instance = new ReferenceComparer();

            public new bool Equals(object x, object y)
            {
                return ReferenceEquals(x, y);
            }

            public int GetHashCode(object obj)
            {
                return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(obj);
            }
        }
    }
}
