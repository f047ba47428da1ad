/*
 * Serves invoice items over HTTP through the generic change-log controller and adds one GET route
 * that returns the billable items the service computes. The route handler runs the service call
 * inside a unit-of-work session and turns any exception into a logged error response.
 */
using EvmeVio.ApplicationFramework;
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.ApplicationFramework.Nancy;
using EvmeVio.BL.Services.BackOffice;
using EvmeVio.Dtos.BackOffice;
using Nancy;
using System;

namespace EvmeVio.Server.WebApplication.Api.BackOffice
{
    public class InvoiceItemController : ChangeLogApiController<InvoiceItemService, InvoiceItem>
    {
        public InvoiceItemController(IUnitOfWorkFactory unitOfWorkFactory, IApplicationContext context, InvoiceItemService service)
            : base(unitOfWorkFactory, context, service, "/api/backoffice/invoices/items") { }

        protected override void CreateCustomRoutes()
        {
            Get["/billable"] = GetBillableItems;
        }

        private object GetBillableItems(object arg)
        {
            try
            {
                return InSessionContext(unitOfWork =>
                    Ok(Service.GetBillableItems(unitOfWork)));
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                // Failures from opening the session or from the service call both end up here
                // instead of reaching the framework.
                return InternalServerError(ex);
            }
        }
    }
}
