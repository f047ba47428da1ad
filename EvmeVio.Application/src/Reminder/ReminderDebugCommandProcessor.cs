/*
 * Keeps an in-memory reminder log and serves it through the built-in HTTP server as the
 * "reminderLog" command. AddLog does nothing unless service functions are enabled, and it stamps
 * each entry with a round-trip ("O") timestamp. ProcessCommand writes a raw 200 response header
 * and then an XML document of all entries that references an XSLT file for display; parameters are
 * ignored.
 */
using System;
using System.Collections.Generic;
using EvmeVio.Application.Tools.WebServer;
using System.IO;
using System.Xml;
using System.Xml.Xsl;

namespace EvmeVio.Application.Reminder
{
    public class ReminderDebugCommandProcessor : IHTTPCommandProcessor
    {
        /// <summary>
        /// Static, so the log is shared by every processor instance and every reminder caller.
        /// </summary>
        private static List<string> _logsList = new List<string>();

        internal static void AddLog(string text)
        {
            if (!EvmeVioApplication.Instance.ServiceFunctionsEnabled)
                return;

            // The list holds at most 1001 entries; the call made when 1001 are present clears them
            // all and leaves one.
            if (_logsList.Count > 1000)
                _logsList.Clear();
            _logsList.Add(String.Format("{0}: {1}", DateTime.Now.ToString("O"), text));
        }

        #region IHTTPCommandProcessor Members

        public string Command
        {
            get { return "reminderLog"; }
        }

        public string ParameterDescription
        {
            get { return ""; }
        }

        public void ProcessCommand(WebConnection con, string parameters)
        {
            // The header text is written and flushed before the XmlTextWriter wraps the same
            // writer, so the header precedes the XML body.
            StreamWriter writer = HttpServer.CreateWriter(con);
            writer.WriteLine("HTTP/1.1 200 OK");
            writer.WriteLine("Content-type: text/xml");
            writer.WriteLine();
            writer.Flush();
            XmlWriter textWriter = new XmlTextWriter(writer);
            textWriter.WriteStartDocument();
            textWriter.WriteProcessingInstruction("xml-stylesheet", "type=\"text/xsl\" href=\"/getXsltFile:ReminderLog.xslt\"");
            textWriter.WriteStartElement("logs");
            foreach (string logEntry in _logsList)
            {
                textWriter.WriteElementString("log", logEntry);
            }
            textWriter.WriteEndElement();
            writer.Flush();
        }

        #endregion

        public ReminderDebugCommandProcessor()
        {
        }

        public void Dispose()
        {
        }
    }
}
