/*
 * Serves customer records under /api/backoffice/customers with the standard ApiController routes
 * plus GET /profiles. That route returns the customer profiles the service reports as available,
 * read inside a session context; any exception is logged and answered with a 500 response.
 */
using System;
using EvmeVio.ApplicationFramework;
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.ApplicationFramework.Nancy;
using EvmeVio.BL.Services.BackOffice;
using EvmeVio.Dtos.BackOffice;

namespace EvmeVio.Server.WebApplication.Api.BackOffice
{
    public class CustomerController : ApiController<CustomerService, Customer>
    {
        public CustomerController(IUnitOfWorkFactory unitOfWorkFactory, IApplicationContext context, CustomerService service)
            : base(unitOfWorkFactory, context, service, "/api/backoffice/customers")
        {
        }

        protected override void CreateCustomRoutes()
        {
            Get["/profiles"] = GetCustomerProfiles;
        }

        private object GetCustomerProfiles(dynamic arg)
        {
            try
            {
                // This read needs no transaction, so a session context is enough.
                return InSessionContext(unitOfWork => Ok(Service.GetAvailableProfiles(unitOfWork)));
            }
            catch (Exception e)
            {
                Logger.Error(e);
                return InternalServerError(e);
            }
        }
    }
}
