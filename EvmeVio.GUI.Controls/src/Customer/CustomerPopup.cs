/*
 * Shows a customer's quick information in an embedded browser, loaded from the application's own
 * HTTP service each time the control becomes visible. A wait animation covers the browser until
 * the page has loaded. Page links of the form action:name:parameter are caught during navigation
 * and run as edit-customer or show-documents actions. Each action checks the current team member's
 * rights and location. After an edit, the customer is reloaded on success and CustomerChanged is
 * raised.
 */
#region

using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Actions;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Dongle.UserManagement;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.Localization;
using Control = System.Windows.Forms.Control;

#endregion

namespace EvmeVio.GUI.Controls.Customer
{
    public partial class CustomerPopup : UserControl
    {
        /// <summary>
        /// Raised after the edit action's callback, whether or not the edit succeeded.
        /// </summary>
        public event EventHandler CustomerChanged;

        public CustomerPopup()
        {
            InitializeComponent();

            _waitAnimation.Text = Localization.Common.WaitAnimation;
        }

        public Application.DataObjects.Customer Customer { get; set; }

        /// <summary>
        /// The page is reloaded on every change to visible, but only when a Customer is set.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);

            if (!Visible)
            {
                return;
            }
            if (Customer == null)
            {
                return;
            }
            LoadData();
        }

        private void LoadData()
        {
            _waitAnimation.Visible = true;
            _browser.Visible       = false;

            var url     = "http://127.0.0.1:" + EvmeVioApplication.Instance.HttpService.Port;
            // The page is requested from the application's HttpService port on the local machine,
            // with the customer's InternalId in the path.
            var request = url + "/getCustomerQuickInfo:" + Customer.Internal.InternalId;

            _browser.Navigate(request);
        }

        private void _browser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            _browser.Visible = true;
            _waitAnimation.Visible = false;
        }

        private void _browser_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            // "action:editCustomer:42" splits into "action", "editCustomer" and "42". Cancelling
            // keeps the browser on the current page.
            string[] decodedUrl = e.Url.OriginalString.Split(":".ToCharArray());
            if (decodedUrl[0] == "action")
            {
                ProcessAction(decodedUrl[1], decodedUrl[2]);
                e.Cancel = true;
            }    
        }

        /// <summary>
        /// Names other than the two below do nothing, although the navigation is still cancelled.
        /// </summary>
        private void ProcessAction(string action, string parameter)
        {
            switch (action)
            {
                case "editCustomer":
                    EditCustomer(parameter);
                    break;
                case "showDocuments":
                    ShowDocuments(parameter);
                    break;
            }
        }

        private void ShowDocuments(string parameter)
        {
            var worker = EvmeVioApplication.Instance.UserManager.GetCurrentTeamMember(false);
            // Showing documents requires CanSeeCustomerDocs.
            if (!worker.UserRights.CanSeeCustomerDocs)
            {
                return;
            }
            // An id that finds no customer ends the action silently.
            var customer = Application.DataObjects.Customer.GetCustomerById(parameter);
            if (customer == null)
            {
                return;
            }
            // Access is allowed when the customer has no location, shares the worker's location,
            // or the worker may change location.
            if (string.IsNullOrEmpty(customer.CRMInformation.CRMLocationId) || (customer.CRMInformation.CRMLocationId == worker.CRMLocationId) || worker.UserRights.CanChangeLocation)
            {
                Customer = customer;
                EvmeVioUI.Instance.RunAction("ShowDocuments", (action, b) => { }, Customer);
            }
        }

        private void EditCustomer(string parameter)
        {
            var worker = EvmeVioApplication.Instance.UserManager.GetCurrentTeamMember(false);
            // Editing requires CanEditCustomers. The location rule below is the same as for
            // documents.
            if (!worker.UserRights.CanEditCustomers)
            {
                return;
            }
            var customer = Application.DataObjects.Customer.GetCustomerById(parameter);
            if (customer == null)
            {
                return;
            }
            if (string.IsNullOrEmpty(customer.CRMInformation.CRMLocationId) || (customer.CRMInformation.CRMLocationId == worker.CRMLocationId) || worker.UserRights.CanChangeLocation)
            {
                Customer = customer;
                // On success the edited customer is loaded again by id. Refresh and
                // CustomerChanged run in either case.
                var ca = new Action<IAction, ActionEventArgs>((action, args) => {
                    if (args.Success)
                    {
                        Customer = Application.DataObjects.Customer.GetCustomerById(parameter);
                    }
                    Refresh();

                    if (CustomerChanged != null)
                    {
                        CustomerChanged(this, new EventArgs());
                    }
                });
                EvmeVioUI.Instance.RunAction("EditCustomer", ca, Customer);
            }
        }
    }
}
