// Stand-in for Nancy (not served): route captures, query and form values, read as dynamic members
// or by key; names match without regard to case.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Dynamic;

namespace Nancy
{
    public class DynamicDictionary : DynamicObject, IEnumerable<string>
    {
        private readonly Dictionary<string, DynamicDictionaryValue> _values =
            new Dictionary<string, DynamicDictionaryValue>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// An absent key gives a value whose HasValue is false.
        /// </summary>
        public dynamic this[string name]
        {
            get => _values.TryGetValue(name, out var value) ? value : new DynamicDictionaryValue(null);
            set => _values[name] = value as DynamicDictionaryValue ?? new DynamicDictionaryValue(value);
        }

        public ICollection<string> Keys => _values.Keys;

        public int Count => _values.Count;

        public override bool TryGetMember(GetMemberBinder binder, out object result)
        {
            result = this[binder.Name];
            return true;
        }

        public override bool TrySetMember(SetMemberBinder binder, object value)
        {
            this[binder.Name] = value;
            return true;
        }

        public override IEnumerable<string> GetDynamicMemberNames()
        {
            return _values.Keys;
        }

        public IEnumerator<string> GetEnumerator()
        {
            return _values.Keys.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
