// Stand-in for Microsoft.Owin (not served): request or response headers, names matched without
// regard to case.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Microsoft.Owin
{
    public interface IHeaderDictionary : IDictionary<string, string[]>
    {
        /// <summary>
        /// The values of a header joined with ","; null when it is absent.
        /// </summary>
        new string this[string key] { get; set; }
    }

    public class HeaderDictionary : IHeaderDictionary
    {
        private readonly IDictionary<string, string[]> _store;

        public HeaderDictionary(IDictionary<string, string[]> store)
        {
            // A null store gives a new empty dictionary in this stub; Microsoft.Owin's
            // HeaderDictionary throws ArgumentNullException.
            _store = store ?? new Dictionary<string, string[]>(StringComparer.OrdinalIgnoreCase);
        }

        public string this[string key]
        {
            get => _store.TryGetValue(key, out var values) ? string.Join(",", values) : null;
            set => _store[key] = new[] { value };
        }

        string[] IDictionary<string, string[]>.this[string key]
        {
            get => _store[key];
            set => _store[key] = value;
        }

        public ICollection<string> Keys => _store.Keys;

        public ICollection<string[]> Values => _store.Values;

        public int Count => _store.Count;

        public bool IsReadOnly => _store.IsReadOnly;

        public void Add(string key, string[] value) => _store.Add(key, value);

        public void Add(KeyValuePair<string, string[]> item) => _store.Add(item);

        public void Clear() => _store.Clear();

        public bool Contains(KeyValuePair<string, string[]> item) => _store.Contains(item);

        public bool ContainsKey(string key) => _store.ContainsKey(key);

        public void CopyTo(KeyValuePair<string, string[]>[] array, int arrayIndex) => _store.CopyTo(array, arrayIndex);

        public IEnumerator<KeyValuePair<string, string[]>> GetEnumerator() => _store.GetEnumerator();

        public bool Remove(string key) => _store.Remove(key);

        public bool Remove(KeyValuePair<string, string[]> item) => _store.Remove(item);

        public bool TryGetValue(string key, out string[] value) => _store.TryGetValue(key, out value);

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
