/*
 * Keeps a SQLite table of registered application instances, one row per data path, in a folder
 * under the machine-wide application-data directory. The constructor fixes the file location and,
 * when allowed, creates the table on a missing or empty file. The write methods read every row
 * first to choose between update and insert. UpdateInstance and InsertNewInstance call each other:
 * an update for an unknown path becomes an insert, and an insert for a known path becomes an
 * update with the stored id. With creation disabled and no file present, reads return empty and
 * writes do nothing.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using EvmeVio.Localization;

namespace EvmeVio.Service.Api.LicenseService
{
    public class DataRepository
    {
        /// <summary>
        /// When false, nothing creates the database file, and while it is absent UpdateInstance
        /// returns, InsertNewInstance returns Guid.Empty and GetAllInstances returns an empty list.
        /// </summary>
        private readonly bool _createFileIfNotExists;
        private readonly string _connectionString;
        private readonly string _repositoryFile;
        public ILogger Logger { get; set; }

        public DataRepository()
            : this(true)
        { }

        public DataRepository(bool createFileIfNotExists)
        {
            _createFileIfNotExists = createFileIfNotExists;
            // The folder is created even when the database file itself must not be.
            var reppath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "evmevio");
            if (!Directory.Exists(reppath))
                Directory.CreateDirectory(reppath);
            _repositoryFile = Path.Combine(reppath, "instances.db");
            // BinaryGUID=False stores Guids as text, matching the text id column; Synchronous=Full
            // has SQLite sync each write to disk.
            _connectionString = "Data Source=" + _repositoryFile + ";Version=3;BinaryGUID=False;Synchronous=Full;";
            if (!createFileIfNotExists)
                return;
            // A zero-length file has no table, so it is deleted and recreated with the schema.
            if (!File.Exists(_repositoryFile) || new FileInfo(_repositoryFile).Length == 0)
            {
                if (File.Exists(_repositoryFile))
                    File.Delete(_repositoryFile);
                CreateRepositoryFile();
            }
        }

        /// <summary>
        /// Returns an open connection that the caller must dispose. SQLite's "unable to open"
        /// failure is rewrapped with a localized message naming the database folder; other errors
        /// are rethrown.
        /// </summary>
        private SQLiteConnection OpenConnection()
        {
            var connection = new SQLiteConnection(_connectionString);
            try
            {
                connection.Open();
                return connection;
            }
            catch (Exception e)
            {
                if (e.Message.Contains("Unable to open the database file"))
                {
                    throw new Exception(string.Format(SystemStrings.API_InstancesDBInaccessibleError, Path.GetDirectoryName(_repositoryFile)), e);
                }
                throw e;
            }
        }

        /// <summary>
        /// Creates the single table; id is a text primary key, so each Guid string can appear only
        /// once.
        /// </summary>
        private void CreateRepositoryFile()
        {
            if (!_createFileIfNotExists && !File.Exists(_repositoryFile))
                return;
            using(var connection = OpenConnection())
            {
                Logger?.Log("Create InstanceDB");
                using (var command = new SQLiteCommand("create table mcinstances(id text primary key not null, processId integer, dataPath text, user text, lastUpdate datetime)", connection))
                {
                    command.ExecuteNonQuery();
                }
            }
        }

        public void UpdateInstance(Guid id, int processId, string dataPath, string user)
        {
            Logger?.Log("Update Instance Called @" + dataPath);
            if (!_createFileIfNotExists && !File.Exists(_repositoryFile))
                return;

            // Presence is decided by data path, not id: any row with the same path counts.
            var current = GetAllInstances().Any(instance => instance.DataPath == dataPath);
            if (current)
            {
                try
                {
                    using (var connection = OpenConnection())
                    {
                        Logger?.Log("Update Instance @" + dataPath);
                        // The where clause uses the caller's id, so the row changed is the one
                        // with that id, although the check above matched on path.
                        var command = new SQLiteCommand("update mcinstances set processId = @processId, dataPath = @dataPath, user = @user, lastUpdate = @lastUpdate where id = @id", connection);
                        command.Parameters.AddWithValue("processId", processId);
                        command.Parameters.AddWithValue("dataPath", dataPath);
                        command.Parameters.AddWithValue("lastUpdate", DateTime.Now);
                        command.Parameters.AddWithValue("user", user);
                        command.Parameters.AddWithValue("id", id);
                        command.ExecuteNonQuery();
                    }
                }
                catch (Exception e)
                {
                    // A read-only database is recognised by its message text and rewrapped with a
                    // localized message naming the folder.
                    if (e.Message.Contains("Attempt to write a read-only database"))
                    {
                        throw new Exception(string.Format(SystemStrings.API_InstancesDBReadOnlyError, Path.GetDirectoryName(_repositoryFile)), e);
                    }
                    throw e;
                }
                return;
            }

            // Unknown path: the row is inserted with a newly generated id, and the id passed in is
            // not used.
            InsertNewInstance(processId, dataPath, user);
        }

        /// <summary>
        /// Returns the id of the row for this path: either an existing one, after UpdateInstance
        /// refreshes its fields, or a new Guid. Example: two calls with the same path insert once;
        /// the second call finds that row and returns its id.
        /// </summary>
        public Guid InsertNewInstance(int processId, string dataPath, string user)
        {
            Logger?.Log("Insert Instance called @" + dataPath);
            if (!_createFileIfNotExists && !File.Exists(_repositoryFile))
                return Guid.Empty;

            // Scans all rows before inserting, so instances sharing a data path share one row.
            foreach (var inst in GetAllInstances())
            {
                if (inst.DataPath == dataPath)
                {
                    UpdateInstance(inst.Id, processId, dataPath, user);
                    return inst.Id;
                }
            }

            var id = Guid.NewGuid();
            try
            {
                using (var connection = OpenConnection())
                {
                    Logger?.Log("Insert Instance @" + dataPath);
                    var command = new SQLiteCommand("insert into mcinstances (id,processId,dataPath,user,lastUpdate) values(@id, @processId, @dataPath, @user, @lastUpdate)", connection);
                    command.Parameters.AddWithValue("processId", processId);
                    command.Parameters.AddWithValue("dataPath", dataPath);
                    command.Parameters.AddWithValue("lastUpdate", DateTime.Now);
                    command.Parameters.AddWithValue("user", user);
                    command.Parameters.AddWithValue("id", id);
                    command.ExecuteNonQuery();
                }
            }
            catch (Exception e)
            {
                if (e.Message.Contains("Attempt to write a read-only database"))
                {
                    throw new Exception(string.Format(SystemStrings.API_InstancesDBReadOnlyError, Path.GetDirectoryName(_repositoryFile)), e);
                }
                throw e;
            }
            return id;
        }

        /// <summary>
        /// Reads every row into a list in one pass; the connection is closed before the list is
        /// returned.
        /// </summary>
        public IEnumerable<InstanceData> GetAllInstances()
        {
            if (!_createFileIfNotExists && !File.Exists(_repositoryFile))
                return new List<InstanceData>();
            var result = new List<InstanceData>();
            using (var connection = OpenConnection())
            {
                using (SQLiteDataReader reader = new SQLiteCommand("select id,processId,dataPath,user,lastUpdate from mcinstances", connection).ExecuteReader())
                {
                    while (reader.Read())
                    {
                        result.Add(
                            new InstanceData(
                                reader.GetGuid(0),
                                reader.GetInt32(1),
                                reader.GetString(2),
                                reader.GetString(3),
                                reader.GetDateTime(4)
                            ));
                    }
                }
            }
            return result;
        }
    }

    /// <summary>
    /// Read-only snapshot of one repository row; only code in this assembly can construct it.
    /// </summary>
    public class InstanceData
    {
        internal InstanceData(Guid id, int processId, string dataPath, string user, DateTime lastUpdate)
        {
            Id = id;
            ProcessId = processId;
            DataPath = dataPath;
            User = user;
            LastUpdate = lastUpdate;
        }

        public Guid Id { get; private set; }
        public int ProcessId { get; private set; }
        public string DataPath { get; private set; }
        public string User { get; private set; }
        public DateTime LastUpdate { get; private set; }
    }
}
