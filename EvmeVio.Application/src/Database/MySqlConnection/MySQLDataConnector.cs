/*
 * Connects the application to a MySQL database and supplies the MySQL-specific SQL text behind the
 * IDataConnector interface. Initialize must run first, because it loads the configuration that
 * nearly every other member reads, optionally starts the OpenVPN service and an internal MySQL
 * server, and creates the configured database if it is missing. After that, callers open pooled
 * connections with OpenNewConnection, build commands with CreateCommand or its helpers, run them
 * with ExecuteReader or ExecuteNonQuery, and release them with CloseConnection. The class also
 * maps generic field types to MySQL parameters, dumps the database through mysqldump with a
 * fallback to the server manager, and upgrades indexes level by level; Dispose stops the server
 * and the VPN service.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Diagnostics;
using System.Data.SqlTypes;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

using log4net;
using EvmeVio.Localization;
using MySql.Data.MySqlClient;

using EvmeVio.Application.Globalization;
using EvmeVio.Application.Tools;

namespace EvmeVio.Application.Database.MySqlConnection
{
	using MySqlConnection = MySql.Data.MySqlClient.MySqlConnection;

	/// <summary>
	/// Each instance holds one configuration and at most one internal server manager, both set by
	/// Initialize and torn down by Dispose.
	/// </summary>
	public class MySQLDataConnector : IDataConnector
	{
		/// <summary>
		/// Shared by all instances; most warnings and debug messages are guarded by the matching
		/// IsXxxEnabled check so that no strings are built when that level is off.
		/// </summary>
		private static readonly ILog Logger = LogManager.GetLogger(typeof(MySQLDataConnector));

		/// <summary>
		/// Created once in the constructor and handed out unchanged by DataTypeMapper.
		/// </summary>
		private readonly MySQLDataMapper _dataMapper;

		/// <summary>
		/// Assigned only in Initialize; ConnectionString, OpenNewConnection, ParseDatabaseName,
		/// DumpDatabase and Dispose dereference it, so calling them before Initialize throws a
		/// NullReferenceException.
		/// </summary>
		private MySQLConfiguration _config;
		/// <summary>
		/// Stays null unless the configuration asks for an internal server; Dispose and the dump
		/// fallback check it for null before use.
		/// </summary>
		private MySQLServerManager _server;
		/// <summary>
		/// Replaced in Initialize by the Database value parsed from the connection string; it is
		/// then used for the table-exists query, database creation and the dump fallback.
		/// </summary>
		private string _dbName = "evmevio";

		/// <summary>
		/// Text that DumpDatabase returns; it is reset at the start of each dump once the
		/// executable is found, and stderr lines and error text are appended to it.
		/// </summary>
		private string _dumpReport = "";

		public MySQLDataConnector()
		{
			this._dataMapper = new MySQLDataMapper();
		}

		/// <summary>
		/// Column suffix that schema-building code appends to a key column so MySQL generates its
		/// values.
		/// </summary>
		public string PrimaryKeyDefinition
		{
			get
			{
				return "AUTO_INCREMENT PRIMARY KEY";
			}
		}

		/// <summary>
		/// Backtick that FieldName and CreateDate wrap around identifiers.
		/// </summary>
		public string FieldNameDefinitionChar
		{
			get
			{
				return "`";
			}
		}

		public string DbTypeName
		{
			get
			{
				return "MySql";
			}
		}

		/// <summary>
		/// Returns the configured string unchanged; OpenNewConnection appends the pooling and
		/// timeout options only to the copy it opens.
		/// </summary>
		public string ConnectionString
		{
			get
			{
				return this._config.ConnectionString;
			}
		}

		#region IDataConnector Members

		/// <summary>
		/// Initializes this instance.
		/// </summary>
		/// <param name="configurationNode">The configuration node.</param>
		public void Initialize(XmlNode configurationNode)
		{
			// A missing node is logged and rejected before any state is touched, so _config stays
			// null.
			if (configurationNode == null)
			{
				if (Logger.IsWarnEnabled)
				{
					Logger.Warn("Initialize: No configurationNode given");
				}
				throw (new ArgumentNullException("configurationNode"));
			}

			//read config from xmldb config node
			this._config = new MySQLConfiguration(configurationNode);
			// Every exception in this block, including the connector exception for a failed VPN
			// start, is logged and swallowed, so Initialize returns normally with _config set even
			// when the server or the database could not be prepared.
			try
			{
				//If given, start openVPN service
				if (this._config.StartVPN && !ServiceManager.StartService("OpenVPNService",5000))
				{
					throw new MySqlConnectorException(220301);
				}

				// The flag in the application's key-value store tells other parts whether an
				// internal server is managed here.
				if (this._config.StartInternalServer)
				{
					EvmeVioApplication.Instance["startInternalServer"] = true;

					// Start our own MYSQL Server and monitor it
					this._server = new MySQLServerManager(this, this._config);

					// The server is started before the database check below, so that the check can
					// reach it.
					this._server.StartServer();
				}
				else
				{
					EvmeVioApplication.Instance["startInternalServer"] = false;

					// no own MYSQL Server is used
					MySqlConfigurationManager cfm = new MySqlConfigurationManager(this);
					// Without an internal server, a configuration manager is registered under
					// "common" instead.
					EvmeVioApplication.Instance.Configuration.RegisterConfigurableElement("common", cfm);
				}

				string connectionStringWithoutDatabase = "";
				// Returns the Database value, or "evmevio" when the key is absent; the out string
				// is the connection string with that key-value segment removed, and it stays empty
				// when no Database key exists.
				this._dbName = this.ParseDatabaseName(out connectionStringWithoutDatabase);


				// An empty name, as with "Database=" in the connection string, skips creation.
				if(this._dbName != String.Empty)
				{
					if(Logger.IsDebugEnabled)
					{
						Logger.Debug("Databasename is: " + this._dbName);
					}

					// Create a database if it not exists to avoid connection errors
					this.CheckAndCreateDatabaseIfNotExists(connectionStringWithoutDatabase);
				}
			}
            catch (MySqlException ex)
            {
                // MySQL errors and other errors are logged the same way; neither is rethrown.
                Logger.Error(ex);
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
		}

		/// <summary>
		/// Opens the new connection.
		/// </summary>
		/// <returns></returns>
		public IDbConnection OpenNewConnection()
		{
			// A missing connection string is reported as a connector exception instead of letting
			// the driver fail.
			if (string.IsNullOrEmpty(this._config.ConnectionString))
			{
				if (Logger.IsWarnEnabled)
				{
					Logger.Warn("OpenNewConnection: no connection string available");
				}
				throw new MySqlConnectorException(220101);
			}

			// Appends driver options to the configured string; for example "Server=h;Database=d"
			// becomes "Server=h;Database=d;Convert Zero
			// Datetime=True;pooling=True;MinimumPoolSize=5;..." and so on, with compression, table
			// cache and both timeouts taken from the configuration. With pooling on, closing the
			// connection returns it to a pool of 5 to 50 connections.
			MySqlConnection connection = new MySqlConnection((string.Format("{0};Convert Zero Datetime=True;pooling=True;MinimumPoolSize=5;MaximumPoolSize=50;UseCompression={1};tableCache={2};DefaultTableCacheAge=30;default command timeout={3}; Connection Timeout={4};",
				this._config.ConnectionString, this._config.EnableCompression, this._config.EnableTableCache, this._config.DefaultCommandTimeOut, this._config.ConnectionTimeOut)));

			try
			{
				connection.Open();

				if (Logger.IsInfoEnabled)
				{
					// The hash code is the only handle that links this log line to the close
					// message in CloseConnection.
					Logger.Info("New MySqlConnection " + connection.GetHashCode().ToString() + " as been opened");
				}
				return connection;
			}
			catch (MySqlException mysqlEx)
			{
				Logger.Error("Cannot open MySqlConnection", mysqlEx);
				// Turns the driver error into an exception for the caller: error numbers with a
				// known class go through ShowWarning, and any other number becomes a
				// MySqlConnectorException.
				this.ProcessMySqlException(mysqlEx);

				return null;
			}
		}

		/// <summary>
		/// Fields the name.
		/// </summary>
		/// <param name="fieldName">Name of the field.</param>
		/// <returns></returns>
		public string FieldName(string fieldName)
		{
			// For example "Name" becomes "`Name`".
			return this.FieldNameDefinitionChar + fieldName + this.FieldNameDefinitionChar;
		}

		/// <summary>
		/// Creates the command.
		/// </summary>
		/// <param name="commandText">The command text.</param>
		/// <returns></returns>
		public IDbCommand CreateCommand(string commandText)
		{
			// Null and empty text are rejected separately with different exception types;
			// whitespace-only text passes.
			if (commandText == null)
			{
				if (Logger.IsWarnEnabled)
				{
					Logger.Warn("CreateCommand: parameter \"commandText\" is null");
				}
				throw new ArgumentNullException("commandText");
			}
			if (commandText == string.Empty)
			{
				if (Logger.IsWarnEnabled)
				{
					Logger.Warn("CreateCommand: parameter \"commandText\" is empty");
				}
				throw new ArgumentException("commandText must not be empty");
			}

			try
			{
				// The command has no connection yet; ExecuteReader or ExecuteNonQuery attaches one
				// before running it.
				MySqlCommand command = new MySqlCommand(commandText);
				if (Logger.IsDebugEnabled)
				{
					Logger.Debug("New MySqlCommand has been created: " + commandText);
				}
				return command;
			}
			catch (MySqlException mysqlEx)
			{
				Logger.Error("Cannot create MySqlCommand", mysqlEx);
				throw new MySqlConnectorException(220201, mysqlEx, commandText, mysqlEx.Message);
			}
		}

		public IDbCommand CreateTableExistsCommand(string tableName)
		{
			// Schema and table name are passed as parameters, so only tables in the configured
			// database count; a returned row means the table exists.
			IDbCommand command = this.CreateCommand("SELECT table_name FROM information_schema.tables WHERE table_schema=@schemaName AND table_name=@tableName");
			command.Parameters.Add(new MySqlParameter("@schemaName", this._dbName));
			command.Parameters.Add(new MySqlParameter("@tableName", tableName));
			return command;
		}

		public IDbCommand CreateLastIndexCommand(string tableName)
		{
			// LAST_INSERT_ID is kept per connection, so this must run on the same connection as
			// the insert; the SELECT yields that value once per row of the table and no row for an
			// empty table.
			return this.CreateCommand("SELECT LAST_INSERT_ID() FROM " + tableName);
		}

		public IDbCommand CreateAddIndexCommand(string tableName, string keyName)
		{
			// Only the key name is backtick-quoted; for ("Customers","Name") the text is "ALTER
			// TABLE Customers ADD INDEX(`Name`)".
			return this.CreateCommand("ALTER TABLE " + tableName + " ADD INDEX(`" + keyName + "`)");
		}

		/// <summary>
		/// Executes the reader.
		/// </summary>
		/// <param name="command">The command.</param>
		/// <param name="connection">The connection.</param>
		/// <returns></returns>
		public IDataReader ExecuteReader(IDbCommand command, IDbConnection connection)
		{
			if (command == null)
			{
				if (Logger.IsWarnEnabled)
				{
					Logger.Warn("ExecuteReader: parameter \"command\" is null");
				}
				throw new ArgumentNullException("command");
			}
			if (connection == null)
			{
				if (Logger.IsWarnEnabled)
				{
					Logger.Warn("ExecuteReader: parameter \"connection\" is null");
				}
				throw new ArgumentNullException("connection");
			}
			
			try
			{
				// Unlike ExecuteNonQuery and CloseConnection, a foreign connection type is
				// answered with null and not with an exception.
				if (!(connection is MySqlConnection))
				{
					Logger.Warn("ExecuteReader: the used connection is no MySqlConnection");
					return null;
				}

				command.Connection = connection;
				// The cast requires a MySqlCommand, as CreateCommand produces; the reader stays
				// open, and the caller must close it before running another command on the same
				// connection.
				MySqlDataReader reader = ((MySqlCommand)command).ExecuteReader();
				if (Logger.IsDebugEnabled)
				{
					Logger.Debug("ExecuteReader: command has been executed on connection " + connection.GetHashCode().ToString());
				}
				return reader;
			}
			catch (MySqlException mysqlEx)
			{
				if (Logger.IsErrorEnabled)
				{
					Logger.Error("Cannot execute MySqlCommand", mysqlEx);
				}
				// The failing SQL text and the driver message travel with the wrapped exception.
				throw new MySqlConnectorException(220203, mysqlEx, command.CommandText, mysqlEx.Message);
			}
		}

		/// <summary>
		/// Executes the non query.
		/// </summary>
		/// <param name="command">The command.</param>
		/// <param name="connection">The connection.</param>
		/// <returns></returns>
		public int ExecuteNonQuery(IDbCommand command, IDbConnection connection)
		{
			if (command == null)
			{
				if (Logger.IsWarnEnabled)
				{
					Logger.Warn("ExecuteNonQuery: parameter \"command\" is null");
				}
				throw new ArgumentNullException("command");
			}
			if (connection == null)
			{
				if (Logger.IsWarnEnabled)
				{
					Logger.Warn("ExecuteNonQuery: parameter \"connection\" is null");
				}
				throw new ArgumentNullException("connection");
			}

			try
			{
				if (!(connection is MySqlConnection))
				{
					Logger.Warn("ExecuteNonQuery: the used connection is no MySqlConnection");
					// This plain Exception is not a MySqlException, so it passes the handler below
					// and reaches the caller unwrapped.
					throw new Exception("No connection available");
				}

				command.Connection = connection;
				// Returns the affected row count reported by the driver; for ALTER TABLE and
				// CREATE statements that count carries little meaning.
				int rowsAffected = command.ExecuteNonQuery();
				if (Logger.IsDebugEnabled)
				{
					Logger.Debug("ExecuteNonQuery: command has been executed on connection " + connection.GetHashCode().ToString() +
						", " + rowsAffected.ToString() + " rows have been affected");
				}
				return rowsAffected;
			}
			catch (MySqlException mysqlEx)
			{
				if (Logger.IsErrorEnabled)
				{
					Logger.Error("Cannot execute MySqlCommand", mysqlEx);
				}
				throw new MySqlConnectorException(220205, mysqlEx, command.CommandText, mysqlEx.Message);
			}
		}

		/// <summary>
		/// Closes the connection.
		/// </summary>
		/// <param name="connection">The connection.</param>
		public void CloseConnection(IDbConnection connection)
		{
			if (connection == null)
			{
				if (Logger.IsWarnEnabled)
				{
					Logger.Warn("CloseConnection: parameter \"connection\" is null");
				}
				throw new ArgumentNullException("connection");
			}

			try
			{
				if (!(connection is MySqlConnection))
				{
					Logger.Warn("CloseConnection: the used connection is no MySqlConnection");
					throw new Exception("No connection available");
				}

				// Close returns the connection to the pool and Dispose releases the object, so the
				// connection must not be reused afterwards.
				connection.Close();
				if (Logger.IsInfoEnabled)
				{
					Logger.Info("MySqlConnection " + connection.GetHashCode().ToString() + " has been closed");
				}
				connection.Dispose();
			}
			catch (MySqlException mysqlEx)
			{
				if (Logger.IsErrorEnabled)
				{
					Logger.Error("Cannot close MySqlConnection", mysqlEx);
				}
				throw new MySqlConnectorException(220104, mysqlEx, mysqlEx.Message);
			}
		}

		public IDataTypeMapper DataTypeMapper
		{
			get
			{
				return this._dataMapper;
			}
		}

		/// <summary>
		/// A format string for the caller: string.Format(NOTOperation, "a = 1") gives "NOT a = 1".
		/// </summary>
		public string NOTOperation
		{
			get
			{
				return "NOT " + "{0}";
			}
		}

		public IDbDataParameter CreateParameter(DataFieldTypes type, string paramId, object obj)
		{
			// The MySQL type comes from GetDbType; the blob branch below overrides it.
			MySqlParameter blobParam = new MySqlParameter()
			{
				ParameterName = paramId,
				MySqlDbType = MySQLDataConnector.GetDbType(type)
			};

            // obj must then be a non-null bool, since unboxing null or another type throws; it is
            // stored as 1 or 0 to match the Bit type, and ReadAndConvertObject reads it back as an
            // integer.
            if (type == DataFieldTypes.Boolean)
            {
                if ((bool)obj)
                    obj = 1;
                else
                    obj = 0;
            }

            // obj must be a byte array here; Size is set to its length, and the type is set to
            // LongBlob, the same value GetDbType returns for Blob.
            if (type == DataFieldTypes.Blob)
            {
                byte[] param = (byte[])obj;
                blobParam.Value = param;
                blobParam.Size = param.Length;
                blobParam.MySqlDbType = MySqlDbType.LongBlob;
            }
            else
            {
                blobParam.Value = obj;
            }

			return blobParam;
		}

		public object ReadAndConvertObject(Type objectType, IDataReader reader, int ordinal)
		{
			object readObject = null;

			// Nullable types are read as their underlying type, so int? goes through GetInt32; the
			// method does not test for DBNull, so callers must handle NULL columns before calling
			// it.
			if (Nullable.GetUnderlyingType(objectType) != null)
			{
				objectType = Nullable.GetUnderlyingType(objectType);
			}
			
            // INT
			if (objectType == typeof(int))
			{
				readObject = reader.GetInt32(ordinal);
			}
            // SHORT
			else if (objectType == typeof(short))
			{
				readObject = reader.GetInt16(ordinal);
			}
            // STRING
			else if (objectType == typeof(string))
			{
				readObject = reader.GetString(ordinal);
			}
            // DATETIME
			else if (objectType == typeof(DateTime))
			{
				readObject = reader.GetDateTime(ordinal);
			}
            // BYTE
			else if (objectType == typeof(byte))
			{
				readObject = reader.GetByte(ordinal);
			}
            // BOOL
			else if (objectType == typeof(bool))
			{
				// Only a stored 1 becomes true; 0 and any other number become false.
				readObject = (reader.GetInt32(ordinal) == 1);
			}
            else if (objectType == typeof(double))
            {
                readObject = reader.GetDouble(ordinal);
            }
			// OBJECT
			else if (objectType == typeof(object))
			{
				// For object the provider's own value is returned unconverted.
				readObject = reader.GetValue(ordinal);
			}

			// Any type not listed above, such as long or decimal, yields null.
			return readObject;
		}

		#endregion

		/// <summary>
		/// Looks up the headline and text for the warning ID and a common footer stored under
		/// 219999, logs the error as fatal, and then throws with all three joined; it never returns
		/// normally.
		/// </summary>
		private static void ShowWarning(int warningID, MySqlException error)
		{
			string headline = GlobalizationManager.Instance.GetString("warnings", DictionaryType.System, "dBConnectionHeadline." + warningID.ToString());
			
			string txt = GlobalizationManager.Instance.GetString("warnings", DictionaryType.System, "dBConnection." + warningID.ToString());
			// The dictionary holds line breaks as the four characters backslash r backslash n, and
			// they are turned into real line breaks here.
			txt = txt.Replace("\\r\\n", "\r\n");

			string common = GlobalizationManager.Instance.GetString("warnings", DictionaryType.System, "dBConnection." + 219999.ToString());
			common = common.Replace("\\r\\n", "\r\n");
			
			MySQLDataConnector.Logger.Fatal(error);

			throw new Exception(headline + "\r\n\r\n" + txt + "\r\n________________________________________________________\r\n\r\n" + common, error); 
		}

		private void ProcessMySqlException(MySqlException error)
		{
			// unable to connect: 1042, 1081,
			// wrong ip: 1042
			// network error: 1042
			// mysql server issue: 1042
			GenericErrorClasses errorClass;
			// Sorts driver error numbers into a few classes; for example 1045 becomes
			// AccessDenied, whose value 210003 selects the keys "dBConnectionHeadline.210003" and
			// "dBConnection.210003".
			switch (error.Number)
			{
				case 1042:
					errorClass = GenericErrorClasses.UnableToConnect;
					break;
				case 1081:		// Can't start server: can't create TCP/IP socket
					errorClass = GenericErrorClasses.UnableToConnect;
					break;
				case 1044:		// Access denied for user
					errorClass = GenericErrorClasses.AccessDenied;
					break;
				case 1045:		// Access denied for user as user@host
					errorClass = GenericErrorClasses.AccessDenied;
					break;
				case 1227:		// Access denied for user as user@host
					errorClass = GenericErrorClasses.AccessDenied;
					break;
				case 1698:		// Access denied for user as user@host
					errorClass = GenericErrorClasses.AccessDenied;
					break;
				case 1040:		// too many connections already
					errorClass = GenericErrorClasses.Overload;
					break;
				case 1041:		// out of memory
					errorClass = GenericErrorClasses.Overload;
					break;
				case 1037:		// out of memory, sort buffer
					errorClass = GenericErrorClasses.Overload;
					break;
				case 1038:		// out of memory (buffer full)
					errorClass = GenericErrorClasses.Overload;
					break;
				case 1205:		// lock wait timeout
					errorClass = GenericErrorClasses.Overload;
					break;
				case 1226:		// max_questions querty per connection exceeds limit
					errorClass = GenericErrorClasses.Overload;
					break;
				case 1159:		// net read timeout
					errorClass = GenericErrorClasses.Timeout;
					break;
				case 1161:		// net write timeout
					errorClass = GenericErrorClasses.Timeout;
					break;
				case 1862:		// password is password expired
					errorClass = GenericErrorClasses.PasswordExpired;
					break;
				default:
					// Unclassified numbers are reported with the connection string passed through
					// EncodeConnectionString and with the number and message of the error.
					throw new MySqlConnectorException(220102, error, ApplicationHelperTools.EncodeConnectionString(this._config.ConnectionString), error.Number.ToString() + ": " + error.Message);
			}

			// The enum value serves as the warning ID for the dictionary keys in ShowWarning.
			MySQLDataConnector.ShowWarning((int)errorClass,error);

			// send quit
			EvmeVioApplication.SendQuitSignal();
		}

		private void CheckAndCreateDatabaseIfNotExists(string conString)
		{
			// conString lacks the Database pair, so the connection opens even while the database
			// is missing; an exception here propagates to the handlers in Initialize.
			MySqlConnection sqlCon = new MySqlConnection(conString);
			sqlCon.Open();

			// A row in SCHEMATA means the database exists; the name is passed as a parameter.
			MySqlCommand checkCommand = new MySqlCommand("SELECT SCHEMA_NAME FROM INFORMATION_SCHEMA.SCHEMATA WHERE SCHEMA_NAME = @schemaName", sqlCon);
			checkCommand.Parameters.AddWithValue("@schemaName", this._dbName);
			bool createDB = false;
			using (MySqlDataReader reader = checkCommand.ExecuteReader())
			{
				if (!reader.HasRows)
				{
					createDB = true;
				}

				// The reader is closed before the CREATE runs, because the connection cannot run a
				// second command while a reader is open.
				reader.Close();
			}
			if (createDB)
			{
				if (Logger.IsInfoEnabled)
				{
					Logger.Info("Database " + this._dbName + " does not exists. Creating now...");
				}

				// CREATE DATABASE cannot take a parameter, so the name is quoted as an identifier
				// and any backtick inside it is doubled: a`b becomes `a``b`.
				MySqlCommand creator = new MySqlCommand("CREATE DATABASE `" + this._dbName.Replace("`", "``") + "`;", sqlCon);
				creator.ExecuteNonQuery();
			}
			sqlCon.Close();
		}



		private string ParseDatabaseName(out string connectionStringWithoutDatabase)
		{
			// Splits on semicolons into key-value segments; empty segments just fail the match
			// below.
			string[] connStrings = this._config.ConnectionString.Split(Convert.ToChar(";"));

			string dbName = "evmevio";

			connectionStringWithoutDatabase = "";

			foreach(string connKeyValuePairs in connStrings)
			{
				// A segment that holds more than one '=' splits into more than two parts and is
				// ignored.
				string[] keyValueSplitArr  = connKeyValuePairs.Trim().Split(Convert.ToChar("="));

				// The key is matched case-insensitively, but only the spelling "database" counts.
				if (keyValueSplitArr.Length == 2 && keyValueSplitArr[0].Trim().ToLower() == "database")
				{
					dbName = keyValueSplitArr[1].Trim();
					// Removes the untrimmed segment from the full string;
					// "Server=h;Database=shop;Uid=u" yields "shop" and "Server=h;;Uid=u".
					connectionStringWithoutDatabase = this._config.ConnectionString.Replace(connKeyValuePairs,"");
					break;
				}
			}

			return dbName;
		}

		public string ConvertDate(DateTime date)
		{
			// Produces a quoted literal in the form 'yyyy-MM-dd' for embedding in SQL text.
			return "'" + date.ToString("yyyy-MM-dd") + "'";
		}

        public string ConvertDateTime(DateTime date)
        {
            // Adds the time with up to seven fractional-second digits; the F specifiers drop
            // trailing zeros.
            return "'" + date.ToString("yyyy-MM-dd HH:mm:ss.FFFFFFF") + "'";
        }

		public string CreateDate(string fieldName)
		{
			// For example "Start" becomes "date(`Start`)", which strips the time part in SQL.
			return "date(" + this.FieldNameDefinitionChar + fieldName + this.FieldNameDefinitionChar + ")";
		}

		#region DatePart

			public string GetDatePart(DatePart datePart, string data)
			{
				string statement;

				// Hour and any value not listed fall to the default "HOUR".
				switch (datePart)
				{
					case EvmeVio.Application.Database.DatePart.Minute:
						statement = "MINUTE";
						break;
					case EvmeVio.Application.Database.DatePart.Second:
						statement = "SECOND";
						break;
					case EvmeVio.Application.Database.DatePart.Day:
						statement = "DAY";
						break;
					case EvmeVio.Application.Database.DatePart.Month:
						statement = "MONTH";
						break;
					case EvmeVio.Application.Database.DatePart.Year:
						statement = "YEAR";
						break;
					default:
						statement = "HOUR";
						break;
				}

				// For example (Month, "`Start`") gives "EXTRACT(MONTH FROM `Start`)"; data is
				// inserted unchanged, so the caller quotes it.
				return string.Format("EXTRACT({0} FROM {1})", statement, data);
			}

			public string GetMonth(DateTime date)
			{
				// The date becomes a quoted literal through ConvertDate and then goes through the
				// string overload.
				return GetMonth(this.ConvertDate(date));
			}

			public string GetMonth(string field)
			{
				// DATE_FORMAT with %m returns the month as two-digit text such as '03', not a
				// number; %d and %Y below work the same way for day and year.
				return string.Format("DATE_FORMAT({0}, '%m')", field);
			}

			public string GetDay(DateTime date)
			{
				return GetDay(this.ConvertDate(date));
			}

			public string GetDay(string field)
			{
				return string.Format("DATE_FORMAT({0}, '%d')", field);
			}

			public string GetYear(DateTime date)
			{
				return GetYear(this.ConvertDate(date));
			}

			public string GetYear(string field)
			{
				return string.Format("DATE_FORMAT({0}, '%Y')", field);
			}

		#endregion

		public IDbCommand CreateCheckTableUpdateCommand(string tableName)
		{
			// Reads the first row by `id`, so the table needs an `id` column.
			return this.CreateCommand("SELECT * FROM " + tableName + " ORDER BY `id` LIMIT 1");
		}

		/// <summary>
		/// A limit of zero or less returns the statement unchanged; ("SELECT * FROM t", 10) gives
		/// "SELECT * FROM t LIMIT 10".
		/// </summary>
		public string AddLimitToSelectString(string select, int limit)
		{
			if (limit > 0)
			{
				return select + " LIMIT " + limit.ToString();
			}

			return select;
		}

		/// <summary>
		/// Stops the internal server when one is running, then stops the VPN service if the
		/// configuration started it; _config must have been set by Initialize.
		/// </summary>
		public void Dispose()
		{
			// If own server is used
			if (this._server!=null && this._server.IsRunning)
			{
				// kill first child = mysqld
				this._server.StopServer();
			}

			//If given, stop openVPN service
			if (this._config.StartVPN && !ServiceManager.StopService("OpenVPNService",5000))
			{
				// A failed VPN stop throws only after the server has already been stopped.
				throw new MySqlConnectorException(220302);
			}
		}

		/// <summary>
		/// The non-negative values become warning IDs in ShowWarning and therefore suffixes of
		/// dictionary keys.
		/// </summary>
		private enum GenericErrorClasses
		{
			Unknown = -1,
			UnableToConnect = 210001,
			Timeout = 210002,
			AccessDenied = 210003,
			Overload = 210004,
			PasswordExpired = 210005
		}

		private struct ConnectionInformation
		{
			public Thread ExecutingThread;
		}

		#region convert generic to mysql specific types

		/// <summary>
		/// Boolean maps to Bit and Date to DateTime; any type not listed falls back to Blob.
		/// </summary>
		private static MySqlDbType GetDbType(DataFieldTypes type)
		{
			switch (type)
			{
				case DataFieldTypes.Byte:
					return MySqlDbType.Byte;
				case DataFieldTypes.Boolean:
					return MySqlDbType.Bit;
				case DataFieldTypes.Date:
					return MySqlDbType.DateTime;
				case DataFieldTypes.Double:
					return MySqlDbType.Double;
				case DataFieldTypes.Integer:
					return MySqlDbType.Int32;
				case DataFieldTypes.Short:
					return MySqlDbType.Int16;
				case DataFieldTypes.Text:
					return MySqlDbType.LongText;
				case DataFieldTypes.VarChar:
					return MySqlDbType.VarChar;
				case DataFieldTypes.Blob:
					return MySqlDbType.LongBlob;
				default:
					return MySqlDbType.Blob;
			}
		}

		#endregion

		/// <summary>
		/// Receives mysqldump's stderr lines; a null line marks the end of the stream and is
		/// skipped.
		/// </summary>
		private void ProcessOutputDataReceived(object sender, DataReceivedEventArgs e)
		{
			if (e.Data != null)
			{
				this._dumpReport += e.Data + "\r\n";
			}
		}

		/// <summary>
		/// Dumps the database.
		/// </summary>
		/// <param name="filename">The filename.</param>
		/// <returns></returns>
		public string DumpDatabase(string filename)
		{
			try
			{
				// mysqldump.exe is expected in the same folder as the configured server binary.
				string executable = Path.Combine(Path.GetDirectoryName(this._config.InternalServerBin), "mysqldump.exe");

				// When mysqldump.exe does not exist, no backup is possible
				if (!File.Exists(executable))
				{
					// A missing tool is reported as a warning, and an empty report is returned
					// without touching _dumpReport.
					EvmeVioApplication.Warn(200001, "datalayer", EvmeVio.Localization.Application.MySQL_NoDumpExecutable);

					return "";
				}

				string port;
				// The port pair is taken out first because SqlConnectionStringBuilder throws
				// ArgumentException on keywords it does not know; any other unknown keyword also
				// throws, which leads to the fallback in the catch below.
				System.Data.SqlClient.SqlConnectionStringBuilder mysqlConnectionStr = new System.Data.SqlClient.SqlConnectionStringBuilder(this.microSoftConformConnectionString(this._config.ConnectionString, out port));
				// Arguments for integrated security: host, database, UTF-8, blobs as hex, an error
				// log file, and -r to write the dump to filename.
				string args = " -h" + mysqlConnectionStr.DataSource + " " + mysqlConnectionStr.InitialCatalog + " --default-character-set=utf8 --hex-blob --log-error=\"e:\\sqldumperror.txt\" -r\"" + filename +"\"";
				if (!mysqlConnectionStr.IntegratedSecurity)
				{
					// With a user ID the arguments are rebuilt with -u, a -p only when a password
					// exists, and the port text right after the host; for Port=3307 the host part
					// reads " -hh --port=3307".
					args = " -u" + mysqlConnectionStr.UserID + (string.IsNullOrEmpty(mysqlConnectionStr.Password)?"":(" -p" + mysqlConnectionStr.Password)) + " -h" + mysqlConnectionStr.DataSource + (string.IsNullOrEmpty(port)?"":port) + " " + mysqlConnectionStr.InitialCatalog + " --default-character-set=utf8 --hex-blob -r\"" + filename +"\"";
				}
				// The report starts fresh with the executable path, and stderr lines follow it.
				this._dumpReport = "Executable=" + executable + "\r\n==============================\r\n";

				ProcessStartInfo start = new ProcessStartInfo(executable, args);
				start.WorkingDirectory = Path.GetDirectoryName(executable);
				start.RedirectStandardOutput = false;
				// Only stderr is captured, since -r writes the dump itself to the file;
				// redirection requires UseShellExecute to be false.
				start.RedirectStandardError = true;
				start.UseShellExecute = false;
                start.Verb = "runas";
				start.CreateNoWindow = true; 

				Process p = new Process();

                Logger.Info("SQLDUMP: " + p);

				p.StartInfo = start;
				p.EnableRaisingEvents = true;
				// The handler is attached before Start, and BeginErrorReadLine may only be called
				// after Start.
				p.ErrorDataReceived += this.ProcessOutputDataReceived;
				p.Start();
				p.BeginErrorReadLine();
				// The parameterless WaitForExit also waits for the asynchronous stderr handler to
				// finish, so the report is complete before it is returned.
				p.WaitForExit();
			}
			catch (Exception err)
			{
				// Any exception above, whether from path handling, the string builder or the
				// process start, leads to the fallback.
				Logger.Error("MySQL: Error using mysqldump.exe:", err);

				this._dumpReport += err.ToString() + "\r\n";
				this._dumpReport += "Switching to internal fallback method!\r\n";

				Logger.Warn("MySQL: Using Fallback Method");


				try
				{
						// The fallback exists only with a managed internal server; otherwise the
						// report contains just the error text.
						if (this._server != null)
						{
							this._server.DumpDatabase(filename, this._dbName);
						}
				}
				catch (Exception err2)
				{
					Logger.Error("MySQL: Error using mysqldump.exe:", err2);
					this._dumpReport += "Internal fallback failed:\r\n" + err2.ToString();
				}
			}

			// Returns the header and stderr lines, or the error text and fallback messages.
			return this._dumpReport;
		}

		private string microSoftConformConnectionString(string connectionString, out string port)
		{
			// The search is case-insensitive; without a port key the string is returned unchanged
			// and port is empty.
			if (!connectionString.ToLower().Contains("port="))
			{
				port = "";
				return connectionString;
			}

			int start = connectionString.ToLower().IndexOf("port=");
			// The pair ends at the next semicolon after "port=", otherwise at the next space,
			// otherwise at the end of the string.
			int end = connectionString.ToLower().IndexOf(";", start);
			if (end < 0)
			{
				end = connectionString.ToLower().IndexOf(" ",start);
			}
			if (end < 0)
			{
				end = connectionString.Length;
			}
			// The pair is lowercased and prefixed for mysqldump: "Port=3307" becomes "
			// --port=3307".
			port = " --" + connectionString.ToLower().Substring(start, end - start);
			port.Replace(";", "");

			// Only the pair is removed, so its semicolon stays: "Server=h;Port=3307;Database=d"
			// becomes "Server=h;;Database=d".
			return connectionString.Remove(start, end-start);
		}


		#region Indexes

		/// <summary>
		/// Upgrades the databases indices.
		/// </summary>
		/// <param name="currentDatabaseIndexLevel">The current index level.</param>
		/// <param name="newDatabaseIndexLevel">The new database index level.</param>
		public bool UpgradeDatabaseIndices(int currentDatabaseIndexLevel, int newDatabaseIndexLevel)
		{
			// Database index level for patch 1.
			// will be handled in accord to transaction
			if (newDatabaseIndexLevel>= 1 && currentDatabaseIndexLevel < 1)
			{
				// A level block runs when the target level is at least its level and the current
				// level is below it, so moving from 1 to 3 runs blocks 2 and 3. Each block uses
				// its own connection, and the first failure logs the error and returns false, so
				// later blocks are skipped. MySQL commits each ALTER TABLE at once, so indexes
				// added before a failure remain.
				try
				{
					// open new connection
					IDbConnection connection = this.OpenNewConnection();

					IDbCommand command = this.CreateCommand("ALTER TABLE `DatabaseProperties` ADD INDEX (`PropertyKey`)");
					Logger.Debug(command.CommandText);
					this.ExecuteNonQuery(command, connection);

					command = this.CreateCommand("ALTER TABLE `CalendarConnection` ADD INDEX (`TeamMemberId`)");
					Logger.Debug(command.CommandText);
					this.ExecuteNonQuery(command, connection);

                    command = this.CreateCommand("ALTER TABLE `AppointmentCustomerRelation` ADD INDEX (`AppointmentId`,`IsDeleted`)");
					Logger.Debug(command.CommandText);
					this.ExecuteNonQuery(command, connection);

					command = this.CreateCommand("ALTER TABLE `WorkShift` ADD INDEX (`UserId`,`IsDeleted`)");
                    Logger.Debug(command.CommandText);
                    this.ExecuteNonQuery(command, connection);

                    command = this.CreateCommand("ALTER TABLE `Customers` ADD INDEX (`IsCheckedIn`)");
                    Logger.Debug(command.CommandText);
                    this.ExecuteNonQuery(command, connection);

                    command = this.CreateCommand("ALTER TABLE `CalendarConnection` ADD INDEX (`TeamMemberId`)");
                    Logger.Debug(command.CommandText);
                    this.ExecuteNonQuery(command, connection);
                    
                    command = this.CreateCommand("ALTER TABLE `DayAttendance` ADD INDEX (`TeamMemberId`)");
                    Logger.Debug(command.CommandText);
                    this.ExecuteNonQuery(command, connection);

                    command = this.CreateCommand("ALTER TABLE `Workout` ADD INDEX (`CustomerId`)");
                    Logger.Debug(command.CommandText);
                    this.ExecuteNonQuery(command, connection);

                    command = this.CreateCommand("ALTER TABLE `Appointment` ADD INDEX(`DateEnd`,`IsIterationTemplate`,`IterationEnd`)");
                    Logger.Debug(command.CommandText);
                    this.ExecuteNonQuery(command, connection);

                    command = this.CreateCommand("ALTER TABLE `DayAttendance` ADD INDEX(`TeammemberId`,`Day`)");
                    Logger.Debug(command.CommandText);
                    this.ExecuteNonQuery(command, connection);

                    command = this.CreateCommand("ALTER TABLE `WorkShift` ADD INDEX(`DateEnd`,`IsDeleted`)");
                    Logger.Debug(command.CommandText);
                    this.ExecuteNonQuery(command, connection);

					this.CloseConnection(connection);
				}
				catch (Exception err)
				{
					Logger.Error(err);
					return false;
				}
			}

			// Database index level for patch 2.
			// will be handled in accord to transaction
			if (newDatabaseIndexLevel >= 2 && currentDatabaseIndexLevel < 2)
			{
				try
				{
					// open new connection
					IDbConnection connection = this.OpenNewConnection();

					IDbCommand command = this.CreateCommand("ALTER TABLE `Appointment` ADD INDEX(`ResourceId`)");
					Logger.Debug(command.CommandText);
					this.ExecuteNonQuery(command, connection);

					this.CloseConnection(connection);
				}
				catch (Exception err)
				{
					Logger.Error(err);
					return false;
				}
			}

			// Database index level for patch 3.
			// will be handled in accord to transaction
			if (newDatabaseIndexLevel >= 3 && currentDatabaseIndexLevel < 3)
			{
				try
				{
					// open new connection
					IDbConnection connection = this.OpenNewConnection();

					IDbCommand command = this.CreateCommand("ALTER TABLE `Customers` ADD INDEX(`OnlineServiceAccountId`)");
					Logger.Debug(command.CommandText);
					this.ExecuteNonQuery(command, connection);

					command = this.CreateCommand("ALTER TABLE `Customers` ADD INDEX(`OnlineServiceUserId`)");
					Logger.Debug(command.CommandText);
					this.ExecuteNonQuery(command, connection);

					command = this.CreateCommand("ALTER TABLE `ChatMessage` ADD INDEX(`CustomerId`)");
					Logger.Debug(command.CommandText);
					this.ExecuteNonQuery(command, connection);

					command = this.CreateCommand("ALTER TABLE `ChatMessage` ADD INDEX(`ExternalMessageId`)");
					Logger.Debug(command.CommandText);
					this.ExecuteNonQuery(command, connection);

					command = this.CreateCommand("ALTER TABLE `ChatMessage` ADD INDEX(`SendOnDateTime`)");
					Logger.Debug(command.CommandText);
					this.ExecuteNonQuery(command, connection);

					command = this.CreateCommand("ALTER TABLE `ChatMessage` ADD INDEX(`Lanvario3CustomerId`)");
					Logger.Debug(command.CommandText);
					this.ExecuteNonQuery(command, connection);

					command = this.CreateCommand("ALTER TABLE `ChatMessage` ADD INDEX(`Lanvario3CustomerId`,`SendOnDateTime`)");
					Logger.Debug(command.CommandText);
					this.ExecuteNonQuery(command, connection);

					this.CloseConnection(connection);
				}
				catch (Exception err)
				{
					Logger.Error(err);
					return false;
				}
			}

			// Database index level for patch 4.
			// will be handled in accord to transaction
			if (newDatabaseIndexLevel >= 4 && currentDatabaseIndexLevel < 4)
			{
				// Declared outside the try so that the catch can log which statement failed.
				IDbCommand command = null;
				try
				{
					// open new connection
					IDbConnection connection = this.OpenNewConnection();

					command = this.CreateCommand("ALTER TABLE `DocumentCheckRelation` ADD INDEX(`CheckId`)");
					Logger.Debug(command.CommandText);
					this.ExecuteNonQuery(command, connection);

					command = this.CreateCommand("ALTER TABLE `DocumentCheckRelation` ADD INDEX(`DocumentId`)");
					Logger.Debug(command.CommandText);
					this.ExecuteNonQuery(command, connection);

					command = this.CreateCommand("ALTER TABLE `DocumentData` ADD INDEX(`DocumentId`)");
					Logger.Debug(command.CommandText);
					this.ExecuteNonQuery(command, connection);

					command = this.CreateCommand("ALTER TABLE `DocumentData` ADD INDEX(`CustomerId`)");
					Logger.Debug(command.CommandText);
					this.ExecuteNonQuery(command, connection);

                    command = this.CreateCommand("ALTER TABLE `DocumentInformation` ADD INDEX(`CustomerId`)");
					Logger.Debug(command.CommandText);
					this.ExecuteNonQuery(command, connection);

					command = this.CreateCommand("ALTER TABLE `DocumentInformation` ADD INDEX(`DocumentId`)");
					Logger.Debug(command.CommandText);
					this.ExecuteNonQuery(command, connection);
							
					command = this.CreateCommand("ALTER TABLE `DocumentInformation` ADD INDEX(`ApiId`)");
					Logger.Debug(command.CommandText);
					this.ExecuteNonQuery(command, connection);

					this.CloseConnection(connection);
				}
				catch(Exception err)
				{
					Logger.Error((command!=null?command.CommandText:"") + "\r\n" + err);
					return false;
				}
			}

			// True when every block that applied succeeded, and also when none applied because the
			// target level was not above the current one.
			return true;
		}

		#endregion

	}
}
