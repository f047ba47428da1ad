namespace EvmeVio.Server.WebApplication
{
    using System;
    using System.Linq;
    using ApplicationFramework.Configuration;
    using ApplicationFramework.Nancy.AbstractController;
    using Nancy;
    using StartUp;

    /// <summary>
    /// Controller for serving the main application page.
    /// </summary>
    public class IndexController : AbstractIndexController
    {
        #region overrides

        /// <summary>
        /// routes.index is a comma-separated list, and each trimmed entry serves the index page.
        /// For example, "/, /app" registers both "/" and "/app". An empty setting falls back to
        /// "/".
        /// </summary>
        protected override void RegisterIndexRoute()
        {
            //check for configured route
            var routesConfigValue = Options.Settings["server", "routes.index"];
            if (string.IsNullOrWhiteSpace(routesConfigValue)) 
                routesConfigValue = "/";
            //split per comma for multiple routes
            var routes = routesConfigValue.Split(",".ToCharArray()).Select(route => route.Trim())
                .ToList();
            //and enable access
            routes.ForEach(route => Get[route] = parameters => Response.AsFile(ResolveIndex(), "text/html"));

        }

        #endregion 

        #region helpers 
        
        /// <summary>Resolve index file path from configured root path and target.</summary>
        /// <returns>Index file name.</returns>
        private string ResolveIndex()
        {
            // A new provider is built on every request, so the index path is read from the
            // settings each time.
            var pathProvider = new CustomPathProvider();
            return pathProvider.GetIndexFile();
        }
        #endregion
    }
}
