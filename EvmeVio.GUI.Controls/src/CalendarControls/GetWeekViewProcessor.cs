/*
 * Answers the "getWeekView" HTTP command with an XML week schedule that a browser renders through
 * the WeekView.xslt stylesheet. ProcessCommand loads the visible team members (filtered by current
 * location), the configured working hours and the work shifts for seven days, and GetParameters
 * turns the requested date into a week start. It then writes one day element per day, each with a
 * quarter-hour grid per member and per shift category, followed by weekly hour totals per member.
 * The request data lives in instance fields that the Create* helpers read, so those helpers depend
 * on ProcessCommand having filled the fields first. The finished XML is cached zipped and also
 * written to the connection after a raw HTTP header.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Web;
using System.Xml;
using EvmeVio.Application;
using EvmeVio.Application.Calendar;
using EvmeVio.Application.Calendar.Configuration;
using EvmeVio.Application.Calendar.Services;
using EvmeVio.Application.Dongle.UserManagement;
using EvmeVio.Application.Tools;
using EvmeVio.Application.Tools.WebServer;
using EvmeVio.GUI.Controls.Calendar.EvmeVio;
using EvmeVio.GUI.Style;
using EvmeVio.Localization;

namespace EvmeVio.GUI.Controls.CalendarControls
{
    public class GetWeekViewProcessor : IHTTPCommandProcessor
    {
        #region Fields

        /// <summary>
        /// Localized weekday names keyed by DayOfWeek, looked up for every day element in
        /// CreateDaysXml.
        /// </summary>
        private readonly Dictionary<DayOfWeek, string> _weekDays = new Dictionary<DayOfWeek, string>();
        private readonly McColorTable _colorTable = new McColorTable();
        /// <summary>
        /// Set on each request by GetParameters and compared with each member's Name to mark the
        /// highlighted member.
        /// </summary>
        private string _highlightUser;
        private bool _showHours;
        /// <summary>
        /// Shifts from the week start to seven days later; helpers narrow them by user, start date
        /// and category.
        /// </summary>
        private IEnumerable<WorkShift> _workshiftStorage;
        private List<ITeamMember> _visibleTeamMembers;
        private WorkingHours[] _workinghours;

        #endregion

        /// <summary>
        /// All seven DayOfWeek values get a name, so the dictionary lookup in CreateDaysXml cannot
        /// miss.
        /// </summary>
        public GetWeekViewProcessor()
        {
            _weekDays.Add(DayOfWeek.Monday, Localization.Common.Weekdays_Monday);
            _weekDays.Add(DayOfWeek.Tuesday, Localization.Common.Weekdays_Tuesday);
            _weekDays.Add(DayOfWeek.Wednesday, Localization.Common.Weekdays_Wednesday);
            _weekDays.Add(DayOfWeek.Thursday, Localization.Common.Weekdays_Thursday);
            _weekDays.Add(DayOfWeek.Friday, Localization.Common.Weekdays_Friday);
            _weekDays.Add(DayOfWeek.Saturday, Localization.Common.Weekdays_Saturday);
            _weekDays.Add(DayOfWeek.Sunday, Localization.Common.Weekdays_Sunday);
        }

        public string Command
        {
            get { return "getWeekView"; }
        }

        public string ParameterDescription
        {
            get { return "date (the date of the week to show)"; }
        }

        /// <summary>
        /// Steps run in a fixed order: members and working hours, then parameters (which set date,
        /// week number, highlight and hours flag), then shifts for the parsed date, then header and
        /// XML body.
        /// </summary>
        public void ProcessCommand(WebConnection con, string parameters)
        {
            _visibleTeamMembers = EvmeVioApplication.Instance.CalendarManager.VisibleTeamMembers;
            _visibleTeamMembers = ApplicationHelperTools.FilterTeamMemberListByCurrentLocation(_visibleTeamMembers);
            _workinghours = EvmeVioApplication.Instance.CalendarManager.Configuration.WorkingHours;

            int weekNumber;
            DateTime date;
            GetParameters(parameters, out date, out weekNumber);
            // The shifts must be loaded after GetParameters, because the query range starts at the
            // parsed week-start date.
            _workshiftStorage = WorkshiftService.GetWorkShifts(date, date.AddDays(7));

            var month = LocalizationProperties.CurrentCulture.DateTimeFormat.GetMonthName(date.Month);
            // Cache key built from the week start, highlighted user and hours flag, so the same
            // week with other display options is cached separately.
            var cacheParameters = date.ToShortDateString() + "," + _highlightUser +
                                  "," + _showHours;
            
            // Shows both month names when the week crosses a month boundary; a week starting on
            // the 29th of a 31-day month ends on the 4th of the next, giving "first / second".
            if (date.AddDays(6).Month != date.Month)
            {
                var nextMonth = LocalizationProperties.CurrentCulture.DateTimeFormat.GetMonthName(date.AddDays(6).Month);
                month = month + " / " + nextMonth;
            }
            var writer = HttpServer.CreateWriter(con);
            // The header is written and flushed before the body, which follows once the whole XML
            // document has been built in memory.
            WriteHttpHeader(writer);

            using (var sw = new StringWriterUtf8())
            using (var xr = XmlWriter.Create(sw))
            {
                xr.WriteStartDocument();
                xr.WriteProcessingInstruction("xml-stylesheet", "type=\"text/xsl\" href=\"/getXsltFile:WeekView.xslt\"");
                xr.WriteStartElement("week");
                xr.WriteAttributeString("currentUser", _highlightUser);
                // Start is formatted as day and month only, the end with the culture's short date
                // pattern.
                xr.WriteAttributeString("period", date.ToString("dd.MM") + " - " + date.AddDays(6).ToShortDateString());
                xr.WriteAttributeString("weeknumber", weekNumber.ToString());
                xr.WriteAttributeString("month", month);
                xr.WriteAttributeString("year", date.Year.ToString());
                // The yesterday and tomorrow attributes hold the previous and next week start,
                // seven days away, in yyyy-MM-dd form that GetFirstDayOfWeekDate parses back.
                xr.WriteAttributeString("yesterday", date.AddDays(-7).ToString("yyyy-MM-dd"));             
                xr.WriteAttributeString("tomorrow", date.AddDays(7).ToString("yyyy-MM-dd"));               
                xr.WriteAttributeString("showHours", _showHours.ToString().ToLower());
                xr.WriteAttributeString("highlightColor",
                    ColorTranslator.ToHtml(EvmeVioStyle.GetProductColor(ColorGraduations._100)));

                // Day elements come first and the workingHours summary second, both as children of
                // the week element.
                CreateDaysXml(xr, date);
                CreateUserWorkingHours(xr, date);
                xr.WriteEndElement();
                xr.WriteEndDocument();
                xr.Flush();

                var xmlString = sw.ToString();
                // The same string is cached as zipped Base64 and then sent unchanged to the
                // client.
                WeekOverviewCacheService.CacheWeekOverview(date, cacheParameters, ZipUtil.ConvertToZippedBase64(xmlString));
                writer.Write(xmlString);
            }

            writer.Flush();
        }

        /// <summary>
        /// Writes the status line and headers by hand; the empty line ends the header block before
        /// the XML body.
        /// </summary>
        private static void WriteHttpHeader(StreamWriter writer)
        {
            writer.WriteLine("HTTP/1.1 200 OK");
            writer.WriteLine("Content-type: text/xml");
            writer.WriteLine("Cache-Control: max-age=1,must-revalidate");
            writer.WriteLine();
            writer.Flush();
        }

        /// <summary>
        /// A missing or unparseable date falls back to today, and a missing highlightUser becomes
        /// an empty string; bool.TryParse sets _showHours to false when the value does not parse.
        /// </summary>
        private void GetParameters(string parameters, out DateTime date, out int weekNumber)
        {
            var parameterDictionary = GetParameters(parameters);

            date = parameterDictionary.ContainsKey("date")
                ? GetFirstDayOfWeekDate(parameterDictionary["date"])
                : GetFirstDayOfWeekDate(DateTime.Now.ToShortDateString());
            _highlightUser = parameterDictionary.ContainsKey("highlightUser")
                ? parameterDictionary["highlightUser"] : string.Empty;
            if (parameterDictionary.ContainsKey("showHours"))
            {
                bool.TryParse(parameterDictionary["showHours"], out _showHours);
            }
            // The week number uses the FirstDay rule with Sunday as the first day, independent of
            // what GetFirstDayOfWeek returned.
            weekNumber = LocalizationProperties.CurrentCulture.Calendar.GetWeekOfYear(date, CalendarWeekRule.FirstDay,
                DayOfWeek.Sunday);
        }

        /// <summary>
        /// Converts each member's minutes over the seven days to hours, for example 450 minutes to
        /// 7.5, written with the invariant culture so the decimal separator is always a period.
        /// </summary>
        private void CreateUserWorkingHours(XmlWriter writer, DateTime startDate)
        {
            writer.WriteStartElement("workingHours");
            foreach (var user in _visibleTeamMembers)
            {
                var workingMinutes =
                    WorkshiftService.GetWorkingMinutsForTeamMember(user.TeamMemberId, startDate, startDate.AddDays(7));
                writer.WriteStartElement("teamMember");
                writer.WriteAttributeString("name", user.DisplayName);
                writer.WriteAttributeString("hours", ((double)workingMinutes / 60).ToString(CultureInfo.InvariantCulture));
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
        }

        /// <summary>
        /// For each of the seven days, FirstOrDefault picks the first WorkingHours entry whose Day
        /// matches, and that entry drives the closed-time colouring of both the member and category
        /// grids.
        /// </summary>
        private void CreateDaysXml(XmlWriter writer, DateTime startDate)
        {
            var day = 0;
            while (day < 7)
            {
                var currentDate = startDate.AddDays(day);
                var workingHour =
                    _workinghours.FirstOrDefault(wh => wh.Day == currentDate.DayOfWeek);

                writer.WriteStartElement("day");
                writer.WriteAttributeString("weekday", _weekDays[currentDate.DayOfWeek]);
                writer.WriteAttributeString("date", currentDate.ToShortDateString());

                writer.WriteStartElement("teamMembers");
                CreateUsersXml(writer, currentDate, workingHour);
                writer.WriteEndElement();

                writer.WriteStartElement("categories");
                CreateCategoriesXml(writer, currentDate, workingHour);
                writer.WriteEndElement();


                writer.WriteEndElement();

                day++;
            }
        }

        /// <summary>
        /// A member's shifts for a day are those whose Begin falls on that date; their durations
        /// are summed, and the Any check is needed because Aggregate without a seed throws on an
        /// empty sequence.
        /// </summary>
        private void CreateUsersXml(XmlWriter writer, DateTime date, WorkingHours workingHour)
        {
            foreach (var teamMember in _visibleTeamMembers)
            {
                var workShiftsInPeriod =
                    _workshiftStorage.Where(ws => ws.UserId == teamMember.TeamMemberId && ws.Begin.Date == date.Date);
                var totalWorkingTime = new TimeSpan();
                if (workShiftsInPeriod.Any())
                {
                    totalWorkingTime =
                        workShiftsInPeriod.Select(ws => ws.Duration).Aggregate((res, next) => res + next);
                }
                // Display name is the first letter of GivenName plus ". " and the surname, or the
                // surname alone when GivenName is null or empty.
                var givenName = (!String.IsNullOrEmpty(teamMember.GivenName)
                    ? teamMember.GivenName.Substring(0, 1) + ". "
                    : String.Empty) + teamMember.Name;
                writer.WriteStartElement("teamMember");
                writer.WriteAttributeString("name", givenName);
                // Highlight compares against Name, not the abbreviated display name built above.
                writer.WriteAttributeString("highlight", _highlightUser == teamMember.Name ? "true" : "false");
                writer.WriteAttributeString("workingHours",
                    totalWorkingTime.TotalHours.ToString(CultureInfo.InvariantCulture));
                CreateHours(writer, workingHour, workShiftsInPeriod);
                writer.WriteEndElement();
            }
        }

        /// <summary>
        /// Emits 24 hour elements of four quarter elements each, 96 quarters per member per day.
        /// </summary>
        private void CreateHours(XmlWriter writer, WorkingHours workingHour, IEnumerable<WorkShift> workingShifts)
        {
            for (var hour = 0; hour < 24; hour++)
            {
                writer.WriteStartElement("hour");
                CreateQuaters(writer, workingHour, workingShifts, hour);
                writer.WriteEndElement();
            }
        }

        /// <summary>
        /// Colour precedence per quarter: open background by default, closed outside the
        /// opening-to-closing time of day, closed for the whole day when the member has no shifts,
        /// and otherwise the category colour of the first covering shift. Subtracting .Date yields
        /// the time of day, so an 08:00 opening closes the 07:45 quarter; a 09:00-10:30 shift
        /// covers the 09:00 through 10:15 quarters, as End is exclusive.
        /// </summary>
        private void CreateQuaters(XmlWriter writer, WorkingHours workingHour, IEnumerable<WorkShift> workingShifts,
            int hour)
        {
            for (var minute = 0; minute < 60; minute += 15)
            {
                var currentTime = new TimeSpan(0, hour, minute, 0);
                var displayColor = _colorTable.TimeUnitBackground;
                var workShiftId = String.Empty;
                if (currentTime < workingHour.Opening - workingHour.Opening.Date ||
                    currentTime >= workingHour.Closing - workingHour.Closing.Date)
                {
                    displayColor = _colorTable.TimeUnitClosedBackground;
                }
                if (!workingShifts.Any())
                {
                    displayColor = _colorTable.TimeUnitClosedBackground;
                }
                else
                {
                    var shift =
                        workingShifts.FirstOrDefault(
                            ws => currentTime >= ws.Begin - ws.Begin.Date && currentTime < ws.End - ws.End.Date);
                    if (shift != null)
                    {
                        displayColor = shift.Category.Color;
                        workShiftId = shift.WorkShiftId;
                    }
                }

                writer.WriteStartElement("quarter");
                // White is written as the literal word; any other colour goes through
                // ColorTranslator.ToHtml and is URL-encoded, so a leading '#' becomes %23.
                writer.WriteAttributeString("color", displayColor == Color.White ? "white" : HttpUtility.UrlEncode(ColorTranslator.ToHtml(displayColor)));
                writer.WriteAttributeString("workShiftId", workShiftId);
                writer.WriteEndElement();
            }
        }

        /// <summary>
        /// Any string DateTime.TryParse rejects is replaced by the current time before the
        /// week-start conversion.
        /// </summary>
        private static DateTime GetFirstDayOfWeekDate(string dateParameter)
        {
            DateTime date;
            if (!DateTime.TryParse(dateParameter, out date))
            {
                date = DateTime.Now;
            }
            return date.GetFirstDayOfWeek();
        }

        /// <summary>
        /// For each configured category, gathers the visible members' shifts that start on this day
        /// and belong to that category, then writes one category element with its hourly summary.
        /// </summary>
        private void CreateCategoriesXml(XmlWriter writer, DateTime startDate, WorkingHours workingHour)
        {
            foreach (var workShiftCategory in EvmeVioApplication.Instance.CalendarManager.WorkShiftCategoryConfiguration.Categories)
            {
                var list = new List<WorkShift>();
                foreach (var teamMember in _visibleTeamMembers)
                {
                    list.AddRange(_workshiftStorage.Where(
                        ws =>
                            ws.UserId == teamMember.TeamMemberId && ws.Begin.Date == startDate.Date &&
                            ws.CategoryId == workShiftCategory.Id));
                }

                writer.WriteStartElement("category");
                writer.WriteAttributeString("name", workShiftCategory.Title);
                CreateCategoryHours(writer, workingHour, list);

                writer.WriteEndElement();
            }
        }

        /// <summary>
        /// Per hour, numberOfTeamMembers is the largest count of concurrent shifts across the four
        /// quarters, and mainColor is the colour filling the most quarters. For counts A, A, B and
        /// closed the result is 2 members of colour A if two shifts overlap in one A quarter; ties
        /// go to the first entry FirstOrDefault meets.
        /// </summary>
        private void CreateCategoryHours(XmlWriter writer, WorkingHours workingHour, IEnumerable<WorkShift> workingShifts)
        {
            for (var hour = 0; hour < 24; hour++)
            {
                var maxShifts = 0;
                var quarters = GetCategoryQuarters(workingHour, workingShifts, hour).ToList();
                var colorCount = new Dictionary<Color, int>();
                foreach (var quarter in quarters)
                {
                    if (!colorCount.ContainsKey(quarter.Key))
                    {
                        colorCount.Add(quarter.Key, 0);
                    }
                    colorCount[quarter.Key]++;
                    if (quarter.Value > maxShifts)
                    {
                        maxShifts = quarter.Value;
                    }
                }
                // Color.Name gives the known colour name or, for other colours, the hexadecimal
                // ARGB value.
                var mainColor = colorCount.FirstOrDefault(cc => cc.Value == colorCount.Values.Max()).Key;

                writer.WriteStartElement("hour");
                writer.WriteAttributeString("numberOfTeamMembers", maxShifts.ToString());
                writer.WriteAttributeString("mainColor", mainColor.Name);

                foreach (var quarter in quarters)
                {
                    writer.WriteStartElement("quarter");
                    writer.WriteAttributeString("color", HttpUtility.UrlEncode(ColorTranslator.ToHtml(quarter.Key)));
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }
        }

        /// <summary>
        /// Returns exactly four colour/count pairs, one per quarter, where the count is how many
        /// shifts cover that quarter and the colour comes from the first covering shift, or the
        /// open/closed background when none does.
        /// </summary>
        private IEnumerable<KeyValuePair<Color, int>> GetCategoryQuarters(WorkingHours workingHour,
            IEnumerable<WorkShift> workingShifts, int hour)
        {
            var list = new List<KeyValuePair<Color, int>>(4);
            for (var minute = 0; minute < 60; minute += 15)
            {
                var currentTime = new TimeSpan(0, hour, minute, 0);
                var displayColor = _colorTable.TimeUnitBackground;
                if (currentTime < workingHour.Opening - workingHour.Opening.Date ||
                    currentTime >= workingHour.Closing - workingHour.Closing.Date)
                {
                    displayColor = _colorTable.TimeUnitClosedBackground;
                }
                var shifts =
                    workingShifts.Where(
                        ws => currentTime >= ws.Begin - ws.Begin.Date && currentTime < ws.End - ws.End.Date);
                var shiftsCount = shifts.Count();
                if (shiftsCount > 0)
                {
                    displayColor = shifts.First().Category.Color;
                }
                list.Add(new KeyValuePair<Color, int>(displayColor, shiftsCount));
            }
            return list;
        }

        /// <summary>
        /// Splits "date=x,showHours=true" into {date: x, showHours: true}. A key without '=' maps
        /// to an empty string, text after a second '=' is dropped, values cannot contain commas,
        /// and a repeated key makes ToDictionary throw.
        /// </summary>
        private static Dictionary<string, string> GetParameters(string parameterString)
        {
            return parameterString.Split(',')
                .Select(pair => pair.Split('='))
                .ToDictionary(keyValuePair => keyValuePair[0],
                    keyValuePair => keyValuePair.Length > 1 ? keyValuePair[1] : string.Empty);
        }

        /// <summary>
        /// Nothing is held beyond a request that needs releasing.
        /// </summary>
        public void Dispose()
        {
        }
    }

    /// <summary>
    /// StringWriter reports UTF-16 by default, and XmlWriter takes the declared encoding from the
    /// writer, so this override makes the XML declaration say UTF-8.
    /// </summary>
    public class StringWriterUtf8 : StringWriter
    {
        public StringWriterUtf8()
        {
        }

        public StringWriterUtf8(StringBuilder sb) : base(sb)
        {
        }

        public override Encoding Encoding
        {
            get { return Encoding.UTF8; }
        }
    }
}
