/*
 * Uses HiQPdf's rasterizer to count the pages of a PDF stream and to render one 1-based page to
 * PNG at a chosen DPI.
 */
using System;
using System.Drawing.Imaging;
using System.IO;
using HiQPdf;

namespace EvmeVio.Components.PrintService
{
    public class PdfToImageConverter
    {
        public void RasterizeToPng(Stream pdf, Stream output, int page, int dpi = 96)
        {
            var rasterizer = new PdfRasterizer()
            {
                SerialNumber = "YOUR-HIQPDF-SERIAL-NUMBER",
                DPI = dpi,
            };

            var count = rasterizer.PdfPageCount(pdf);
            // Rejects page numbers outside 1 to the page count, and the message shows the valid
            // range.
            if (page < 1 || page > count)
            {
                throw new Exception("page out of range: 1-" + count);
            }

            // Counting pages reads the stream, so it is rewound before rasterizing; the stream
            // must therefore be seekable.
            pdf.Position = 0;
            // Requests the range from page to page, exactly one page, and saves the first image
            // returned.
            var images = rasterizer.RasterizeToImageObjects(pdf, page, page);
            if (images.Length == 0)
            {
                throw new Exception("page does not exists in pdf");
            }
            images[0].ImageObject.Save(output, ImageFormat.Png);
        }

        public int GetPageCount(Stream pdf)
        {
            var rasterizer = new PdfRasterizer()
            {
                SerialNumber = "YOUR-HIQPDF-SERIAL-NUMBER",
            };

            return rasterizer.PdfPageCount(pdf);
        }
    }
}
