/*
 * Flat parser token: source offsets (-1 means unset), kind, child count and parent index.
 */
namespace EvmeVio.Components.APIWrapper.OAuth.Json
{
    internal class JsmnToken
    {
        public int Start { get; set; } = -1;
        public int End { get; set; } = -1;
        public JsmnType Type { get; set; }
        public int Size { get; set; }
        public int Parent { get; set; }
    }
}
