/*
 * Answers the getTeamMemberRights web command with an XML rights element that lists one team
 * member's permission flags, and names a TeamMemberRights XSLT in a processing instruction. It
 * runs in the same order as the team member data command: parse the id from the request text,
 * write a raw HTTP 200 header, then stream XML over the same writer and flush it.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml;

namespace EvmeVio.Application.Tools.WebServer.Commands
{
    public class GetTeamMemberRightsProcessor : IHTTPCommandProcessor
    {
        public string Command { get { return "getTeamMemberRights"; } }

        public string ParameterDescription { get { return "id (id of the selected team member)"; } }

        public void ProcessCommand(WebConnection con, string parameters)
        {
            var writer = HttpServer.CreateWriter(con);

            // An empty result, for example from a request with no space, leaves the rights element
            // empty while the response is still 200.
            var renderParams = GetRenderParams(parameters);

            // write http header
            WriteHttpHeader(writer);

            XmlWriter xw = new XmlTextWriter(writer);
            xw.WriteStartDocument();
            xw.WriteProcessingInstruction("xml-stylesheet", "type=\"text/xsl\" href=\"/getXsltFile:TeamMemberRights.xslt\"");

            xw.WriteStartElement("rights");

            if (renderParams.Length > 0 && !string.IsNullOrEmpty(renderParams[0]))
            {
                // The argument to GetTeamMembers is the constant false, so the lookup does not
                // depend on the current user's rights. The first member whose id matches exactly
                // is taken.
                var teamMember = EvmeVioApplication.Instance.UserManager.GetTeamMembers(false).FirstOrDefault(tm => tm.TeamMemberId == renderParams[0]);

                if (teamMember != null)
                {
                    // Each bool becomes "true" or "false" through ToString().ToLower(). Fourteen
                    // flags are written here, including canSeeCustomerDocs and canChangeLocation.
                    xw.WriteElementString("canCreateCustomers", teamMember.UserRights.CanCreateCustomers.ToString().ToLower());
                    xw.WriteElementString("canEditCustomers", teamMember.UserRights.CanEditCustomers.ToString().ToLower());
                    xw.WriteElementString("canDeleteCustomers", teamMember.UserRights.CanDeleteCustomers.ToString().ToLower());
                    xw.WriteElementString("canEditProfiles", teamMember.UserRights.CanEditProfiles.ToString().ToLower());
                    xw.WriteElementString("canEditLocations", teamMember.UserRights.CanEditLocations.ToString().ToLower());
                    xw.WriteElementString("canEditCheckUps", teamMember.UserRights.CanEditCheckUps.ToString().ToLower());
                    xw.WriteElementString("canEditWorkouts", teamMember.UserRights.CanEditWorkouts.ToString().ToLower());
                    xw.WriteElementString("canEditTeam", teamMember.UserRights.CanEditTeam.ToString().ToLower());
                    xw.WriteElementString("canOrganizeTeam", teamMember.UserRights.CanOrganizeTeam.ToString().ToLower());
                    xw.WriteElementString("canEditSettings", teamMember.UserRights.CanEditSettings.ToString().ToLower());
                    xw.WriteElementString("canEditInvoices", teamMember.UserRights.CanEditInvoices.ToString().ToLower());
                    xw.WriteElementString("canUpdate", teamMember.UserRights.CanUpdate.ToString().ToLower());
                    xw.WriteElementString("canSeeCustomerDocs", teamMember.UserRights.CanSeeCustomerDocs.ToString().ToLower());
                    xw.WriteElementString("canChangeLocation", teamMember.UserRights.CanChangeLocation.ToString().ToLower());
                }


            }

            // The root element is closed whether or not a member matched, so the document is
            // always well formed.
            xw.WriteEndElement();

            xw.WriteEndDocument();
            writer.Flush();
        }

        /// <summary>
        /// Load request parameters
        /// </summary>
        private static string[] GetRenderParams(string parameters)
        {
            // Arguments are returned only when a second space-separated token exists. For example,
            // "5,x HTTP/1.1" gives ["5","x"] and "5" alone gives an empty array. A '#' after the
            // first character truncates the first token at that point.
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
            // The header block ends with the blank line, and it has to go out before the XML that
            // shares the writer.
            writer.WriteLine("HTTP/1.1 200 OK");
            writer.WriteLine("Content-type: text/xml");
            writer.WriteLine("Cache-Control: max-age=1,must-revalidate");
            writer.WriteLine();
            writer.Flush();
        }

        public void Dispose() { }
    }
}
