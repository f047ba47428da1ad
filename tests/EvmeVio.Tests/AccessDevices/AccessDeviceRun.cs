// Runs the access and studio system interfaces in an application domain of their own, with the
// desktop program started as DesktopCore's DesktopStart starts it. The start stops at the licence
// check; the runs begin behind it and make the customer management the start makes after the
// check (the reminders need licence data, so there are none, except where the check-in settings are
// saved). Each interface is made by the desktop's InterfaceFactory from its description file in
// configuration/interfaces.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using EvmeVio.Application;
using EvmeVio.Application.Configuration;
using EvmeVio.Application.CustomerRelationManagement;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.DocumentManagement;
using EvmeVio.Application.Interfaces;
using EvmeVio.Application.Interfaces.MagicLine;
using EvmeVio.Tests.DesktopCore;

namespace EvmeVio.Tests.AccessDevices
{
    public class AccessDeviceRun : MarshalByRefObject
    {
        private EvmeVioApplication _application;
        private string _dataFolder;

        public override object InitializeLifetimeService() { return null; }

        public void Start(string dataFolder)
        {
            _application = (EvmeVioApplication)DesktopStart.CreateApplication(dataFolder, new StartResult());
            _dataFolder = dataFolder;
            var fields = typeof(EvmeVioApplication);
            fields.GetField("_crmManager", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(_application, new CRMManager());
        }

        public void Stop()
        {
            foreach (var iface in _interfaces)
                iface.Dispose();
            ((IDisposable)_application).Dispose();
        }

        private readonly List<IEvmeVioInterface> _interfaces = new List<IEvmeVioInterface>();

        /// <summary>
        /// The interface described by configuration/interfaces/<paramref name="name"/>.interface.xml.
        /// </summary>
        private IEvmeVioInterface CreateInterface(string name)
        {
            var factory = typeof(IEvmeVioInterface).Assembly.GetType("EvmeVio.Application.Interfaces.InterfaceFactory");
            var file = ApplicationHelperTools.ProcessPath(Path.Combine("$INTERNAL_CONFIG_PATH", "interfaces", name + ".interface.xml"));
            var create = factory.GetMethod("CreateInterface", BindingFlags.NonPublic | BindingFlags.Static, null, new[] { typeof(string) }, null);
            var iface = (IEvmeVioInterface)create.Invoke(null, new object[] { file });
            _interfaces.Add(iface);
            return iface;
        }

        /// <summary>
        /// Opens the interface's page of the settings, shows <paramref name="stored"/> in it, lets
        /// <paramref name="edit"/> change it, saves it as the settings page saves and returns what
        /// is stored then.
        /// </summary>
        public string ConfigureInSettings(string name, string stored, Action<UserConfigurationControl> edit)
        {
            var iface = CreateInterface(name);
            var configurable = _application.Configuration.GetUserConfigurableElements("interfaces").Single(c => c.Id == iface.Id);
            _application.Configuration.SaveUserConfiguration(configurable.Id, stored, configurable.PrefereLocalConfig);

            using (var control = configurable.CreateControl())
            {
                control.SetConfiguration(_application.Configuration.LoadUserConfiguration(configurable.Id, configurable.PrefereLocalConfig));
                edit?.Invoke(control);
                var xml = control.GetConfiguration();
                _application.Configuration.SaveUserConfiguration(configurable.Id, xml, configurable.PrefereLocalConfig);
                configurable.RefreshConfiguration(xml);
            }
            return _application.Configuration.LoadUserConfiguration(configurable.Id, configurable.PrefereLocalConfig);
        }

        /// <summary>
        /// Starts the interface with <paramref name="userConfig"/> stored; a customer's check takes the document the
        /// attachment source <paramref name="provider"/> hands on for <paramref name="document"/> (as a training goal made
        /// primary adds it to the check's document list, titled <paramref name="title"/>), the check is saved with its
        /// documents and reopened as the module states are; returns the titles of the documents the reopened check lists.
        /// </summary>
        public string CheckDocuments(string name, string userConfig, string provider, string document, string title)
        {
            var iface = CreateInterface(name);
            var configurable = _application.Configuration.GetUserConfigurableElements("interfaces").Single(c => c.Id == iface.Id);
            _application.Configuration.SaveUserConfiguration(configurable.Id, userConfig, configurable.PrefereLocalConfig);
            iface.StartUp();
            var customer = new Customer { Name = "Ziel", GivenName = "Rita", Birthday = new DateTime(1980, 5, 1) };
            var check = new Check { CheckDate = DateTime.Today };
            check.Internal.CheckID = ApplicationHelperTools.CreateId();
            var checks = new Dictionary<Customer, Check> { { customer, check } };
            var documents = DocumentManager.Instance.CreateDocumentHolder();
            int session = _application.Datalayer.OpenSession();
            try
            {
                customer.CreateDbEntry(session);
                using (var data = new MemoryStream())
                {
                    DocumentManager.GetAttachmentSource(provider).GetDocumentAsStream(document).CopyTo(data);
                    documents.SetDocumentsForCustomer(customer.Internal.InternalId, new[] { new DocumentInformation { DisplayName = title, DocType = DocumentType.PDF, Data = data.ToArray() } });
                }
                documents.SaveDocuments(session, checks);
                var reopened = DocumentManager.Instance.CreateDocumentHolder();
                reopened.LoadDocuments(session, checks);
                return string.Join(",", reopened.GetDocumentsForCustomer(customer.Internal.InternalId).Select(d => d.DisplayName));
            }
            finally
            {
                _application.Datalayer.CloseSession(session);
            }
        }

        /// <summary>
        /// Whether the settings offer a page for the interface.
        /// </summary>
        public bool HasSettingsPage(string name)
        {
            var iface = CreateInterface(name);
            return _application.Configuration.GetUserConfigurableElements("interfaces").Single(c => c.Id == iface.Id).CreateControl() != null;
        }

        /// <summary>
        /// Stores a customer with an identification token; returns its id.
        /// </summary>
        public string CreateCustomer(string name, string givenName, string tokenType, string token)
        {
            int session = _application.Datalayer.OpenSession();
            try
            {
                var customer = new Customer { Name = name, GivenName = givenName, Birthday = new DateTime(1980, 5, 1) };
                customer.CreateDbEntry(session);
                if (tokenType != null)
                    customer.CreateTokenDbEntries(session, new[] { new CustomerToken(tokenType, token) });
                return customer.Internal.InternalId;
            }
            finally
            {
                _application.Datalayer.CloseSession(session);
            }
        }

        /// <summary>
        /// Starts the interface with the stored user configuration, starts the customer
        /// identification as the check-in does and lays the card on the stand-in reader (writes
        /// <paramref name="card"/> to <paramref name="readerFile"/>); returns the name of the customer identified, "(none)" when the
        /// token was found on nobody and null when nothing came within ten seconds.
        /// </summary>
        public string IdentifyCustomer(string name, string userConfig, string readerFile, string card)
        {
            var iface = CreateInterface(name);
            _application.Configuration.SaveUserConfiguration(iface.Id, userConfig, true);
            iface.StartUp();

            var handler = new IdentificationHandler();
            _application.CRM.StartCustomerIdentification(handler);
            try
            {
                File.WriteAllText(readerFile, card);
                return handler.Identified.Wait(10000) ? handler.Name : null;
            }
            finally
            {
                _application.CRM.EndCustomerIdentification();
            }
        }

        /// <summary>
        /// As <see cref="IdentifyCustomer"/>, but the identification is ended and started again (the check-in closed and
        /// opened again) while no card lies on the reader; returns how many identifications the card gave within two seconds.
        /// </summary>
        public int IdentificationsAfterRestart(string name, string userConfig, string readerFile, string card)
        {
            var iface = CreateInterface(name);
            _application.Configuration.SaveUserConfiguration(iface.Id, userConfig, true);
            iface.StartUp();

            var handler = new IdentificationHandler();
            _application.CRM.StartCustomerIdentification(handler);
            Thread.Sleep(500);
            _application.CRM.EndCustomerIdentification();
            _application.CRM.StartCustomerIdentification(handler);
            try
            {
                // The waiting loops read the reader's file, so the write may meet a read and is tried again.
                for (var laid = false; !laid; )
                    try { File.WriteAllText(readerFile, card); laid = true; } catch (IOException) { Thread.Sleep(10); }
                handler.Identified.Wait(10000);
                Thread.Sleep(2000);
                return handler.Count;
            }
            finally
            {
                _application.CRM.EndCustomerIdentification();
            }
        }

        /// <summary>
        /// Starts the interface with <paramref name="userConfig"/> stored, then applies <paramref name="changed"/> to the
        /// running interface; returns how many identification devices the customer management holds then.
        /// </summary>
        public int RegisteredDevicesAfterChange(string name, string userConfig, string changed)
        {
            var iface = CreateInterface(name);
            _application.Configuration.SaveUserConfiguration(iface.Id, userConfig, true);
            iface.StartUp();
            iface.RefreshConfiguration(changed);
            return _application.CRM.GetAvailableCustomerIdentificationDevices().Length;
        }

        /// <summary>
        /// A full MagicLine synchronisation as the settings page's "synchronise now" starts it,
        /// then the next (incremental) poll; returns the customers stored afterwards, one line each:
        /// "GivenName Name|birthday|location|customer code|tokens".
        /// </summary>
        public string[] SynchronizeMagicLine(string configXml)
        {
            var iface = CreateInterface("MagicLine");
            var config = MagicLineConfiguration.FromXml(configXml);
            var fullSync = iface.GetType().GetMethod("RunFullSyncAsync", BindingFlags.NonPublic | BindingFlags.Instance);
            fullSync.Invoke(iface, new object[] { config });
            var poll = iface.GetType().Assembly.GetType("EvmeVio.Application.Interfaces.MagicLine.MagicLinePollingService");
            poll.GetMethod("Run").Invoke(null, new object[] { DateTime.Now.AddMinutes(-5), config });

            int session = _application.Datalayer.OpenSession();
            try
            {
                return _application.Datalayer.SelectDataObjects(session, typeof(CustomerDB), null, "Name", false)
                    .Cast<CustomerDB>().Select(c => new Customer(c))
                    .Select(c => c.GivenName + " " + c.Name + "|" + c.Birthday.ToString("yyyy-MM-dd") + "|" + c.CRMInformation.CRMLocationId + "|" + c.CustomerCode + "|" +
                                 string.Join(",", (c.GetRelatedTokens(session) ?? new CustomerToken[0]).Select(t => t.TokenType + ":" + t.TokenValue).OrderBy(t => t)))
                    .ToArray();
            }
            finally
            {
                _application.Datalayer.CloseSession(session);
            }
        }

        /// <summary>
        /// The size of the picture stored with the customer of that name, or null.
        /// </summary>
        public string StoredPicture(string givenName, string name)
        {
            var customer = Customer.GetCustomerByName(givenName, name).Single();
            using (var picture = customer.GetImage())
                return picture == null ? null : picture.Width + "x" + picture.Height;
        }

        /// <summary>
        /// Starts the auto check-in watcher with check-in and cockpit refresh switched on, lets it
        /// poll with one customer checked in, checks in a second one and lets it poll again;
        /// returns whether the watcher runs and the names it has reported after each poll.
        /// </summary>
        public string[] WatchCheckIns()
        {
            _application.Configuration.SaveUserConfiguration("CheckIn",
                new CheckInConfigurationSet { UseCheckIn = true, CockpitAutoRefresh = true }.ToXml());
            var iface = CreateInterface("AutoCheckInWatcher");
            iface.StartUp();
            var watcher = iface.GetType().Assembly.GetType("EvmeVio.Application.Interfaces.AutoCheckInWatcher.CheckInWatcher");
            // The timer's tick (every 60 seconds).
            Action poll = () => watcher.GetMethod("RefreshCheckInData", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { null, null });
            Func<string> reported = () => string.Join(",", ((IList<string>)watcher.GetField("_previouslyReportedCustomerIds", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null) ?? new string[0])
                .Select(id => Customer.GetCustomerById(id).GivenName));
            var started = (bool)watcher.GetField("_interfaceStarted", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);

            _application.CRM.CheckIn.SaveCheckInOutForCustomer(Customer.GetCustomerById(CreateCustomer("Muster", "Anna", null, null)), CheckInOutType.CheckIn);
            poll();
            var first = reported();
            _application.CRM.CheckIn.SaveCheckInOutForCustomer(Customer.GetCustomerById(CreateCustomer("Beispiel", "Bert", null, null)), CheckInOutType.CheckIn,
                DateTime.Now.AddSeconds(1));
            poll();
            return new[] { started.ToString(), first, reported() };
        }

        /// <summary>
        /// The auto check-in watcher has no settings page of its own: the check-in page of the
        /// settings ("common") switches it with its cockpit auto-refresh choice. Starts the watcher,
        /// saves the page with auto-refresh off, then on; returns whether the watcher runs after
        /// each save and the stored configuration after the first.
        /// </summary>
        public string[] SwitchWatcherInCheckInSettings()
        {
            // The settings open in the started program, which made its reminder manager (once the licence was
            // read) right after the customer management: switching check-in rebuilds the reminder cache.
            BehindLicenceCheck.Enter(_application);
            BehindLicenceCheck.ReadLicenceFile(_application, _dataFolder);
            typeof(EvmeVioApplication).GetField("_reminder", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(_application,
                Activator.CreateInstance(typeof(EvmeVio.Application.Reminder.ReminderManager), BindingFlags.NonPublic | BindingFlags.Instance, null, new object[] { _application }, null));
            _application.Configuration.SaveUserConfiguration("CheckIn",
                new CheckInConfigurationSet { UseCheckIn = true, CockpitAutoRefresh = true }.ToXml(), false);
            CreateInterface("AutoCheckInWatcher").StartUp();
            var watcher = typeof(EvmeVio.Application.Interfaces.AutoCheckInWatcher.AutoCheckInWatcherInterface).Assembly.GetType("EvmeVio.Application.Interfaces.AutoCheckInWatcher.CheckInWatcher");
            Func<string> started = () => watcher.GetField("_interfaceStarted", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null).ToString();
            var configurable = _application.Configuration.GetUserConfigurableElements("common").Single(c => c.Id == "CheckIn");
            var result = new List<string>();
            foreach (var autoRefresh in new[] { false, true })
                using (var control = configurable.CreateControl())
                {
                    control.SetConfiguration(_application.Configuration.LoadUserConfiguration("CheckIn", false));
                    var yesNo = control.GetType().GetField("_autoRefreshCockpit", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(control);
                    yesNo.GetType().GetProperty("Value").SetValue(yesNo, autoRefresh);
                    var xml = control.GetConfiguration();
                    _application.Configuration.SaveUserConfiguration("CheckIn", xml, false);
                    configurable.RefreshConfiguration(xml);
                    result.Add(started());
                    if (!autoRefresh)
                        result.Add(_application.Configuration.LoadUserConfiguration("CheckIn", false));
                }
            return result.ToArray();
        }

        private class IdentificationHandler : ICustomerIdentificationHandler
        {
            public readonly ManualResetEventSlim Identified = new ManualResetEventSlim();
            public string Name;
            public int Count;

            public void CustomerIdentificated(CustomerIdentificationEventArgs args, Customer customer)
            {
                Interlocked.Increment(ref Count);
                Name = customer == null ? "(none)" : customer.GivenName + " " + customer.Name;
                Identified.Set();
            }
        }
    }
}
