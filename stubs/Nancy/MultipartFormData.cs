// Stand-in for Nancy (not served): splits a multipart/form-data body into its files (parts with a
// file name) and its form fields.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace Nancy
{
    internal static class MultipartFormData
    {
        private static readonly Encoding Latin1 = Encoding.GetEncoding("ISO-8859-1");

        public static void Parse(string contentType, Stream body, IList<HttpFile> files, DynamicDictionary form)
        {
            var boundary = Regex.Match(contentType, @"boundary=""?([^"";]+)""?", RegexOptions.IgnoreCase);
            if (!boundary.Success)
            {
                return;
            }

            var buffer = new MemoryStream();
            body.CopyTo(buffer);
            body.Position = 0;
            var bytes = buffer.ToArray();
            // Latin-1 maps every byte to one character, so indexes in the text are byte offsets.
            var text = Latin1.GetString(bytes);
            var delimiter = "--" + boundary.Groups[1].Value;

            var start = text.IndexOf(delimiter, StringComparison.Ordinal);
            while (start >= 0)
            {
                var partStart = start + delimiter.Length;
                if (text.Length >= partStart + 2 && text.Substring(partStart, 2) == "--")
                {
                    break;
                }

                partStart = text.IndexOf("\r\n", partStart, StringComparison.Ordinal) + 2;
                var next = text.IndexOf("\r\n" + delimiter, partStart, StringComparison.Ordinal);
                if (partStart < 2 || next < 0)
                {
                    break;
                }

                var headerEnd = text.IndexOf("\r\n\r\n", partStart, StringComparison.Ordinal);
                if (headerEnd >= 0 && headerEnd < next)
                {
                    var headers = text.Substring(partStart, headerEnd - partStart).Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                    var disposition = headers.FirstOrDefault(h => h.StartsWith("Content-Disposition:", StringComparison.OrdinalIgnoreCase)) ?? string.Empty;
                    var partType = headers.FirstOrDefault(h => h.StartsWith("Content-Type:", StringComparison.OrdinalIgnoreCase))?.Substring(13).Trim();
                    var name = Parameter(disposition, "name");
                    var fileName = Parameter(disposition, "filename");
                    var contentStart = headerEnd + 4;
                    var content = new byte[next - contentStart];
                    Array.Copy(bytes, contentStart, content, 0, content.Length);

                    if (fileName != null)
                    {
                        files.Add(new HttpFile(partType ?? "application/octet-stream", fileName, name, new MemoryStream(content)));
                    }
                    else if (name != null)
                    {
                        form[name] = Encoding.UTF8.GetString(content);
                    }
                }

                start = next + 2;
            }
        }

        private static string Parameter(string header, string name)
        {
            // The value stands in quotes or, without them, up to the next ";".
            var match = Regex.Match(header, @"(?:^|[;:])\s*" + name + @"=(?:""([^""]*)""|([^;\s]*))", RegexOptions.IgnoreCase);
            var value = match.Groups[1].Success ? match.Groups[1].Value : match.Groups[2].Value;
            // The header was read as Latin-1; names the client sent in UTF-8 are decoded again.
            return match.Success ? Encoding.UTF8.GetString(Latin1.GetBytes(value)) : null;
        }
    }
}
