// Runs the customer jobs of the desktop program (EvmeVio.Application) in an application domain of its own,
// started as DesktopCore's DesktopStart starts it (the start stops at the licence check).
using System;
using System.IO;
using System.Linq;
using System.Text;
using EvmeVio.Application;
using EvmeVio.Application.Database;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Interfaces.EvmeVioImport;
using EvmeVio.Application.Interfaces.Thedex;
using EvmeVio.Tests.DesktopCore;
using ICSharpCode.SharpZipLib.Zip;

namespace EvmeVio.Tests.DesktopCalendar
{
    [Serializable]
    public class StoredCustomer
    {
        public int FoundByName;
        public string GivenName;
        public string Email;
        public string Keywords;
        public string JournalHeadline;
    }

    public class CustomerRun : MarshalByRefObject
    {
        /// <summary>
        /// Creates a customer, finds it by name, changes its given name and writes a journal
        /// entry with hashtags; returns the customer as stored afterwards.
        /// </summary>
        public StoredCustomer CreateFindChange(string dataFolder)
        {
            var application = (EvmeVioApplication)DesktopStart.CreateApplication(dataFolder, new StartResult());
            try
            {
                var result = new StoredCustomer();
                string customerId;
                int session = application.Datalayer.OpenSession();
                try
                {
                    var customer = new Customer { Name = "Muster", GivenName = "Anna", Birthday = new DateTime(1980, 5, 1) };
                    customer.Contact.Email = "anna@example.org";
                    customer.CreateDbEntry(session);

                    var found = Customer.GetCustomerByName("Anna", "Muster", session);
                    result.FoundByName = found.Count;
                    var stored = found.Single();
                    stored.GivenName = "Anne";
                    stored.UpdateDbEntry(session, Customer.SyncDirective.NoSyncNeeded);
                    customerId = stored.Internal.InternalId;
                }
                finally
                {
                    application.Datalayer.CloseSession(session);
                }

                Customer.GetCustomerById(customerId).AddJournalEntry("Visit", "Knee hurts after running #knee #running", false, false);

                var changed = Customer.GetCustomerById(customerId);
                result.GivenName = changed.GivenName;
                result.Email = changed.Contact.Email;
                result.Keywords = changed.AdditionalInfo.Keywords;
                session = application.Datalayer.OpenSession();
                try
                {
                    var entries = application.Datalayer.SelectDataObjects(session, typeof(CustomerFileEntry), "CustomerId=@customerId", null, null, -1, false,
                        new[] { application.Datalayer.Connector.CreateParameter(DataFieldTypes.VarChar, "@customerId", customerId) });
                    result.JournalHeadline = entries.Cast<CustomerFileEntry>().Single().Headline;
                }
                finally
                {
                    application.Datalayer.CloseSession(session);
                }
                return result;
            }
            finally
            {
                application.Dispose();
            }
        }

        /// <summary>
        /// Stores the customer Anna Muster, born 1 May 1980, and tells for each Thedex message file text whether
        /// the message's customer is taken to be her.
        /// </summary>
        public bool[] ThedexIdentityChecks(string dataFolder, params string[] messages)
        {
            var application = (EvmeVioApplication)DesktopStart.CreateApplication(dataFolder, new StartResult());
            try
            {
                var customer = new Customer { Name = "Muster", GivenName = "Anna", Birthday = new DateTime(1980, 5, 1) };
                int session = application.Datalayer.OpenSession();
                try
                {
                    customer.CreateDbEntry(session);
                }
                finally
                {
                    application.Datalayer.CloseSession(session);
                }
                return messages.Select(text =>
                {
                    var file = Path.Combine(dataFolder, "message.tdx");
                    File.WriteAllText(file, text);
                    return new ThedexCustomer(new ThedexMessage(file)).IdentityCheck(customer);
                }).ToArray();
            }
            finally
            {
                application.Dispose();
            }
        }

        /// <summary>
        /// Writes an old-format export file (index and customer XML in a zip) naming who created and who last
        /// changed Anna Muster, and reads her from it as the customer import form does; returns both names.
        /// </summary>
        public string[] ImportFromOldExport(string dataFolder)
        {
            var application = (EvmeVioApplication)DesktopStart.CreateApplication(dataFolder, new StartResult());
            try
            {
                string file = Path.Combine(dataFolder, "export.mce");
                using (var zip = new ZipOutputStream(File.Create(file)))
                    foreach (var entry in new[] { Tuple.Create("index.txt", "Muster, Anna:ABCDEF_1"), Tuple.Create("ABCDEF.xml",
                        "<evmevio><CustomerDo><Name>Muster</Name><GivenName>Anna</GivenName><CreatedBy>Tom</CreatedBy><ChangedBy>Eva</ChangedBy></CustomerDo></evmevio>") })
                    {
                        zip.PutNextEntry(new ZipEntry(entry.Item1));
                        byte[] bytes = Encoding.UTF8.GetBytes(entry.Item2);
                        zip.Write(bytes, 0, bytes.Length);
                    }
                application.Configuration.SaveUserConfiguration(EvmeVioInterface.ID,
                    new EvmeVio.Application.Interfaces.EvmeVioImport.Configuration.Config { FileName = file, IsActive = true }.ToXml());
                var customer = EvmeVioInterface.GetCustomer(EvmeVioInterface.GetImportCustomers().Single());
                return new[] { customer.Internal.CreatedBy, customer.Internal.ChangedBy };
            }
            finally
            {
                application.Dispose();
            }
        }
    }
}
