/*
 * Shows one appointment request for a customer and lets the user accept or refuse it. The
 * constructor fills the headline and request text from the request's category and start time.
 * Accepting opens a search popup preset to the requested time; when the search finishes it raises
 * AppointmentSelected with the search result and refreshes the customer's reminders. Refusing only
 * raises AppointmentRefused, leaving the follow-up to the subscriber.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.DataObjects;
using EvmeVio.GUI.Controls.CalendarControls;
using EvmeVio.GUI.Controls.Common.PopupControls;
using EvmeVio.GUI.Style.Controls;
using EvmeVio.Localization;
using EvmeVio.GUI.Style.Controls.Toolbar;

namespace EvmeVio.GUI.Controls.Reminder
{
    using Customer = EvmeVio.Application.DataObjects.Customer;
    using Application = EvmeVio.Localization.Application;

    public partial class AppointmentRequestConfirmationControl : UserControl
    {
        /// <summary>
        /// Customer, request and owning reminder item are fixed at construction; the parameterless
        /// constructor leaves them null.
        /// </summary>
        private readonly Customer _customer;
        private readonly EvmeVio.Application.Calendar.AppointmentRequest _appointmentRequest;
        private AppointmentRequestReminderItem _reminderItem;

        public event EventHandler<AppointmentEventArgs> AppointmentSelected;
        public event EventHandler AppointmentRefused;

        public AppointmentRequestConfirmationControl()
        {
            InitializeComponent();
        }

        public AppointmentRequestConfirmationControl(Customer customer, EvmeVio.Application.Calendar.AppointmentRequest request, AppointmentRequestReminderItem reminderItem)
        {
            InitializeComponent();
            _customer = customer;
            _appointmentRequest = request;
            _reminderItem = reminderItem;

            // With no request the labels keep their designer placeholder texts.
            if (request == null)
                return;

            // The category gives the title shown in the request text; an unknown category id shows
            // an error instead of filling the labels.
            var category = EvmeVioApplication.Instance.CalendarManager.GetCategory(request.CategoryId);
            if (category == null)
            {
                EvmeVioUI.Instance.ShowError(Application.Calendar_CategoryNotFoundHeadline, string.Format(Application.Calendar_CategoryNotFoundText, request.CategoryId), null);
                AppointmentRefused?.Invoke(this, new EventArgs());
            }
            else
            {
                _labelHeadline.Text = string.Format(Application.Calendar_AppointmentRequestsFor, customer.GivenName, customer.Name);
                _labelRequest.Text = string.Format(Application.Caelndar_AppointmentToText, category.Title, request.Begin.ToString("g", LocalizationProperties.CurrentCulture));
            }
        }

        private void ButtonSetAppointmentClick(object sender, EventArgs e)
        {
            // Picks the first configured daytime whose half-open range [From, To) contains the
            // request's time of day, skipping the entry with id "all"; for a 14:30 request and
            // ranges 08:00–12:00 and 12:00–18:00 it picks the second, and yields null if none
            // match.
            var dayTime = EvmeVioApplication.Instance.CalendarManager.Configuration.DefaultConfig.Daytimes.FirstOrDefault(dt => _appointmentRequest.Begin.TimeOfDay >= dt.From && _appointmentRequest.Begin.TimeOfDay < dt.To && dt.Id != "all");
            var createAppointmentControl = new NewAppointmentSearchForm
            {
                Customer = _customer,
                SelectedDaytime = dayTime,
                StartDate = _appointmentRequest.Begin,
                RequestedDateTime = _appointmentRequest.Begin,
                EndDate = _appointmentRequest.Begin > DateTime.Now ? _appointmentRequest.Begin.Date.AddDays(1) : DateTime.Now.Date.AddDays(1)
            };
            var popup = new Popup(createAppointmentControl);
            // One handler closes the popup, passes the search result on unchanged and refreshes
            // the reminder list for this customer.
            createAppointmentControl.SearchFinished += (o, args) => { popup.Close(); AppointmentSelected?.Invoke(this, args); EvmeVioApplication.Instance.Reminder.RefreshReminderItems(_customer);  };
            popup.Show(_buttonSetAppointment);
            // Day of week and category are set on the search control after the popup has been
            // shown.
            createAppointmentControl.SetSelectedDayOfWeek(_appointmentRequest.Begin.DayOfWeek);
            createAppointmentControl.CategoryId = _appointmentRequest.CategoryId;
        }

        private void ButtonRefuseAppointmentClick(object sender, EventArgs e)
        {
            AppointmentRefused?.Invoke(this, new EventArgs());
        }
    }
}
