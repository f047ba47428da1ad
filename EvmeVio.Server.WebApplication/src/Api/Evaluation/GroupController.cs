/*
 * Exposes evaluation groups under /api/evaluation/groups using only the routes inherited from
 * ApiController, supplying just the service and base path.
 */
using EvmeVio.ApplicationFramework;
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.ApplicationFramework.Nancy;
using EvmeVio.BL.Services.Evaluation;
using EvmeVio.Dtos.Evaluation;

namespace EvmeVio.Server.WebApplication.Api.Evaluation
{
    public class GroupController : ApiController<GroupService, Group>
    {
        public GroupController(IUnitOfWorkFactory unitOfWorkFactory, IApplicationContext context, GroupService service)
            : base(unitOfWorkFactory, context, service, "/api/evaluation/groups")
        {
        }
    }
}
