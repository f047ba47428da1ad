// Stand-in for Nancy (not served): settings of the JSON responses.
namespace Nancy.Json
{
    public static class JsonSettings
    {
        public static int MaxJsonLength { get; set; } = 102400;

        /// <summary>
        /// When false, property names are written in camelCase.
        /// </summary>
        public static bool RetainCasing { get; set; }
    }
}
