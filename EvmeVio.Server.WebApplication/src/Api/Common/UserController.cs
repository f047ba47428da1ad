/*
 * Serves user records under /api/user and adds two routes about the caller: GET /me returns the
 * current user and GET /me/rights returns that user's rights. The rights come from a second
 * injected service, UserRightsService, while the user itself comes from the controller's main
 * service. Both handlers run inside a session context and log any exception as a 500.
 */
using System;
using EvmeVio.ApplicationFramework;
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.ApplicationFramework.Nancy;
using EvmeVio.BL.Services.Common;
using EvmeVio.Dtos.Common;

namespace EvmeVio.Server.WebApplication.Api.Common
{
    public class UserController : ApiController<UserService, User>
    {
        /// <summary>
        /// Injected beside the main UserService and used only by the /me/rights route.
        /// </summary>
        private readonly UserRightsService _userRightsService;

        public UserController(IUnitOfWorkFactory unitOfWorkFactory, IApplicationContext context, UserService service, 
            UserRightsService userRightsService)
            : base(unitOfWorkFactory, context, service, "/api/user")
        {
            _userRightsService = userRightsService;
        }

        protected override void CreateCustomRoutes()
        {
            Get["/me"] = GetCurrentUser;
            Get["/me/rights"] = GetCurrentUserRights;
        }

        private object GetCurrentUserRights(dynamic arg)
        {
            // The try/catch sits inside the session lambda here, so it catches only errors raised
            // by the service call, not by opening the session.
            return InSessionContext(session =>
            {
                try
                {
                    return Ok(_userRightsService.GetCurrentUserRights(session));
                }
                catch (Exception e)
                {
                    Logger.Error(e);
                    return InternalServerError(e);
                }
            });
        }

        private object GetCurrentUser(dynamic args)
        {
            return InSessionContext(session =>
                {
                    try
                    {
                        var result = Service.GetCurrentUser(session);
                        // A null user is answered with a 400 naming the MCAuthorization header,
                        // not a 404.
                        if (result == null) return BadRequest("MCAuthorization header is missing");

                        return Ok(result);
                    }
                    catch (Exception e)
                    {
                        Logger.Error(e);
                        return InternalServerError(e);
                    }
                });
        }
    }
}
