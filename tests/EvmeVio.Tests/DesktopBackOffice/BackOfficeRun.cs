// The desktop program's back office behind the licence check, in an application domain of its own: the program started
// as DesktopMainWindow's MainWindowRun.BehindTheCheck starts it (the licence data read, the licence invalid), a guest
// team member logged in as there. The main window's control (whose constructor makes the WPF login screen, which Mono
// cannot) is left unbuilt as in GuiScreens. The invoice area (InvoiceView) shows its dashboard in a WebBrowser, which
// has no browser engine here: its page is asked for as the browser asks for it (ShowView's address on the local web
// service). Articles, invoices and receipts are written by the external back office program; here they are stored
// through the data layer as rows of its tables.
using System;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.BackOffice;
using EvmeVio.Application.Database;
using EvmeVio.Application.DataObjects;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.BackOffice;
using EvmeVio.GUI.Controls.Cockpit;
using EvmeVio.Tests.DesktopCore;
using EvmeVio.Tests.DesktopMainWindow;
using EvmeVio.Tests.GuiControls;

namespace EvmeVio.Tests.DesktopBackOffice
{
    [Serializable]
    public class BackOfficeResult
    {
        /// <summary>The invoice dashboard before anything is booked.</summary>
        public string EmptyDashboard;
        /// <summary>The texts of the buy-now control's article list.</summary>
        public string Articles;
        public string BookedItems;
        /// <summary>The command line the invoice area's button gave the back office program.</summary>
        public string BackOfficeArguments;
        public string Dashboard;
        public string Expected;
    }

    public class BackOfficeRun : MarshalByRefObject
    {
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;

        public BackOfficeResult Run(string dataFolder)
        {
            var result = new BackOfficeResult();
            // A machine with German regional settings, for which the program's language data (de) ships.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            var application = MainWindowRun.BehindTheCheck(dataFolder, new DesktopStart.SilentInitCallback());
            try
            {
                var ui = FormatterServices.GetUninitializedObject(typeof(EvmeVioUI));
                typeof(EvmeVioUI).GetField("_appControl", Members).SetValue(ui, FormatterServices.GetUninitializedObject(typeof(EvmeVioApplicationControl)));
                typeof(EvmeVioUI).GetProperty("Instance", Members).SetValue(null, ui);
                var guest = MainWindowRun.NewGuest(application);
                application.PasswordRequired += (sender, query) => query.Text = "studio";
                application.UserManager.LoginTeamMember(guest);

                // The invoice area as ShowInvoiceViewAction makes it; its dashboard page.
                var view = new InvoiceView();
                result.EmptyDashboard = Dashboard(application);

                var customer = new Customer { Name = "Muster", GivenName = "Erika", Birthday = new DateTime(1980, 5, 1) };
                using (var session = new DatabaseSession())
                {
                    customer.CreateDbEntry(session.SessionId);
                    foreach (var no in new[] { "100", "200" })
                        application.Datalayer.InsertDataObject(session.SessionId, new MCArticle
                        {
                            ArticleNo = no, Name = "Training " + no, DomainId = Guid.NewGuid().ToString(), Price = 119, TaxRate = 0.19, Factor = 1, Unit = "h"
                        });
                }

                // The customer's buy-now control: both articles listed; the second one booked twice.
                var buyNow = new CockpitBuyNowControl(customer);
                var articles = ScreenStart.Field<ComboBox>(buyNow, "_cbArticle");
                result.Articles = string.Join(";", articles.Items.Cast<object>().Select(articles.GetItemText));
                articles.SelectedIndex = 1;
                ScreenStart.Field<TextBox>(buyNow, "_tbAnzahl").Text = "2";
                ScreenStart.Call(buyNow, "ButtonBuyNow_Click", buyNow, EventArgs.Empty);
                using (var session = new DatabaseSession())
                    result.BookedItems = string.Join(";", application.Datalayer.SelectDataObjects(session.SessionId, typeof(MCInvoiceItem))
                        .Cast<MCInvoiceItem>().Select(i => i.Text + " x" + i.Amount + " " + i.Price + " " + (i.RelatedCustomer == customer.Internal.InternalId)));

                // The invoice area's button starts the back office program the setting names (here a script that notes its
                // command line).
                string script = Path.Combine(dataFolder, "backoffice.sh");
                File.WriteAllText(script, "#!/bin/sh\nprintf '%s\\n' \"$@\" > \"$(dirname \"$0\")/backoffice.args\"\n");
                System.Diagnostics.Process.Start("chmod", "+x " + script).WaitForExit();
                application.Configuration.CommonConfig.BackOfficePath = script;
                ScreenStart.Call(view, "_buttonEditInvoices_Click", view, EventArgs.Empty);
                string args = Path.Combine(dataFolder, "backoffice.args");
                for (int i = 0; i < 100 && !File.Exists(args); i++)
                    System.Threading.Thread.Sleep(100);
                System.Threading.Thread.Sleep(200);
                result.BackOfficeArguments = File.ReadAllText(args).Replace('\n', ' ').Trim();
                result.Expected = "--url /backoffice/invoices --port 15999 --dbtype SqLite --connectionstring " +
                    application.Datalayer.Connector.ConnectionString + " --datapath " + dataFolder + " --userid " + application.UserManager.GetCurrentUser().Id +
                    " --username " + application.UserManager.GetCurrentUser().Name + " --mandator " + application.UserManager.GetCurrentLicense().LocationId +
                    " --maximized False --contentlevel " + application.UserManager.ContentLevel;

                // The back office makes the invoice of the booked items and takes the payment: its rows.
                using (var session = new DatabaseSession())
                {
                    application.Datalayer.InsertDataObject(session.SessionId, new MCInvoice
                    {
                        DomainId = Guid.NewGuid().ToString(), InvoiceNo = "R-1", InvoiceState = 1, RecipientName = "Erika Muster",
                        Amount = 238, OpenAmount = 238, InvoiceDate = DateTime.Today, DueDate = DateTime.Today.AddDays(14), RelatedCustomer = customer.Internal.InternalId
                    });
                    application.Datalayer.InsertDataObject(session.SessionId, new MCReceipt
                    {
                        DomainId = Guid.NewGuid().ToString(), InvoiceNo = "R-0", Amount = 119, Tax = 19, PaymentDay = DateTime.Today, BookingDay = DateTime.Today
                    });
                }
                result.Dashboard = Dashboard(application);
            }
            finally
            {
                application.Dispose();
            }
            return result;
        }

        /// <summary>The invoice dashboard as InvoiceView.ShowView's browser asks the local web service for it.</summary>
        private static string Dashboard(EvmeVioApplication application)
        {
            using (var client = new TcpClient("127.0.0.1", application.HttpService.Port))
            using (var stream = client.GetStream())
            using (var reader = new StreamReader(stream))
            {
                byte[] request = System.Text.Encoding.ASCII.GetBytes("GET /getInvoiceDashboard:0 HTTP/1.0\r\n\r\n");
                stream.Write(request, 0, request.Length);
                return reader.ReadToEnd();
            }
        }
    }
}
