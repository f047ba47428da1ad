/*
 * Answers the getGroupData web command with an XML document that points to the GroupData.xslt
 * stylesheet. ProcessCommand takes a group id from the first token of the request parameters,
 * loads that group inside a data-layer session, and passes it to WriteGroupData. WriteGroupData
 * writes the group's id, its name and its Markdown-rendered description. Without an id, the
 * command returns an empty groupData element. Any session that was opened is closed again in the
 * finally block.
 */
using log4net;
using EvmeVio.Application;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Tools.Markdown;
using EvmeVio.Application.Tools.WebServer;
using System;
using System.IO;
using System.Xml;

namespace EvmeVio.GUI.Controls.Group
{
    /// <summary>
    /// Zeigt die Daten einer Gruppe an, Parameter ist die Gruppen-ID oder eine Liste von Gruppen-IDs, die mit , getrennt sind.
    /// </summary>
    public class GetGroupProcessor : IHTTPCommandProcessor, IDisposable
    {
        /// <summary>
        /// Logger.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(GetGroupProcessor));

        /// <summary>
        /// Unterstütze Befehle
        /// </summary>
        public void ProcessCommand(WebConnection con, string parameters)
        {
            // Only the first space-separated token is used. Text from the first '#' onward is cut
            // off, unless '#' is the first character, in which case the token stays whole. For
            // '12#x HTTP/1.1' the id text becomes '12'.
            var split = parameters.Split(new[] { ' ' });
            int pos = split[0].IndexOf("#", StringComparison.Ordinal);
            string cmd = pos > 0 ? split[0].Substring(0, pos) : split[0];
            StreamWriter writer = HttpServer.CreateWriter(con);

            // The id text is split on commas only when the parameters contained a space, so a
            // single token yields no ids and the empty document. For '12,15 HTTP/1.1' the ids are
            // '12' and '15', but only '12' is loaded below.
            var commandParameter = split.Length <= 1 ? new string[0] : cmd.Split(",".ToCharArray());

            // no parameters
            if (commandParameter.Length == 0 || commandParameter[0] == string.Empty)
            {
                // The status line and headers are flushed first, so the XML writer's output
                // follows the blank line that ends the header block.
                writer.WriteLine("HTTP/1.1 200 OK");
                writer.WriteLine("Content-type: text/xml");
                writer.WriteLine("Cache-Control: max-age=1,must-revalidate");
                writer.WriteLine();
                writer.Flush();
                var doc = new XmlTextWriter(writer);
                doc.WriteStartDocument();
                doc.WriteProcessingInstruction(
                    "xml-stylesheet",
                    "type=\"text/xsl\" href=\"/getXsltFile:GroupData.xslt\"");
                doc.WriteStartElement("groupData");
                doc.WriteEndElement();
                doc.WriteEndDocument();
                writer.Flush();
                return;
            }

            // The value -1 marks that no session was opened, so the finally block closes only a
            // session that OpenSession returned.
            var session = -1;
            try
            {
                session = EvmeVioApplication.Instance.Datalayer.OpenSession();
                var group = EvmeVio.Application.DataObjects.Group.FromDb(session, commandParameter[0]);

                // Headers are written only after the group has loaded. If the load fails, this
                // method writes nothing to the connection and only logs the error.
                writer.WriteLine("HTTP/1.1 200 OK");
                writer.WriteLine("Content-type: text/xml");
                writer.WriteLine("Cache-Control: max-age=1,must-revalidate");
                writer.WriteLine();
                writer.Flush();
                XmlWriter doc = new XmlTextWriter(writer);
                doc.WriteStartDocument();
                doc.WriteProcessingInstruction(
                    "xml-stylesheet",
                    "type=\"text/xsl\" href=\"/getXsltFile:GroupData.xslt\"");
                doc.WriteStartElement("groupData");

                WriteGroupData(group, doc);
                doc.WriteEndElement();
                doc.WriteEndDocument();
                writer.Flush();
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so the caller sees no failure. If the
                // failure happens while writing, the XML output may stop partway through the
                // document.
                Logger.Error(ex);
            }
            finally
            {
                if (session != -1)
                {
                    EvmeVioApplication.Instance.Datalayer.CloseSession(session);
                }
            }
        }

        /// <summary>
        /// Gibt den Kommandonamen zurück.
        /// </summary>
        public string Command => @"getGroupData";

        /// <summary>
        /// Schreibt die Informationen über die Gruppe.
        /// </summary>
        private static void WriteGroupData(EvmeVio.Application.DataObjects.Group group, XmlWriter writer)
        {
            writer.WriteStartElement("group");
            writer.WriteAttributeString("id", group.Internal.InternalId);
            writer.WriteElementString("name", group.Name);
            writer.WriteStartElement("description");
            // A null or empty description becomes a single '-' line, so the description element
            // still gets one line child.
            if (string.IsNullOrEmpty(group.Description))
            {
                writer.WriteElementString("line", "-");
            }
            else
            {
                // The Markdown output is wrapped in CDATA, so its HTML tags reach the stylesheet
                // unescaped instead of as escaped text.
                var markdown = new Markdown();
                var description = markdown.Transform(group.Description);
                writer.WriteStartElement("line");
                writer.WriteCData(description);
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
            writer.WriteEndElement();
        }

        /// <summary>
        /// Describes the expected parameter as a single group id.
        /// </summary>
        public string ParameterDescription => @"id (id of the selected group)";

        public void Dispose()
        {
        }
    }
}
