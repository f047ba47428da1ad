/*
 * Serves receipts under /api/backoffice/receipts through ChangeLogApiController and adds GET
 * /daterange, which returns the date range the service computes for receipts.
 */
using EvmeVio.ApplicationFramework;
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.ApplicationFramework.Nancy;
using EvmeVio.BL.Services.BackOffice;
using EvmeVio.Dtos.BackOffice;
using Nancy;

namespace EvmeVio.Server.WebApplication.Api.BackOffice
{
    public class ReceiptController : ChangeLogApiController<ReceiptService, Receipt>
    {
        public ReceiptController(IUnitOfWorkFactory unitOfWorkFactory, IApplicationContext context, ReceiptService service)
            : base(unitOfWorkFactory, context, service, "/api/backoffice/receipts")
        {
        }

        protected override void CreateCustomRoutes()
        {
            Get["/daterange"] = _ => GetDateRange();
        }

        /// <summary>
        /// There is no try/catch here, so any exception leaves this handler unlogged by it.
        /// </summary>
        private object GetDateRange()
        {
            return InSessionContext(unitOfWork => Ok(Service.GetDateRange(unitOfWork)));
        }
    }
}
