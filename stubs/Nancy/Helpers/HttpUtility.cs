// Stand-in for Nancy (not served): URL and HTML encoding helpers, handed on to System.Net.WebUtility (System.Web.HttpUtility would switch
// Mono to ASP.NET configuration and hide the program's app settings).
namespace Nancy.Helpers
{
    public static class HttpUtility
    {
        /// <summary>
        /// "%20" and "+" become spaces; UTF-8 escapes become their characters.
        /// </summary>
        public static string UrlDecode(string text)
        {
            return System.Net.WebUtility.UrlDecode(text);
        }

        public static string UrlEncode(string text)
        {
            return System.Net.WebUtility.UrlEncode(text);
        }

        /// <summary>
        /// &lt;, &gt;, &amp; and quotes become entities; null stays null.
        /// </summary>
        public static string HtmlEncode(string text)
        {
            return System.Net.WebUtility.HtmlEncode(text);
        }
    }
}
