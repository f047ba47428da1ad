/*
 * Provides customer-relationship services: customer categories, locations, identification devices
 * and diary entries. The constructor registers the needed data object types, builds the check-in
 * manager, loads categories and the last selected location, and starts the customer image cache.
 * Dispose stops that cache again. Categories merge a language-specific default XML file with a
 * user configuration and are reloaded on access once they are over a minute old. The selected
 * location is shared by all instances through a static field and is saved to a file on each
 * change. Identification devices send tokens to the handler set by StartCustomerIdentification,
 * which receives the matching customer.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using log4net;
using EvmeVio.Application.Database;
using EvmeVio.Application.DataObjects;

namespace EvmeVio.Application.CustomerRelationManagement
{
    public class CRMManager : ICRMManager, IDisposable
    {
        /// <summary>
        /// Treats two categories as equal when their CategoryId values match, and hashes on that id
        /// so Equals and GetHashCode agree.
        /// </summary>
        private class CompareCategorys : IEqualityComparer<CustomerCategory>
        {
            public bool Equals(CustomerCategory x, CustomerCategory y)
            {
                if (x.CategoryId == y.CategoryId)
                {
                    return true;
                }
                return false;
            }

            public int GetHashCode(CustomerCategory obj)
            {
                return obj.CategoryId.GetHashCode();
            }
        }

        private const string CONFIG_ID = "userCategories";

        private static readonly ILog Logger = LogManager.GetLogger(typeof(CRMManager));

        /// <summary>
        /// Static, so every CRMManager instance sees and changes the same selected location.
        /// </summary>
        private static CRMLocation _currentLocation;

        private readonly List<ICustomerIdentificationDevice> _registeredIdentificationDevices;

        private List<CustomerCategory> _categories2;

        private ICustomerIdentificationHandler _currentIdentificationHandler;

        /// <summary>
        /// Set while LoadCategories runs. LoadCategories reads and writes through the Categories
        /// property, and without this flag those reads would find the data stale and start a nested
        /// reload.
        /// </summary>
        private bool _refreshCategoriesRunning;

        private List<CustomerCategory> Categories
        {
            get
            {
                // Reloads when nothing is loaded or the last load is over a minute old. Timestamp
                // is updated before loading, so further reads during that load do not count as
                // stale.
                if (!_refreshCategoriesRunning && (_categories2 == null || DateTime.Now.Subtract(Timestamp).TotalMinutes > 1.0))
                {
                    Timestamp = DateTime.Now;
                    LoadCategories();
                }
                return _categories2;
            }
            set
            {
                _categories2 = value;
            }
        }

        public CheckInManager CheckIn { get; private set; }

        public CustomerAdministrationSystem CustomerAdministrationSystem { get; private set; }

        public CRMLocation CurrentLocation
        {
            get
            {
                return _currentLocation;
            }
            set
            {
                // The check compares references, so assigning a separately loaded instance of the
                // same location still counts as a change and rewrites the file.
                if (_currentLocation != value)
                {
                    _currentLocation = value;
                    LocationChanged();
                }
            }
        }

        public CRMLocation LogInLocation { get; set; }

        /// <summary>
        /// Starts far in the past, so the first read of Categories after construction always counts
        /// as stale and reloads.
        /// </summary>
        private DateTime Timestamp = new DateTime(1980, 1, 1);

        private CompareCategorys CategoryComparer = new CompareCategorys();

        /// <summary>
        /// Each data object type is registered only if it is not registered yet, so creating
        /// several managers does not register a type twice.
        /// </summary>
        public CRMManager()
        {
            if (!EvmeVioApplication.Instance.Datalayer.IsRegistered(typeof(CustomerCheckInOut)))
            {
                EvmeVioApplication.Instance.Datalayer.RegisterDataObjectType(typeof(CustomerCheckInOut));
            }
            if (!EvmeVioApplication.Instance.Datalayer.IsRegistered(typeof(CRMAddonDbObject)))
            {
                EvmeVioApplication.Instance.Datalayer.RegisterDataObjectType(typeof(CRMAddonDbObject));
            }
            CheckIn = new CheckInManager();
            _registeredIdentificationDevices = new List<ICustomerIdentificationDevice>();
            EvmeVioApplication.Instance.Configuration.RegisterConfigurableElement("common", new CustomerHistoryConfiguration());
            LoadCategories();
            // LoadLocation looks up the saved location in the database, so it needs the data layer
            // to be ready.
            LoadLocation();
            CustomerAdministrationSystem = new CustomerAdministrationSystem();
            CustomerImageCache.Instance.Start();
        }

        public CustomerCategory GetCustomerCategory(string id)
        {
            // Returns null when no category has the given id.
            return Categories.FirstOrDefault((CustomerCategory category) => category.CategoryId == id);
        }

        public CustomerCategory[] GetAvailableCustomerCategories()
        {
            return Categories.ToArray();
        }

        /// <summary>
        /// Only unlocked categories are written to the user configuration. After saving, the list
        /// is reloaded from the default file plus the user configuration. A save error is logged
        /// and rethrown, and the reload is then skipped.
        /// </summary>
        public void UpdateCategories(CustomerCategory[] categories)
        {
            List<CustomerCategory> list = new List<CustomerCategory>();
            foreach (CustomerCategory customerCategory in categories)
            {
                if (!customerCategory.Locked)
                {
                    list.Add(customerCategory);
                }
            }
            CustomerCategoryConfiguration customerCategoryConfiguration = new CustomerCategoryConfiguration();
            customerCategoryConfiguration.Categories = list.ToArray();
            try
            {
                EvmeVioApplication.Instance.Configuration.SaveUserConfiguration(CONFIG_ID, customerCategoryConfiguration.ToXml(), false);
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                throw ex;
            }
            LoadCategories();
        }

        public CRMLocation[] GetAvailableCustomerLocations(int session)
        {
            return CRMLocation.GetLocations(session);
        }

        public CRMLocation[] GetAvailableCustomerLocations()
        {
            return CRMLocation.GetLocations();
        }

        public CRMLocation GetLocation(int session, string id)
        {
            return CRMLocation.GetLocation(session, id);
        }

        public CRMLocation GetLocation(string id)
        {
            return CRMLocation.GetLocation(id);
        }

        public void Dispose()
        {
            CustomerImageCache.Instance.Dispose();
        }

        /// <summary>
        /// Adding a device that is already registered does nothing.
        /// </summary>
        public void RegisterCustomerIdentificationDevice(ICustomerIdentificationDevice device)
        {
            if (!_registeredIdentificationDevices.Contains(device))
            {
                _registeredIdentificationDevices.Add(device);
            }
        }

        /// <summary>
        /// Removing a device that is not registered does nothing.
        /// </summary>
        public void UnregisterCustomerIdentificationDevice(ICustomerIdentificationDevice device)
        {
            if (_registeredIdentificationDevices.Contains(device))
            {
                _registeredIdentificationDevices.Remove(device);
            }
        }

        public ICustomerIdentificationDevice[] GetAvailableCustomerIdentificationDevices()
        {
            return _registeredIdentificationDevices.ToArray();
        }

        /// <summary>
        /// The new handler replaces any earlier one. Each call adds another event subscription per
        /// device, so calls should be paired with EndCustomerIdentification. An error from one
        /// device is caught, so the remaining devices still start. It is logged only when debug
        /// mode is on.
        /// </summary>
        public void StartCustomerIdentification(ICustomerIdentificationHandler handler)
        {
            _currentIdentificationHandler = handler;
            foreach (ICustomerIdentificationDevice registeredIdentificationDevice in _registeredIdentificationDevices)
            {
                try
                {
                    registeredIdentificationDevice.OnCustomerIdTokenReceived += device_OnCustomerIdTokenReceived;
                    registeredIdentificationDevice.StartIdentification();
                }
                catch (Exception ex)
                {
                    if (EvmeVioApplication.Instance.Configuration.CommonConfig.Debug)
                    {
                        Logger.Error(ex);
                    }
                }
            }
        }

        /// <summary>
        /// Unsubscribes and stops every device. A failure is logged and the loop goes on to the
        /// next device.
        /// </summary>
        public void EndCustomerIdentification()
        {
            foreach (ICustomerIdentificationDevice registeredIdentificationDevice in _registeredIdentificationDevices)
            {
                try
                {
                    registeredIdentificationDevice.OnCustomerIdTokenReceived -= device_OnCustomerIdTokenReceived;
                    registeredIdentificationDevice.StopIdentification();
                }
                catch (Exception ex)
                {
                    Logger.Error(ex);
                }
            }
            // With the handler cleared, tokens that still arrive are ignored in
            // device_OnCustomerIdTokenReceived.
            _currentIdentificationHandler = null;
        }

        public MCDiaryEntry GetDiaryEntry(Guid id)
        {
            using (DatabaseSession databaseSession = new DatabaseSession())
            {
                IDataLayer datalayer = EvmeVioApplication.Instance.Datalayer;
                int sessionId = databaseSession.SessionId;
                Type typeFromHandle = typeof(MCDiaryEntry);
                // The Guid's default text form is wrapped in braces inside the filter, in the form
                // apiId='{…}'. Only the first matching entry is returned, or null.
                string filterExpression = "apiId='{" + id.ToString() + "}'";
                return datalayer.SelectDataObjects(sessionId, typeFromHandle, filterExpression, false).Cast<MCDiaryEntry>().FirstOrDefault();
            }
        }

        public void DeleteDiaryEntry(MCDiaryEntry entity)
        {
            using (DatabaseSession databaseSession = new DatabaseSession())
            {
                EvmeVioApplication.Instance.Datalayer.DeleteDataObject(databaseSession.SessionId, entity);
            }
        }

        public void AddDiaryEntry(MCDiaryEntry entity)
        {
            using (DatabaseSession databaseSession = new DatabaseSession())
            {
                EvmeVioApplication.Instance.Datalayer.InsertDataObject(databaseSession.SessionId, entity);
            }
        }

        /// <summary>
        /// The defaults come from crmschemes/&lt;language&gt;/defaultCategories.xml below the
        /// internal configuration path. If the folder or the file is missing, the list stays empty
        /// and the user configuration is not read at all.
        /// </summary>
        private void LoadCategories()
        {
            _refreshCategoriesRunning = true;
            // Starts from a new empty list, so each reload fully replaces what was loaded before.
            Categories = new List<CustomerCategory>();
            string directory = Path.Combine("$INTERNAL_CONFIG_PATH", "crmschemes");
            directory = Path.Combine(directory, "$LANGUAGE");
            directory = ApplicationHelperTools.ProcessPath(directory);
            if (!Directory.Exists(directory))
            {
                _refreshCategoriesRunning = false;
                return;
            }
            string defaultCategoriesFile = Path.Combine(directory, "defaultCategories.xml");
            if (!File.Exists(defaultCategoriesFile))
            {
                _refreshCategoriesRunning = false;
                return;
            }
            using (FileStream stream = new FileStream(defaultCategoriesFile, FileMode.Open, FileAccess.Read))
            {
                CustomerCategoryConfiguration customerCategoryConfiguration = CustomerCategoryConfiguration.FromXml(stream);
                if (customerCategoryConfiguration != null && customerCategoryConfiguration.Categories != null)
                {
                    Categories.AddRange(customerCategoryConfiguration.Categories);
                }
            }
            string userConfiguration = EvmeVioApplication.Instance.Configuration.LoadUserConfiguration(CONFIG_ID);
            if (string.IsNullOrEmpty(userConfiguration))
            {
                _refreshCategoriesRunning = false;
                return;
            }
            CustomerCategoryConfiguration userCategoryConfiguration = CustomerCategoryConfiguration.FromXml(userConfiguration);
            if (userCategoryConfiguration != null && userCategoryConfiguration.Categories != null)
            {
                CustomerCategory[] categories = userCategoryConfiguration.Categories;
                for (int i = 0; i < categories.Length; i++)
                {
                    CustomerCategory category = categories[i];
                    // A user category with the same CategoryId replaces the default and moves to
                    // the end of the list. For example, defaults [A,B,C] with user [B2] give
                    // [A,C,B2]. User categories with new ids are appended.
                    CustomerCategory customerCategory = Categories.Find((CustomerCategory c) => c.CategoryId == category.CategoryId);
                    if (customerCategory != null)
                    {
                        Categories.Remove(customerCategory);
                    }
                    Categories.Add(category);
                }
            }
            _refreshCategoriesRunning = false;
        }

        /// <summary>
        /// Restores the location id saved by LocationChanged. It writes the static field directly,
        /// so the file is not written again during startup. A missing or empty file leaves no
        /// location selected, and an error is only logged.
        /// </summary>
        private void LoadLocation()
        {
            string locationFile = string.Empty;
            try
            {
                locationFile = ApplicationHelperTools.ProcessPath("$COMMON_USER_PATH\\temp\\location.dat");
                if (File.Exists(locationFile))
                {
                    string locationId = File.ReadAllText(locationFile, Encoding.UTF8);
                    if (!string.IsNullOrEmpty(locationId))
                    {
                        _currentLocation = GetLocation(locationId);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error($"Failed to open last location id from: '{locationFile}'{Environment.NewLine}{ex.Message}");
            }
        }

        /// <summary>
        /// Writes the current location's id, or an empty string when none is selected. An empty
        /// file restores no location on the next start.
        /// </summary>
        private static void LocationChanged()
        {
            string path = string.Empty;
            try
            {
                path = ApplicationHelperTools.ProcessPath("$COMMON_USER_PATH\\temp");
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                path += "\\location.dat";
                string contents = string.Empty;
                if (_currentLocation != null)
                {
                    contents = _currentLocation.Id;
                }
                File.WriteAllText(path, contents, Encoding.UTF8);
            }
            catch (Exception ex)
            {
                Logger.Error($"Failed to save selected location id to: '{path}'{Environment.NewLine}{ex.Message}");
            }
        }

        /// <summary>
        /// Tokens that arrive while no handler is set are dropped.
        /// </summary>
        private void device_OnCustomerIdTokenReceived(object sender, CustomerIdentificationEventArgs args)
        {
            if (_currentIdentificationHandler == null)
            {
                return;
            }
            // The token is looked up first as an "rfid" identification and then as a "GAT Writer"
            // one.
            Customer customer = Customer.GetByIdentificationToken("rfid", args.IdentificationToken);
            if (customer == null)
            {
                customer = Customer.GetByIdentificationToken("GAT Writer", args.IdentificationToken);
            }
            // The handler is always called, with a null customer when neither lookup found a
            // match.
            _currentIdentificationHandler.CustomerIdentificated(args, customer);
        }
    }
}
