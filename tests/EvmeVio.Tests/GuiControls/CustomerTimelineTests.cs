using System;
using System.IO;
using System.Linq;
using EvmeVio.Application.Database;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Printing;
using EvmeVio.Tests.DesktopCore;
using Xunit;
using Customer = EvmeVio.Application.DataObjects.Customer;

namespace EvmeVio.Tests.GuiControls
{
    /// <summary>
    /// The customer timeline loaded for a customer as the customer view loads it (InitWithCustomer, its worker reads
    /// Customer.GetHistory(true) and builds a pin per item), in a started program (ScreenStart) of an application
    /// domain of its own.
    /// </summary>
    public class CustomerTimelineRun : MarshalByRefObject
    {
        public string[] History(string dataFolder)
        {
            var application = ScreenStart.Start(dataFolder);
            try
            {
                var customer = new Customer { Name = "Muster", GivenName = "Erika", Birthday = new DateTime(1970, 5, 17) };
                customer.Internal.InternalId = EvmeVio.Application.ApplicationHelperTools.CreateId();
                var id = customer.Internal.InternalId;
                using (var session = new DatabaseSession())
                {
                    customer.CreateDbEntry(session.SessionId);
                    foreach (var days in new[] { 30, 3 })
                        application.Datalayer.InsertDataObject(session.SessionId, new CustomerFileEntry
                        {
                            CustomerId = id, Id = EvmeVio.Application.ApplicationHelperTools.CreateId(),
                            EntryDate = DateTime.Today.AddDays(-days), Headline = "Eintrag", DescriptionText = days + " Tage"
                        });
                    // A customer's own document stands on its own; a check's document belongs to its check.
                    foreach (var type in new[] { "Other", "Check" })
                        application.Datalayer.InsertDataObject(session.SessionId, new PDFDatabaseObject
                        {
                            CustomerId = id, InternalId = EvmeVio.Application.ApplicationHelperTools.CreateId(),
                            DocumentTitle = type, PrintType = type, CheckId = type == "Check" ? "no-such-check" : ""
                        });
                }
                var loaded = new System.Threading.ManualResetEvent(false);
                var timeline = new EvmeVio.GUI.Controls.Customer.CustomerTimeline();
                timeline.CustomerHistoryLoaded += (s, e) => loaded.Set();
                timeline.InitWithCustomer(customer);
                // The worker reports on this thread (its synchronisation context), as on the customer view's.
                for (var until = DateTime.Now.AddSeconds(30); !loaded.WaitOne(50) && DateTime.Now < until;)
                    System.Windows.Forms.Application.DoEvents();
                return customer.GetHistory(true).Select(i => i.TypeId + " " + i.Created.ToString("yyyy-MM-dd") + " " + timeline.GetEvent(i.Id)?.EventDate.ToString("yyyy-MM-dd")).ToArray();
            }
            finally
            {
                application.Dispose();
            }
        }
    }

    public class CustomerTimelineTests : IDisposable
    {
        private readonly string _dataFolder = Path.Combine(Path.GetTempPath(), "evmevio-timeline-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            try { Directory.Delete(_dataFolder, true); } catch (IOException) { }
        }

        /// <summary>
        /// Entries of the different sources (file entries, documents) are merged into one list, newest
        /// first, each with its pin on its day; a check's document without its check is left out.
        /// </summary>
        [Fact]
        public void TimelineMergesSourcesNewestFirstWithAPinEachAndLeavesOutCheckDocuments()
        {
            var history = DesktopStart.CreateDomain<CustomerTimelineRun>().History(_dataFolder);

            Func<int, string> day = days => DateTime.Today.AddDays(-days).ToString("yyyy-MM-dd");
            Assert.Equal(new[] { "Other " + day(0) + " " + day(0), "ManualEntry " + day(3) + " " + day(3), "ManualEntry " + day(30) + " " + day(30) }, history);
        }
    }
}
