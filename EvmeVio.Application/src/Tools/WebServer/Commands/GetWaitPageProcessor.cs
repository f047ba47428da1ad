/*
 * Returns a fixed HTML page whose title and headline come from localized application strings;
 * request parameters are not read. The header block is flushed first, then the markup is written
 * line by line to the same writer and flushed at the end.
 */
using System.IO;
using EvmeVio.Localization;

namespace EvmeVio.Application.Tools.WebServer.Commands
{
    public class GetWaitPageProcessor : IHTTPCommandProcessor
    {
        public void ProcessCommand(WebConnection con, string parameters)
        {
            StreamWriter writer = HttpServer.CreateWriter(con);

            writer.WriteLine("HTTP/1.1 200 OK");
            writer.WriteLine("Content-type: text/html");
            writer.WriteLine();
            writer.Flush();

            writer.WriteLine("<html>");
            writer.WriteLine("  <head>");
            writer.WriteLine("    <title>" + EvmeVio.Localization.Application.WaitPage_Title + "</title>");
            writer.WriteLine("  </head>");
            writer.WriteLine("  <body>");
            // Two line breaks push the headline down from the top of the page.
            writer.WriteLine("  <br/>");
            writer.WriteLine("  <br/>");
            writer.WriteLine("    <h2 style=\"vertical-align: middle;\">" + EvmeVio.Localization.Application.WaitPage_Headline + "</h2>");
            writer.WriteLine("  </body>");
            writer.WriteLine("</html>");

            writer.Flush();
        }

        #region Implementation of IHTTPCommandProcessor

        ///<summary>
        ///Shows a message that the evmevio wants to display a workoutfor the customer.
        ///</summary>
        public string Command
        {
            get { return "getWaitPage"; }
        }

        public string ParameterDescription
        {
            // Descriptive only; ProcessCommand ignores parameters.
            get { return "none";  }
        }

        public void Dispose()
        {   
        }

        #endregion
    }
}
