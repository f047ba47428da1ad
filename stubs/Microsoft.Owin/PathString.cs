// Stand-in for Microsoft.Owin (not served): an unescaped request path such as "/api/items".
namespace Microsoft.Owin
{
    public struct PathString
    {
        public PathString(string value)
        {
            Value = value;
        }

        public string Value { get; }

        public bool HasValue => !string.IsNullOrEmpty(Value);

        public override string ToString()
        {
            return Value ?? string.Empty;
        }
    }
}
