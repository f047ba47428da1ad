/*
 * Builds the OWIN pipeline in this order: a middleware that logs each request's path, query and
 * user agent at debug level, then GlobalErrorHandlingMiddleware, then Nancy. Each request passes
 * through the stages in the order they are registered.
 */
namespace EvmeVio.Server.WebApplication.StartUp
{
    using System.IO;
    using ApplicationFramework.Nancy;
    using log4net;
    using Microsoft.Owin;
    using Nancy;
    using Nancy.Owin;
    using Owin;

    /// <summary>
    /// OWIN-Adapter zum Starten der Anwendung.
    /// </summary>
    public class Startup
    {
        #region fields

        /// <summary>Startup logger instance.</summary>
        private readonly ILog _logger = LogManager.GetLogger("WebApplication");

        #endregion

        #region methods 

        public void Configuration(IAppBuilder app)
        {
            app.Use((c, n) =>
            {
                // A request without a path is logged as "/", and a missing user-agent header is
                // logged as an empty string.
                LogAccess(c.Request.Path.HasValue ? c.Request.Path.Value : "/", c.Request.QueryString.ToString(),
                    c.Request.Headers.ContainsKey("user-agent") ? c.Request.Headers["user-agent"] : "");
                // Calling the next delegate passes the request on after logging it.
                return n();
            });

            app.Use<GlobalErrorHandlingMiddleware>();
            app.UseNancy();
        }

        private void LogAccess(string path, string query, string userAgent)
        {
            // The format indices put the query right after the path, then " - " and the user
            // agent.
            _logger.Debug(string.Format("{0}{2} - {1} ", path, userAgent, query));
        }

        #endregion
    }
}
