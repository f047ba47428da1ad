/*
 * Replaces each character invalid in file names, per Path.GetInvalidFileNameChars, with the
 * replacement string, default underscore.
 */
using System.IO;
using System.Text.RegularExpressions;

namespace EvmeVio.Application.Extensions
{
    public static class StringExtensions
    {
        public static string EncodeAsFilename(this string filename, string replace = "_")
        {
            return Regex.Replace(filename, "[" + Regex.Escape(new string(Path.GetInvalidFileNameChars())) + "]", replace);
        }
    }
}
