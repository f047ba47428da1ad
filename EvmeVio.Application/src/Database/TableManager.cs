/*
 * Keeps one Table per data object type and decides whether tables may be created or changed to
 * match their classes. Registration adds a Table once for each AbstractDataObject subclass, under
 * a lock. GetTable and IsRegistered then look types up in that map. Initialize is meant to run
 * first. It registers DatabaseProperties in init mode, reads or creates the DatabaseId row, and
 * compares the stored DatabaseVersion with the application version. The create and update flags
 * stay on only when an update is due or forced and auto-configuration is allowed; otherwise both
 * are switched off. Dispose disposes every table and empties the map.
 */
using System;
using System.Collections.Generic;
using System.Data;

using log4net;

namespace EvmeVio.Application.Database
{
    //* -------------------------------------------------------------------------------------------------------------------------------------------
    /// <summary>
    /// Verwaltung und Konfiguration von Datenbank-Tabellen zur Speicherung und Abfrage von Datenobjekten 
    /// </summary>
    internal class TableManager : IDisposable
    {
        private static readonly ILog _logger = LogManager.GetLogger(typeof (TableManager));
        private readonly IDataConnector _connector;
        private readonly bool _canAutoConfigure;
        private bool _forceDatabaseCheck;
        private readonly bool _filterByLocation;
        private readonly Dictionary<Type, Table> _tableMap;
        /// <summary>
        /// While this is true, AutoCreate and AutoUpdate report true whatever the two flags hold.
        /// </summary>
        private bool _initMode;

        internal string DatabaseId { get; private set; }

        private bool _autoCreate = true;                // soll bei fehlenden Objekten automatisch eine Datenbanktabelle angelegt werden    
        private bool _autoUpdate = true;                // soll bei veränderten Klassenattributen, die Datenbanktabelle an die neue Struktur angepasst werden  

        private readonly bool _dropEmptyTableOnUpdate = true;   // Soll zuer Laufzeit das Löschen heute nicht mehr benötigter Tabelleninhalte erfolgen?

        #region TableManger ...

        internal TableManager(IDataConnector connector, bool autoCreate, bool autoUpdate,
            bool dropEmptyTablesOnUpdate, bool canAutoConfigure, bool filterByLocation)
        {
            _connector = connector;
            _autoCreate = autoCreate;
            _autoUpdate = autoUpdate;
            _filterByLocation = filterByLocation;
            _dropEmptyTableOnUpdate = dropEmptyTablesOnUpdate;
            _canAutoConfigure = canAutoConfigure;
            // run a database on start when app parameter is passed
            if ((canAutoConfigure && EvmeVioApplication.Instance.StartUpParameter.ContainsKey("check-database") && bool.Parse(EvmeVioApplication.Instance.StartUpParameter["check-database"])) ||
              (EvmeVioApplication.Instance.StartUpParameter.ContainsKey("checkDatabase") && bool.Parse(EvmeVioApplication.Instance.StartUpParameter["checkDatabase"])))
            {
                // "check-database" counts only when canAutoConfigure is true, while
                // "checkDatabase" always counts; each value must parse as a bool or the
                // constructor throws.
                this._forceDatabaseCheck = true;
                _autoCreate = true;
                _autoUpdate = true;
            }
            _tableMap = new Dictionary<Type, Table>();
        }

        internal bool FilterByLocation
        {
            get
            {
                return _filterByLocation;
            }
        }

        internal IDataConnector Connector
        {
            get
            {
                return _connector;
            }
        }

        internal bool AutoCreate
        {
            get
            {
                return _initMode || _autoCreate;
            }
        }

        internal bool AutoUpdate
        {
            get
            {
                return _initMode || _autoUpdate;
            }
        }

        internal bool DropEmptyTablesOnUpdate
        {
            get
            {
                return _dropEmptyTableOnUpdate;
            }
        }

        private readonly object _lock = new object();

        /// <summary>
        /// Null, and any type that is not a strict subclass, are rejected; IsSubclassOf is false
        /// for AbstractDataObject itself.
        /// </summary>
        public void RegisterDataObjectType(IDbConnection connection, Type type)
        {
            if (type == null)
                throw new ArgumentNullException("type");
            if (!type.IsSubclassOf(typeof(AbstractDataObject)))
                throw new ArgumentException("Type " + type.FullName + " must inherit AbstractDataObject");

            lock (_lock)
            {
                // The check and the Add share the lock, so a second registration of a type logs a
                // warning and keeps the first Table, instead of Add throwing.
                if (_tableMap.ContainsKey(type))
                {
                    if (_logger.IsWarnEnabled)
                        _logger.Warn("RegisterDataObject: Table for " + type.FullName + " exists");

                    return;
                }
                Table table = new Table(type, this, connection);
                _tableMap.Add(type, table);

                if (_logger.IsInfoEnabled)
                    _logger.Info("Table for type " + type.FullName + " has been registered");

            }
        }

        /// <summary>
        /// This method and GetTable read the map without taking the lock.
        /// </summary>
        internal bool IsRegistered(Type type)
        {
            if (!type.IsSubclassOf(typeof(AbstractDataObject)))
                throw new ArgumentException("Type must inherit AbstractDataObject");

            return _tableMap.ContainsKey(type);
        }

        /// <summary>
        /// Unknown types give null rather than an exception.
        /// </summary>
        internal Table GetTable(Type type)
        {
            if (!_tableMap.ContainsKey(type))
                return null;

            return _tableMap[type];
        }

        public void Dispose()
        {
            foreach (Table t in _tableMap.Values)
                t.Dispose();

            _tableMap.Clear();
        }

        #endregion

        internal void Initialize(IDbConnection connection)
        {
           // Init mode lets the DatabaseProperties table be created even though both flags may be
           // off.
           _initMode = true;
            RegisterDataObjectType(connection,
                                   typeof(DatabaseProperties));
            _initMode = false;

            Table table = GetTable(typeof (DatabaseProperties));
            AbstractDataObject[] properties = table.SelectDataObjects(connection,
                                                                      "PropertyKey='DatabaseId'",
                                                                      null, null, -1, true);
            // On first use, a new DatabaseId is generated and stored, so later runs read the same
            // value back.
            if (properties == null || properties.Length == 0)
            {
                DatabaseProperties dbProperties = new DatabaseProperties
                {
                    Key = "DatabaseId",
                    Value = ApplicationHelperTools.CreateId()
                };
                table.InsertDataObject(connection, dbProperties);
                DatabaseId = dbProperties.Value;
            }
            else
                DatabaseId = ((DatabaseProperties)properties[0]).Value;

            AbstractDataObject[] versionProperties = table.SelectDataObjects(connection,
                                                                             "PropertyKey='DatabaseVersion'",
                                                                             null, null, -1, false);
            // A database without a DatabaseVersion row is treated as needing an update.
            bool requiresUpdateOfDatabase = true;
            if (versionProperties != null && versionProperties.Length > 0)
            {
                requiresUpdateOfDatabase = DatabaseUpdateRequired(((DatabaseProperties) versionProperties[0]).Value);
            }

            if (requiresUpdateOfDatabase || _forceDatabaseCheck)
            {
                // If an update is due but auto-configuration is not allowed, control falls through
                // and both flags are turned off.
                if (_canAutoConfigure)
                {
                    _logger.Error("Start with database check " +
                                  (requiresUpdateOfDatabase
                                       ? "for version change"
                                       : "forced by start-parameter."));
                    // The flag is set here because other handlers that react to a database check
                    // are registered later.
                    EvmeVioApplication.DataBaseCheckInitiated = true; //other eventhandlers are registered later (in GUIApplication)

                    _autoCreate = true;
                    _autoUpdate = true;
                    return;
                }
            }

            // From here on, existing tables are neither created nor changed automatically.
            _autoCreate = false;
            _autoUpdate = false;
        }

        /// <summary>
        /// Returns null for null or malformed text, such as "abc" or "1"; Version needs at least
        /// major.minor.
        /// </summary>
        private static Version ParseVersion(string versionString)
        {
            try
            {
                return new Version(versionString);
            }
            catch
            {
                return null;
            }
        }

        private static bool DatabaseUpdateRequired(string databaseVersionAttribute)
        {
            Version applicationVersion = ApplicationHelperTools.GetVersion();
            Version databaseVersion = ParseVersion(databaseVersionAttribute);
            if (databaseVersion == null)
                return true;
            // A database newer than the application is logged and never triggers an update.
            if (databaseVersion > applicationVersion)
            {
               _logger.Error("!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!");
                _logger.Error("Running outdated code! Code was written for " + applicationVersion + " while database is already " + databaseVersion + "!");
                _logger.Error("!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!");

                return false;
            }
            return CompareDatabaseVersions(databaseVersion, applicationVersion);
        }

        private static bool CompareDatabaseVersions(Version databaseVersion, Version currentSoftwareVersion)
        {
            if (databaseVersion.Major < currentSoftwareVersion.Major)
                return true;
            if (databaseVersion.Major > currentSoftwareVersion.Major)
                return false;
            if (databaseVersion.Minor < currentSoftwareVersion.Minor)
                return true;
            if (databaseVersion.Minor > currentSoftwareVersion.Minor)
                return false;
            if (databaseVersion.Build < currentSoftwareVersion.Build)
                return true;
            if (databaseVersion.Build > currentSoftwareVersion.Build)
                return false;
            if (databaseVersion.Revision < currentSoftwareVersion.Revision)
                return true;
            if (databaseVersion.Revision > currentSoftwareVersion.Revision)
                return false;
            return false;
        }
    }
}
