// Stand-in for Nancy (not served): one value of a DynamicDictionary, converted on use.
using System;
using System.ComponentModel;
using System.Dynamic;
using System.Globalization;

namespace Nancy
{
    public class DynamicDictionaryValue : DynamicObject
    {
        public DynamicDictionaryValue(object value)
        {
            Value = value;
        }

        public object Value { get; }

        public bool HasValue => Value != null;

        public override bool TryConvert(ConvertBinder binder, out object result)
        {
            var type = Nullable.GetUnderlyingType(binder.Type) ?? binder.Type;
            if (Value == null || type.IsInstanceOfType(Value))
            {
                result = Value;
                return Value != null || !type.IsValueType || type != binder.Type;
            }

            result = TypeDescriptor.GetConverter(type).ConvertFromString(null, CultureInfo.InvariantCulture, Value.ToString());
            return true;
        }

        public static implicit operator string(DynamicDictionaryValue value)
        {
            return value?.Value?.ToString();
        }

        public override string ToString()
        {
            return Value?.ToString();
        }
    }
}
