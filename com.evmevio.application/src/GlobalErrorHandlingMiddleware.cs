/*
 * Wraps the rest of the OWIN pipeline in a try/catch around Next.Invoke, so a downstream exception
 * gets a fixed text answer before it is logged.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using log4net;
using Microsoft.Owin;

namespace com.evmevio.application
{
    /// <summary>
    /// Outermost exception catcher; it turns unhandled exceptions into a plain-text 500.
    /// </summary>
    public class GlobalErrorHandlingMiddleware : OwinMiddleware
    {
        protected ILog Logger = LogManager.GetLogger(typeof(GlobalErrorHandlingMiddleware));

        public GlobalErrorHandlingMiddleware(OwinMiddleware next) : base(next)
        {
        }

        public override async Task Invoke(IOwinContext context)
        {
            try
            {
                await Next.Invoke(context);
            }
            catch (Exception exc)
            {
                // The status is set before writing because flushing the body can start the
                // response, after which the status can no longer change.
                context.Response.StatusCode = 500;

                var errorStream = new StreamWriter(context.Response.Body);
                errorStream.Write("Internal Server Error");
                errorStream.Flush();

                Logger.Error(exc);
            }
        }
    }
}
