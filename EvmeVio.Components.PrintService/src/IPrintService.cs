/*
 * Service contract for turning a model and template into a PDF stream, rasterizing a single
 * 1-based page of a PDF to PNG, and counting a PDF's pages.
 */
using System.IO;
using EvmeVio.ApplicationFramework;

namespace EvmeVio.Components.PrintService
{
    public interface IPrintService
    {
        void CreatePdf<TModel>(string layoutPath, string template, TModel model, Stream output);

        void CreatePdf<TModel>(ILayout layout, string template, TModel model, Stream output);

        void CreatePng(Stream pdf, Stream output, int page);

        void CreatePng(Stream pdf, Stream output, int page, int dpi);

        int GetPdfPageCount(Stream pdf);
    }


}
