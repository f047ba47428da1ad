/*
 * Handles the "getEvaluationDashboard" command of the application's built-in web server. It writes
 * a raw HTTP 200 header, then an XML document whose stylesheet instruction points the browser at
 * EvaluationDashboard.xslt on the same server. The document holds one evaluation element carrying
 * the current user's content level.
 */
using System;
using System.IO;
using EvmeVio.Application.Database;
using System.Xml;
using EvmeVio.Application;
using EvmeVio.Application.BackOffice;
using EvmeVio.Application.Configuration;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Tools;
using EvmeVio.Application.Tools.WebServer;
using EvmeVio.Application.Tools.WebServer.Commands;
using EvmeVio.GUI.Style.Charts;
using log4net;

namespace EvmeVio.GUI.Controls.BackOffice
{
    public class GetEvaluationDashboardProcessor : IHTTPCommandProcessor
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof (GetEvaluationDashboardProcessor));

        #region IDisposable Member

        public void Dispose()
        {

        }

        #endregion

        public string Command
        {
            get { return "getEvaluationDashboard"; }
        }

        public string ParameterDescription
        {
            get { return String.Empty; }
        }

        public void ProcessCommand(WebConnection con, string parameters)
        {

            
            StreamWriter outputStream = HttpServer.CreateWriter(con);
            try
            {
                outputStream.WriteLine("HTTP/1.1 200 OK");
                outputStream.WriteLine("Content-type: text/xml");
                outputStream.WriteLine("Cache-Control: max-age=1,must-revalidate");
                // The blank line ends the HTTP header, which is flushed before the XmlTextWriter
                // starts writing the body to the same stream.
                outputStream.WriteLine();
                outputStream.Flush();

                XmlTextWriter writer = new XmlTextWriter(outputStream);

                writer.WriteStartDocument();
                writer.WriteProcessingInstruction("xml-stylesheet", "type=\"text/xsl\" href=\"/getXsltFile:EvaluationDashboard.xslt\"");
                writer.WriteStartElement("evaluation");
                writer.WriteAttributeString("contentLevel", EvmeVioApplication.Instance.UserManager.ContentLevel.ToString());
                
               

                // WriteEndDocument also closes the still-open evaluation element, so no separate
                // WriteEndElement is needed.
                writer.WriteEndDocument();
                
                outputStream.Flush();
            }
            catch (Exception ex)
            {
                // Errors are only logged; if the header has already gone out, the client gets a
                // cut-off body.
                Logger.Error(ex);
            }
        }

    }
    
}
