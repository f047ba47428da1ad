/*
 * Answers the getTeamMemberWorkingData web command with a monthly view of one team member's work
 * shifts. The XML response holds shift rows, hour totals, yearly vacation and sickness counts, and
 * the name of a rendered chart image. ProcessCommand needs an id and a date in ticks; it loads the
 * shifts once, renders the chart and registers it with GetTemporaryImageProcessor, and only then
 * writes the HTTP header and XML. WriteWorkshiftData adds the summary attributes and one item per
 * shift, and uses the AttendanceService field for the absence figures.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using EvmeVio.Application.Calendar;
using EvmeVio.Application.Calendar.Services;
using EvmeVio.Application.Dongle.UserManagement;
using System.Xml;
using EvmeVio.GUI.Style.Charts;
using EvmeVio.Localization;

namespace EvmeVio.Application.Tools.WebServer.Commands
{
    public class GetTeamMemberWorkingDataProcessor : IHTTPCommandProcessor
    {
        /// <summary>
        /// Created once per processor instance. WriteWorkshiftData uses it for the vacation and
        /// sickness counts.
        /// </summary>
        private readonly AttendanceService _attendanceService = new AttendanceService();

        public string Command { get { return "getTeamMemberWorkingData"; } }

        public string ParameterDescription { get { return "id (id of the selected team member), datetime (date for month to show in ticks)"; } }

        public void ProcessCommand(WebConnection con, string parameters)
        {
            // The first token is expected as "id,ticks", for example "7,<ticks> HTTP/1.1" gives
            // ["7","<ticks>"]. With fewer than two values nothing at all is written to the
            // connection.
            var renderParams = GetRenderParams(parameters);

            if (renderParams.Length > 1 && !string.IsNullOrEmpty(renderParams[0]))
            {
                // Whether GetTeamMembers receives true depends on the current member's
                // CanChangeLocation right.
                var showInternal = EvmeVioApplication.Instance.UserManager.GetCurrentTeamMember(false).UserRights.CanChangeLocation;
                var teamMember = EvmeVioApplication.Instance.UserManager.GetTeamMembers(showInternal).FirstOrDefault(tm => tm.TeamMemberId == renderParams[0]);
                // An unknown id also returns before any header is written, so this method sends no
                // response in that case.
                if(teamMember == null) return;

                // The second value is read as DateTime ticks. A non-numeric value makes long.Parse
                // throw, and that also happens before any output.
                var refDate = new DateTime(long.Parse(renderParams[1]));
                
                

                // Shifts for the id are fetched from refDate.First() to refDate.Last() and turned
                // into an array once. The chart and the XML rows then use the same data without
                // enumerating the source twice.
                var workShifts = WorkshiftService.GetWorkShifts(renderParams[0], refDate.First(), refDate.Last());
                WorkShift[] enumerable = workShifts as WorkShift[] ?? workShifts.ToArray();
                // AddImage returns the file name that ends up in the image attribute below.
                var resFileName = GetTemporaryImageProcessor.AddImage(
                    ChartRenderer.DrawWorkshiftMonthDataChart(refDate, enumerable), true);

                // The writer is created only after the data and the chart are ready, so an
                // exception in the steps above leaves no partial response.
                var writer = HttpServer.CreateWriter(con);

                // write http header
                WriteHttpHeader(writer);

                XmlWriter xw = new XmlTextWriter(writer);
                xw.WriteStartDocument();
                xw.WriteProcessingInstruction("xml-stylesheet", "type=\"text/xsl\" href=\"/getXsltFile:TeamMemberWorkshiftData.xslt\"");

                xw.WriteStartElement("teamMemberData");
                // prevUrl and nextUrl use the same "id,ticks" form that GetRenderParams splits,
                // with refDate moved back or forward by one month.
                xw.WriteAttributeString("prevUrl", renderParams[0] + "," + refDate.AddMonths(-1).Ticks);
                xw.WriteAttributeString("nextUrl", renderParams[0] + "," + refDate.AddMonths(1).Ticks);
                xw.WriteAttributeString("image", resFileName);

                WriteWorkshiftData(teamMember, enumerable, xw, refDate, renderParams[0]);

                xw.WriteEndElement();

                xw.WriteEndDocument();
                writer.Flush();
            }
        }

        /// <summary>
        /// Writes the worktime element: range and month labels, yearly absence figures, the total
        /// hours, then one item per shift in the order given.
        /// </summary>
        private void WriteWorkshiftData(ITeamMember teamMember, IEnumerable<WorkShift> workshiftData, XmlWriter xw, DateTime refDate, string teamMemberId)
        {
            xw.WriteStartElement("worktime");

            xw.WriteAttributeString("from", refDate.First().ToShortDateString());
            xw.WriteAttributeString("to", refDate.Last().ToShortDateString());
            xw.WriteAttributeString("month", refDate.ToString("MMMM yyyy"));
            xw.WriteAttributeString("year", refDate.ToString("yyyy"));


            // Vacation and sickness counts cover the whole year of refDate, not only the month
            // shown.
            var vacationDays = _attendanceService.GetVacationDaysForTeamMember(teamMemberId, refDate.Year);

            xw.WriteAttributeString("vacationDays", vacationDays.ToString());
            xw.WriteAttributeString("maxVacationDays", teamMember.Holidays.ToString());
            // Example: Holidays 30 and 12 vacation days give "18". A Holidays value of 0 is shown
            // as "-" instead of a negative difference.
            xw.WriteAttributeString("vacationDaysDiff", teamMember.Holidays == 0 ? "-" : (teamMember.Holidays - vacationDays).ToString());
            xw.WriteAttributeString("sicknessAbsenceDays", _attendanceService.GetSicknessAbsenceDaysForTeamMember(teamMemberId, refDate.Year).ToString());
            var enumerable = workshiftData as IList<WorkShift> ?? workshiftData.ToList();
            // Minutes are summed and then converted. For example, shifts of 90 and 45 minutes give
            // 135 / 60 = 2.25 hours, formatted with the current culture's decimal separator.
            var timeworked = enumerable.Sum(wshift => wshift.Duration.TotalMinutes);
            xw.WriteAttributeString("totalHours", Math.Round(timeworked/60, 2).ToString(LocalizationProperties.CurrentCulture));

            foreach (var item in enumerable)
            {
                xw.WriteStartElement("item");
                xw.WriteAttributeString("date", item.Begin.ToShortDateString());
                xw.WriteAttributeString("start", item.Begin.ToShortTimeString());
                xw.WriteAttributeString("end", item.End.ToShortTimeString());
                // Each shift's duration is rounded to two decimals the same way; for example, 50
                // minutes gives 0.83.
                xw.WriteAttributeString("duration", Math.Round(item.Duration.TotalMinutes / 60, 2).ToString(LocalizationProperties.CurrentCulture));
                xw.WriteAttributeString("category", item.Category.Title);
                xw.WriteAttributeString("color", item.Category.HtmlColor);
                
         
                xw.WriteEndElement();
            }

            xw.WriteEndElement();
        }

        /// <summary>
        /// Parse request parameters
        /// </summary>
        private static string[] GetRenderParams(string parameters)
        {
            // Same parsing as the other commands: the first space-separated token is cut at a '#'
            // past position 0 and split on commas, and a request without a second token gives an
            // empty array.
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
            writer.WriteLine("HTTP/1.1 200 OK");
            writer.WriteLine("Content-type: text/xml");
            writer.WriteLine("Cache-Control: max-age=1,must-revalidate");
            writer.WriteLine();
            writer.Flush();
        }

        public void Dispose() { }
    }
}
