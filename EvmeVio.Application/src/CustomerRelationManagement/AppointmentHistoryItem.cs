/*
 * Presents one appointment a customer took part in as a history entry. Created is the
 * appointment's actual begin, so these entries sort by when the appointment took place, and
 * EditLink opens the calendar at that date. Text builds an HTML fragment: a coloured dot for the
 * category, the localized headline filled with the title, date and times, then a block with
 * trainer, status and notes. The participant relation is used only for the attended flag in the
 * status.
 */
using EvmeVio.Application.Globalization;
using EvmeVio.Localization;
using EvmeVio.Application.Calendar;
using System.Drawing;

namespace EvmeVio.Application.CustomerRelationManagement
{
    public class AppointmentHistoryItem : AbstractCustomerHistoryItem
    {
        private readonly AppointmentCustomerRelation _participant;
        private readonly Appointment _appointment;

        public AppointmentHistoryItem(AppointmentCustomerRelation participant, Appointment appointment)
        {
            _participant = participant;
            _appointment = appointment;
        }

        public Appointment Appointment
        {
            get { return _appointment; }
        }

        public AppointmentCustomerRelation Participant
        {
            get { return _participant; }
        }

        public override string TypeId
        {
            get { return "Appointment"; }
        }

        public override string EditLink
        {
            // The short date (current culture) and the appointment id are joined by a comma after
            // the action prefix.
            get { return "action:showCalendarWithDate:" + Created.ToShortDateString() + "," + _appointment.AppointmentId; }
        }

        public override System.DateTime Created
        {
            get
            {
                return _appointment.ActualBegin;
            }
        }
        public override string CreatedBy
        {
            get { return _appointment.CreatedBy; }
        }

        /// <summary>
        /// Uses the resource title when no team member id is set, and an empty string when the team
        /// member id is set but not found.
        /// </summary>
        private string GetTeamMemberOrResourceName(Appointment appointment)
        {
            if (string.IsNullOrEmpty(appointment.TeamMemberId))
            {
                return appointment.Resource.Title;
            }

            var teamMember = EvmeVioApplication.Instance.UserManager.GetTeamMember(appointment.TeamMemberId, false);
            if (teamMember == null)
            {
                return string.Empty;
            }
            return teamMember.DisplayName;
        }

        public override string Text
        {
            get
            {
                // When no team member is found, the trainer shown is the resource title, or "-" if
                // there is no resource or title.
                var teamMember = EvmeVioApplication.Instance.UserManager.GetTeamMember(_appointment.TeamMemberId, true);
                var resource = _appointment?.Resource?.Title ?? "-";
                var trainer = teamMember != null ? teamMember.DisplayName : resource;
                string header = GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "customer.history.headline");
                // The headline template gets four arguments in order: the HTML-encoded concrete
                // title, the localized short date of the actual begin, and the start and end times
                // in the culture's short time pattern. The coloured dot markup goes in front.
                string firstLine = AppointmentColorMarker(_appointment.CategoryId, _appointment.CategoryObject) + string.Format(header,
                    System.Net.WebUtility.HtmlEncode(_appointment.ConcreteTitle),
                    _appointment.ActualBegin.ToString(LocalizationProperties.LocalizedShortDatePattern),
                    _appointment.ActualBegin.ToString(LocalizationProperties.CurrentCulture.DateTimeFormat.ShortTimePattern),
                    _appointment.ActualEnd.ToString(LocalizationProperties.CurrentCulture.DateTimeFormat.ShortTimePattern));


                // Status is picked in order. Canceled wins. Otherwise a finished appointment shows
                // attended only when HasAttended is true, so false and null both give not
                // attended. An unfinished one shows not finished.
                string status = _appointment.IsCanceled ? GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "customer.history.canceled") : 
                                _appointment.IsFinished ? _participant.HasAttended == true ? GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "customer.history.attended") : GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "customer.history.notAttended") : GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "customer.history.notFinished");
                var notes = _appointment.Note + " " + this.Appointment.PublicNotes;
                // The localized snippets act as format templates and receive trainer, status and
                // notes as arguments 0 to 2. Trainer and notes are HTML-encoded; the status text
                // is inserted as it is.
                var secondLines = string.Format(
                    @"<div class=""markdown"">" +
                        "<p>" + Localization.Application.AppointmentHistoryItem_Trainer + "</p>" +
                        "<p>" + Localization.Application.AppointmentHistoryItem_Status + "</p>" +
                        (string.IsNullOrEmpty(notes) ? "" : @"<p><span style=""font-size:1.3em;"">" + Localization.Application.AppointmentHistoryItem_Info + @"</span></p>") +
                    "</div>",
                    System.Net.WebUtility.HtmlEncode(trainer),
                    status,
                    System.Net.WebUtility.HtmlEncode(notes)
                );
                return firstLine + secondLines;
            }
        }

        /// <summary>
        /// Only the category object's colour is used; ColorTranslator turns it into an HTML colour
        /// string for the inline style.
        /// </summary>
        private string AppointmentColorMarker(string categoryId, EvmeVio.Application.Calendar.Configuration.Category categoryObject)
        {
            return @"<span style=""color:" + System.Drawing.ColorTranslator.ToHtml(categoryObject.Color) + @";""> &#11044; </span>";
        }
    }
}
