// Stand-in for Nancy (not served): conventions the bootstrapper may extend.
using System;
using System.Collections.Generic;

namespace Nancy.Conventions
{
    public class NancyConventions
    {
        /// <summary>
        /// Each gets the context and the root path and returns a response, or null when the
        /// request is not its static content.
        /// </summary>
        public IList<Func<NancyContext, string, Response>> StaticContentsConventions { get; } =
            new List<Func<NancyContext, string, Response>>();
    }
}
