/*
 * Serves invoice configurations under /api/backoffice/invoices/configuration through
 * ChangeLogApiController and adds a GET "default" route. The handler reads the default
 * configuration inside a session and answers 200 with it, 404 when the service returns null, or a
 * logged 500 on any exception.
 */
using System;
using EvmeVio.ApplicationFramework;
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.ApplicationFramework.Nancy;
using EvmeVio.BL.Services.BackOffice;
using EvmeVio.Dtos.BackOffice;

namespace EvmeVio.Server.WebApplication.Api.BackOffice
{
    public class InvoiceConfigurationController : ChangeLogApiController<InvoiceConfigurationService, InvoiceConfiguration>
    {
        public InvoiceConfigurationController(IUnitOfWorkFactory unitOfWorkFactory, IApplicationContext context, InvoiceConfigurationService service) : 
            base(unitOfWorkFactory, context, service, "/api/backoffice/invoices/configuration")
        {
        }

        protected override void CreateCustomRoutes()
        {
            Get["default"] = GetDefaultConfiguration;
            // Unlike the sibling controllers, this override also runs the base hook, so any routes
            // the base class registers there are kept alongside "default".
            base.CreateCustomRoutes();
        }

        /// <summary>
        /// Virtual, so a subclass can replace how the default configuration is looked up and
        /// answered.
        /// </summary>
        protected virtual object GetDefaultConfiguration(dynamic args)
        {
            try
            {
                return InSessionContext(unitOfWork =>
                {
                    var invoiceConfiguration = Service.GetDefaultConfiguration(unitOfWork);
                    if (invoiceConfiguration != null) { return Ok(invoiceConfiguration); }
                    return NotFound("no invoice configuration found");
                });
            }
            catch (Exception e)
            {
                Logger.Error(e);
                return InternalServerError(e);
            }
        } 
    }
}
