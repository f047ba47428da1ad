// Stand-in for Nancy (not served): the request headers, names matched without regard to case;
// enumerated as name and values, with the names as the client sent them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Nancy
{
    public class RequestHeaders : IEnumerable<KeyValuePair<string, IEnumerable<string>>>
    {
        private readonly IDictionary<string, IEnumerable<string>> _headers;

        public RequestHeaders(IDictionary<string, IEnumerable<string>> headers)
        {
            _headers = new Dictionary<string, IEnumerable<string>>(headers ?? new Dictionary<string, IEnumerable<string>>(), StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>
        /// The values of a header; empty when it is absent.
        /// </summary>
        public IEnumerable<string> this[string name] => _headers.TryGetValue(name, out var values) ? values : Enumerable.Empty<string>();

        public IEnumerable<string> Keys => _headers.Keys;

        public string ContentType => this["Content-Type"].FirstOrDefault() ?? string.Empty;

        public string Authorization => this["Authorization"].FirstOrDefault() ?? string.Empty;

        public IEnumerator<KeyValuePair<string, IEnumerable<string>>> GetEnumerator()
        {
            return _headers.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
