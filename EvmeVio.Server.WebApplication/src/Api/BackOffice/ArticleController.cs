/*
 * Exposes article records over HTTP under /api/backoffice/articles, keeping the routes inherited
 * from ChangeLogApiController and adding a read-only GET /{id}/collection. That route binds an
 * IdArgument from the request, asks the service for the collection belonging to that id inside a
 * session-scoped unit of work, and returns it as a 200 response.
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
    public class ArticleController : ChangeLogApiController<ArticleService, Article>
    {
        public ArticleController(IUnitOfWorkFactory unitOfWorkFactory, IApplicationContext context, ArticleService service)
            : base(unitOfWorkFactory, context, service, "/api/backoffice/articles")
        {
        }

        protected override void CreateCustomRoutes()
        {
            Get["/{id}/collection"] = GetCollectionFor;
        }

        private object GetCollectionFor(dynamic arg)
        {
            try
            {
                var idArgument = this.TryBind<IdArgument>();
                // A request the IdArgument cannot be bound from gets a 400 before any session is
                // opened.
                if (idArgument == null) return BadRequest("specify id argument");

                return InSessionContext(unitOfWork =>
                {
                    // ToList enumerates the service result here, inside the session lambda, not
                    // later when the response is serialised.
                    return Ok(Service.GetCollectionFor(unitOfWork, idArgument.Id).ToList());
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
