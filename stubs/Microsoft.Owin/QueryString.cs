// Stand-in for Microsoft.Owin (not served): the query of a request, held without its "?".
namespace Microsoft.Owin
{
    public struct QueryString
    {
        public QueryString(string value)
        {
            Value = value;
        }

        public string Value { get; }

        public bool HasValue => !string.IsNullOrEmpty(Value);

        /// <summary>
        /// "?a=1&amp;b=2", or an empty string when there is no query.
        /// </summary>
        public override string ToString()
        {
            return HasValue ? "?" + Value : string.Empty;
        }
    }
}
