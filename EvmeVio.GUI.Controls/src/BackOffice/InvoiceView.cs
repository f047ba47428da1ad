using System;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.BackOffice;
using EvmeVio.Application.Configuration;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Tools.WebServer;
using EvmeVio.GUI.Controls.Actions;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.GUI.Style;
using EvmeVio.GUI.Style.Controls;
using EvmeVio.Localization;

namespace EvmeVio.GUI.Controls.BackOffice
{
    public partial class InvoiceView : ActionForm
    {   
        /// <summary>
        /// Appended to the dashboard URL and incremented on each load, so every URL differs.
        /// </summary>
        private int _version;
        public InvoiceView()
        {
            InitializeComponent();
        }

        public override bool AvoidDisposing
        {
            get { return true; }
        }

        /// <summary>
        /// Every activation reloads the dashboard.
        /// </summary>
        public override void SetActive()
        {
            ShowView();
        }
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            _browser.IsWebBrowserContextMenuEnabled = false;
            _browser.Navigating += (sender, args) =>
            {
                if (args.Url.Scheme == "action")
                {
                    if (args.Url.Host == "open")
                    {
                        InvoiceService.StartBackOffice("/backoffice/invoices/view;invoice=" + args.Url.Segments[1], ParentForm, ShowView);
                    }
                    args.Cancel = true;
                }
            };
        }


        private void _buttonEditInvoices_Click(object sender, EventArgs e)
        {
            InvoiceService.StartBackOffice("/backoffice/invoices", ParentForm, ShowView);
        }


        private void ShowView()
        {

            string url = "http://127.0.0.1:" + EvmeVioApplication.Instance.HttpService.Port;
            url += "/getInvoiceDashboard" +
                    /* the version counter makes the url different to enforce reload by webbrowser */
                    ":" + _version;
            _browser.Navigate(url);
            _version++;
        }
    }
}
