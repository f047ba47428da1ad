/*
 * Shows an evaluation dashboard from the application's local HTTP service in an embedded browser
 * and turns clicks on its "action" links into calls that open the matching back-office evaluation
 * page. All wiring happens in OnLoad. The Navigating handler is attached before the first Navigate
 * call, so it already sees the dashboard's own load. Each load builds a new URL from the current
 * tick count, so the browser fetches the dashboard again rather than reusing an earlier copy.
 */
using System;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.BackOffice;
using EvmeVio.Application.Configuration;
using EvmeVio.Application.Tools.WebServer.Commands;
using EvmeVio.GUI.Style;
using EvmeVio.GUI.Controls.Actions;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.Localization;
using EvmeVio.GUI.Style.Controls;

namespace EvmeVio.GUI.Controls.BackOffice
{
    public partial class EvaluationView : ActionForm
    {
        public EvaluationView()
        {
            InitializeComponent();
        }
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Removes the browser's own right-click menu, leaving the dashboard's links as the way
            // to leave the page.
            _browser.IsWebBrowserContextMenuEnabled = false;
            // Links in the dashboard use the "action" scheme; the host picks which evaluation to
            // open, and the navigation itself is always cancelled so the browser stays on the
            // dashboard.
            _browser.Navigating += (sender, args) =>
                                       {
                                           // Only "action" links are handled here; ordinary http
                                           // navigation, including this view's own dashboard load,
                                           // goes through unchanged.
                                           if (args.Url.Scheme == "action")
                                           {
                                               if (args.Url.Host == "showcustomerevaluation")
                                               {
                                                   // Null stands where InvoiceView passes ShowView to
                                                   // refresh its dashboard after the back office
                                                   // closes, so this dashboard is left as it was.
                                                   InvoiceService.StartBackOffice("/evaluation/customers", ParentForm,
                                                                                  null);
                                               }
                                               else if (args.Url.Host == "showappointmentevaluation")
                                               {
                                                   InvoiceService.StartBackOffice("/evaluation/appointments",
                                                                                  ParentForm,
                                                                                  null);
                                               }
                                               else if (args.Url.Host == "showcheckinevaluation")
                                               {
                                                   InvoiceService.StartBackOffice("/evaluation/checkin", ParentForm,
                                                                                  null);
                                               }
                                               else if (args.Url.Host == "showactivationevaluation")
                                               {
                                                   InvoiceService.StartBackOffice("/evaluation/activation", ParentForm,
                                                                                  null);
                                               }
                                               else if (args.Url.Host == "showbgfevaluation")
                                               {
                                                   InvoiceService.StartBackOffice("/evaluation/bgf", ParentForm,
                                                                                  null);
                                               }
                                               else if (args.Url.Host == "showcheckevaluation")
                                               {
                                                   InvoiceService.StartBackOffice("/evaluation/check", ParentForm,
                                                                                  null);
                                               }
                                               // Cancelled for every action link, including unknown
                                               // hosts, which therefore do nothing.
                                               args.Cancel = true;
                                           }
                                       };
            // The dashboard comes from the local HTTP service, whose port is read from the running
            // application each time the view loads.
            string url = "http://127.0.0.1:" + EvmeVioApplication.Instance.HttpService.Port;
            url +=
            "/getEvaluationDashboard" +
                    /* the current time makes the url different to enforce reload by webbrowser */
                    ":" + DateTime.Now.Ticks;
            // Raises the Navigating event for this http URL too, which the handler above lets
            // through because its scheme is not "action".
            _browser.Navigate(url);
        }
    }
}
