// Stand-in for DDay.iCal (not served): RFC 5545 content lines (unfolding and folding, name,
// parameters and value, text escaping) and the BEGIN/END tree of components they form.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace DDay.iCal.Serialization
{
    internal class ContentLine
    {
        public string Name;
        public Dictionary<string, string> Parameters = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        public string Value;

        public ContentLine(string name, string value)
        {
            Name = name;
            Value = value;
        }

        public string Parameter(string name)
        {
            string value;
            return Parameters.TryGetValue(name, out value) ? value : null;
        }

        /// <summary>
        /// Splits "NAME;PARAM=a;OTHER="b:c":value"; a colon inside quotes belongs to the parameter.
        /// </summary>
        public static ContentLine Parse(string line)
        {
            var inQuotes = false;
            var colon = -1;
            for (var i = 0; i < line.Length; i++)
            {
                if (line[i] == '"') inQuotes = !inQuotes;
                else if (line[i] == ':' && !inQuotes)
                {
                    colon = i;
                    break;
                }
            }
            if (colon < 0)
            {
                return null;
            }
            var head = SplitOutsideQuotes(line.Substring(0, colon), ';');
            var result = new ContentLine(head[0].Trim().ToUpperInvariant(), line.Substring(colon + 1));
            foreach (var parameter in head.Skip(1))
            {
                var eq = parameter.IndexOf('=');
                if (eq > 0)
                {
                    result.Parameters[parameter.Substring(0, eq).Trim()] = parameter.Substring(eq + 1).Trim('"');
                }
            }
            return result;
        }

        private static List<string> SplitOutsideQuotes(string text, char separator)
        {
            var parts = new List<string>();
            var current = new StringBuilder();
            var inQuotes = false;
            foreach (var c in text)
            {
                if (c == '"') inQuotes = !inQuotes;
                if (c == separator && !inQuotes)
                {
                    parts.Add(current.ToString());
                    current.Clear();
                }
                else
                {
                    current.Append(c);
                }
            }
            parts.Add(current.ToString());
            return parts;
        }

        public override string ToString()
        {
            var sb = new StringBuilder(Name);
            foreach (var parameter in Parameters)
            {
                var value = parameter.Value ?? string.Empty;
                sb.Append(';').Append(parameter.Key).Append('=');
                sb.Append(value.IndexOfAny(new[] { ':', ';', ',' }) >= 0 ? "\"" + value + "\"" : value);
            }
            return sb.Append(':').Append(Value).ToString();
        }

        public static string EscapeText(string text)
        {
            if (text == null) return string.Empty;
            return text.Replace("\\", "\\\\").Replace(";", "\\;").Replace(",", "\\,")
                .Replace("\r\n", "\\n").Replace("\n", "\\n").Replace("\r", "\\n");
        }

        public static string UnescapeText(string text)
        {
            if (text == null) return null;
            var sb = new StringBuilder();
            for (var i = 0; i < text.Length; i++)
            {
                if (text[i] == '\\' && i + 1 < text.Length)
                {
                    var next = text[++i];
                    sb.Append(next == 'n' || next == 'N' ? Environment.NewLine : next.ToString());
                }
                else
                {
                    sb.Append(text[i]);
                }
            }
            return sb.ToString();
        }
    }

    /// <summary>
    /// One BEGIN:X ... END:X block with its lines and nested blocks, in reading order.
    /// </summary>
    internal class RawComponent
    {
        public string Name;
        public List<ContentLine> Lines = new List<ContentLine>();
        public List<RawComponent> Children = new List<RawComponent>();

        public RawComponent(string name)
        {
            Name = name;
        }

        /// <summary>
        /// The top-level blocks of the text; lines outside any block are skipped.
        /// </summary>
        public static List<RawComponent> Read(TextReader reader)
        {
            var roots = new List<RawComponent>();
            var stack = new Stack<RawComponent>();
            foreach (var text in Unfold(reader))
            {
                var line = ContentLine.Parse(text);
                if (line == null) continue;
                if (line.Name == "BEGIN")
                {
                    var component = new RawComponent(line.Value.Trim().ToUpperInvariant());
                    if (stack.Count == 0) roots.Add(component);
                    else stack.Peek().Children.Add(component);
                    stack.Push(component);
                }
                else if (line.Name == "END")
                {
                    if (stack.Count > 0) stack.Pop();
                }
                else if (stack.Count > 0)
                {
                    stack.Peek().Lines.Add(line);
                }
            }
            return roots;
        }

        private static IEnumerable<string> Unfold(TextReader reader)
        {
            string pending = null;
            string text;
            while ((text = reader.ReadLine()) != null)
            {
                if (text.Length > 0 && (text[0] == ' ' || text[0] == '\t'))
                {
                    pending = (pending ?? string.Empty) + text.Substring(1);
                    continue;
                }
                if (!string.IsNullOrEmpty(pending)) yield return pending;
                pending = text;
            }
            if (!string.IsNullOrEmpty(pending)) yield return pending;
        }

        public void Write(StringBuilder output)
        {
            WriteLine(output, "BEGIN:" + Name);
            foreach (var line in Lines) WriteLine(output, line.ToString());
            foreach (var child in Children) child.Write(output);
            WriteLine(output, "END:" + Name);
        }

        /// <summary>
        /// Folds lines longer than 75 characters, going on with a space on the next line.
        /// </summary>
        private static void WriteLine(StringBuilder output, string line)
        {
            var width = 75;
            while (line.Length > width)
            {
                output.Append(line, 0, width).Append("\r\n ");
                line = line.Substring(width);
                width = 74;
            }
            output.Append(line).Append("\r\n");
        }
    }
}
