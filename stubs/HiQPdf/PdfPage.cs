// Stand-in for the HiQPdf renderer (not served): one page objects are laid out on, with an
// optional header and footer canvas.
using System.Collections.Generic;
using System.Drawing;
using PdfSharp.Drawing;

namespace HiQPdf
{
    public class PdfPage
    {
        private readonly PdfSharp.Pdf.PdfPage _page;

        internal PdfPage(PdfSharp.Pdf.PdfPage page)
        {
            _page = page;
        }

        internal PdfSharp.Pdf.PdfPage Page => _page;

        /// <summary>
        /// The whole page, in points.
        /// </summary>
        public RectangleF DrawableRectangle => new RectangleF(0, 0, (float)_page.Width.Point, (float)_page.Height.Point);

        public PdfCanvas Header { get; private set; }

        public PdfCanvas Footer { get; private set; }

        public void Layout(PdfObject pdfObject)
        {
            using (var graphics = XGraphics.FromPdfPage(_page, XGraphicsPdfPageOptions.Append))
            {
                pdfObject.Draw(graphics, _page.Width.Point, _page.Height.Point);
            }
        }

        /// <summary>
        /// A canvas of that height at the top of the page; the content starts below it.
        /// </summary>
        public PdfCanvas CreateHeaderCanvas(float height)
        {
            return Header = new PdfCanvas((float)_page.Width.Point, height, 0);
        }

        /// <summary>
        /// A canvas of that height at the bottom of the page; the content ends above it.
        /// </summary>
        public PdfCanvas CreateFooterCanvas(float height)
        {
            return Footer = new PdfCanvas((float)_page.Width.Point, height, (float)_page.Height.Point - height);
        }

        /// <summary>
        /// Draws what the header and footer hold, once the page number and count are known.
        /// </summary>
        internal void DrawCanvases(int pageNumber, int pageCount)
        {
            foreach (var canvas in new[] { Header, Footer })
            {
                if (canvas == null || canvas.Objects.Count == 0)
                {
                    continue;
                }
                using (var graphics = XGraphics.FromPdfPage(_page, XGraphicsPdfPageOptions.Append))
                {
                    graphics.TranslateTransform(0, canvas.Top);
                    foreach (var pdfObject in canvas.Objects)
                    {
                        (pdfObject as PdfText)?.SetPageNumbers(pageNumber, pageCount);
                        pdfObject.Draw(graphics, canvas.Width, canvas.Height);
                    }
                }
            }
        }
    }

    /// <summary>
    /// A header or footer area; objects laid out on it are drawn when the document is complete.
    /// </summary>
    public class PdfCanvas
    {
        internal PdfCanvas(float width, float height, float top)
        {
            Width = width;
            Height = height;
            Top = top;
        }

        public float Width { get; }

        public float Height { get; }

        internal float Top { get; }

        internal List<PdfObject> Objects { get; } = new List<PdfObject>();

        public void Layout(PdfObject pdfObject)
        {
            Objects.Add(pdfObject);
        }
    }

    /// <summary>
    /// An object that can be laid out on a page.
    /// </summary>
    public abstract class PdfObject
    {
        internal abstract void Draw(XGraphics graphics, double pageWidth, double pageHeight);
    }
}
