// Reads the text of a PDF back: the strings shown on each page (Tj/TJ), decoded through the font's ToUnicode map
// where the text is written as glyph ids.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using PdfSharp.Pdf;
using PdfSharp.Pdf.Content;
using PdfSharp.Pdf.Content.Objects;
using PdfSharp.Pdf.IO;

namespace EvmeVio.Tests.DesktopCore
{
    public static class PdfText
    {
        /// <summary>
        /// Returns the page texts in page order. Each Tj or TJ operator gives one line, its strings
        /// joined without separators.
        /// </summary>
        public static string Read(byte[] pdf)
        {
            var text = new StringBuilder();
            using (var document = PdfReader.Open(new MemoryStream(pdf), PdfDocumentOpenMode.Import))
            {
                foreach (PdfPage page in document.Pages)
                {
                    // One map per page, merged from all of its fonts; a glyph id defined by two
                    // fonts keeps the mapping of the font read last.
                    var map = ToUnicode(page);
                    foreach (var op in ContentReader.ReadContent(page).OfType<COperator>().Where(o => o.OpCode.Name == "Tj" || o.OpCode.Name == "TJ"))
                    {
                        foreach (var s in Strings(op.Operands))
                            text.Append(Decode(s, map));
                        text.Append('\n');
                    }
                }
            }
            return text.ToString();
        }

        /// <summary>
        /// TJ takes an array that mixes strings with spacing numbers. Only the strings are yielded,
        /// and nested arrays are flattened.
        /// </summary>
        private static IEnumerable<CString> Strings(IEnumerable<CObject> operands)
        {
            foreach (var operand in operands)
            {
                if (operand is CString s) yield return s;
                else if (operand is CArray a) foreach (var inner in Strings(a)) yield return inner;
            }
        }

        private static string Decode(CString s, Dictionary<int, string> map)
        {
            // Without any ToUnicode map, the string is taken as it stands.
            if (map.Count == 0) return s.Value;
            var text = new StringBuilder();
            // Two chars make one big-endian glyph id: chars 0x00 0x41 give glyph 65. An odd
            // trailing char is dropped, and unmapped glyphs become "?".
            for (int i = 0; i + 1 < s.Value.Length; i += 2)
            {
                int glyph = (s.Value[i] << 8) | s.Value[i + 1];
                text.Append(map.TryGetValue(glyph, out var chars) ? chars : "?");
            }
            return text.ToString();
        }

        /// <summary>Glyph id to text of the page fonts' ToUnicode maps (bfchar and bfrange entries).</summary>
        private static Dictionary<int, string> ToUnicode(PdfPage page)
        {
            var map = new Dictionary<int, string>();
            var fonts = page.Resources?.Elements.GetDictionary("/Font");
            if (fonts == null) return map;
            foreach (var name in fonts.Elements.Keys)
            {
                var cmap = fonts.Elements.GetDictionary(name)?.Elements.GetDictionary("/ToUnicode");
                if (cmap == null) continue;
                // UnfilteredValue is the stream after decoding; a CMap is ASCII text.
                string source = Encoding.ASCII.GetString(cmap.Stream.UnfilteredValue);
                foreach (Match block in Regex.Matches(source, @"beginbfrange(.*?)endbfrange", RegexOptions.Singleline))
                    foreach (Match m in Regex.Matches(block.Groups[1].Value, @"<([0-9A-Fa-f]+)>\s*<([0-9A-Fa-f]+)>\s*<([0-9A-Fa-f]+)>"))
                    {
                        int from = System.Convert.ToInt32(m.Groups[1].Value, 16), to = System.Convert.ToInt32(m.Groups[2].Value, 16), first = System.Convert.ToInt32(m.Groups[3].Value, 16);
                        // <0003> <0005> <0041> maps glyphs 3, 4 and 5 to U+0041, U+0042 and
                        // U+0043.
                        for (int g = from; g <= to; g++) map[g] = char.ConvertFromUtf32(first + g - from);
                    }
                // Single entries are read after the ranges, so within one font they override a
                // range for the same glyph.
                foreach (Match m in Regex.Matches(source, @"beginbfchar(.*?)endbfchar", RegexOptions.Singleline))
                    foreach (Match pair in Regex.Matches(m.Groups[1].Value, @"<([0-9A-Fa-f]+)>\s*<([0-9A-Fa-f]+)>"))
                        map[System.Convert.ToInt32(pair.Groups[1].Value, 16)] = char.ConvertFromUtf32(System.Convert.ToInt32(pair.Groups[2].Value, 16));
            }
            return map;
        }
    }
}
