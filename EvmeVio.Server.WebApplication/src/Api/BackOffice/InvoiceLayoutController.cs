/*
 * Manages invoice layouts under /api/backoffice/invoice/layout, adding two routes to the inherited
 * ones. POST /pdf reads exactly one uploaded file into memory and has the service build a layout
 * from it inside a transaction. GET /{id}/image/{page} returns one page of a layout as a PNG, read
 * in a session. Both handlers log any exception and answer 500.
 */
using System;
using System.Linq;
using EvmeVio.ApplicationFramework;
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.ApplicationFramework.Nancy;
using EvmeVio.BL.Services.BackOffice;
using EvmeVio.Dtos.BackOffice;
using Nancy;

namespace EvmeVio.Server.WebApplication.Api.BackOffice
{
    public class InvoiceLayoutController : ChangeLogApiController<InvoiceLayoutService, InvoiceLayout>
    {
        public InvoiceLayoutController(IUnitOfWorkFactory unitOfWorkFactory, IApplicationContext context, InvoiceLayoutService service)
            : base(unitOfWorkFactory, context, service, "/api/backoffice/invoice/layout")
        {
            // These routes are registered straight in the constructor, not through
            // CreateCustomRoutes as the other controllers do.
            Post["/pdf"] = UploadPdf;
            Get["/{id}/image/{page}"] = GetImage;
        }

        private object UploadPdf(object arg)
        {
            try
            {
                return InTransactionContext(unitOfWork =>
                {
                    var files = Request.Files.ToList();
                    // Exactly one file is accepted; a request with none or with several gets a
                    // 400.
                    if (files.Count != 1) { return BadRequest("File is missing"); }

                    var file = files[0];
                    using (var data = new System.IO.MemoryStream())
                    {
                        file.Value.CopyTo(data);
                        // CopyTo leaves the stream positioned at its end, so it is rewound;
                        // otherwise the service would read zero bytes.
                        data.Position = 0;
                        var layout = Service.CreateFromPdf(unitOfWork, data);
                        return Ok(layout);
                    }
                });
            }
            catch (Exception e)
            {
                Logger.Error(e);
                return InternalServerError(e);
            }
        }

        public object GetImage(object arg)
        {
            try
            {
                var idAndPage = this.TryBind<IdAndPageArgument>();
                if (idAndPage == null) return BadRequest("specify id and page argument");

                // The page value is bound as a string and parsed here, so a non-numeric page such
                // as "abc" makes int.Parse throw and ends in the catch below as a 500.
                return InSessionContext(unitOfWork => Binary(Service.GetLayoutImage(unitOfWork, idAndPage.Id, int.Parse(idAndPage.Page)), "image/png"));
            }
            catch (Exception e)
            {
                Logger.Error(e);
                return InternalServerError(e);
            }
        }
    }
}
