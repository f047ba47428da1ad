/*
 * Serves text templates under /api/common/texttemplates with the standard ApiController routes
 * plus PUT /{id}/makeDefault. That route binds the template id and has the service mark that
 * template as the default, returning its result.
 */
using System;
using EvmeVio.ApplicationFramework;
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.ApplicationFramework.Nancy;
using EvmeVio.BL.Services.Common;
using EvmeVio.Dtos.Common;

namespace EvmeVio.Server.WebApplication.Api.Common
{
    public class TextTemplateController : ApiController<TextTemplateService, TextTemplate>
    {
        public TextTemplateController(IUnitOfWorkFactory unitOfWorkFactory, IApplicationContext context, TextTemplateService service)
            : base(unitOfWorkFactory,context, service, "/api/common/texttemplates")
        {
        }

        protected override void CreateCustomRoutes()
        {
            Put["/{id}/makeDefault"] = MakeDefault;
        }

        private object MakeDefault(dynamic args)
        {
            try
            {
                var idArgument = this.TryBind<IdArgument>();
                // A transaction context is used, as for the other write routes, because this call
                // changes which template is the default.
                return InTransactionContext(unitOfWork => Ok(Service.MakeTemplateDefault(unitOfWork, idArgument.Id)));
            }
            catch (Exception e)
            {
                Logger.Error(e);
                return InternalServerError(e);
            }
        }
    }
}
