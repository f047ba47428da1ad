/*
 * Turns a base64-encoded image from an upload request into a one-page PDF with HiQPdf, writing the
 * PDF to a stream the caller supplies.
 */
using System.Drawing;
using System.IO;
using com.evmevio.applicationframework.Domain;
using HiQPdf;
using EvmeVio.Inbody.Domain.Models;

namespace EvmeVio.Inbody.Domain.Services
{
    public class PdfCreatorService : Service
    {
        public PdfCreatorService()
        {
        }

        public void CreatePdfFromInbodyImageRequest(SetInbodyImageRequestModel model, Stream output)
        {
            // Invalid base64 throws FormatException. The conversion runs inside the using because
            // an image read by Image.FromStream needs its stream to stay open.
            using (var ms = new MemoryStream(System.Convert.FromBase64String(model.InBodyImage)))
            {
                CreatePdfFromImage(Image.FromStream(ms), output);
            }
        }

        public void CreatePdfFromImage(Image image, Stream output)
        {
            // Convert image to PDF
            var pdfDocument = new PdfDocument {SerialNumber = "YOUR-HIQPDF-SERIAL-NUMBER"};

            // add a page to PDF document
            var pdfPage = pdfDocument.AddPage();

            // Create a PDF image
            var pdfImage = new PdfImage(0, 0, image);
            // Places the image at coordinates 0,0 on the single page.
            pdfPage.Layout(pdfImage);

            pdfDocument.WriteToStream(output);
        }
    }
}
