/*
 * Catches any exception thrown further down the OWIN pipeline. It answers with status 500 and a
 * fixed text, then logs the exception under the GlobalError logger.
 */
namespace EvmeVio.Server.WebApplication.StartUp
{
    using System;
    using System.IO;
    using System.Threading.Tasks;
    using Microsoft.Owin;
    using log4net;

    /// <summary>Globally handle errors encountered by nancy.</summary>
    /// <remarks>OWIN middlewares are the only to dump ALL failures encountered by web app.</remarks>
    public class GlobalErrorHandlingMiddleware : OwinMiddleware
    {
        #region constructors

        public GlobalErrorHandlingMiddleware(OwinMiddleware next) : base(next)
        {
        }

        #endregion

        #region overrides 

        public override async Task Invoke(IOwinContext context)
        {
            try
            {
                await Next.Invoke(context);
            }
            catch (Exception ex)
            {
                context.Response.StatusCode = 500;
                // The writer is not disposed, because disposing it would also close the response
                // body stream. Flush pushes the text out instead.
                var writer = new StreamWriter(context.Response.Body);
                writer.Write("Internal server error");
                writer.Flush();
                LogManager.GetLogger("GlobalError").Error(ex);
            }
        }

        #endregion
    }
}
