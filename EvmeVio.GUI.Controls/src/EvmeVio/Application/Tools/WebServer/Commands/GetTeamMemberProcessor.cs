/*
 * Answers the getTeamMemberData web command with an XML document that describes one team member,
 * and names an XSLT stylesheet on the same server in a processing instruction. ProcessCommand
 * first parses the id from the request text with GetRenderParams. It then writes a raw HTTP 200
 * header to the connection's writer and streams the XML through an XmlTextWriter wrapped around
 * that same writer. WriteTeamMemberData fills in the member's fields and rights. A missing or
 * unknown id still produces a 200 response, with an empty teamMemberData element.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml;
using EvmeVio.Application.Dongle.UserManagement;
using EvmeVio.Localization;

namespace EvmeVio.Application.Tools.WebServer.Commands
{
    public class GetTeamMemberProcessor : IHTTPCommandProcessor
    {
        public string Command { get { return "getTeamMemberData"; } }

        public string ParameterDescription { get { return "id (id of the selected team member)"; } }

        public void ProcessCommand(WebConnection con, string parameters)
        {
            // The header and the XML both go through this one writer, so the header has to be
            // written before the XmlTextWriter starts; otherwise the XML would come before the
            // status line.
            var writer = HttpServer.CreateWriter(con);

            var renderParams = GetRenderParams(parameters);

            // write http header
            WriteHttpHeader(writer);

            XmlWriter xw = new XmlTextWriter(writer);
            xw.WriteStartDocument();
            xw.WriteProcessingInstruction("xml-stylesheet", "type=\"text/xsl\" href=\"/getXsltFile:TeamMemberData.xslt\"");

            xw.WriteStartElement("teamMemberData");

            // renderParams is empty when the request text has no space, for example a bare "42".
            // In that case no lookup is made and only the empty root element is sent.
            if (renderParams.Length > 0 && !string.IsNullOrEmpty(renderParams[0]))
            {
                // GetTeamMembers gets true only when there is a current member and its rights
                // allow CanChangeLocation; a null member or null rights give false through the ?.
                // chain. The first entry whose TeamMemberId equals the id exactly is used, and
                // null entries are skipped by tm?.
                var teamMember = EvmeVioApplication.Instance.UserManager.GetTeamMembers(EvmeVioApplication.Instance.UserManager.GetCurrentTeamMember(true)?.UserRights?.CanChangeLocation == true)
                    .FirstOrDefault(tm => tm?.TeamMemberId == renderParams[0]);

                if (teamMember != null)
                     WriteTeamMemberData(teamMember, xw);
            }

            xw.WriteEndElement();

            xw.WriteEndDocument();
            // The XmlTextWriter is never closed here, so this flush is what pushes the document to
            // the connection.
            writer.Flush();
        }

        /// <summary>
        /// Parse request parameters
        /// </summary>
        private static string[] GetRenderParams(string parameters)
        {
            // Only the first space-separated token carries arguments, and it is cut at the first
            // '#' unless '#' is its first character. Example: "42#top HTTP/1.1" splits into
            // ["42#top","HTTP/1.1"], pos is 2, valid becomes "42", and the result is ["42"]. A
            // single token such as "42" returns an empty array, so callers see no id.
            var chkParams = parameters.Split(' ');

            var pos = chkParams[0].IndexOf("#", StringComparison.Ordinal);

            var valid = (pos > 0) ? chkParams[0].Substring(0, pos) : chkParams[0];

            if (chkParams.Length > 1)
            {
                return valid.Split(",".ToCharArray());
            }

            return new string[] { };
        }

        /// <summary>
        /// Write http header
        /// </summary>
        private static void WriteHttpHeader(StreamWriter writer)
        {
            // This is a minimal raw response header. The empty WriteLine ends the header block,
            // and max-age=1 with must-revalidate limits client reuse of the response to one
            // second.
            writer.WriteLine("HTTP/1.1 200 OK");
            writer.WriteLine("Content-type: text/xml");
            writer.WriteLine("Cache-Control: max-age=1,must-revalidate");
            writer.WriteLine();
            writer.Flush();
        }

        /// <summary>
        /// Writes one teamMember element with the id as an attribute (an empty string if it is
        /// null) and contact fields as child elements, followed by a nested rights element.
        /// </summary>
        private static void WriteTeamMemberData(ITeamMember teamMember, XmlWriter writer)
        {
            writer.WriteStartElement("teamMember");
            writer.WriteAttributeString("id", teamMember.TeamMemberId ?? String.Empty);

            writer.WriteElementString("title", teamMember.Title);
            writer.WriteElementString("name", teamMember.DisplayName);
            // Null or empty contact values are written as "-". Title and DisplayName above are
            // written as they are.
            writer.WriteElementString("phone", string.IsNullOrEmpty(teamMember.Phone) ? "-" : teamMember.Phone);
            writer.WriteElementString("mobile", string.IsNullOrEmpty(teamMember.Mobile) ? "-" : teamMember.Mobile);
            writer.WriteElementString("email", string.IsNullOrEmpty(teamMember.Email) ? "-" : teamMember.Email);
            writer.WriteElementString("street", string.IsNullOrEmpty(teamMember.Street) ? "-" : teamMember.Street);
            writer.WriteElementString("zip", string.IsNullOrEmpty(teamMember.Zip) ? "-" : teamMember.Zip);
            writer.WriteElementString("city", string.IsNullOrEmpty(teamMember.City) ? "-" : teamMember.City);
            // Uses the localized Common.Yes and Common.No strings rather than a boolean literal.
            writer.WriteElementString("isActive", teamMember.IsActive ? Common.Yes : Common.No);

            writer.WriteElementString("showInCalendarExt", teamMember.ShowInCalendarAsText());
            writer.WriteElementString("calendarSortIndex", teamMember.CalendarSortIndex.ToString());

            // Writes "-" when ExternalCalendarId is Guid.Empty; otherwise the localized format
            // string is filled with the calendar name and id.
            writer.WriteElementString("onlineServiceName", teamMember.ExternalCalendarId == Guid.Empty
                            ? "-"
                            : string.Format(SystemStrings.TeamMemberData_FormatOnlineConnectionDisplay, teamMember.ExternalCalendarName, teamMember.ExternalCalendarId));

            // Example: InternalLocationId "A1" with CRMLocationId "7" gives "A1 / (7)", and with a
            // null CRMLocationId gives "A1 - ". An empty InternalLocationId gives " - " no matter
            // what CRMLocationId is.
            var crmLoc = teamMember.CRMLocationId != null ? " / (" + teamMember.CRMLocationId + ")" : " - ";
            writer.WriteElementString("locationId", string.IsNullOrEmpty(teamMember.InternalLocationId)
                    ? " - "
                    : teamMember.InternalLocationId + crmLoc);

            // Twelve flags are written, each as "true" or "false" via ToString().ToLower().
            // CanSeeCustomerDocs and CanChangeLocation are not part of this list.
            writer.WriteStartElement("rights");
            writer.WriteElementString("canCreateCustomers", teamMember.UserRights.CanCreateCustomers.ToString().ToLower());
            writer.WriteElementString("canEditCustomers", teamMember.UserRights.CanEditCustomers.ToString().ToLower());
            writer.WriteElementString("canDeleteCustomers", teamMember.UserRights.CanDeleteCustomers.ToString().ToLower());
            writer.WriteElementString("canEditProfiles", teamMember.UserRights.CanEditProfiles.ToString().ToLower());
            writer.WriteElementString("canEditLocations", teamMember.UserRights.CanEditLocations.ToString().ToLower());
            writer.WriteElementString("canEditCheckUps", teamMember.UserRights.CanEditCheckUps.ToString().ToLower());
            writer.WriteElementString("canEditWorkouts", teamMember.UserRights.CanEditWorkouts.ToString().ToLower());
            writer.WriteElementString("canEditTeam", teamMember.UserRights.CanEditTeam.ToString().ToLower());
            writer.WriteElementString("canOrganizeTeam", teamMember.UserRights.CanOrganizeTeam.ToString().ToLower());
            writer.WriteElementString("canEditSettings", teamMember.UserRights.CanEditSettings.ToString().ToLower());
            writer.WriteElementString("canEditInvoices", teamMember.UserRights.CanEditInvoices.ToString().ToLower());
            writer.WriteElementString("canUpdate", teamMember.UserRights.CanUpdate.ToString().ToLower());
            writer.WriteEndElement();


            writer.WriteEndElement();
        }

        public void Dispose() { }
    }
}
