/*
 * Renders a Liquid template file from a layout directory into HTML and decorates each generated
 * PDF page with an optional background image, header and footer canvases, and a page-number
 * footer. GetHtml loads '<name>.template.html' from LayoutPath and exposes the model as 'model',
 * together with custom filters and stylesheet tags. PdfBuilder calls LayoutDocument before
 * conversion and LayoutPage from every page-creating event. The 'layoutPath' and 'styleName'
 * registers set here are what the stylesheet tag renderers read during rendering. Subclasses can
 * change per-page margins, template loading and context setup through the protected virtual hooks.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using HiQPdf;
using Liquid.NET;
using Liquid.NET.Constants;
using Liquid.NET.Utils;
using EvmeVio.Components.PrintService.LiquidExtensions;

namespace EvmeVio.Components.PrintService.Layouts
{
    public class DefaultLayout : ILayout
    {
        private readonly string _styleName;
        protected readonly string LayoutPath;


        public DefaultLayout(string layoutPath, string styleName)
        {
            LayoutPath = layoutPath;
            _styleName = styleName;
            BaseUrl = "file://" + layoutPath
                + (layoutPath != null && !layoutPath.EndsWith(Path.DirectorySeparatorChar.ToString())
                   && !layoutPath.EndsWith(Path.AltDirectorySeparatorChar.ToString())
                    ? Path.DirectorySeparatorChar.ToString()
                    : string.Empty);
        }

        /// <summary>
        /// Without a style name, the 'styleName' register is never added, and the 'layout' tag
        /// reads that register.
        /// </summary>
        public DefaultLayout(string layoutPath):this(layoutPath, null)
        {
            
        }

        public Image[] BackgroundImages { get; set; }
        /// <summary>
        /// Shared by all pages unless CreateMargin is overridden. When it is null, pages get no
        /// header, footer or page number.
        /// </summary>
        public Margin Margin { get; set; }

        public void LayoutDocument(HiQPdf.PdfDocumentControl document)
        {
            document.PageOrientation = PdfPageOrientation.Portrait;
        }

        public void LayoutPage(int pdfPageNumber, PdfPage pdfPage)
        {
            Image bgImage = null;
            // Index 0 is used for page 1 and index 1 for every later page, falling back to index 0
            // when only one image is given.
            if (BackgroundImages != null && BackgroundImages.Length > 0)
            {
                if (pdfPageNumber == 1)
                {
                    bgImage = BackgroundImages[0];
                }
                else if (pdfPageNumber > 1)
                {
                    bgImage = BackgroundImages.Length > 1 ? BackgroundImages[1] : BackgroundImages[0];
                }
            }

            if (bgImage != null)
            {
                // The image fills the page's drawable rectangle and is laid out before the header
                // and footer canvases are created.
                var image = new PdfImage(pdfPage.DrawableRectangle, bgImage);
                pdfPage.Layout(image);
            }

            

            var margins = CreateMargin(pdfPageNumber);
            if (margins != null)
            {
                // Top and Bottom give the heights of the header and footer canvases;
                // PrintPageNumber below needs the footer canvas to exist.
                pdfPage.CreateHeaderCanvas(margins.Top);
                pdfPage.CreateFooterCanvas(margins.Bottom);

                PrintPageNumber(pdfPageNumber, pdfPage, pdfPage.Footer.Width, pdfPage.Footer.Height);
            }
        }

        public string BaseUrl { get; }

        public virtual string GetHtml<TModel>(string templateName, TModel model)
        {
            try
            {
                var template = CreateTemplate(templateName);
                var context = CreateContext(model);

                // Parse and render errors are each joined as comma-separated 'message at Line n'
                // entries and carried as an inner exception. The outer catch wraps even these, so
                // callers see the generic conversion message with the specific cause two levels
                // down.
                var result = template.Render(context);
                if (result.HasParsingErrors)
                {
                    var message = string.Join(",", result.ParsingErrors.Select(error => error.Message + " at Line " + error.Line));
                    throw new Exception("Cannot parse template", new Exception(message));
                }

                if (result.HasRenderingErrors)
                {
                    var message = string.Join(",", result.RenderingErrors.Select(error => error.Message + " at Line " + error.Line));
                    throw new Exception("Cannot render template", new Exception(message));
                }

                return result.Result;
            }
            catch (Exception exception)
            {
                throw new Exception("Error while convertig template. See inner exception for details.", exception);
            }

            
        }

        /// <summary>
        /// Draws '{CrtPage} / {PageCount}' right-aligned 12 units above the footer's bottom edge,
        /// in 8 pt Arial with the font embedded. The converter substitutes the current page and the
        /// total at render time.
        /// </summary>
        public virtual void PrintPageNumber(int pdfPageNumber, PdfPage pdfPage, float footerWitdth, float footerHeight)
        {
            var pageFont = new Font(new FontFamily("Arial"), 8, GraphicsUnit.Point);
            PdfText pageNum = new PdfText(5, footerHeight - 12, "{CrtPage} / {PageCount}", pageFont);
            pageNum.HorizontalAlign = PdfTextHAlign.Right;
            pageNum.EmbedSystemFont = true;
            pageNum.ForeColor = Color.Black;
            

            // add the text object to footer canvas
            pdfPage.Footer.Layout(pageNum);
        }

        /// <summary>
        /// Override to vary margins by page number; returning null skips the header, footer and
        /// page number for that page.
        /// </summary>
        protected virtual Margin CreateMargin(int pageNr)
        {
            return Margin;
        }

        private ITemplateContext CreateContext<TModel>(TModel model)
        {
            // The converted model becomes the 'model' variable. All built-in filters are enabled,
            // plus currency, percent and duration, along with the 'stylesheet' and 'layout' tags.
            var liquidModel = model.ToLiquid();


            var context = new TemplateContext()
                .WithAllFilters()
                
                .WithFilter<CurrencyFilter>("currency")
                .WithFilter<PercentFilter>("percent")
                .WithFilter<DurationFilter>("duration")
                .WithCustomTagRenderer<StyleTagRenderer>("stylesheet")
                .WithCustomTagRenderer<LayoutStyleTagRenderer>("layout")
                .DefineLocalVariable("model", liquidModel);

            if (!string.IsNullOrWhiteSpace(_styleName))
            {
                context.Registers.Add("styleName", _styleName);
            }
            context.Registers.Add("layoutPath", LayoutPath);

            // The return value is discarded, so an override must modify the given context in
            // place.
            ConfigureContext(context);

            return context;
        }

        protected virtual ITemplateContext ConfigureContext(ITemplateContext context)
        {
            return context;
        }

        protected virtual LiquidTemplate CreateTemplate(string name)
        {
            // Throws when '<LayoutPath>/<name>.template.html' is missing. Parse errors are
            // reported in the same 'message at Line n' format that GetHtml uses.
            var filename = Path.Combine(LayoutPath, name + ".template.html");
            if (!File.Exists(filename))
            {
                throw new Exception("file does not exists " + filename);
            }

            using (var sr = new StreamReader(filename))
            {
                var parsingResult = LiquidTemplate.Create(sr.ReadToEnd());
                if (!parsingResult.HasParsingErrors)
                {
                    return parsingResult.LiquidTemplate;
                }
                var message = string.Join(",", parsingResult.ParsingErrors.Select(error => error.Message + " at Line " + error.Line));
                throw new Exception("Cannot parse template", new Exception(message));
            }
        }
    }
}
