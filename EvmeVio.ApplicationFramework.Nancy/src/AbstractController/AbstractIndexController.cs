/*
 * Base Nancy module whose constructor maps GET "/" to return Content/index.html as text/html.
 * Subclasses can replace that mapping.
 */
using Nancy;

namespace EvmeVio.ApplicationFramework.Nancy.AbstractController
{
    public abstract class AbstractIndexController : NancyModule
    {
        protected AbstractIndexController()
        {
            Initialize();
        }

        private void Initialize()
        {
            RegisterIndexRoute();
        }

        /// <summary>
        /// The base constructor calls this, so an override runs before the derived constructor
        /// body.
        /// </summary>
        protected virtual void RegisterIndexRoute()
        {
            Get["/"] = parameters => Response.AsFile("Content/index.html", "text/html");
        }
    }
}
