/*
 * Gives the application its database access through one connector and a table manager, both built
 * from an XML configuration section. The constructor creates the connector from a configured type
 * name, builds the TableManager and registers the configured and internal table types on a
 * temporary connection. Callers open a numbered session that owns one connection and pass its key
 * to the select, insert, update and delete methods; these look the connection up and hand it to
 * the Table that TableManager returns for the type. Wrapper overloads without a key open and close
 * a session themselves. A static flag makes other callers wait while one caller retries a failed
 * connection or asks the user what to do. The license lock and the maintenance bookkeeping are
 * kept as rows of DatabaseIdentifikation and DatabaseProperties.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using EvmeVio.Application.DataObjects;
using log4net;
using System.Configuration;
using System.Xml.Serialization;
using System.Xml;
using MySql.Data.MySqlClient;
using EvmeVio.Application.Calendar;

namespace EvmeVio.Application.Database
{

    #region DataLayerClasses

    /// <summary>
    /// Dispose calls UnlockLicense first because deleting the license row still needs the connector
    /// to open a session; only then are TableManager and Connector disposed.
    /// </summary>
    public class DataLayer : IDataLayer, IDisposable
    {
        /// <summary>
        /// Pairs a session key with its open connection and creation time; instances are stored by
        /// value in _sessions.
        /// </summary>
        private struct SessonInfo
        {
            public int SessionId;
            public IDbConnection Connection;
            public DateTime Created;

            /// <summary>
            /// Only drops the connection reference; the connection itself is closed by
            /// Connector.CloseConnection in CloseSession before this runs.
            /// </summary>
            internal void Dispose()
            {
                Connection = null;
            }
        }

        /// <summary>
        /// Target index level: DatabaseMaintenance upgrades the indices when the stored IndexLevel
        /// property is lower and then writes this value back.
        /// </summary>
        private const int DatabaseIndexLevel = 4; 

        private static readonly log4net.ILog Logger = log4net.LogManager.GetLogger(typeof(DataLayer));

        /// <summary>
        /// Session key to session info. OpenSession, CloseSession, SelectDataObjects and
        /// SelectDataObjectCount lock on this dictionary while they touch it.
        /// </summary>
        private readonly Dictionary<int, SessonInfo> _sessions;
        /// <summary>
        /// Hashed client id written by LockLicense; UnlockLicense deletes the identification rows
        /// with this id and does nothing while it is null.
        /// </summary>
        private string _currentLockedId;
        private string _databaseId;
        /// <summary>
        /// Static, so shared by every DataLayer instance; while it is true, OpenSession and
        /// SelectDataObjects wait in 100 ms steps before doing anything.
        /// </summary>
        private static bool HandlingCriticalError;
        private bool _waitForThread;

        /// <summary>
        /// Win32 volume query; LockLicense uses only the serial number output and ignores the
        /// label, flags and file system name.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("kernel32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        private static extern bool GetVolumeInformation(
            System.String Volume,
            System.Text.StringBuilder VolumeName,
            uint VolumeNameSize,
            out uint SerialNumber,
            out uint SerialNumberLength,
            out uint flags,
            System.Text.StringBuilder fs,
            uint fs_size);
        
        /// <summary>
        /// Next session key. It starts at 0 and rises only after a successful open, so keys are not
        /// reused within an instance and -1 is never issued, which callers use as "no session
        /// opened".
        /// </summary>
        private int _sessionCounter;
        
        /// <summary>
        /// The order matters: the connector must exist before TableManager, which receives it. The
        /// tables are checked and registered on one connection that is closed at the end, before
        /// any session exists.
        /// </summary>
        public DataLayer(
            DataLayerConfiguration config,
            IInitCallback callback)
        {
            callback.SetText(EvmeVio.Application.Globalization.GlobalizationManager.Instance.GetString(GetType(), "init"));
            _sessions = new Dictionary<int, SessonInfo>();

            // Erstellen des DataConnectors
            Type type = Type.GetType(config.DataConnector.Type);
            // The connector class is resolved by name from the type attribute of the connector
            // element and then initialized with the raw configuration node.
            Connector = (IDataConnector)TypeExtensions.TryCreateInstance(type);
            Connector.Initialize(config.DataConnector.Configuration);

            callback.SetText(EvmeVio.Application.Globalization.GlobalizationManager.Instance.GetString(GetType(), "dataConnection"));

            // Must run before TableManager is created, because FilterByLocation is passed to its
            // constructor as a value and a later change would not reach it.
            CheckFilterByLocationOverride(config);
            TableManager = new TableManager(Connector, config.TableManager.AutoCreate, config.TableManager.AutoUpdate, config.TableManager.DropEmptyTableOnUpdate, config.TableManager.AllowAutoConfig, config.TableManager.FilterByLocation);

            // Prüfen der Tabellen
            IDbConnection connection = Connector.OpenNewConnection();
            TableManager.Initialize(connection);
            if (config.TableManager != null &&
                config.TableManager.RegisterTables != null)
            {
                // Each entry is handled on its own: an unresolvable type name or a failing
                // registration is logged and skipped, so one bad entry does not stop startup.
                foreach (RegisterTableConfiguration readType in config.TableManager.RegisterTables)
                {
                    try
                    {
                        Type tableType = Type.GetType(readType.Type);
                        // Type.GetType returns null when the name cannot be resolved.
                        if (tableType == null)
                        {
                            Logger.Error("Cannot find type " + readType.Type);
                            continue;
                        }
                        TableManager.RegisterDataObjectType(connection, tableType);
                    }
                    catch (Exception ex)
                    {
                        Logger.Error(ex.ToString());
                    }
                }
            }
            // Interne Tabellen immer überprüfen
            TableManager.RegisterDataObjectType(connection, typeof(DatabaseIdentifikation));
            // The license and maintenance rows live in DatabaseIdentifikation and
            // DatabaseProperties. Unlike the configured types, these two registrations are not
            // wrapped in try, so a failure here aborts construction.
            TableManager.RegisterDataObjectType(connection, typeof(DatabaseProperties));

            // The setup connection is closed here, so every later operation runs through a
            // session.
            Connector.CloseConnection(connection);
            callback.SetText(EvmeVio.Application.Globalization.GlobalizationManager.Instance.GetString(GetType(), "dataObjects"));
        }

        /// <summary>
        /// Examples: a filterByLocation startup parameter with an empty value turns the filter on;
        /// "false" or "true" set it accordingly; an unparsable value such as "abc", or no parameter
        /// at all, leaves the configured value unchanged.
        /// </summary>
        private static void CheckFilterByLocationOverride(DataLayerConfiguration config)
        {
            if (EvmeVioApplication.Instance.StartUpParameter.ContainsKey("filterByLocation"))
            {
                if (string.IsNullOrEmpty(EvmeVioApplication.Instance.StartUpParameter["filterByLocation"]))
                {
                    config.TableManager.FilterByLocation = true;
                }
                else
                {
                    bool filterByLocationValue;
                    if (bool.TryParse(EvmeVioApplication.Instance.StartUpParameter["filterByLocation"],
                                      out filterByLocationValue))
                    {
                        config.TableManager.FilterByLocation = filterByLocationValue;
                    }
                }
            }
        }
        
        internal TableManager TableManager { get; }

        #region IDataLayer Member

        public void Dispose()
        {
            UnlockLicense();

            TableManager.Dispose();
            Connector.Dispose();
        }

        /// <summary>
        /// Returns false for a null license, and true at once for the demo license type without
        /// touching the database. Otherwise it binds the hashed serial to the serial number of the
        /// volume holding the application's start directory. A matching DatabaseIdentifikation row
        /// is reused and a missing one is inserted. Exceptions from the select or the insert
        /// propagate, after the session is closed.
        /// </summary>
        public bool LockLicense(LicenseData license)
        {
            if (license == null)
            {
                return false;
            }

            if (license.LicenseType == "evmevio Demoversion")
            {
                return true;
            }

            uint hdid, maxComponentLength, fileSystemFlags;
            StringBuilder label = new StringBuilder(256);
            StringBuilder fileSystemName = new StringBuilder(256);
            // Each buffer has a capacity of 256, and 255 is passed as its size. A failed volume
            // query makes the lock fail.
            bool result = GetVolumeInformation(System.IO.Path.GetPathRoot(System.Windows.Forms.Application.StartupPath), label,
                                               (uint)(label.Capacity - 1), out hdid, out maxComponentLength,
                                               out fileSystemFlags, fileSystemName, (uint)(fileSystemName.Capacity - 1));
            if (!result)
            {
                return false;
            }

            // The client id is the serial's hash rendered as a string, so the plain serial is
            // never stored.
            string id = Tools.Cryptography.MD5Encryptor.GetStringFromBytes(Tools.Cryptography.MD5Encryptor.EncryptPassword(license.Serial));
            string hdidString = hdid.ToString();
            int session = -1;
            result = false;
            try
            {
                //get local database connection
                session = OpenSession();

                //this license is already checked
                AbstractDataObject[] existingIdCandidates = SelectDataObjects(session, typeof(DatabaseIdentifikation), null, null, false);
                bool foundExisting = false;
                // All identification rows are loaded without a filter and matched in memory. A row
                // counts only when both the client id and the volume serial match.
                foreach (DatabaseIdentifikation foundDbIds in existingIdCandidates.Cast<DatabaseIdentifikation>().Where(found => found.ClientId == id && found.SystemId == hdidString))
                {
                    _currentLockedId = foundDbIds.ClientId;
                    result = true;

                    //don't care if the client id is globally registered or not. if we are able to reach this write access it must be our database. if we are testing on a local machine the correct clientid might not be in the local database identification table. but it is there since we are using a local database
                    if (EvmeVioApplication.Instance.Configuration.CommonConfig.Debug)
                        break;

                    //global id should be checked now, break value will be checked in if below
                    foundExisting = true;
                    break;
                }

                //if this license it is not bound to the currently used evmevio Database, we need to add it
                if (!foundExisting)
                {
                    //insert this client as registered client for database
                    DatabaseIdentifikation newIdRecord = new DatabaseIdentifikation
                                                             {
                                                                 SystemId = hdidString,
                                                                 ClientId = id
                                                             };
                    InsertDataObject(session, newIdRecord);
                    _currentLockedId = id;
                    result = true;
                }
            }
            finally
            {
                // The session is still -1 only when OpenSession threw, and then there is nothing
                // to close.
                if (session != -1)
                    CloseSession(session);

            }

            if (Logger.IsDebugEnabled)
            {
                Logger.Debug("Locking License Id: " + id + " for volume: " + hdidString);
            }

            return result;
        }

        public string GetDatabaseId()
        {
            return TableManager.DatabaseId;
        }

        /// <summary>
        /// Deletes every identification row whose ClientId equals the locked id, whatever its
        /// SystemId. Errors are only logged, and the method returns true in every case.
        /// </summary>
        public bool UnlockLicense()
        {
            if (_currentLockedId != null)
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.Debug("Locking License Id: " + _currentLockedId);
                }

                var sessionId = -1;
                try
                {
                    sessionId = OpenSession();
                    // The filter is passed as a SQL condition text, with the id inserted between
                    // quotes.
                    DeleteDataObjects(sessionId, typeof(DatabaseIdentifikation),
                                            "ClientId='" + _currentLockedId + "'");
                }
                catch (Exception e)
                {
                    if (Logger.IsErrorEnabled)
                    {
                        Logger.Error(e);
                    }
                }
                finally
                {
                    if (sessionId != -1)
                        CloseSession(sessionId);
                }
            }

            return true;
        }

         /// <summary>
         /// Der eigentliche Datenbank-Connector
         /// </summary>
         public IDataConnector Connector { get; }

         /// <summary>
        /// Öffnet eine neue Session
        /// </summary>
        /// <returns>Der Schlüssel für die neue Session</returns>
        public int OpenSession()
        {
            // While another caller is handling a connection failure, new sessions wait here.
            while (HandlingCriticalError)
            {
                System.Threading.Thread.Sleep(100);
            }

            // Retry schedule: the first five failures each sleep 2 s and try again. After that,
            // each failure asks the user; "No" throws, any other answer retries. Example: six
            // failures in a row cost about 10 s of sleeping and then bring up the first question.
            // During startup or quit, the first failure throws at once instead.
            int creationTry = 5;
            bool isRetryConnection = false;
            while (true)
            {
                try
                {
                    // Locking on the connector serializes opening connections and reading and
                    // incrementing _sessionCounter, so two callers cannot get the same key.
                    lock (Connector)
                    {
                        IDbConnection connection = Connector.OpenNewConnection();

                        if (connection == null)
                        {
                            if (Logger.IsWarnEnabled)
                            {
                                Logger.Warn("OpenNewConnection not successfull");
                            }

                            // A null connection is thrown into this method's own catch, so it
                            // takes the same retry path as a connector exception.
                            throw new DataLayerException(200101);
                        }

                        var info = new SessonInfo
                                       {
                                           Connection = connection,
                                           SessionId = _sessionCounter,
                                           Created = DateTime.Now
                                       };

                        lock (_sessions)
                        {
                            _sessions.Add(info.SessionId, info);
                        }

                        if (Logger.IsInfoEnabled)
                        {
                            Logger.Info("New DataSession " + info.SessionId + " opened");
                        }

                        _sessionCounter++;
                        // Only a caller that went through the retry path clears the flag, since
                        // only such a caller set it.
                        if (isRetryConnection)
                        {
                            HandlingCriticalError = false;
                        }

                        return info.SessionId;
                    }
                }
                catch (Exception e)
                {
                    if (EvmeVioApplication.IsInStartupState || EvmeVioApplication.IsInQuitState)
                    {
                        throw new DataLayerException(200201, e, e.Message);
                    }

                    // Setting the flag makes other threads wait in OpenSession and
                    // SelectDataObjects until this caller succeeds or gives up.
                    HandlingCriticalError = true;
                    isRetryConnection = true;
                    if (creationTry > 0)
                    {
                        System.Threading.Thread.Sleep(2000);
                        creationTry--;
                    }
                    else
                    {
                        if (
                            ApplicationHelperTools.ShowQuestion(EvmeVio.Localization.Application.Datalayer_CriticalError, String.Format(EvmeVio.Localization.Application.Datalayer_Error, e.Message)) == DialogResult.No)
                        {
                            // Giving up clears the flag first, so the waiting threads are released
                            // before the exception leaves.
                            HandlingCriticalError = false;
                            throw new DataLayerException(200201, e, e.Message);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Schliesst eine Sitzung
        /// </summary>
        /// <param name="sessionKey">Der Schlüssel für die zu schliessende Session</param>
        public void CloseSession(int sessionKey)
        {
            // An unknown key, such as a second close of the same session, only logs a warning. The
            // lock is released while the connection closes, and the entry is removed only
            // afterwards. Any exception is rethrown as DataLayerException 200203 with the key.
            try
            {
                // The lookup and read happen under the lock, and so does the removal.
                SessonInfo info;
                lock (_sessions)
                {
                    if (!_sessions.TryGetValue(sessionKey, out info))
                    {
                        if (Logger.IsWarnEnabled)
                        {
                            Logger.Warn("Close session requested but no session found for sessionKey " + sessionKey);
                        }

                        return;
                    }
                }

                Connector.CloseConnection(info.Connection);
                info.Dispose();

                lock (_sessions)
                {
                    _sessions.Remove(sessionKey);
                }

                if (Logger.IsInfoEnabled)
                {
                    Logger.Info("DataSession " + info.SessionId + " closed");
                }
            }
            catch (Exception e)
            {
                throw new DataLayerException(200203, e, sessionKey, e.Message);
            }
        }

        /// <summary>
        /// Registriert einen Datenobjekttyp
        /// </summary>
        /// <param name="session">Gültiger Schlüssel für die aktuelle Session</param>
        /// <param name="type">Zu registrierender Typ</param>
        public void RegisterDataObjectType(int session, Type type)
        {
            // With an unknown session key, this falls back to the overload that opens and closes
            // its own session, so registration still takes place.
            if (_sessions.ContainsKey(session))
            {
                SessonInfo info = _sessions[session];
                TableManager.RegisterDataObjectType(info.Connection, type);
            }
            else
            {
                Logger.Warn("RegisterDataObjectType for \"" + type + @""" was called with invalid session information. Calling with new session...)");
                RegisterDataObjectType(type);
            }
        }

        /// <summary>
        /// Failures, including a failure to open the session, are only logged and never reach the
        /// caller.
        /// </summary>
        public void RegisterDataObjectType(Type type)
        {
            int session = -1;

            try
            {
                session = OpenSession();
                RegisterDataObjectType(session, type);
            }
            catch (Exception e)
            {
                Logger.Error(e);
            }
            finally
            {
                if (session != -1)
                    CloseSession(session);
            }
        }

        /// <summary>
        /// Prüft ob ein Datenobjekttyp registriert wurde
        /// </summary>
        /// <param name="type">Zu prüfender Typ</param>
        /// <returns>true wenn der Typ registriert wurde. Sonst false</returns>
        public bool IsRegistered(Type type)
        {
            return TableManager.IsRegistered(type);
        }

        /// <summary>
        /// These overloads all end in the full SelectDataObjects further down, filling in null for
        /// filter, groupBy and orderBy and -1 for limit where they are not given.
        /// </summary>
        public AbstractDataObject[] SelectDataObjects(int sessionKey, Type type, string filter, string orderBy, bool byPassFilterByLocation = false)
        {
            return SelectDataObjects(sessionKey, type, filter, orderBy, -1, byPassFilterByLocation);
        }

        public AbstractDataObject[] SelectDataObjects(int sessionKey, Type type, string filter, bool byPassFilterByLocation = false)
        {
            return SelectDataObjects(sessionKey, type, filter, null, byPassFilterByLocation);
        }

        public AbstractDataObject[] SelectDataObjects(int sessionKey, Type type, bool byPassFilterByLocation = false)
        {
            return SelectDataObjects(sessionKey, type, null, null, byPassFilterByLocation);
        }

        public AbstractDataObject[] SelectDataObjects(int sessionKey, Type type, string filter, string orderBy, int limit, bool byPassFilterByLocation = false)
        {
            return SelectDataObjects(sessionKey, type, filter, null, orderBy, limit, byPassFilterByLocation);
        }

        /// <summary>
        /// Runs two independent steps. First, the index upgrade: with a stored level of 2, the
        /// indices are upgraded from 2 to 4 and "4" is stored; a failed upgrade leaves the stored
        /// level, so the next run tries again. Second, the appointment relation upgrade, which runs
        /// when it is needed.
        /// </summary>
        internal void DatabaseMaintenance(IInitCallback callback)
        {
            //Check Index Level in use
            int indexLevel = GetIndexLevel();

            if (indexLevel < DatabaseIndexLevel)
            {
                bool upgradeSucceeded = UpgradeDatabaseIndices(indexLevel, DatabaseIndexLevel);

                if (upgradeSucceeded)
                {
                    SetIndexLevelProperty();
                }
            }

            if (UpgradeAppointmentCustomerRelationsNeeded())
            {
                try
                {
                    // The timestamp is written before the long upgrade and removed after it. If
                    // the upgrade throws, the timestamp stays, and
                    // UpgradeAppointmentCustomerRelationsNeeded skips the upgrade for the next
                    // hour.
                    SetDataBaseMaintenanceTimeStamp();
                }
                catch (Exception ex)
                {
                    Logger.Error("Error setting DatabaseMaintenanceTimestamp: " + ex);
                }

                // Progress is reported through the callback's database maintenance progress
                // method.
                AppointmentCustomerRelation.UpgradeExistingAppointmentCustomerRelations(callback.SetDatabaseMaintenanceProgress);

                RemoveDataBaseMaintenanceTimeStamp();
            }
        }

        /// <summary>
        /// A missing or unparsable timestamp counts as 0, so the check goes ahead. The upgrade is
        /// skipped when the stored ticks are less than one hour old; a timestamp 30 minutes old
        /// skips it, one 2 hours old does not. Otherwise it is needed when any relation row has a
        /// NULL AppointmentDate. Any error returns false.
        /// </summary>
        private bool UpgradeAppointmentCustomerRelationsNeeded()
        {
            int session = OpenSession();
            try
            {
                var timestamp = GetDataBaseMaintenanceTimeStamp();
                long timeStampValue;
                if (timestamp == null || !long.TryParse(timestamp.Value, out timeStampValue))
                {
                    timeStampValue = 0;
                }

                if (timeStampValue > DateTime.Now.AddHours(-1).Ticks)
                {
                    Logger.Error("Skip UpgradeAppointmentCustomerRelations: Found maintenanceTimestamp from " + new DateTime(timeStampValue));
                    return false;
                }

                // byPassFilterByLocation is false, so the location filter applies to this count.
                var amountOfEntries = SelectDataObjectCount(session, typeof(AppointmentCustomerRelation), "AppointmentDate IS NULL", false);
                CloseSession(session);
                // Setting the key to -1 after closing stops the finally block from closing the
                // same session again.
                session = -1;
                return amountOfEntries != 0;
            }
            catch (Exception ex)
            {
                Logger.Error("Error checking AppointmentCustomerRelation entries: " + ex);
                return false;
            }
            finally
            {
                if (session != -1)
                    CloseSession(session);
            }
        }

        private bool UpgradeDatabaseIndices(int currentDatabaseIndexLevel, int newDatabaseIndexLevel)
        {
            return Connector.UpgradeDatabaseIndices(currentDatabaseIndexLevel, newDatabaseIndexLevel);
        }


        /// <summary>
        /// A missing row, a null value or a non-numeric value all give 0, which makes
        /// DatabaseMaintenance upgrade the indices from level 0.
        /// </summary>
        public int GetIndexLevel()
        {
            using (new DatabaseSession())
            {
                var indexLevelProperty = GetIndexLevelProperty();
                if (indexLevelProperty == null ||
                    indexLevelProperty.Value == null)
                {
                    return 0;
                }

                int val;
                if (int.TryParse(indexLevelProperty.Value, out val))
                {
                    return val;
                }

                return 0;
            }
        }

        public DatabaseProperties GetDataBaseMaintenanceTimeStamp()
        {
            using (var session = new DatabaseSession())
            {
                // The filter text is PropertyKey='DatabaseMaintenanceTimeStamp'. FirstOrDefault
                // gives null when no row matches and the first row when there are several.
                var selectFilter = "" + "PropertyKey" + "='" + "DatabaseMaintenanceTimeStamp" + "'";
                return Enumerable.FirstOrDefault(SelectDataObjects(session.SessionId, typeof(DatabaseProperties), selectFilter, false).Cast<DatabaseProperties>());
            }
        }

        /// <summary>
        /// Stores DateTime.Now.Ticks as a decimal string, inserting the row when none exists and
        /// updating it otherwise. The read and the write run in separate sessions.
        /// </summary>
        public void SetDataBaseMaintenanceTimeStamp()
        {
            var timestamp = GetDataBaseMaintenanceTimeStamp();
            if (timestamp == null)
            {
                timestamp = new DatabaseProperties() { Key = "DatabaseMaintenanceTimeStamp", Value = DateTime.Now.Ticks.ToString() };
                using (var session = new DatabaseSession())
                {
                    InsertDataObject(session.SessionId, timestamp);
                }
            }
            else
            {
                timestamp.Value = DateTime.Now.Ticks.ToString();
                using (var session = new DatabaseSession())
                {
                    UpdateDataObject(session.SessionId, false, timestamp);
                }
            }
        }

        /// <summary>
        /// Does nothing when no timestamp row exists.
        /// </summary>
        public void RemoveDataBaseMaintenanceTimeStamp()
        {
            var timestamp = GetDataBaseMaintenanceTimeStamp();
            if (timestamp == null)
            {
                return;
            }

            using (var session = new DatabaseSession())
            {
                DeleteDataObject(session.SessionId, timestamp);
            }
        }

        public DatabaseProperties GetIndexLevelProperty()
        {
            using (var session = new DatabaseSession())
            {
                var selectFilter = "" + "PropertyKey" + "='" + "IndexLevel" + "'";
                return Enumerable.FirstOrDefault(SelectDataObjects(session.SessionId, typeof(DatabaseProperties), selectFilter, false).Cast<DatabaseProperties>());
            }
        }

        /// <summary>
        /// Writes DatabaseIndexLevel whatever level was actually reached; DatabaseMaintenance calls
        /// it only after a successful upgrade.
        /// </summary>
        public void SetIndexLevelProperty()
        {
            var indexLevelProperty = GetIndexLevelProperty();
            if (indexLevelProperty == null)
            {
                indexLevelProperty = new DatabaseProperties() { Key = "IndexLevel", Value = DatabaseIndexLevel.ToString() };
                using (var session = new DatabaseSession())
                {
                    InsertDataObject(
                        session.SessionId, indexLevelProperty);
                }
            }
            else
            {
                indexLevelProperty.Value = DatabaseIndexLevel.ToString();
                using (var session = new DatabaseSession())
                {
                    UpdateDataObject(
                        session.SessionId,
                        false, indexLevelProperty);
                }
            }
        }

        /// <summary>
        /// Set to true at the start of each full SelectDataObjects call and back to false only on
        /// success. The flag belongs to the instance, so concurrent calls overwrite each other's
        /// value.
        /// </summary>
        public bool SelectDataObjectsFailed { get; private set; }

        /// <summary>
        /// Waits while a connection failure is being handled, then looks up the session under the
        /// lock. A broken connection is reopened, and an unregistered type is registered on the
        /// fly. Failures ask the user and retry until they succeed or the user answers "No", which
        /// returns an empty array. A missing session throws 200201 for key -1 and 200202 for any
        /// other key.
        /// </summary>
        public AbstractDataObject[] SelectDataObjects(int sessionKey, Type type, string filter, string groupBy, string orderBy, int limit, bool byPassFilterByLocation = false, IDbDataParameter[] parameters = null)
        {
            while (HandlingCriticalError)
            {
                System.Threading.Thread.Sleep(100);
            }

            AbstractDataObject[] result = null;
            SelectDataObjectsFailed = true;
            SessonInfo info;
            bool sessionFound;
            lock (_sessions)
            {
                sessionFound = _sessions.TryGetValue(sessionKey, out info);
            }
            if (sessionFound)
            {
                bool success = false;
                while (!success)
                {
                    try
                    {
                        if (info.Connection.State == ConnectionState.Broken)
                        {
                            Logger.Error("Re-opening broken session " + info.SessionId + "!");
                            info.Connection.Open();
                        }


                        Table table = TableManager.GetTable(type);
                        if (table == null)
                        {
                            if (Logger.IsWarnEnabled)
                            {
                                Logger.Warn("SelectDataObjects: " + type.FullName + " has not been registered");
                            }

                            RegisterDataObjectType(sessionKey, type);
                            table = TableManager.GetTable(type);
                        }

                        result = table.SelectDataObjects(info.Connection, filter, groupBy, orderBy, limit, byPassFilterByLocation, parameters);
                        success = true;
                    }
                    catch (Exception e)
                    {
                        // The flag holds other callers back while the question is shown, and it is
                        // cleared after either answer.
                        HandlingCriticalError = true;

                        if (ApplicationHelperTools.ShowQuestion(EvmeVio.Localization.Application.Datalayer_CriticalError, String.Format(EvmeVio.Localization.Application.Datalayer_Error, e.Message)) == DialogResult.No)
                        {
                            SelectDataObjectsFailed = true;
                            HandlingCriticalError = false;
                            Logger.Error(e);
                            return new AbstractDataObject[0];
                        }

                        HandlingCriticalError = false;
                        success = false;
                    }
                }
            }
            else
            {
                Logger.Error("SelectDataObjects: Session " + sessionKey + " not found");
                SelectDataObjectsFailed = true;
                if (sessionKey == -1)
                    throw new DataLayerException(200201);
                else
                    throw new DataLayerException(200202, sessionKey);
            }

            SelectDataObjectsFailed = false;
            // A null result from the table is turned into an empty array, so callers never receive
            // null on success.
            return result ?? new AbstractDataObject[] {};
        }

        /// <summary>
        /// Passes a null orderBy and the given limit to the overload with orderBy and limit.
        /// </summary>
        public AbstractDataObject[] SelectDataObjects(int sessionKey, Type type, string filter, int limit, bool byPassFilterByLocation = false)
        {
            return SelectDataObjects(sessionKey, type, filter, null, limit, byPassFilterByLocation);
        }

        public AbstractDataObject[] SelectDataObjects(int sessionKey, Type type, int limit, bool byPassFilterByLocation = false)
        {
            return SelectDataObjects(sessionKey, type, null, null, limit, byPassFilterByLocation);
        }

        /// <summary>
        /// Unlike SelectDataObjects, this looks the session up without taking the lock and does not
        /// register an unknown type. The result is the value returned by the table's insert, or -1
        /// when no insert was made.
        /// </summary>
        public int InsertDataObject(int sessionKey, AbstractDataObject obj)
        {
            int result = -1;
            if (_sessions.ContainsKey(sessionKey))
            {
                SessonInfo info = _sessions[sessionKey];
                Table table = TableManager.GetTable(obj.GetType());
                
                if (table == null)
                {
                    if (Logger.IsWarnEnabled)
                    {
                        Logger.Warn("InsertDataObject: " + obj.GetType().FullName + " has not been registered");
                        throw new DataLayerException(
                            200301, obj.GetType().FullName);
                    }
                }
                else
                {
                    result = table.InsertDataObject(info.Connection, obj);
                }
            }
            else
            {
                if (Logger.IsWarnEnabled)
                {
                    Logger.Warn("InsertDataObject: Session " + sessionKey + " not found");
                }

                throw new DataLayerException(200202, sessionKey);
            }

            return result;
        }

        /// <summary>
        /// storeAsNewVersion is passed unchanged to the table's update. An unknown session throws
        /// 200202.
        /// </summary>
        public int UpdateDataObject(int sessionKey, bool storeAsNewVersion, AbstractDataObject obj)
        {
            int result = -1;
            if (_sessions.ContainsKey(sessionKey))
            {
                SessonInfo info = _sessions[sessionKey];
                Table table = TableManager.GetTable(obj.GetType());
                if (table == null)
                {
                    if (Logger.IsWarnEnabled)
                    {
                        Logger.Warn("UpdateDataObject: " + obj.GetType().FullName + " has not been registered");
                        throw new DataLayerException(
                            200301, obj.GetType().FullName);
                    }
                }
                else
                {
                    result = table.UpdateDataObject(info.Connection, storeAsNewVersion, obj);
                }
            }
            else
            {
                if (Logger.IsWarnEnabled)
                {
                    Logger.Warn("UpdateDataObject: Session " + sessionKey + " not found");
                }

                throw new DataLayerException(200202, sessionKey);
            }
            return result;
        }

        /// <summary>
        /// Deletes through a filter condition text rather than a single object. The result comes
        /// from the table, and an unknown session throws 200202.
        /// </summary>
        public int DeleteDataObjects(int sessionKey, Type type, string filter)
        {
            int result = -1;
            if (_sessions.ContainsKey(sessionKey))
            {
                SessonInfo info = _sessions[sessionKey];

                Table table = TableManager.GetTable(type);
                if (table == null)
                {
                    if (Logger.IsWarnEnabled)
                    {
                        Logger.Warn("DeleteDataObject: " + type.FullName + " has not been registered");
                        throw new DataLayerException(
                            200301, type.FullName);
                    }
                }
                else
                {
                    result = table.DeleteDataObjects(info.Connection, filter);
                }
            }
            else
            {
                if (Logger.IsWarnEnabled)
                {
                    Logger.Warn("DeleteDataObject: Session " + sessionKey + " not found");
                }

                throw new DataLayerException(200202, sessionKey);
            }

            return result;
        }

        public int DeleteDataObject(int sessionKey, AbstractDataObject obj)
        {
            int result = -1;

            if (_sessions.ContainsKey(sessionKey))
            {
                SessonInfo info = _sessions[sessionKey];
                Table table = TableManager.GetTable(obj.GetType());
                if (table == null)
                {
                    if (Logger.IsWarnEnabled)
                    {
                        Logger.Warn("DeleteDataObject: " + obj.GetType().FullName + " has not been registered");
                        throw new DataLayerException(
                            200301, obj.GetType().FullName);
                    }
                }
                else
                {
                    result = table.DeleteDataObject(info.Connection, obj);
                }
            }
            else
            {
                if (Logger.IsWarnEnabled)
                {
                    Logger.Warn("DeleteDataObject: Session " + sessionKey + " not found");
                }

                throw new DataLayerException(200202, sessionKey);
            }

            return result;
        }

        #endregion

        #region Public Wrappers, no SessionKey needed

        /// <summary>
        /// These wrappers all end in the overload with type, filter, orderBy and limit, which opens
        /// a DatabaseSession for the single call and passes its SessionId as the key.
        /// </summary>
        public AbstractDataObject[] SelectDataObjects(Type type)
        {
            return SelectDataObjects(type, null, null);
        }

        public AbstractDataObject[] SelectDataObjects(Type type, string filter)
        {
            return SelectDataObjects(type, filter, null);
        }

        public AbstractDataObject[] SelectDataObjects(Type type, string filter, string orderBy)
        {
            return SelectDataObjects(type, filter, orderBy, -1);
        }

        public AbstractDataObject[] SelectDataObjects(Type type, int limit)
        {
            return SelectDataObjects(type, null, null, limit);
        }

        public AbstractDataObject[] SelectDataObjects(Type type, string filter, int limit)
        {
            return SelectDataObjects(type, filter, null, limit);
        }

        public AbstractDataObject[] SelectDataObjects(Type type, string filter, string orderBy, int limit)
        {
            using (DatabaseSession session = new DatabaseSession())
            {
                return SelectDataObjects(session.SessionId, type, filter, orderBy, limit);
            }
        }

        /// <summary>
        /// Unlike SelectDataObjects, this does not wait for critical error handling or register the
        /// type. A missing session or an unregistered type returns 0 instead of throwing.
        /// </summary>
        public int SelectDataObjectCount(int sessionKey, Type type, string filter, bool byPassFilterByLocation = false)
        {
            SessonInfo info;
            bool sessionFound;
            lock (_sessions)
            {
                sessionFound = _sessions.TryGetValue(sessionKey, out info);
            }
            if (sessionFound)
            {
                Table table = TableManager.GetTable(type);
                if (table == null)
                {
                    Logger.Warn($"Table type {type} not found!");
                    return 0;
                }

                return table.SelectCount(info.Connection, filter, byPassFilterByLocation);
            }
            return 0;
        }

        /// <summary>
        /// Opens a session for a single insert and closes it again; the update and delete wrappers
        /// below follow the same pattern.
        /// </summary>
        public int InsertDataObject(AbstractDataObject obj)
        {
            int sessionKey = OpenSession();

            int result = InsertDataObject(sessionKey, obj);

            CloseSession(sessionKey);

            return result;
        }

        public int UpdateDataObject(bool storeAsNewVersion, AbstractDataObject obj)
        {
            int sessionKey = OpenSession();

            int result = UpdateDataObject(sessionKey, storeAsNewVersion, obj);

            CloseSession(sessionKey);

            return result;
        }

        public int DeleteDataObject(AbstractDataObject obj)
        {
            int sessionKey = OpenSession();

            int result = DeleteDataObject(sessionKey, obj);

            CloseSession(sessionKey);

            return result;
        }


        #endregion

        #region DB specific functions
        /// <summary>
        /// Each method here hands the value to the connector, so the date expressions match the SQL
        /// dialect of the configured database.
        /// </summary>
        public string ConvertDate(DateTime date)
        {
            return Connector.ConvertDate(date);
        }

        public string ConvertDateTime(DateTime date)
        {
            return Connector.ConvertDateTime(date);
        }
        public string GetDatePart(DatePart datePart, string data)
        {
            return Connector.GetDatePart(datePart, data);
        }

        public string GetDay(DateTime date)
        {
            return Connector.GetDay(date);
        }

        public string GetDay(String field)
        {
            return Connector.GetDay(field);
        }

        public string GetMonth(DateTime date)
        {
            return Connector.GetMonth(date);
        }

        public string GetMonth(String field)
        {
            return Connector.GetMonth(field);
        }

        public string GetYear(DateTime date)
        {
            return Connector.GetYear(date);
        }

        public string GetYear(String field)
        {
            return Connector.GetYear(field);
        }

        #endregion
    }

    /// <summary>
    /// Shape of the XML section: a database root holding a connector element with a type attribute
    /// and a configuration child, and a tables element with boolean attributes and repeated
    /// register elements.
    /// </summary>
    [XmlRoot("database")]
    public class DataLayerConfiguration
    {
        [XmlElement("connector")]
        public DataConnectorConfiguration DataConnector;

        [XmlElement("tables")]
        public TableManagerConfiguration TableManager;
    }

    public class DataConnectorConfiguration
    {
        [XmlAttribute("type")]
        public string Type;

        /// <summary>
        /// Kept as a raw XML node and passed unchanged to the connector's Initialize.
        /// </summary>
        [XmlElement("configuration")]
        public XmlNode Configuration;
    }

    public class TableManagerConfiguration
    {
        /// <summary>
        /// Each default applies when its attribute is missing from the tables element.
        /// </summary>
        [XmlAttribute("autoCreate")]
        public bool AutoCreate = true;

        [XmlAttribute("allowAutoConfig")]
        public bool AllowAutoConfig = true;

        /// <summary>
        /// The filterByLocation startup parameter can override this value before TableManager is
        /// created.
        /// </summary>
        [XmlAttribute("filterByLocation")]
        public bool FilterByLocation = false;

        [XmlAttribute("autoUpdate")]
        public bool AutoUpdate = true;

        [XmlAttribute("dropEmptyTablesOnUpdate")]
        public bool DropEmptyTableOnUpdate = true;

        [XmlElement("register")]
        public RegisterTableConfiguration[] RegisterTables;
    }

    public class RegisterTableConfiguration
    {
        [XmlAttribute("type")]
        public string Type;
    }

    public class DataLayerConfigurationSectionHandler : IConfigurationSectionHandler
    {
        #region IConfigurationSectionHandler Members

        /// <summary>
        /// Deserializes the whole section node into a DataLayerConfiguration; parent and
        /// configContext are not used.
        /// </summary>
        public object Create(object parent, object configContext, XmlNode section)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(DataLayerConfiguration));

            return serializer.Deserialize(new XmlNodeReader(section));

        }

        #endregion
    }
    #endregion
}
