/*
 * Flat parser token: type, character range (-1 until set), child count and parent token index.
 */
namespace EvmeVio.OAuth.Json
{
    public class JsmnToken
    {
        public JsmnType Type { get; set; }
        public int Start { get; set; } = -1;
        public int End { get; set; } = -1;
        public int Size { get; set; }
        public int Parent { get; set; }
    }
}
