/*
 * Contract a layout fulfils for PdfBuilder. It covers document setup, decoration of each page,
 * rendering a named template with a model to HTML, and the base URL used for relative resources.
 */
using HiQPdf;
using EvmeVio.ApplicationFramework;

namespace EvmeVio.Components.PrintService
{
    public interface ILayout
    {
        void LayoutDocument(PdfDocumentControl document);
        void LayoutPage(int pdfPageNumber, PdfPage pdfPage);
        string GetHtml<TModel>(string templateName, TModel model);
        string BaseUrl { get; }
    }


}
