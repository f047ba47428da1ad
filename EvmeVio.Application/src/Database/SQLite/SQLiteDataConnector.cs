/*
 * Implements the SQLite data connector on top of Mono.Data.Sqlite. It opens connections from a
 * connection string, builds and runs commands, converts field values to parameters and back, and
 * produces SQLite-specific SQL fragments for dates, limits and indexes. The connection string is
 * the only mutable field: it is set by the string constructor or by Initialize, and
 * OpenNewConnection reads it. Commands are created without a connection; ExecuteReader and
 * ExecuteNonQuery attach the caller's connection, which the caller later passes to
 * CloseConnection. DumpDatabase and UpgradeDatabaseIndices open their own connections, and report
 * failure as returned text and as a false result respectively.
 */
using System;
using System.Data;
using SQLiteCommand = Mono.Data.Sqlite.SqliteCommand;
using SQLiteConnection = Mono.Data.Sqlite.SqliteConnection;
using SQLiteDataAdapter = Mono.Data.Sqlite.SqliteDataAdapter;
using SQLiteDataReader = Mono.Data.Sqlite.SqliteDataReader;
using SQLiteException = Mono.Data.Sqlite.SqliteException;
using SQLiteParameter = Mono.Data.Sqlite.SqliteParameter;
using System.IO;
using System.Text;
using System.Threading;
using System.Xml;
using log4net;
using EvmeVio.Localization;

#region

using System.Data.Common;
using System.Linq;

#endregion

namespace EvmeVio.Application.Database.SQLite
{
    /// <summary>
    ///   EvmeVio en:Front Office SQLite DataConnector Implementation
    /// </summary>
    public class SQLiteDataConnector : IDataConnector, IDisposable
    {
        #region Private Variables

        /// <summary>
        /// Shared by all instances. Most calls are wrapped in Is*Enabled checks, so the
        /// concatenated message strings are built only when that level is on.
        /// </summary>
        private static readonly ILog _logger = LogManager.GetLogger(typeof (SQLiteDataConnector));
        /// <summary>
        /// Created by every construction path and never replaced; DataTypeMapper hands out this
        /// same instance.
        /// </summary>
        private readonly SQLiteDataMapper _dataMapper;
        /// <summary>
        /// Null or empty until a connection string is supplied, and OpenNewConnection throws while
        /// it is in that state.
        /// </summary>
        private string _connectionString;

        private struct ConnectionInformation
        {
            #region Fields

            public DateTime Created;
            public Thread ExecutingThread;
            public DateTime LastUsage;

            #endregion
        }

        #endregion

        #region Life Cycle

        /// <summary>
        ///   Initializes a new instance of the <see cref="SQLiteDataConnector"/> class.
        /// </summary>
        /// <param name="connectionString"> The connection String. </param>
        public SQLiteDataConnector(string connectionString)
            : this()
        {
            // Chaining to the parameterless constructor runs first, so the type mapper exists
            // whichever constructor is used.
            _connectionString = connectionString;
        }

        /// <summary>
        ///   Initializes a new instance of the <see cref="SQLiteDataConnector"/> class.
        /// </summary>
        public SQLiteDataConnector()
        {
            _dataMapper = new SQLiteDataMapper();
        }

        #endregion

        #region Attributes

        public string PrimaryKeyDefinition
        {
            get
            {
                return "PRIMARY KEY";
            }
        }

        /// <summary>
        /// Empty, so FieldName and CreateDate emit column names unquoted; for example
        /// FieldName("Day") returns Day.
        /// </summary>
        public string FieldNameDefinitionChar
        {
            get
            {
                return "";
            }
        }

        public string DbTypeName
        {
            get
            {
                return "SqLite";
            }
        }

        public string ConnectionString
        {
            get
            {
                return _connectionString;
            }
        }

        public IDataTypeMapper DataTypeMapper
        {
            get
            {
                return _dataMapper;
            }
        }

        public string NOTOperation
        {
            get
            {
                // Composite format string: string.Format(NOTOperation, "IsDeleted") gives "NOT
                // IsDeleted".
                return "NOT {0}";
            }
        }

        #endregion

        #region IDataProvider Members

        /// <summary>
        /// Reads the connection string from the configuration node and stores it for
        /// OpenNewConnection. It then registers a configuration manager that receives this
        /// connector, and makes sure the file named after Data Source exists. A null node throws
        /// ArgumentNullException, and a missing or empty connection string throws
        /// SQLiteConnectorException; both happen before any state is changed.
        /// </summary>
        public void Initialize(XmlNode configurationNode)
        {
            if (configurationNode == null)
            {
                if (_logger.IsWarnEnabled)
                {
                    _logger.Warn("Initialize: No configurationNode given");
                }
                throw new ArgumentNullException("configurationNode");
            }

            string connectionString = ApplicationHelperTools.GetConnectionString(configurationNode);
            if (string.IsNullOrEmpty(connectionString))
            {
                if (_logger.IsWarnEnabled)
                {
                    _logger.Warn("Initialize: No connectionString available in configuration");
                }
                throw new SQLiteConnectorException(210101);
            }

            EvmeVioApplication.Instance["startInternalServer"] = true;
            _connectionString = ApplicationHelperTools.ProcessPath(connectionString);

            // The search is case-sensitive. A string without the exact text "Data Source" skips
            // the file check below.
            int path = _connectionString.IndexOf("Data Source");

            SQLiteConfigurationManager configurationManager = new SQLiteConfigurationManager(this);
            EvmeVioApplication.Instance.Configuration.RegisterConfigurableElement("common",
                                                                                    configurationManager);


            // Extracts the file path. For "Data Source=data\app.db;Version=3" the index is 0, and
            // skipping the 11 characters of "Data Source" leaves "=data\app.db;Version=3". Trim
            // and Substring(1) drop the "=", and the cut at the first ";" leaves data\app.db.
            if (path > -1)
            {
                // Check file existence!
                string fileName = _connectionString.Substring(path + 11, _connectionString.Length - path - 11);
                fileName = fileName.Trim();
                // Drops the single character that follows the key after trimming, which is the "="
                // in the usual key=value form.
                fileName = fileName.Substring(1);
                fileName.Trim();
                int fileNameEnd = fileName.IndexOf(";");
                if (fileNameEnd > -1)
                {
                    fileName = fileName.Substring(0, fileNameEnd);
                }
                fileName.Trim();
                FileInfo dbFile = new FileInfo(fileName);
                // Acts only when the file is missing. The directory is created first because
                // FileInfo.Create needs it to exist, and the new empty file's stream is closed at
                // once so no handle stays open.
                if (!dbFile.Exists)
                {
                    if (!Directory.Exists(dbFile.Directory.FullName))
                    {
                        Directory.CreateDirectory(dbFile.Directory.FullName);
                    }
                    FileStream stream = dbFile.Create();
                    stream.Close();
                }
            }
        }

        /// <summary>
        /// Opens a dedicated connection that is already open when passed on, so the converter
        /// leaves closing to this method. The finally block disposes it whatever the outcome.
        /// </summary>
        public string DumpDatabase(string fileName, bool seperateTableFiles)
        {
            IDbConnection connection = OpenNewConnection();
            try
            {
                return
                    ConvertSqLiteDbToDumpString(
                        (SQLiteConnection)
                        connection, fileName, Encoding.UTF8, seperateTableFiles);
            }
            catch (Exception exception)
            {
                // Errors come back as the returned text, so callers must inspect the string to
                // tell success from failure.
                return exception.ToString();
            }
            finally
            {
                connection.Dispose();
            }
        }

        private static string ConvertSqLiteDbToDumpString(SQLiteConnection sqlCon, string dumpTargetFileNameBase, Encoding encoding, bool seperateTableFiles)
        {
            bool closeConnectionWhenFinished = false;
            if (sqlCon.State != ConnectionState.Open)
            {
                sqlCon.Open();
                closeConnectionWhenFinished = true;
            }
            // One command object serves every query. Its CommandText is replaced each time, and
            // every adapter below wraps this same command.
            SQLiteCommand command = sqlCon.CreateCommand();
            
            command.CommandText = "PRAGMA writable_schema=ON"; // To dump "hidden" tables
            command.ExecuteNonQuery();
            // Selects only entries of type table that have stored sql text, so indexes, views and
            // triggers are not dumped.
            command.CommandText = @"SELECT name, type, sql FROM sqlite_master WHERE sql NOT NULL AND type=='table'";
            SQLiteDataAdapter tables = new SQLiteDataAdapter(command);

            DataSet sqliteDataSet = new DataSet();
            tables.Fill(sqliteDataSet);

            // For "backup/db.sql" the extension ".sql" is kept aside and the base becomes
            // "backup/db". Separate mode writes "backup/db.Customers.sql" and similar files per
            // table, while single mode writes everything to "backup/db" with no extension.
            string supposedExtension = Path.GetExtension(dumpTargetFileNameBase);
            dumpTargetFileNameBase = Path.Combine(Path.GetDirectoryName(dumpTargetFileNameBase), Path.GetFileNameWithoutExtension(dumpTargetFileNameBase));
            // In single-file mode each table appends to the same file, so an old dump is deleted
            // first; otherwise the new statements would follow its contents. Separate files are
            // opened with append off and are overwritten anyway.
            if (!(seperateTableFiles) && File.Exists(dumpTargetFileNameBase))
            {
                try
                {
                    File.Delete(dumpTargetFileNameBase);
                }
                catch (Exception deleteException)
                {
                    // Nothing has been written at this point; the localized message plus exception
                    // text is returned instead of the success text.
                    return EvmeVio.Localization.Application.SQLite_OverwriteDumpTargetFail + "\r\n" + deleteException.ToString();
                }
            }
            try
            {
                foreach (DataTable dataTable in sqliteDataSet.Tables)
                {
                    // sqlite_master yields one row per table, so the writer below is opened and
                    // closed once per table.
                    foreach (DataRow dataRow in dataTable.Rows)
                    {
                        // 1st Step, write schema to file
                        using (StreamWriter streamWriter = new StreamWriter(seperateTableFiles ? dumpTargetFileNameBase + "." + dataRow["name"].ToString() + supposedExtension : dumpTargetFileNameBase, !seperateTableFiles, encoding))
                        {

                            if (dataRow.ItemArray.Length > 0)
                            {
                                streamWriter.Write(dataRow["sql"].ToString() + ";\n");
                                // table_info returns one row per column in column order, and its
                                // "name" field is used below.
                                command.CommandText = "PRAGMA table_info(" + dataRow["name"].ToString() + ")";
                                DataSet sqliteAttributeDataSet = new DataSet();
                                new SQLiteDataAdapter(command).Fill(sqliteAttributeDataSet);

                                // Builds a query that makes SQLite format each row. For table T
                                // with columns a and b the finished text is SELECT 'INSERT INTO '
                                // || '`T`' || ' VALUES(' || quote(`a`) || ',' || quote(`b`) || ')'
                                // FROM `T`. quote() renders text in single quotes and NULL as
                                // NULL, so the row ('x', 2) comes back as INSERT INTO `T`
                                // VALUES('x',2).
                                string creatingDataInsertQuery = "SELECT 'INSERT INTO ' || '`" + dataRow["name"].ToString()+  "`' || ' VALUES(' || ";
                                foreach (DataTable innerDataTable in sqliteAttributeDataSet.Tables)
                                {
                                    int inc = 0;
                                    foreach (DataRow innerDataRow in from DataRow tmpDataRow in innerDataTable.Rows where tmpDataRow.ItemArray.Length > 0 select tmpDataRow)
                                    {
                                        // The separator first closes the previous quote( call, so
                                        // the first column gets none. The parenthesis added after
                                        // the loop closes the last call.
                                        if (inc > 0)
                                        {
                                            creatingDataInsertQuery += ") || ',' || ";
                                        }
                                        creatingDataInsertQuery += "quote(`" + innerDataRow["name"].ToString() + "`";
                                        inc++;
                                    }
                                    creatingDataInsertQuery += ") ";
                                }
                                creatingDataInsertQuery += "|| ')' FROM  `" + dataRow["name"].ToString() + "`";
                                command.CommandText = creatingDataInsertQuery;
                                sqliteAttributeDataSet = new DataSet();
                                new SQLiteDataAdapter(command).Fill(sqliteAttributeDataSet);
                                // Each result row has one column holding the finished INSERT text,
                                // which is terminated with ";\n" like the schema line.
                                foreach (DataRow row in from DataTable tmpDataTable in sqliteAttributeDataSet.Tables
                                                        from DataRow tmpDataRow in tmpDataTable.Rows
                                                        where tmpDataRow.ItemArray.Length > 0
                                                        select tmpDataRow)
                                {
                                    streamWriter.Write(row.ItemArray[0]+";\n");
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                return exception.ToString();
            }
            try
            {
                if (closeConnectionWhenFinished)
                {
                    sqlCon.Close();
                }
            }
            catch (Exception exception)
            {
                return exception.ToString();
            }
            return "Database dumped successfully.";
        }

        #endregion

        #region IDataConnector Members

        public IDbConnection OpenNewConnection()
        {
            // This case is reached when neither the string constructor nor Initialize has supplied
            // a connection string.
            if ((_connectionString == null) || (_connectionString == string.Empty))
            {
                if (_logger.IsWarnEnabled)
                {
                    _logger.Warn("OpenNewConnection: no connection string available");
                }
                throw new SQLiteConnectorException(210101);
            }

            SQLiteConnection connection = new SQLiteConnection(_connectionString);
            try
            {
                connection.Open();

                // SQLite Optimizations: Speed up data access
                new SQLiteCommand("PRAGMA synchronous=1", connection).ExecuteNonQuery();

                ConnectionInformation con;
                con.Created = DateTime.Now;
                con.LastUsage = con.Created;
                con.ExecutingThread = Thread.CurrentThread;
                
                if (_logger.IsInfoEnabled)
                {
                    // The hash code logged here is the same one CloseConnection logs, so one
                    // connection's lifetime can be followed in the log.
                    _logger.Info(
                        "New SQLiteConnection " + connection.GetHashCode() + " as been opened"
                        );
                }
                return connection;
            }
            catch (SQLiteException ex)
            {
                _logger.Error("Cannot open SQLiteConnection", ex);
                throw new SQLiteConnectorException(210102, ex, new object[] { _connectionString, ex.Message });
            }
        }

        /// <summary>
        /// Builds a command with no connection attached; ExecuteReader or ExecuteNonQuery assign
        /// one later. Null text throws ArgumentNullException and empty text throws
        /// ArgumentException, but whitespace-only text passes.
        /// </summary>
        public IDbCommand CreateCommand(string commandText)
        {
            if (commandText == null)
            {
                if (_logger.IsWarnEnabled)
                {
                    _logger.Warn("CreateCommand: parameter \"commandText\" is null");
                }
                throw new ArgumentNullException("commandText");
            }
            if (commandText == string.Empty)
            {
                if (_logger.IsWarnEnabled)
                {
                    _logger.Warn("CreateCommand: parameter \"commandText\" is empty");
                }
                throw new ArgumentException("commandText must not be empty");
            }

            try
            {
                SQLiteCommand command = new SQLiteCommand(commandText);
                if (_logger.IsDebugEnabled)
                {
                    _logger.Debug("New SQLiteCommand has been created: " + commandText);
                }
                return command;
            }
            catch (SQLiteException ex)
            {
                _logger.Error("Cannot create SQLiteCommand", ex);
                throw new SQLiteConnectorException(210201, ex, new object[] { commandText, ex.Message });
            }
        }

        public IDbCommand CreateTableExistsCommand(string tableName)
        {
            // The table name is bound as a parameter. Reading the command gives one row when the
            // table exists and no rows otherwise.
            IDbCommand command = CreateCommand("SELECT name FROM sqlite_master WHERE type='table' AND name=@tableName");
            command.Parameters.Add(new SQLiteParameter("@tableName", tableName));
            return command;
        }

        public IDbCommand CreateLastIndexCommand(string tableName)
        {
            // last_insert_rowid() is tracked per connection, so this must run on the connection
            // that did the INSERT. FROM tableName yields one row per table row, all with the same
            // value, and no rows for an empty table.
            return CreateCommand("SELECT last_insert_rowid() FROM " + tableName + "");
        }

        public IDbCommand CreateAddIndexCommand(string tableName, string keyName)
        {
            // For table "Workout" and key "CustomerId" this gives CREATE INDEX CustomerId_index ON
            // Workout(CustomerId);, which fails if an index of that name already exists.
            return CreateCommand("CREATE INDEX " + keyName + "_index ON " + tableName + "(" + keyName + ");");
        }

        /// <summary>
        /// Attaches the connection and runs the command. The returned reader stays tied to that
        /// connection, so the connection must stay open until the reader is finished. A non-SQLite
        /// connection is only logged, but the command must be an SqliteCommand, or the cast throws
        /// an InvalidCastException that is not wrapped.
        /// </summary>
        public IDataReader ExecuteReader(IDbCommand command, IDbConnection connection)
        {
            if (command == null)
            {
                if (_logger.IsWarnEnabled)
                {
                    _logger.Warn("ExecuteReader: parameter \"command\" is null");
                }
                throw new ArgumentNullException("command");
            }
            if (connection == null)
            {
                if (_logger.IsWarnEnabled)
                {
                    _logger.Warn("ExecuteReader: parameter \"connection\" is null");
                }
                throw new ArgumentNullException("connection");
            }
            try
            {
                if (!(connection is SQLiteConnection))
                {
                    _logger.Warn("ExecuteReader: the used connection is no SQLiteConnection");
                }
                command.Connection = connection;
                SQLiteDataReader dataReader = ((SQLiteCommand)command).ExecuteReader();

                if (_logger.IsDebugEnabled)
                {
                    _logger.Debug("ExecuteReader: command has been executed on connection " + connection.GetHashCode());
                }
                return dataReader;
            }
            catch (SQLiteException ex)
            {
                if (_logger.IsErrorEnabled)
                {
                    _logger.Error("Cannot execute SQLiteCommand", ex);
                }
                throw new SQLiteConnectorException(210203, ex, new object[] { command.CommandText, ex.Message });
            }
        }

        /// <summary>
        /// Unlike ExecuteReader, this runs through IDbCommand without a cast. It returns the
        /// affected row count reported by the provider, and wraps only SqliteException.
        /// </summary>
        public int ExecuteNonQuery(IDbCommand command, IDbConnection connection)
        {
            if (command == null)
            {
                if (_logger.IsWarnEnabled)
                {
                    _logger.Warn("ExecuteNonQuery: parameter \"command\" is null");
                }
                throw new ArgumentNullException("command");
            }
            if (connection == null)
            {
                if (_logger.IsWarnEnabled)
                {
                    _logger.Warn("ExecuteNonQuery: parameter \"connection\" is null");
                }
                throw new ArgumentNullException("connection");
            }

            try
            {
                if (!(connection is SQLiteConnection))
                {
                    _logger.Warn("ExecuteNonQuery: the used connection is no SQLiteConnection");
                }
                command.Connection = connection;
                int result = command.ExecuteNonQuery();

                if (_logger.IsDebugEnabled)
                {
                    _logger.Debug(
                        "ExecuteNonQuery: command has been executed on connection " + connection.GetHashCode() + ", " +
                        result + " rows have been affected");
                }
                return result;
            }
            catch (SQLiteException ex)
            {
                if (_logger.IsErrorEnabled)
                {
                    _logger.Error("Cannot execute SQLiteCommand", ex);
                }
                throw new SQLiteConnectorException(210205, ex, new object[] { command.CommandText, ex.Message });
            }
        }

        /// <summary>
        /// Closes and then disposes the connection, so it cannot be reopened afterwards. A null
        /// argument throws, and only SqliteException is wrapped.
        /// </summary>
        public void CloseConnection(IDbConnection connection)
        {
            if (connection == null)
            {
                if (_logger.IsWarnEnabled)
                {
                    _logger.Warn("CloseConnection: parameter \"connection\" is null");
                }
                throw new ArgumentNullException("connection");
            }

            try
            {
                if (!(connection is SQLiteConnection))
                {
                    _logger.Warn("CloseConnection: the used connection is no SQLiteConnection");
                }
                connection.Close();

                if (_logger.IsInfoEnabled)
                {
                    _logger.Info(
                        "SQLiteConnection " + connection.GetHashCode() + " has been closed"
                        );
                }
                connection.Dispose();
            }
            catch (SQLiteException ex)
            {
                if (_logger.IsErrorEnabled)
                {
                    _logger.Error("Cannot close SQLiteConnection", ex);
                }
                throw new SQLiteConnectorException(210104, ex, new object[] { ex.Message });
            }
        }

        /// <summary>
        /// Booleans are stored as 1 or 0, which matches ReadAndConvertObject reading them back with
        /// GetInt32(...) == 1. For Boolean fields obj must be a boxed bool; otherwise the unboxing
        /// cast throws, with InvalidCastException for other types and NullReferenceException for
        /// null.
        /// </summary>
        public IDbDataParameter CreateParameter(DataFieldTypes type, string paramId, object obj)
        {
            SQLiteParameter param = new SQLiteParameter
            {
                ParameterName = paramId,
                DbType = GetDbType(type)
            };
            if (type == DataFieldTypes.Boolean)
            {
                obj = (bool) obj ? 1 : 0;
            }
            param.Value = obj;
            return param;
        }

        /// <summary>
        /// Chooses the reader call by exact type. Any type not listed, such as Int64 or a nullable
        /// type, returns null without reading. For Boolean, a stored 1 gives true and any other
        /// integer gives false.
        /// </summary>
        public object ReadAndConvertObject(Type objectType, IDataReader reader, int ordinal)
        {
            object result = null;
            if (objectType == typeof (Int32))
            {
                result = reader.GetInt32(ordinal);
            }
            else if (objectType == typeof(Int16))
            {
                result = reader.GetInt16(ordinal);
            }
            else if (objectType == typeof (String))
            {
                result = reader.GetString(ordinal);
            }
            else if (objectType == typeof (DateTime))
            {
                result = reader.GetDateTime(ordinal);
            }
            else if (objectType == typeof (Byte))
            {
                result = reader.GetByte(ordinal);
            }
            else if (objectType == typeof (Boolean))
            {
                result = reader.GetInt32(ordinal) == 1;
            }
            else if (objectType == typeof (Double))
            {
                result = reader.GetDouble(ordinal);
            }
            else if (objectType == typeof (Object))
            {
                result = reader.GetValue(ordinal);
            }

            return result;
        }

        public string ConvertDate(DateTime date)
        {
            // Produces an SQL expression, not a parameter. The date is written as a yyyy-MM-dd
            // literal inside datetime(), so SQLite yields midnight of that day and the time of day
            // is dropped.
            return "datetime('" + date.ToString("yyyy-MM-dd") + "')";
        }

        public string ConvertDateTime(DateTime date)
        {
            // FFFFFFF writes up to seven fraction digits and omits trailing zeros.
            return "datetime('" + date.ToString("yyyy-MM-dd HH:mm:ss.FFFFFFF") + "')";
        }

        public string CreateDate(string fieldName)
        {
            // For example, CreateDate("Birthday") gives strftime('%Y-%m-%d',Birthday), because the
            // quoting character is empty.
            return "strftime('%Y-%m-%d'," + FieldNameDefinitionChar + fieldName + FieldNameDefinitionChar + ")";
        }

        public string GetDatePart(DatePart datePart, string data)
        {
            // "%H" is the fallback, used for Hour and for any value the switch does not list.
            string format = "%H";
            switch (datePart)
            {
                case DatePart.Minute:
                    format = "%M";
                    break;
                case DatePart.Second:
                    format = "%S";
                    break;
                case DatePart.Day:
                    format = "%d";
                    break;
                case DatePart.Month:
                    format = "%m";
                    break;
                case DatePart.Year:
                    format = "%Y";
                    break;
            }
            // strftime returns text such as "03", and the CAST turns it into the number 3. For
            // Month and "DateEnd" the result is CAST(strftime('%m', DateEnd) AS INTEGER).
            return string.Format("CAST(strftime('{0}', {1}) AS INTEGER)", format, data);
        }

        public string GetMonth(DateTime date)
        {
            // Nests the date literal, giving CAST(strftime('%m', datetime('yyyy-MM-dd')) AS
            // INTEGER), so SQLite extracts the month from the literal.
            return GetMonth(ConvertDate(date));
        }

        public string GetMonth(string field)
        {
            return string.Format("CAST(strftime('%m', {0}) AS INTEGER)", field);
        }

        public string GetDay(DateTime date)
        {
            // Same nesting as GetMonth, with '%d' selecting the day of month.
            return GetDay(ConvertDate(date));
        }

        public string GetDay(string field)
        {
            return string.Format("CAST(strftime('%d', {0}) AS INTEGER)", field);
        }

        public string GetYear(DateTime date)
        {
            return GetYear(ConvertDate(date));
        }

        public string GetYear(string field)
        {
            return string.Format("CAST(strftime('%Y', {0}) AS INTEGER)", field);
        }

        public IDbCommand CreateCheckTableUpdateCommand(string tableName)
        {
            // LIMIT 1 keeps the read to at most one row; the statement fails if the table does not
            // exist.
            return CreateCommand("SELECT * FROM " + tableName + " LIMIT 1");
        }

        public string AddLimitToSelectString(string select, int limit)
        {
            // For example, a limit of 50 appends " LIMIT 50", while zero or a negative limit
            // returns the select unchanged.
            if (limit > 0)
            {
                return select + " LIMIT " + limit;
            }
            else
            {
                return select;
            }
        }


        /// <summary>
        /// The connector holds no connections, because each one belongs to the caller that opened
        /// it and is released through CloseConnection.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Blob and any unlisted value map to DbType.Object. VarChar maps to StringFixedLength and
        /// Text to String.
        /// </summary>
        private DbType GetDbType(DataFieldTypes type)
        {
            switch (type)
            {
                case DataFieldTypes.Byte: return DbType.Byte;
                case DataFieldTypes.Boolean: return DbType.Boolean;
                case DataFieldTypes.Date: return DbType.DateTime;
                case DataFieldTypes.Double: return DbType.Double;
                case DataFieldTypes.Integer: return DbType.Int32;
                case DataFieldTypes.Short: return DbType.Int16;
                case DataFieldTypes.Text: return DbType.String;
                case DataFieldTypes.VarChar: return DbType.StringFixedLength;
                case DataFieldTypes.Blob: return DbType.Object;
                default: return DbType.Object;
            }
        }

        /// <summary>
        /// Creates indexes level by level: a block runs when current &lt; n &lt;= new. With current
        /// 1 and new 3, levels 2 and 3 run, and when new &lt;= current nothing runs and the result
        /// is true. Each level uses its own connection. The first failure logs and returns false,
        /// skipping later levels, while indexes already created stay because no transaction is
        /// used. Plain CREATE INDEX fails on an existing name, so rerunning a completed level
        /// returns false.
        /// </summary>
        public bool UpgradeDatabaseIndices(int currentDatabaseIndexLevel, int newDatabaseIndexLevel)
        {
            //All Migrations from Level 0 -> 1
            if ((newDatabaseIndexLevel >= 1) && (currentDatabaseIndexLevel < 1))
            {
                try
                {
                    IDbConnection dbConnection = OpenNewConnection();

                    IDbCommand oneIffMigration = CreateCommand("CREATE INDEX propertykey_index ON DatabaseProperties(PropertyKey);");
                    _logger.Debug(oneIffMigration.CommandText);
                    ExecuteNonQuery(oneIffMigration, dbConnection);
                    oneIffMigration = CreateCommand("CREATE INDEX teammember_idindex ON CalendarConnection(TeamMemberId);");
                    _logger.Debug(oneIffMigration.CommandText);
                    ExecuteNonQuery(oneIffMigration, dbConnection);
                    oneIffMigration = CreateCommand("CREATE INDEX id_deleted_index ON AppointmentCustomerRelation(AppointmentId, IsDeleted);");
                    _logger.Debug(oneIffMigration.CommandText);
                    ExecuteNonQuery(oneIffMigration, dbConnection);
                    oneIffMigration = CreateCommand("CREATE INDEX userid_index ON WorkShift(UserId, IsDeleted);");
                    _logger.Debug(oneIffMigration.CommandText);
                    ExecuteNonQuery(oneIffMigration, dbConnection);
                    oneIffMigration = CreateCommand("CREATE INDEX checkedin_index ON Customers(IsCheckedIn);");
                    _logger.Debug(oneIffMigration.CommandText);
                    ExecuteNonQuery(oneIffMigration, dbConnection);
                    oneIffMigration = CreateCommand("CREATE INDEX ccteammemberid_index ON CalendarConnection(TeamMemberId);");
                    _logger.Debug(oneIffMigration.CommandText);
                    ExecuteNonQuery(oneIffMigration, dbConnection);
                    oneIffMigration = CreateCommand("CREATE INDEX dateammemberid_index ON DayAttendance(TeamMemberId);");
                    _logger.Debug(oneIffMigration.CommandText);
                    ExecuteNonQuery(oneIffMigration, dbConnection);
                    oneIffMigration = CreateCommand("CREATE INDEX workoutcustomer_index ON Workout(CustomerId);");
                    _logger.Debug(oneIffMigration.CommandText);
                    ExecuteNonQuery(oneIffMigration, dbConnection);
                    oneIffMigration = CreateCommand("CREATE INDEX appointmentDateIndices_index ON Appointment(DateEnd,IsIterationTemplate,IterationEnd);");
                    _logger.Debug(oneIffMigration.CommandText);
                    ExecuteNonQuery(oneIffMigration, dbConnection);
                    oneIffMigration = CreateCommand("CREATE INDEX dayAttendanceIndices_index ON DayAttendance(TeammemberId,Day);");
                    _logger.Debug(oneIffMigration.CommandText);
                    ExecuteNonQuery(oneIffMigration, dbConnection);
                    oneIffMigration = CreateCommand("CREATE INDEX workShiftIndices_index ON WorkShift(DateEnd,IsDeleted);");
                    _logger.Debug(oneIffMigration.CommandText);
                    ExecuteNonQuery(oneIffMigration, dbConnection);

                    CloseConnection(dbConnection);
                }
                catch (Exception ex)
                {
                    _logger.Error(ex);
                    return false;
                }
            }

            //All Migrations from Level 0 -> 2
            if ((newDatabaseIndexLevel >= 2) && (currentDatabaseIndexLevel < 2))
            {
                try
                {
                    IDbConnection dbConnection = OpenNewConnection();

                    IDbCommand oneIffMigration = CreateCommand("CREATE INDEX resourceid_index ON Appointment(ResourceId);");
                    _logger.Debug(oneIffMigration.CommandText);
                    ExecuteNonQuery(oneIffMigration, dbConnection);

                    CloseConnection(dbConnection);
                }
                catch (Exception ex)
                {
                    _logger.Error(ex);
                    return false;
                }
            }

            //All Migrations from Level 0 -> 3
            if ((newDatabaseIndexLevel >= 3) && (currentDatabaseIndexLevel < 3))
            {
                try
                {
                    IDbConnection dbConnection = OpenNewConnection();

                    IDbCommand oneIffMigration = CreateCommand("CREATE INDEX OnlineServiceAccountId_index ON Customers(OnlineServiceAccountId);");
                    _logger.Debug(oneIffMigration.CommandText);
                    ExecuteNonQuery(oneIffMigration, dbConnection);
                    oneIffMigration = CreateCommand("CREATE INDEX OnlineServiceUserId_index ON Customers(OnlineServiceUserId);");
                    _logger.Debug(oneIffMigration.CommandText);
                    ExecuteNonQuery(oneIffMigration, dbConnection);

                    oneIffMigration = CreateCommand("CREATE INDEX CustomerId_index ON ChatMessage(CustomerId);");
                    _logger.Debug(oneIffMigration.CommandText);
                    ExecuteNonQuery(oneIffMigration, dbConnection);
                    oneIffMigration = CreateCommand("CREATE INDEX externalMessageId_index ON ChatMessage(ExternalMessageId);");
                    _logger.Debug(oneIffMigration.CommandText);
                    ExecuteNonQuery(oneIffMigration, dbConnection);
                    oneIffMigration = CreateCommand("CREATE INDEX sendOnDateTime_index ON ChatMessage(SendOnDateTime);");
                    _logger.Debug(oneIffMigration.CommandText);
                    ExecuteNonQuery(oneIffMigration, dbConnection);
                    oneIffMigration = CreateCommand("CREATE INDEX lanvario3CustomerId_index ON ChatMessage(Lanvario3CustomerId);");
                    _logger.Debug(oneIffMigration.CommandText);
                    ExecuteNonQuery(oneIffMigration, dbConnection);
                    oneIffMigration = CreateCommand("CREATE INDEX mc3IdSendDate_index ON ChatMessage(Lanvario3CustomerId,SendOnDateTime);");
                    _logger.Debug(oneIffMigration.CommandText);
                    ExecuteNonQuery(oneIffMigration, dbConnection);


                    CloseConnection(dbConnection);
                }
                catch (Exception ex)
                {
                    _logger.Error(ex);
                    return false;
                }
            }

            //All Migrations from Level 0 -> 4
            if ((newDatabaseIndexLevel >= 4) && (currentDatabaseIndexLevel < 4))
            {
                // Declared outside the try so that the catch can log the statement that failed.
                IDbCommand oneIffMigration = null;
                try
                {
                    IDbConnection dbConnection = OpenNewConnection();

                    oneIffMigration = CreateCommand("CREATE INDEX DocumentCheckRelationCheckId_index ON DocumentCheckRelation(CheckId);");
                    _logger.Debug(oneIffMigration.CommandText);
                    ExecuteNonQuery(oneIffMigration, dbConnection);
                    oneIffMigration = CreateCommand("CREATE INDEX DocumentCheckRelationDocumentId_index ON DocumentCheckRelation(DocumentId);");
                    _logger.Debug(oneIffMigration.CommandText);
                    ExecuteNonQuery(oneIffMigration, dbConnection);

                    oneIffMigration = CreateCommand("CREATE INDEX DocumentDataDocumentId_index ON DocumentData(DocumentId);");
                    _logger.Debug(oneIffMigration.CommandText);
                    ExecuteNonQuery(oneIffMigration, dbConnection);
                    oneIffMigration = CreateCommand("CREATE INDEX DocumentDataCustomerId_index ON DocumentData(CustomerId);");
                    _logger.Debug(oneIffMigration.CommandText);
                    ExecuteNonQuery(oneIffMigration, dbConnection);

                    oneIffMigration = CreateCommand("CREATE INDEX DocumentInformationCustomerId_index ON DocumentInformation(CustomerId);");
                    _logger.Debug(oneIffMigration.CommandText);
                    ExecuteNonQuery(oneIffMigration, dbConnection);
                    oneIffMigration = CreateCommand("CREATE INDEX DocumentInformationDocumentId_index ON DocumentInformation(DocumentId);");
                    _logger.Debug(oneIffMigration.CommandText);
                    ExecuteNonQuery(oneIffMigration, dbConnection);
                    oneIffMigration = CreateCommand("CREATE INDEX DocumentInformationApiId_index ON DocumentInformation(ApiId);");
                    _logger.Debug(oneIffMigration.CommandText);
                    ExecuteNonQuery(oneIffMigration, dbConnection);
                    
                    CloseConnection(dbConnection);
                }
                catch (Exception ex)
                {
                    // The prefix is empty when the failure happened before the first command was
                    // created, for example while opening the connection.
                    _logger.Error((oneIffMigration != null ? oneIffMigration.CommandText : null) + "\r\n" + ex);
                    return false;
                }
            }
            
            return true;
        }

        public string FieldName(string fieldName)
        {
            // With the empty quoting character, the name is returned unchanged.
            return (FieldNameDefinitionChar + fieldName + FieldNameDefinitionChar);
        }

        #endregion
    }
}
