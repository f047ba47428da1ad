/*
 * Json serializes any object to a string with a default Newtonsoft serializer writing through a
 * StringWriter into a StringBuilder, and RegexMatch tests a string against a pattern.
 */
using System.IO;

using Newtonsoft.Json;

namespace EvmeVio.License.Common
{
    public static class Extensions
    {
        public static string Json(this object obj)
        {
            var j = new JsonSerializer();
            var sb = new System.Text.StringBuilder();
            j.Serialize(new StringWriter(sb), obj);
            return sb.ToString();
        }
        public static bool RegexMatch(this string s, string pattern)
        {
            return System.Text.RegularExpressions.Regex.IsMatch(s, pattern);
        }
    }
}
