/*
 * Asks the user to present an ID card, starts customer identification when the control loads, and
 * passes itself as the handler that receives the result. When a customer is identified, it saves a
 * check-in for them, shows a status-bar message and closes the hosting form with OK. The closing
 * step is run on the UI thread. Identification is ended when the control is disposed.
 */
using EvmeVio.Application;
using EvmeVio.Application.CustomerRelationManagement;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Extensions;
using EvmeVio.Localization;
using System;
using System.Windows.Forms;

namespace EvmeVio.GUI.Controls.Customer
{
    public partial class CustomerCheckIn : UserControl, ICustomerIdentificationHandler
    {
        public CustomerCheckIn()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Set by the identification callback and read by CloseDialog for the given name and name
        /// in the status text.
        /// </summary>
        private Application.DataObjects.Customer _customer;

        protected override void OnLoad(EventArgs e)
        {
            _labelText.Text = Localization.Application.CheckIn_WaitingForIDCard;
            // Passing this makes CustomerIdentificated the callback. It is paired with
            // EndCustomerIdentification in Dispose.
            EvmeVioApplication.Instance.CRM.StartCustomerIdentification(this);
            base.OnLoad(e);
        }

        public void CustomerIdentificated(CustomerIdentificationEventArgs args, Application.DataObjects.Customer customer)
        {
            // A null customer is ignored: no check-in is saved and the dialog stays open, still
            // waiting.
            if (customer == null)
            {
                return;
            }
            _customer = customer;
            // The check-in is saved on the calling thread, before any switch to the UI thread.
            EvmeVioApplication.Instance.CRM.CheckIn.SaveCheckInOutForCustomer(customer, CheckInOutType.CheckIn);

            // The callback may arrive off the UI thread, and closing a form must happen on the
            // thread that owns it.
            if (InvokeRequired)
            {
                this.InvokeSafe(CloseDialog);
                return;
            }
            CloseDialog();
        }

        private void CloseDialog()
        {
            EvmeVioApplication.Instance.SetStatusBarText(string.Format(Localization.Application.CheckIn_CheckInMessage,
              _customer.GivenName, _customer.Name, DateTime.Now.ToShortDateString(), DateTime.Now.ToShortTimeString()));
            // Without a hosting form only the status text is set.
            if (ParentForm != null)
            {
                ParentForm.DialogResult = DialogResult.OK;
                ParentForm.Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // This runs on every Dispose call, whatever the value of disposing.
            EvmeVioApplication.Instance.CRM.EndCustomerIdentification();

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
