/*
 * OWIN middleware that writes one info line per request when request logging is enabled, then
 * always passes the request to the next component.
 */
using System.Threading.Tasks;
using log4net;
using Microsoft.Owin;

namespace com.evmevio.application
{
    public class LoggingMiddleware : OwinMiddleware
    {
        protected ApplicationOptions Options { get; }

        protected ILog Logger = LogManager.GetLogger(typeof(LoggingMiddleware));

        public LoggingMiddleware(OwinMiddleware next, ApplicationOptions options) : base(next)
        {
            Options = options;
        }

        public override Task Invoke(IOwinContext context)
        {
            if (!Options.EnableRequestLogging)
            {
                return Next.Invoke(context);
            }

            // A missing path logs as "/" and a missing user-agent as empty. The query string keeps
            // its leading "?", giving lines such as "/api/items?id=3 - agent ".
            LogAccess(
                context.Request.Path.HasValue ? context.Request.Path.Value : "/",
                context.Request.QueryString.ToString(),
                context.Request.Headers.ContainsKey("user-agent") ? context.Request.Headers["user-agent"] : "");

            return Next.Invoke(context);
        }

        private void LogAccess(string path, string query, string userAgent)
        {
            Logger.Info($"{path}{query} - {userAgent} ");
        }
    }
}
