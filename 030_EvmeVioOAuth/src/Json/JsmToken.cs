namespace EvmeVio.OAuth.Json
{
    public class JsmToken
    {
        public JsmType Type { get; set; }
        public int Start { get; set; } = -1;
        public int End { get; set; } = -1;
        public int Size { get; set; }
        public int Parent { get; set; }
    }
}
