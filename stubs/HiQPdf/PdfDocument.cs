// Stand-in for the HiQPdf renderer (not served): a PDF document of pages, written with PDFsharp.
using System.IO;

namespace HiQPdf
{
    public class PdfDocument
    {
        private readonly PdfSharp.Pdf.PdfDocument _document = new PdfSharp.Pdf.PdfDocument();

        /// <summary>
        /// The vendor's licence serial; this stand-in does not read it.
        /// </summary>
        public string SerialNumber { get; set; }

        /// <summary>
        /// Adds an A4 portrait page.
        /// </summary>
        public PdfPage AddPage()
        {
            var page = _document.AddPage();
            page.Size = PdfSharp.PageSize.A4;
            return new PdfPage(page);
        }

        /// <summary>
        /// Writes the document to the stream and leaves the stream open.
        /// </summary>
        public void WriteToStream(Stream stream)
        {
            _document.Save(stream, false);
        }
    }
}
