// Stand-in for the FOP print engine (not served, a renderer): the configuration store, font
// entries, image cache and a driver that writes the text of each XSL-FO block as a line of a
// PDF page (A4, one font, new page when full).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using PdfSharp.Drawing;
using PdfSharp.Fonts;

namespace org.apache.fop.configuration
{
    public static class Configuration
    {
        private static readonly Dictionary<string, object> Values = new Dictionary<string, object>();

        public static void put(string key, object value)
        {
            lock (Values)
            {
                Values[key] = value;
            }
        }

        public static object get(string key)
        {
            lock (Values)
            {
                object value;
                return Values.TryGetValue(key, out value) ? value : null;
            }
        }
    }

    public class FontTriplet
    {
        public FontTriplet(string name, string weight, string style)
        {
            Name = name;
            Weight = weight;
            Style = style;
        }

        public string Name { get; }
        public string Weight { get; }
        public string Style { get; }
    }

    public class FontInfo
    {
        public FontInfo(string name, string metricsFile, bool kerning, java.util.Vector fontTriplets, string embedFile)
        {
            Name = name;
            MetricsFile = metricsFile;
            Kerning = kerning;
            FontTriplets = fontTriplets;
            EmbedFile = embedFile;
        }

        public string Name { get; }
        public string MetricsFile { get; }
        public bool Kerning { get; }
        public java.util.Vector FontTriplets { get; }
        public string EmbedFile { get; }
    }
}

namespace org.apache.fop.image
{
    public static class FopImageFactory
    {
        /// <summary>
        /// This stand-in loads no images, so there is nothing to drop.
        /// </summary>
        public static void resetCache()
        {
        }
    }
}

namespace org.apache.fop.apps
{
    public class Driver
    {
        public const int RENDER_PDF = 1;

        private static readonly XNamespace Fo = "http://www.w3.org/1999/XSL/Format";

        private readonly org.xml.sax.InputSource _source;
        private readonly java.io.OutputStream _output;
        private int _renderer = RENDER_PDF;

        public Driver(org.xml.sax.InputSource source, java.io.OutputStream output)
        {
            _source = source;
            _output = output;
        }

        public void setRenderer(int renderer)
        {
            _renderer = renderer;
        }

        /// <summary>
        /// Reads the XSL-FO document and writes the PDF to the output stream.
        /// </summary>
        public void run()
        {
            // Non-PDF renderers fail here, whereas FOP also renders other formats.
            if (_renderer != RENDER_PDF)
            {
                throw new NotSupportedException("Only PDF output is supported");
            }
            var input = new MemoryStream();
            int b;
            var stream = _source.getByteStream();
            while ((b = stream.read()) >= 0)
            {
                input.WriteByte((byte)b);
            }
            input.Position = 0;
            var document = XDocument.Load(input);
            // Only the innermost blocks become lines, so text beside a nested block is dropped,
            // unlike FOP.
            var lines = document.Descendants(Fo + "block")
                .Where(block => !block.Elements(Fo + "block").Any())
                .Select(block => string.Join(" ", block.DescendantNodes().OfType<XText>().Select(t => t.Value.Trim()).Where(t => t.Length > 0)))
                .ToList();

            HiQPdf.FontResolver.Register();
            using (var pdf = new PdfSharp.Pdf.PdfDocument())
            {
                var font = new XFont("Default", 10);
                XGraphics graphics = null;
                double y = 0;
                foreach (var line in lines.DefaultIfEmpty(string.Empty))
                {
                    // Pages are always A4 with 54 lines (y 50 to 792), unlike FOP, which takes the
                    // page size from the FO document.
                    if (graphics == null || y > 800)
                    {
                        graphics?.Dispose();
                        var page = pdf.AddPage();
                        page.Size = PdfSharp.PageSize.A4;
                        graphics = XGraphics.FromPdfPage(page);
                        y = 50;
                    }
                    graphics.DrawString(line, font, XBrushes.Black, 50, y);
                    y += 14;
                }
                graphics?.Dispose();
                var output = new MemoryStream();
                pdf.Save(output, false);
                foreach (var value in output.ToArray())
                {
                    _output.write(value);
                }
            }
        }
    }
}
