/*
 * Provides back-office invoice endpoints under /api/backoffice/invoices on top of the routes
 * inherited from the change-log base controller. It adds a filtered list, a PDF download, one
 * rasterized PNG page and a PDF page count. Each document handler reads an optional style, binds
 * its route values, and calls InvoiceService inside InSessionContext with a unit of work.
 * Exceptions are logged and answered with an internal server error instead of being rethrown.
 */
using Nancy;
using System;
using Nancy.ModelBinding;
using EvmeVio.Dtos;
using EvmeVio.Dtos.BackOffice;

using EvmeVio.BL.Services.BackOffice;
using EvmeVio.ApplicationFramework;
using EvmeVio.ApplicationFramework.Nancy;
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.Server.WebApplication;

using Invoice = EvmeVio.Dtos.BackOffice.Invoice;

namespace EvmeVio.Server.WebApplication.Api.BackOffice
{
    public class InvoiceController :
       ChangeLogApiController<InvoiceService, Invoice>
    {
        public InvoiceController(IUnitOfWorkFactory unitOfWorkFactory, IApplicationContext context,
            InvoiceService service) : base(unitOfWorkFactory, context, service, "/api/backoffice/invoices")
        {

        }

        protected override void CreateCustomRoutes()
        {
            // The base routes are registered first and the invoice-specific routes are added after
            // them.
            base.CreateCustomRoutes();

            Get["/list"] = GetInvoiceQueryList;
            Get["/{id}/pdf"] = GetInvoiceAsPdf;
            Get["/{id}/pdf/rasterized/{page}"] = GetInvoiceAsRasterizedPage;
            Get["/{id}/pdf/pageCount"] = GetInvoicePdfPageCount;
        }

        private object GetInvoicePdfPageCount(dynamic arg)
        {
            try
            {
                // The null-conditional chain turns a missing style key into null, and a blank or
                // missing style becomes "default", so ?style= and no style at all render the same
                // way.
                var style = this.Request.Query["style"]?.Value?.ToString();
                if (string.IsNullOrWhiteSpace(style))
                    style = "default";

                // A null binding result is answered with 400 before any unit of work is opened.
                var idArgument = this.TryBind<IdArgument>();

                // The count is wrapped in an anonymous object, so the body has the form {count:
                // n}.
                return idArgument == null ? BadRequest("specify id argument") : InSessionContext(unitOfWork =>
                    Ok(new
                    {
                        count = ((InvoiceService)Service).GetPdfPageCount(unitOfWork, idArgument.Id, style)
                    }));
            }
            catch (Exception ex)
            {
                // The exception is logged here because the client only receives the 500 response.
                Logger.Error(ex);

                return InternalServerError(ex);
            }
        }

        private object GetInvoiceAsRasterizedPage(dynamic arg)
        {
            try
            {
                var style = this.Request.Query["style"]?.Value?.ToString();
                if (string.IsNullOrWhiteSpace(style))
                    style = "default";

                var idAndPage = this.TryBind<IdAndPageArgument>();

                return idAndPage == null ? BadRequest("specify id and page argument") : InSessionContext(unitOfWork =>
                {
                    // Page arrives as text and is parsed with int.Parse, so "2" selects page 2 and
                    // non-numeric text throws.
                    var resultImage = ((InvoiceService)Service).GetAsInvoiceImage(unitOfWork, idAndPage.Id, style,
                        int.Parse(idAndPage.Page), out string filename);
                    // The service supplies the base file name and the extension is appended here,
                    // so "report" is downloaded as "report.png".
                    return Binary(resultImage, "image/png", filename + ".png");
                });
            }
            catch (Exception ex)
            {
                Logger.Error(ex);

                return InternalServerError(ex);
            }
        }

        private object GetInvoiceAsPdf(dynamic arg)
        {
            try
            {
                var style = this.Request.Query["style"]?.Value?.ToString();
                if (string.IsNullOrWhiteSpace(style))
                    style = "default";

                var idArgument = this.TryBind<IdArgument>();

                return idArgument == null ? BadRequest("specify id argument") : InSessionContext(unitOfWork =>
                 {
                     var resultPdf = ((InvoiceService)Service).GetAsPdf(unitOfWork, idArgument.Id, style, out string filename);
                     return Binary(resultPdf, "application/pdf", filename + ".pdf");
                 });
            }
            catch (Exception ex)
            {
                Logger.Error(ex);

                return InternalServerError(ex);
            }
        }

        private object GetInvoiceQueryList(dynamic arg)
        {
            try
            {
                // The whole query collection is passed on, so the service decides which keys
                // filter the list.
                var query = this.Request.Query;
                return InSessionContext(unitOfWork => Ok(((InvoiceService)Service).GetInvoiceQueryList(unitOfWork, query)));
            }
            catch (Exception ex)
            {
                Logger.Error(ex);

                return InternalServerError(ex);
            }
        }
    }
}
