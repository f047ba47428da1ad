/*
 * Drives one HTML-to-PDF conversion. The layout configures the document, supplies the HTML and
 * base URL, and decorates each page as HiQPdf raises its page-creating event. CreateToStream
 * resets a page counter, which that event handler increments, and returns it. Because the counter
 * is an instance field, concurrent calls on one builder would share it.
 */
using System.IO;
using HiQPdf;
using EvmeVio.Components.PrintService.LiquidExtensions;
using Liquid.NET;
using Liquid.NET.Utils;

namespace EvmeVio.Components.PrintService
{
    public class PdfBuilder
    {
        private readonly ILayout _layout;
        private readonly ConverterSettings _settings;

        /// <summary>
        /// Construction from a path alone uses DefaultLayout with the style 'default'.
        /// </summary>
        public PdfBuilder(string layoutPath)
            : this(new Layouts.DefaultLayout(layoutPath, "default"))
        {
        }

        public PdfBuilder(ILayout layout)
            
        {
            _layout = layout;
            _settings = new ConverterSettings();
        }

        private int _pagesCreatedCount = 0;
        public int CreateToStream<TModel>(string template, TModel model, Stream stream)
        {
            _pagesCreatedCount = 0;
            var converter = new HtmlToPdf()
            {
                SerialNumber = "YOUR-HIQPDF-SERIAL-NUMBER"
            };
            converter.PageCreatingEvent += Converter_PageCreatingEvent;
            _layout.LayoutDocument(converter.Document);

            // Sets the browser width to the page width converted from points to pixels, so the
            // HTML lays out at the printed width. This comes after LayoutDocument, which sets the
            // page orientation.
            converter.BrowserWidth = converter.Document.PageSize.GetPixelWidth();

            var html = _layout.GetHtml(template, model);

            converter.ConvertHtmlToStream(html, _layout.BaseUrl, stream);

            converter.PageCreatingEvent -= Converter_PageCreatingEvent;
            return _pagesCreatedCount;
        }

        void Converter_PageCreatingEvent(PdfPageCreatingParams eventParams)
        {
            _pagesCreatedCount++;
            _layout.LayoutPage(eventParams.PdfPageNumber, eventParams.PdfPage);
        }

        
    }
}
