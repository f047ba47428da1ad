// Stand-in for Nancy (not served): the state of one request while it is handled.
using System.Collections.Generic;
using Nancy.ModelBinding;
using Nancy.Security;

namespace Nancy
{
    public class NancyContext
    {
        public Request Request { get; set; }

        public Response Response { get; set; }

        public IUserIdentity CurrentUser { get; set; }

        /// <summary>
        /// The values captured by the route, e.g. Id for "/checks/{Id}".
        /// </summary>
        public dynamic Parameters { get; set; } = new DynamicDictionary();

        /// <summary>
        /// The folder of the root path provider; files of AsFile are relative to it.
        /// </summary>
        internal string RootPath { get; set; }

        internal IEnumerable<IModelBinder> ModelBinders { get; set; } = new IModelBinder[0];
    }
}
