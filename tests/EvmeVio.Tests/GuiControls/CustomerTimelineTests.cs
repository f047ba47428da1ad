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

        /// <summary>
        /// Loads the timeline for a first customer and, while that load is still running, for a second one (as when
        /// the user picks another customer); returns the given names of the customers whose entries then have a pin.
        /// </summary>
        public string[] SwitchedWhileLoading(string dataFolder)
        {
            var application = ScreenStart.Start(dataFolder);
            try
            {
                var customers = new[] { "Erika", "Max" }.Select(name =>
                {
                    var customer = new Customer { Name = "Muster", GivenName = name, Birthday = new DateTime(1970, 5, 17) };
                    customer.Internal.InternalId = EvmeVio.Application.ApplicationHelperTools.CreateId();
                    using (var session = new DatabaseSession())
                    {
                        customer.CreateDbEntry(session.SessionId);
                        application.Datalayer.InsertDataObject(session.SessionId, new CustomerFileEntry
                        {
                            CustomerId = customer.Internal.InternalId, Id = EvmeVio.Application.ApplicationHelperTools.CreateId(),
                            EntryDate = DateTime.Today, Headline = name, DescriptionText = name
                        });
                    }
                    return customer;
                }).ToArray();
                var loaded = new System.Threading.ManualResetEvent(false);
                var firstRunning = new System.Threading.ManualResetEvent(false);
                var secondSet = new System.Threading.ManualResetEvent(false);
                var timeline = new EvmeVio.GUI.Controls.Customer.CustomerTimeline();
                timeline.CustomerHistoryLoaded += (s, e) => loaded.Set();
                // The first load waits in its worker until the second customer is set.
                timeline.InitWithCustomer(customers[0], c => { firstRunning.Set(); secondSet.WaitOne(30000); });
                firstRunning.WaitOne(30000);
                timeline.InitWithCustomer(customers[1]);
                secondSet.Set();
                for (var until = DateTime.Now.AddSeconds(30); !loaded.WaitOne(50) && DateTime.Now < until;)
                    System.Windows.Forms.Application.DoEvents();
                return customers.Where(c => c.GetHistory(true).Any(i => timeline.GetEvent(i.Id) != null)).Select(c => c.GivenName).ToArray();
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

        /// <summary>
        /// A customer picked while the timeline still loads the one before gets its own entries, not the other's.
        /// </summary>
        [Fact]
        public void CustomerPickedWhileLoadingGetsItsOwnEntries()
        {
            Assert.Equal(new[] { "Max" }, DesktopStart.CreateDomain<CustomerTimelineRun>().SwitchedWhileLoading(_dataFolder));
        }
    }
}
