// Stand-in for Microsoft.Owin.Cors (not served): which cross-origin requests are allowed.
namespace Microsoft.Owin.Cors
{
    public class CorsOptions
    {
        /// <summary>
        /// Any origin, method and header.
        /// </summary>
        public static CorsOptions AllowAll => new CorsOptions();
    }
}
