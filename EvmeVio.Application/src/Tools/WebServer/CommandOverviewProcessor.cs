/*
 * An HTTP command processor, reached as "commands:", that writes an HTML page listing every
 * registered command processor with its command name, parameter description and full type name.
 * The list comes from HttpServer.GetCommands, so rows are sorted by command name.
 */
using System;
using System.IO;

namespace EvmeVio.Application.Tools.WebServer
{
    public class CommandOverviewProcessor : IHTTPCommandProcessor, IDisposable
    {
        #region IHTTPCommandProcessor Members

        public String Command
        {
            get { return "commands"; }
        }

        public String ParameterDescription
        {
            get { return "NONE"; }
        }

        public void ProcessCommand(WebConnection con, String parameters)
        {
            // The writer is UTF-8 without a byte-order mark, so the status line is the first thing
            // on the wire.
            StreamWriter output = HttpServer.CreateWriter(con);
            output.WriteLine("HTTP/1.1 200 OK");
            output.WriteLine("Content-type: text/html");
            // The blank line ends the headers. Flushing sends them before the body is built.
            output.WriteLine();
            output.Flush();
            output.WriteLine("<html>");
            output.WriteLine("  <head>");
            output.WriteLine("    <title>evmevio - registered commands</title>");
            output.WriteLine("  </head>");
            output.WriteLine("  <body>");
            output.WriteLine("    <h1>Registered Commands</h1>");
            output.WriteLine("    <table border=\"1\" cellpadding=\"2\">");
            output.WriteLine("      <tr>");
            output.WriteLine("        <th>Name</th><th>Params</th><th>Type</th>");
            output.WriteLine("      </tr>");
            // The table includes this processor itself, because it is registered like any other
            // command.
            foreach (IHTTPCommandProcessor processor in ((HttpService)EvmeVioApplication.Instance.HttpService).GetCommands())
            {
                output.WriteLine("      <tr>");
                output.WriteLine("        <td>" + processor.Command + "</td>");
                output.WriteLine("        <td>" + processor.ParameterDescription + "</td>");
                output.WriteLine("        <td>" + processor.GetType().FullName + "</td>");
                output.WriteLine("      </tr>");
            }
            output.WriteLine("    </table>");
            output.WriteLine("  </body>");
            output.WriteLine("</html>");
            output.Flush();
        }

        #endregion
        #region IDisposable Members

        /// <summary>
        /// Holds no resources. HttpServer.Stop calls Dispose on every registered processor, so the
        /// method must exist even when empty.
        /// </summary>
        public void Dispose()
        {

        }

        #endregion
    }
}
