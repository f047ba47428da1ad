// Stand-in for the HiQPdf renderer (not served): HTML is not laid out as a browser would; its
// text is written line by line onto the pages with PDFsharp, in the area the page header and
// footer leave free. Each page raises PageCreatingEvent before its text is written.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using PdfSharp.Drawing;

namespace HiQPdf
{
    public enum PdfPageOrientation
    {
        Portrait,
        Landscape
    }

    /// <summary>
    /// Page size in points.
    /// </summary>
    public class PdfPageSize
    {
        public PdfPageSize(float width, float height)
        {
            Width = width;
            Height = height;
        }

        public static PdfPageSize A4 { get; } = new PdfPageSize(595, 842);

        public float Width { get; }

        public float Height { get; }
    }

    public class PdfDocumentControl
    {
        public PdfPageOrientation PageOrientation { get; set; } = PdfPageOrientation.Portrait;

        public PdfPageSize PageSize { get; set; } = PdfPageSize.A4;
    }

    public class PdfPageCreatingParams
    {
        internal PdfPageCreatingParams(int pdfPageNumber, PdfPage pdfPage)
        {
            PdfPageNumber = pdfPageNumber;
            PdfPage = pdfPage;
        }

        /// <summary>
        /// 1 for the first page.
        /// </summary>
        public int PdfPageNumber { get; }

        public PdfPage PdfPage { get; }
    }

    public delegate void PdfPageCreatingDelegate(PdfPageCreatingParams eventParams);

    public class HtmlToPdf
    {
        private const double Margin = 36;
        private const double FontSize = 10;

        /// <summary>
        /// The vendor's licence serial; this stand-in does not read it.
        /// </summary>
        public string SerialNumber { get; set; }

        public PdfDocumentControl Document { get; } = new PdfDocumentControl();

        /// <summary>
        /// Width in pixels the HTML would be laid out at; this stand-in does not lay out HTML.
        /// </summary>
        public int BrowserWidth { get; set; }

        public event PdfPageCreatingDelegate PageCreatingEvent;

        /// <summary>
        /// Writes the PDF to the stream and leaves the stream open. baseUrl would resolve
        /// relative links; this stand-in loads none.
        /// </summary>
        public void ConvertHtmlToStream(string html, string baseUrl, Stream stream)
        {
            FontResolver.Register();
            var document = new PdfSharp.Pdf.PdfDocument();
            var font = new XFont("Arial", FontSize);
            var pages = new List<PdfPage>();
            var lines = new Queue<string>(ToLines(html));

            do
            {
                var page = AddPage(document, pages);
                using (var graphics = XGraphics.FromPdfPage(page.Page, XGraphicsPdfPageOptions.Append))
                {
                    var width = page.Page.Width.Point - 2 * Margin;
                    var y = Margin + (page.Header?.Height ?? 0);
                    var bottom = page.Page.Height.Point - Margin - (page.Footer?.Height ?? 0);
                    var lineHeight = graphics.MeasureString("X", font).Height * 1.2;
                    var first = true;
                    while (lines.Count > 0 && (first || y + lineHeight <= bottom))
                    {
                        first = false;
                        var line = lines.Dequeue();
                        var fitting = Fit(graphics, font, line, width);
                        if (fitting.Length < line.Length)
                        {
                            var rest = new Queue<string>(new[] { line.Substring(fitting.Length).TrimStart() }.Concat(lines));
                            lines = rest;
                        }
                        graphics.DrawString(fitting, font, XBrushes.Black, new XRect(Margin, y, width, lineHeight), XStringFormats.TopLeft);
                        y += lineHeight;
                    }
                }
            } while (lines.Count > 0);

            for (var i = 0; i < pages.Count; i++)
            {
                pages[i].DrawCanvases(i + 1, pages.Count);
            }
            document.Save(stream, false);
        }

        private PdfPage AddPage(PdfSharp.Pdf.PdfDocument document, List<PdfPage> pages)
        {
            var pdfSharpPage = document.AddPage();
            var size = Document.PageSize;
            var landscape = Document.PageOrientation == PdfPageOrientation.Landscape;
            pdfSharpPage.Width = XUnit.FromPoint(landscape ? size.Height : size.Width);
            pdfSharpPage.Height = XUnit.FromPoint(landscape ? size.Width : size.Height);
            var page = new PdfPage(pdfSharpPage);
            pages.Add(page);
            PageCreatingEvent?.Invoke(new PdfPageCreatingParams(pages.Count, page));
            return page;
        }

        /// <summary>
        /// The longest start of the line, ending at a space where it can, that fits the width.
        /// </summary>
        private static string Fit(XGraphics graphics, XFont font, string line, double width)
        {
            if (graphics.MeasureString(line, font).Width <= width)
            {
                return line;
            }
            var length = line.Length;
            while (length > 1 && graphics.MeasureString(line.Substring(0, length), font).Width > width)
            {
                length--;
            }
            var space = line.LastIndexOf(' ', length - 1, length);
            return line.Substring(0, space > 0 ? space : length);
        }

        /// <summary>
        /// The text of the HTML body: block ends and line breaks start new lines, table cells are
        /// kept apart by spaces, style, script and head are left out.
        /// </summary>
        private static IEnumerable<string> ToLines(string html)
        {
            var text = Regex.Replace(html ?? string.Empty, @"<(style|script|head)\b.*?</\1\s*>", string.Empty, RegexOptions.Singleline | RegexOptions.IgnoreCase);
            text = Regex.Replace(text, @"<br\s*/?>|</(p|div|tr|li|h[1-6]|table|ul|ol)\s*>", "\n", RegexOptions.IgnoreCase);
            text = Regex.Replace(text, @"</t[dh]\s*>", "   ", RegexOptions.IgnoreCase);
            text = Regex.Replace(text, @"<[^>]*>", string.Empty);
            text = WebUtility.HtmlDecode(text);
            return text.Split('\n')
                .Select(l => Regex.Replace(l, @"[ \t\r\f\v\u00a0]+", " ").Trim())
                .Where(l => l.Length > 0)
                .ToList();
        }
    }
}
