/*
 * Sends one customer a single email that sums up several appointments booked together, with one
 * iCalendar attachment per appointment and the appointment list written into a plain-text and an
 * HTML placeholder. The entry method returns quietly unless the customer accepts mail, has an
 * address and mail is configured. Depending on the calendar configuration, it may also ask the
 * user first. It sets the wait cursor before sending. The cursor goes back to default either in a
 * catch block or in the completion handler, which runs on the UI thread. SMTP failures are turned
 * into localized warnings chosen by status code.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Calendar;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Globalization;
using EvmeVio.Application.Tools.Email;
using EvmeVio.Localization;
using LocalizationStrings = EvmeVio.Localization.Application;

namespace EvmeVio.GUI.Controls.CalendarControls
{
    using Customer = EvmeVio.Application.DataObjects.Customer;
    public class MultiAppointmentBookingMethods
    {
        /// <summary>
        /// Created on the first read of Instance and reused after that.
        /// </summary>
        private static MultiAppointmentBookingMethods _instance;

        public static MultiAppointmentBookingMethods Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new MultiAppointmentBookingMethods();
                }
                return _instance;
            }
        }

        /// <summary>
        /// Returns without any message when the customer is null or the list is null or empty, so
        /// the list builders below always get at least one appointment.
        /// </summary>
        public void CreateSummaryReminderMailing(List<Appointment> bookedAppointments, Customer customer)
        {
            if (customer == null || bookedAppointments == null || bookedAppointments.Count < 1)
                return;

            // The messenger is created with the current user's name before the configuration and
            // consent checks run.
            var mailMessenger = new MailMessenger(EvmeVioApplication.Instance.UserManager.GetCurrentUser().Name);
            if (!MailMessenger.IsConfigured || !customer.AllowMails ||
                string.IsNullOrEmpty(customer.Contact.Email))
                return;

            var eMailOk = true;
            // Only the Question setting asks the user, and only a Yes answer sends. Any other
            // setting sends without asking.
            if (EvmeVioApplication.Instance.CalendarManager.Configuration.NotifyParticipant == Application.Calendar.Configuration.NotifyParticipant.Question)
            {
                var question = LocalizationStrings.Calendar_NotifyNewAppointmentsQuestion;
                var result = EvmeVioUI.Instance.ShowQuestion(question);
                eMailOk = result == DialogResult.Yes;
            }

            if (!eMailOk) return;

            try
            {
                // The wait cursor stays on after a successful start. It is reset only by
                // MailMessengerSendComplete or by one of the catch blocks below.
                EvmeVioUI.Instance.Cursor = Cursors.WaitCursor;

                // Both success and error events go to the same handler, which tells them apart
                // through Cancelled and Error on the event args.
                mailMessenger.SendCompleted += (s, ea) => MailMessengerSendComplete(ea);
                mailMessenger.SendError += (s, ea) => MailMessengerSendComplete(ea);

                // add multiple attachments, each for one appointment
                var attachments = CreateMultiNotificationEmailAttachment(bookedAppointments);

                // Both placeholders must be set before SendMessage. Each one gets the same
                // appointments in its own format, plain-text markers or an HTML list.
                mailMessenger.SetPlaceholder(PlaceholderManager.Placeholder(PlaceholderType.MultiAppointmentNotification).PlaceholderCode, CreateAppointmentListForNotificationPlaceholder(bookedAppointments));
                mailMessenger.SetPlaceholder(PlaceholderManager.Placeholder(PlaceholderType.HTMLMultiAppointmentNotification).PlaceholderCode, CreateHTMLAppointmentListForNotificationPlaceholder(bookedAppointments));

                mailMessenger.SendMessage("multiAppointmentEmail", customer, attachments.ToArray());
            }
            catch (System.Net.Mail.SmtpException x)
            {
                HandleSmtpError(x);
                EvmeVioUI.Instance.Cursor = Cursors.Default;
            }
            catch (MailConfigurationException mcx)
            {
                // Configuration problems show the exception message and stack trace as detail
                // under a fixed SMTP configuration text.
                EvmeVioUI.Instance.ShowWarning(LocalizationStrings.AppointmentEditor_SmtpConfigError, mcx.Message + "\r\n" + mcx.StackTrace, true);
                EvmeVioUI.Instance.Cursor = Cursors.Default;
            }
            catch (Exception x)
            {
                EvmeVioUI.Instance.ShowWarning(GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "HomeControl.Reminder.mailboxError"), x.Message + "\r\n" + x.StackTrace);
                EvmeVioUI.Instance.Cursor = Cursors.Default;
            }
        }

        private static void HandleSmtpError(System.Net.Mail.SmtpException exception)
        {
            string message = exception.Message;
            // Only three status codes get a tailored localized text. Any other code keeps the raw
            // exception message, and the full exception text is always passed as detail.
            switch (exception.StatusCode)
            {
                case System.Net.Mail.SmtpStatusCode.ClientNotPermitted:
                    message = LocalizationStrings.AppointmentEditor_SmtpAuthenticationError + "\r\n" + GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "HomeControl.Reminder.authenticationError");
                    break;
                case System.Net.Mail.SmtpStatusCode.MailboxUnavailable:
                    message = LocalizationStrings.AppointmentEditor_SmtpMailboxNotAvailable + "\r\n" + GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "HomeControl.Reminder.mailboxError");
                    break;
                case System.Net.Mail.SmtpStatusCode.ServiceNotAvailable:
                    message = LocalizationStrings.AppointmentEditor_SmtpServiceNotAvailable + "\r\n" + GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "HomeControl.Reminder.mailboxError");
                    break;
            }
            EvmeVioUI.Instance.ShowWarning(message, exception.ToString());

        }

        /// <summary>
        /// Each entry fills AppointmentDescriptionString with title, team member or resource, start
        /// date, start time and end time. Every entry, including the last, is followed by the
        /// literal marker "[$Zeilenwechsel$]". For two appointments the result is entry1, marker,
        /// entry2, marker.
        /// </summary>
        private string CreateAppointmentListForNotificationPlaceholder(List<Appointment> bookedAppointments)
        {
            string appList = string.Empty;
            foreach (var appointment in bookedAppointments)
            {
                var teamMember = GetTeamMemberOrResource(appointment);

                appList += string.Format(Localization.Common.AppointmentDescriptionString, appointment.Title, teamMember, appointment.ActualBegin.Date.ToString(LocalizationProperties.LocalizedShortDatePattern),
                    appointment.ActualBegin.ToString(LocalizationProperties.LocalizedShortTimePattern), appointment.ActualEnd.ToString(LocalizationProperties.LocalizedShortTimePattern)) + "[$Zeilenwechsel$]";
            }
            return appList;
        }

        /// <summary>
        /// Builds the same entries as the plain-text list, wrapped as li items inside one ul
        /// element, with CRLF after each tag.
        /// </summary>
        private string CreateHTMLAppointmentListForNotificationPlaceholder(List<Appointment> bookedAppointments)
        {
            string appList = "<ul>\r\n";
            foreach (var appointment in bookedAppointments)
            {
                var teamMember = GetTeamMemberOrResource(appointment);

                appList += "<li>" + string.Format(Localization.Common.AppointmentDescriptionString, appointment.Title, teamMember, appointment.ActualBegin.Date.ToString(LocalizationProperties.LocalizedShortDatePattern),
                    appointment.ActualBegin.ToString(LocalizationProperties.LocalizedShortTimePattern), appointment.ActualEnd.ToString(LocalizationProperties.LocalizedShortTimePattern)) + "</li>\r\n";
            }

            appList += "</ul>\r\n";
            return appList;
        }

        /// <summary>
        /// A non-empty TeamMemberId wins, and the team member's display name is used. If there is
        /// no team member ID, the resource title is used. If neither is present, the result is an
        /// empty string, and the description string receives that empty value.
        /// </summary>
        private static string GetTeamMemberOrResource(Appointment appointment)
        {
            var teamMember = string.Empty;
            if (!string.IsNullOrEmpty(appointment.TeamMemberId))
            {
                teamMember = EvmeVioApplication.Instance.UserManager.GetTeamMember(appointment.TeamMemberId, false).DisplayName;
            }
            else if (appointment.Resource != null)
            {
                teamMember = appointment.Resource.Title;
            }
            return teamMember;
        }

        // Schreibt bei mehreren Terminen, die zusammen gebucht werden, mehrere Termine in die ICAL 
        private static List<System.Net.Mail.Attachment> CreateMultiNotificationEmailAttachment(List<Appointment> bookedAppointments)
        {
            // The generator returns one iCalendar string per appointment, with the Publish method,
            // rather than one combined calendar.
            List<string> icalstrings = OutlookCalendarExportGenerator.CreateMultipleSingleAppointmentICals(bookedAppointments, AllowedCalendarMethod.Publish);
            var attachments = new List<System.Net.Mail.Attachment>();
            foreach (string icalstring in icalstrings)
            {
                var unicodeEncoding = new System.Text.UTF8Encoding();
                // The file name is built from the current Unix timestamp, for example
                // data_1700000000.ics.
                string fileName = String.Format("data_{0}.ics", DateTime.Now.ToUnixTimestamp());
                var content = string.Empty;
                content += icalstring;
                // The iCalendar text is encoded as UTF-8 bytes and handed to the attachment as an
                // in-memory stream with the generated file name.
                attachments.Add(new System.Net.Mail.Attachment( new System.IO.MemoryStream(unicodeEncoding.GetBytes(content)), fileName));
            }

            return attachments;
        }

        private void MailMessengerSendComplete(System.ComponentModel.AsyncCompletedEventArgs ea)
        {
            // Send events may arrive off the UI thread. In that case the method re-invokes itself
            // on the current action control's thread and returns, so the cursor and warning code
            // below runs only on the UI thread.
            if (EvmeVioUI.Instance.GetCurrentActionControl().InvokeRequired)
            {
                EvmeVioUI.Instance.GetCurrentActionControl().Invoke(new MethodInvoker(() => MailMessengerSendComplete(ea)));
                return;
            }

            EvmeVioUI.Instance.Cursor = Cursors.Default;
            // A cancelled send with no error shows an empty message line followed by the server
            // configuration string, so the user still sees which server was used.
            if (ea.Cancelled || ea.Error != null)
            {
                var errorMessage = ea.Error != null ? ea.Error.Message : string.Empty;
                EvmeVioUI.Instance.ShowWarning(EvmeVio.Application.Globalization.GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "HomeControl.Reminder.mailboxError"), errorMessage + "\r\n" + MailMessenger.MailConfiguration.ServerConfiguration.DisplayConfigString());
            }
        }
    }
}
