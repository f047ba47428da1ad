// Stand-in for LumiSoft.Net (not served): one vCard line ("TEL;TYPE=HOME:0123") as an item with
// its parameters and its decoded value (QUOTED-PRINTABLE or BASE64, in the given CHARSET).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace LumiSoft.Net.Mime.vCard
{
    public class Item
    {
        internal Item(string name, string parametersString, string value)
        {
            Name = name;
            ParametersString = parametersString;
            Value = value;
        }

        public string Name { get; }

        /// <summary>
        /// The parameters as written, e.g. "TYPE=HOME,VOICE" or "HOME;VOICE;ENCODING=QUOTED-PRINTABLE".
        /// </summary>
        public string ParametersString { get; }

        public string Value { get; }

        /// <summary>
        /// The value decoded by its ENCODING and CHARSET parameters.
        /// </summary>
        public string DecodedValue
        {
            get
            {
                var encoding = Parameter("ENCODING");
                var charset = Parameter("CHARSET");
                var textEncoding = Encoding.UTF8;
                if (!string.IsNullOrEmpty(charset))
                {
                    try
                    {
                        textEncoding = Encoding.GetEncoding(charset);
                    }
                    catch (ArgumentException)
                    {
                    }
                }
                if (string.Equals(encoding, "QUOTED-PRINTABLE", StringComparison.OrdinalIgnoreCase))
                {
                    return textEncoding.GetString(DecodeQuotedPrintable(Value));
                }
                if (string.Equals(encoding, "BASE64", StringComparison.OrdinalIgnoreCase) || string.Equals(encoding, "B", StringComparison.OrdinalIgnoreCase))
                {
                    return textEncoding.GetString(Convert.FromBase64String(Value));
                }
                return Value;
            }
        }

        /// <summary>
        /// Every type word of the item upper-cased: "TYPE=HOME,VOICE;PREF" gives HOME, VOICE, PREF.
        /// </summary>
        internal IEnumerable<string> Types
        {
            get
            {
                foreach (var parameter in SplitParameters())
                {
                    var eq = parameter.IndexOf('=');
                    if (eq < 0)
                    {
                        yield return parameter.Trim().ToUpperInvariant();
                    }
                    else if (string.Equals(parameter.Substring(0, eq).Trim(), "TYPE", StringComparison.OrdinalIgnoreCase))
                    {
                        foreach (var type in parameter.Substring(eq + 1).Split(','))
                        {
                            yield return type.Trim().Trim('"').ToUpperInvariant();
                        }
                    }
                }
            }
        }

        internal string Parameter(string name)
        {
            foreach (var parameter in SplitParameters())
            {
                var eq = parameter.IndexOf('=');
                if (eq > 0 && string.Equals(parameter.Substring(0, eq).Trim(), name, StringComparison.OrdinalIgnoreCase))
                {
                    return parameter.Substring(eq + 1).Trim().Trim('"');
                }
            }
            return null;
        }

        private IEnumerable<string> SplitParameters()
        {
            return (ParametersString ?? string.Empty).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
        }

        private static byte[] DecodeQuotedPrintable(string text)
        {
            var bytes = new List<byte>();
            for (var i = 0; i < text.Length; i++)
            {
                if (text[i] == '=' && i + 2 < text.Length && IsHex(text[i + 1]) && IsHex(text[i + 2]))
                {
                    bytes.Add(Convert.ToByte(text.Substring(i + 1, 2), 16));
                    i += 2;
                }
                else if (text[i] != '=')
                {
                    bytes.AddRange(Encoding.UTF8.GetBytes(text[i].ToString()));
                }
            }
            return bytes.ToArray();
        }

        private static bool IsHex(char c)
        {
            return Uri.IsHexDigit(c);
        }

        /// <summary>
        /// Splits a structured value ("Berg;Anna;;;") at the semicolons that are not escaped and
        /// removes the escapes.
        /// </summary>
        internal static string[] SplitStructured(string value, int minimumParts)
        {
            var parts = new List<string>();
            var current = new StringBuilder();
            for (var i = 0; i < value.Length; i++)
            {
                if (value[i] == '\\' && i + 1 < value.Length)
                {
                    var next = value[++i];
                    current.Append(next == 'n' || next == 'N' ? "\r\n" : next.ToString());
                }
                else if (value[i] == ';')
                {
                    parts.Add(current.ToString());
                    current.Clear();
                }
                else
                {
                    current.Append(value[i]);
                }
            }
            parts.Add(current.ToString());
            while (parts.Count < minimumParts) parts.Add(string.Empty);
            return parts.ToArray();
        }
    }

    public class ItemCollection : List<Item>
    {
        /// <summary>
        /// The first item of that name (any case), or null.
        /// </summary>
        public Item GetFirst(string name)
        {
            return this.FirstOrDefault(i => string.Equals(i.Name, name, StringComparison.OrdinalIgnoreCase));
        }

        public Item[] Get(string name)
        {
            return this.Where(i => string.Equals(i.Name, name, StringComparison.OrdinalIgnoreCase)).ToArray();
        }
    }
}
