// Stand-in for the HiQPdf renderer (not served): counts the pages of a PDF with PDFsharp; the
// page images are blank pages of the page's size at the resolution asked for, as nothing here
// draws PDF content.
using System;
using System.Drawing;
using System.IO;
using PdfSharp.Pdf.IO;

namespace HiQPdf
{
    public class PdfRasterImage
    {
        internal PdfRasterImage(int pageNumber, Image imageObject)
        {
            PageNumber = pageNumber;
            ImageObject = imageObject;
        }

        public int PageNumber { get; }

        public Image ImageObject { get; }
    }

    public class PdfRasterizer
    {
        /// <summary>
        /// The vendor's licence serial; this stand-in does not read it.
        /// </summary>
        public string SerialNumber { get; set; }

        public int DPI { get; set; } = 96;

        /// <summary>
        /// Reads the PDF from the stream's position.
        /// </summary>
        public int PdfPageCount(Stream pdf)
        {
            using (var document = PdfReader.Open(pdf, PdfDocumentOpenMode.Import))
            {
                return document.PageCount;
            }
        }

        /// <summary>
        /// Pages fromPage to toPage, 1 for the first; pages the PDF does not have are left out.
        /// </summary>
        public PdfRasterImage[] RasterizeToImageObjects(Stream pdf, int fromPage, int toPage)
        {
            using (var document = PdfReader.Open(pdf, PdfDocumentOpenMode.Import))
            {
                var first = Math.Max(1, fromPage);
                var last = Math.Min(document.PageCount, toPage);
                var images = new PdfRasterImage[Math.Max(0, last - first + 1)];
                for (var number = first; number <= last; number++)
                {
                    var page = document.Pages[number - 1];
                    var bitmap = new Bitmap(
                        Math.Max(1, (int)Math.Round(page.Width.Point * DPI / 72)),
                        Math.Max(1, (int)Math.Round(page.Height.Point * DPI / 72)));
                    bitmap.SetResolution(DPI, DPI);
                    using (var graphics = Graphics.FromImage(bitmap))
                    {
                        graphics.Clear(Color.White);
                    }
                    images[number - first] = new PdfRasterImage(number, bitmap);
                }
                return images;
            }
        }
    }
}
