/*
 * Exposes CRM location records under /api/evaluation/crmlocations using only the routes inherited
 * from ApiController, supplying just the service and base path.
 */
using EvmeVio.ApplicationFramework;
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.ApplicationFramework.Nancy;
using EvmeVio.BL.Services.Evaluation;
using EvmeVio.Dtos.Evaluation;

namespace EvmeVio.Server.WebApplication.Api.Evaluation
{
    public class CRMLocationController : ApiController<CRMLocationService, CRMLocation>
    {
        public CRMLocationController(IUnitOfWorkFactory unitOfWorkFactory, IApplicationContext context, CRMLocationService service)
            : base(unitOfWorkFactory, context, service, "/api/evaluation/crmlocations")
        {
        }
    }
}
