/*
 * Serves one CRM location as XML through the application's HTTP command interface. ProcessCommand
 * takes the first space-separated token of the parameters, drops anything from a '#' on, and
 * splits the rest on commas. It uses the first value as a location id. A data-layer session is
 * open only while the location is looked up, and it is closed in finally. The response is a 200
 * text/xml header followed by a locationData document tied to LocationData.xslt. WriteLocationData
 * fills that document in, using placeholders for empty fields. Without an id, the same document is
 * sent empty.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml;
using EvmeVio.Application;
using EvmeVio.Application.CustomerRelationManagement;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Tools.Markdown;
using EvmeVio.Application.Tools.WebServer;
using EvmeVio.Localization;
using HttpServer = EvmeVio.Application.Tools.WebServer.HttpServer;

namespace EvmeVio.GUI.Controls.CRMLocations
{
    using log4net;
    using Microsoft.Win32;

    /// <summary>
    /// Offers Location informations over http
    /// </summary>
    public class GetLocationProcessor : IHTTPCommandProcessor
    {
        /// <summary>
        /// Shared by all instances; it receives the exceptions that ProcessCommand catches and does
        /// not rethrow.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(GetLocationProcessor));

        #region IHTTPCommandProcessor Members

        public void ProcessCommand(WebConnection con, string parameters)
        {
            // Only the first space-separated token carries the id list; whether any further token
            // exists decides whether that list is read at all.
            string[] p = parameters.Split(' ');

            // Anything from '#' on is cut off, but only when '#' is not the first character.
            // Example: "17,3#top x" gives p[0] "17,3#top", hashIndex 4 and parameterString "17,3".
            int hashIndex = p[0].IndexOf("#", StringComparison.Ordinal);
            string parameterString = hashIndex > 0 ? p[0].Substring(0, hashIndex) : p[0];


            StreamWriter sw = HttpServer.CreateWriter(con);

            // The comma list is split only when the parameters contained a space. "17,3" alone
            // gives an empty array and the empty document below; "17,3 x" gives ["17","3"], of
            // which only "17" is used.
            var param = p.Length > 1 ? parameterString.Split(",".ToCharArray()) : new string[0];

            // An empty first entry also lands here, e.g. ",5 x" gives ["", "5"].
            if ((param.Length == 0) || (param[0] == string.Empty))
            {
                sw.WriteLine("HTTP/1.1 200 OK");
                sw.WriteLine("Content-type: text/xml");
                sw.WriteLine("Cache-Control: max-age=1,must-revalidate");
                // The blank line ends the header block; the XML body follows on the same writer.
                sw.WriteLine();
                sw.Flush();

                XmlWriter xw = new XmlTextWriter(sw);

                xw.WriteStartDocument();

                // The relative href points the client at LocationData.xslt, fetched through the
                // same server's getXsltFile command.
                xw.WriteProcessingInstruction("xml-stylesheet", "type=\"text/xsl\" href=\"/getXsltFile:LocationData.xslt\"");

                xw.WriteStartElement("locationData");

                xw.WriteEndElement();
                xw.WriteEndDocument();

                sw.Flush();

                return;
            }

            // -1 means no session was opened, so finally closes only a session that OpenSession
            // actually returned.
            int session = -1;

            try
            {
                session = EvmeVioApplication.Instance.Datalayer.OpenSession();

                // Headers are written only after this lookup, so if OpenSession or GetLocation
                // throws, the catch logs it and the response receives no content at all.
                CRMLocation loc = EvmeVioApplication.Instance.CRM.GetLocation(session, param[0]);

                sw.WriteLine("HTTP/1.1 200 OK");
                sw.WriteLine("Content-type: text/xml");
                sw.WriteLine("Cache-Control: max-age=1,must-revalidate");
                sw.WriteLine();
                sw.Flush();


                XmlWriter xw = new XmlTextWriter(sw);

                xw.WriteStartDocument();

                xw.WriteProcessingInstruction("xml-stylesheet", "type=\"text/xsl\" href=\"/getXsltFile:LocationData.xslt\"");

                xw.WriteStartElement("locationData");

                // An id that matches no location still yields a 200 with an empty locationData
                // element.
                if (loc != null)
                {
                    WriteLocationData(loc, xw);
                }

                xw.WriteEndElement();
                xw.WriteEndDocument();

                sw.Flush();
            }
            catch (Exception ex)
            {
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

        public string Command
        {
            get { return "getLocationData"; }
        }

        public string ParameterDescription
        {
            get { return "id (id of the selected location)"; }
        }

        /// <summary>
        /// Writes one location element with the id both as attribute and as child element. Every
        /// null or empty text field becomes "-", except color, which falls back to "#ffffff".
        /// </summary>
        private static void WriteLocationData(CRMLocation location, XmlWriter writer)
        {
            writer.WriteStartElement("location");
            writer.WriteAttributeString("id", location.Id);

            writer.WriteElementString("id", location.Id);
            writer.WriteElementString("name", location.DisplayName);
            writer.WriteElementString("internet", string.IsNullOrEmpty(location.Internet) ? "-" : location.Internet);
            writer.WriteElementString("city", string.IsNullOrEmpty(location.City) ? "-" : location.City);

            // The profile name comes from the customer category of DefaultProfile; a null category
            // gives a null name through ?. and therefore "-".
            var cc = EvmeVioApplication.Instance.CRM.GetCustomerCategory(location.DefaultProfile);

            string profile = cc?.DisplayName;
            writer.WriteElementString("profile", string.IsNullOrEmpty(profile) ? "-" : profile);
            writer.WriteElementString("personemail", string.IsNullOrEmpty(location.PersonEmail) ? "-" : location.PersonEmail);
            writer.WriteElementString("personname", string.IsNullOrEmpty(location.PersonName) ? "-" : location.PersonName);
            writer.WriteElementString("personphone", string.IsNullOrEmpty(location.PersonPhone) ? "-" : location.PersonPhone);
            writer.WriteElementString("street", string.IsNullOrEmpty(location.Street) ? "-" : location.Street);
            writer.WriteElementString("zip", string.IsNullOrEmpty(location.Zip) ? "-" : location.Zip);
            writer.WriteElementString("address", string.IsNullOrEmpty(location.Address) ? "-" : location.Address);
            writer.WriteElementString("color", string.IsNullOrEmpty(location.Color) ? "#ffffff" : location.Color);
            writer.WriteElementString("mapping", string.IsNullOrEmpty(location.Mapping) ? "-" : location.Mapping);
            writer.WriteElementString("pnumber", string.IsNullOrEmpty(location.PNumber) ? "-" : location.PNumber);
            writer.WriteStartElement("description");

            if (string.IsNullOrEmpty(location.Description))
            {
                writer.WriteElementString("line", "-");
            }
            else
            {
                
                // The description is converted from Markdown and written as a single CDATA line,
                // so the generated markup is not entity-escaped in the output.
                string description = new EvmeVio.Application.Tools.Markdown.Markdown().Transform(location.Description);

                writer.WriteStartElement("line");
                writer.WriteCData(description);
                writer.WriteEndElement();
            }
            
            // Closes description first, then location, matching the two open elements.
            writer.WriteEndElement();
            writer.WriteEndElement();
        }

        #endregion

        #region IDisposable Members

        public void Dispose()
        {
        }

        #endregion
    }
}
