/*
 * Adds identity headers taken from ApplicationConfiguration.Instance to outgoing browser requests.
 */
using System.Web;
using DotNetBrowser;

namespace EvmeVio.Windows.Application.Configuration
{
    public class BrowserNetworkDelegates : DefaultNetworkDelegate
    {
        public override void OnBeforeSendHeaders(BeforeSendHeadersParams parameters)
        {
            if (ApplicationConfiguration.Instance != null)
            {
                // The value is the user id, the URL-encoded user name and the mandator id joined
                // by semicolons, which gives 12345;system;0000 with the defaults; when Instance is
                // null no headers are set and the base method is not called.
                parameters.Headers.SetHeader("MC-Authorization",
                                             ApplicationConfiguration.Instance.CurrentUserId + ";" + ConvertUtf8(ApplicationConfiguration.Instance.CurrentUserName) +";" +
                                             ApplicationConfiguration.Instance.MandatorId);
                parameters.Headers.SetHeader("MC-ContentLevel", ApplicationConfiguration.Instance.ContentLevel.ToString());
                base.OnBeforeSendHeaders(parameters);
            }
        }

        private static string ConvertUtf8(string text)
        {
            return text == null
                       ? null
                       : HttpUtility.UrlEncode(text);
        }
    }
}
