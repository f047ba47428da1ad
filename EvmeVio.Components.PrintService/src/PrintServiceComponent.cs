/*
 * Framework component implementing IPrintService. Each call creates a fresh PdfBuilder or
 * PdfToImageConverter, so no state is kept between calls. Every public operation wraps any failure
 * in a new Exception naming the operation, with the original as its inner exception. Combined with
 * DefaultLayout's own wrapping, template errors arrive several levels deep. The path-based
 * CreatePdf uses DefaultLayout with the 'default' style; the ILayout overload lets callers supply
 * their own layout.
 */
using System;
using System.IO;
using HiQPdf;
using EvmeVio.ApplicationFramework.Components;

namespace EvmeVio.Components.PrintService
{
    public class PrintServiceComponent : AbstractComponent, IPrintService
    {
        public void CreatePdf<TModel>(string layoutPath, string template, TModel model, Stream output)
        {
            try
            {
                var pdfBuilder = new PdfBuilder(layoutPath);
                pdfBuilder.CreateToStream(template, model, output);
            }
            catch (Exception exception)
            {
                throw new Exception("Cannot create pdf. See inner exception for details", exception);
            }
        }

        public void CreatePdf<TModel>(ILayout layout, string template, TModel model, Stream output)
        {
            try
            {
                var pdfBuilder = new PdfBuilder(layout);
                pdfBuilder.CreateToStream(template, model, output);
            }
            catch (Exception exception)
            {
                throw new Exception("Cannot create pdf. See inner exception for details", exception);
            }
        }

        public int GetPdfPageCount(Stream pdf)
        {
            try
            {
                var converter = new PdfToImageConverter();
                return converter.GetPageCount(pdf);
            }
            catch (Exception exception)
            {
                throw new Exception("Cannot count pages. See inner exception for details", exception);
            }
        }

        public void CreatePng(Stream pdf, Stream output, int page)
        {
            // Defaults to 150 DPI, unlike the 96 DPI default of RasterizeToPng.
            CreatePng(pdf, output, page, 150);
        }

        public void CreatePng(Stream pdf, Stream output, int page, int dpi)
        {
            try
            {
                var pdfToImage = new PdfToImageConverter();
                pdfToImage.RasterizeToPng(pdf, output, page, dpi);
            }
            catch (Exception exception)
            {

                throw new Exception("Cannot create image. See inner exception for details", exception);
            }
        }

        /// <summary>
        /// Name this component reports to the application framework.
        /// </summary>
        protected override string GetDisplayName()
        {
            return "PrintService";
        }

        /// <summary>
        /// Nothing to initialize or register for disposal, since each call creates its own
        /// converters.
        /// </summary>
        protected override void InitializeComponent()
        {
        }

        protected override void RegisterDisposables(ApplicationFramework.IApplicationDisposer disposer)
        {
        }
    }
}
