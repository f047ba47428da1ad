using System;
using EvmeVio.Application.Actions;
using EvmeVio.Application.DataObjects;
using EvmeVio.GUI.Controls.Common.PopupControls;
using EvmeVio.GUI.Controls.CalendarControls;
using System.Windows.Forms;
using EvmeVio.Application.Reminder;
using EvmeVio.Localization;
using EvmeVio.Application.Calendar.Configuration;

namespace EvmeVio.GUI.Controls.Actions
{
    using Customer = EvmeVio.Application.DataObjects.Customer;
    /// <summary>
    /// eine aktion zum erstellen eines termins
    /// </summary>
    public class CreateAppointmentAction : BaseAction
    {
        /// <summary>
        /// das Dialogfenster in welchem der benutzer termine suchen kann
        /// </summary>
        private NewAppointmentSearchForm _appointmentDialog;

        /// <summary>
        /// ein control auf welches im popupfall geklickt wurde
        /// </summary>
        private Control _control;

        /// <summary>
        /// der standardisierte id-string
        /// </summary>
        public override string Id
        {
            get { return "CreateAppointment"; }
        }

        /// <summary>
        /// erstellt eine neue instanz der CreateAppointmentAction Klasse
        /// </summary>
        /// <returns>aktion</returns>
        public override IAction CreateInstance()
        {
            return new CreateAppointmentAction();
        }

        /// <summary>
        /// Startet die aktion
        /// </summary>
        protected override object OnExecute(params object[] parameter)
        {

            _appointmentDialog = new NewAppointmentSearchForm();
            _appointmentDialog.Dock = DockStyle.Fill;

            // Parameters are matched by runtime type and can come in any order; if a type appears
            // more than once, the last one wins.
            foreach(object o in parameter)
            {
                Category c = o as Category;
                if(c!=null)
                {
                    _appointmentDialog.LockCategoryId = c.Id;
                }
                Customer cu=o as Customer;
                if(cu!=null)
                {
                    _appointmentDialog.Customer = cu;
                }
                JournaledReminderItemDBObject ji = o as JournaledReminderItemDBObject;
                if(ji!=null)
                {
                    _appointmentDialog.ReminderItem = ji;
                }
                Control ctrl=o as Control;
                if(ctrl!=null)
                {
                    _control = ctrl;
                }
            }

            Popup popup = new Popup(_appointmentDialog);


            // Nothing shown ever sets this flag to true, so Finish always receives false.
            bool switchToAppointmentView = false;

            // Closing the popup raises Closed, which leads to Finish; the flag must be set before
            // Close for Finish to see it.
            _appointmentDialog.SearchFinished += delegate(object sender, AppointmentEventArgs args)
            {
                switchToAppointmentView = false;
                popup.Close();
            };


            // Every way of closing the popup, whether a finished search or a click outside it,
            // ends the action once through Finish.
            popup.Closed += delegate(object sender, ToolStripDropDownClosedEventArgs e)
            {
                Finish(switchToAppointmentView);
            };

            if (_control != null)
            {
                popup.Show(_control);
            }
            else
            {
                // Without an anchor control, the popup opens at screen coordinates 0,0.
                popup.Show(0,0);
            }

            return null;
        }

        /// <summary>
        /// bricht die aktion ab
        /// </summary>
        protected override void OnAbort()
        {
            OnActionFinished(new ActionEventArgs(false));
        }

        /// <summary>
        /// die aktion als abgeschlossen melden
        /// </summary>
        private void Finish(bool switchToCalendar)
        {
            // Reports success even when the popup was simply dismissed, and it reports before the
            // dialog is closed.
            OnActionFinished(new CreateAppointmentEventArgs(true,switchToCalendar));
            _appointmentDialog.Close();
        }
    }

    /// <summary>
    /// eväntargumente für die > Create Appointment Action
    /// </summary>
    public class CreateAppointmentEventArgs : ActionEventArgs
    {
        public CreateAppointmentEventArgs(bool succes,bool switchToCalendar):base(succes) 
        {
            SwitchToCalendar=switchToCalendar;
        }
        ///<summary>
        /// wechselt zu der Kalender Ansicht nach erstellen des Termines
        /// </summary>
        public bool SwitchToCalendar { get; private set; }
    }
}
