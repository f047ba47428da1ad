/*
 * Implements the data connector for Microsoft SQL Server. Initialize reads a connection string
 * from an XML configuration node; after that, OpenNewConnection hands out opened SqlConnections
 * that callers own and hand back through CloseConnection. CreateCommand and its helpers build
 * commands without a connection, and ExecuteReader or ExecuteNonQuery attaches the caller's
 * connection just before running them. Parameter creation, value reading and the SQL fragment
 * builders share one storage rule: booleans live in tinyint columns as 1 or 0.
 * UpgradeDatabaseIndices adds indexes level by level, on connections it opens itself.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml;
using EvmeVio.Application.Database.Attributes;
using log4net;

namespace EvmeVio.Application.Database.MicrosoftSQL
{

    public class MSSQLDataConnector : IDataConnector, IDisposable
    {
        private static readonly ILog
            _logger = LogManager.GetLogger(typeof(MSSQLDataConnector));

        private readonly MSSQLDataMapper _dataMapper;
        /// <summary>
        /// Null until Initialize has run; OpenNewConnection refuses to work while it is null or
        /// empty.
        /// </summary>
        private string _connectionString;

        /// <summary>
        ///     Constructor
        /// </summary>
        public MSSQLDataConnector()
        {
            _dataMapper = new MSSQLDataMapper();
        }


        /// <summary>
        ///     configures the connector
        /// </summary>
        /// <param name="configurationNode">ConfigurationXMLNode</param>
        public void Initialize(XmlNode configurationNode)
        {
            // The flag is set before the null check, so it is cleared even when this call then
            // throws.
            EvmeVioApplication.Instance["startInternalServer"] = false;
            if (configurationNode == null)
            {
                if (_logger.IsWarnEnabled)
                {
                    _logger.Warn("Initialize: No configurationNode given");
                }
                throw new ArgumentNullException("configurationNode");
            }
            // The string is only stored here, not opened or tested, so a bad string first shows up
            // in OpenNewConnection.
            _connectionString = ApplicationHelperTools.GetConnectionString(configurationNode);
        }

        #region IDataConnector Members

        /// <summary>
        ///     creates a new object of a MSSQLConnection to an already initialized database and
        ///     opens this connection
        /// </summary>
        /// <returns>IDbConnection</returns>
        public IDbConnection OpenNewConnection()
        {
            // Guards against use before Initialize; error 230101 stands for the missing connection
            // string.
            if (_connectionString == null
                || _connectionString == String.Empty)
            {
                if (_logger.IsWarnEnabled)
                {
                    _logger.Warn("OpenNewConnection: no connection string available");
                }
                throw new MSSQLConnectorException(230101);
            }
            // The connection is returned already open; the caller owns it and passes it back to
            // CloseConnection, which closes and disposes it.
            var connection = new SqlConnection(_connectionString);
            try
            {
                connection.Open();
                if (_logger.IsInfoEnabled)
                {
                    // CloseConnection logs the hash code of the same object, so the log can pair
                    // each open with its close.
                    _logger.Info("New MSSQLConnection " + connection.GetHashCode() + " has been opened");
                }
                return connection;
            }
            catch (MSSQLConnectorException ex)
            {
                _logger.Error("Cannot open MSSQLException", ex);
                throw new MSSQLConnectorException(230102, ex, _connectionString, ex.Message);
            }
        }

        /// <summary>
        ///     creates a new MSSQLCommand object with a specified sql command
        /// </summary>
        /// <param name="commandText">
        ///     SQL command
        ///     e.g. "SELECT * FROM test"
        /// </param>
        /// <returns>IDbCommand</returns>
        public IDbCommand CreateCommand(String commandText)
        {
            if (commandText == null)
            {
                if (_logger.IsWarnEnabled)
                {
                    _logger.Warn("CreateCommand: parameter \"commandText\" is null");
                }
                throw new ArgumentNullException("commandText");
            }
            if (commandText == String.Empty)
            {
                if (_logger.IsWarnEnabled)
                {
                    _logger.Warn("CreateCommand: parameter \"commandText\" is empty");
                }
                throw new ArgumentException("commandText must not be empty");
            }
            try
            {
                // The command has no connection yet; the Execute methods bind one at run time, so
                // commands can be built before any connection exists.
                var command = new SqlCommand(commandText);
                if (_logger.IsDebugEnabled)
                {
                    _logger.Debug("New MSSQLCommand has been created: " + commandText);
                }
                return command;
            }
            catch (MSSQLConnectorException ex)
            {
                _logger.Error("Cannot create MSSQLCommand", ex);
                throw new MSSQLConnectorException(230201, ex, commandText, ex.Message);
            }
        }

        public IDbCommand CreateTableExistsCommand(String tableName)
        {
            // Looks up a user table (type U) in the dbo schema by name; a returned row means the
            // table exists. Single quotes are doubled so the name stays inside the N'...' literal,
            // e.g. a'b becomes a''b. A null name adds nothing, so the query then looks for
            // [dbo].[].
            return
                CreateCommand("SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[" +
                              (tableName == null ? null : tableName.Replace("'", "''")) +
                              "]') AND type in " +
                              "(N'U')");
        }

        public IDbCommand CreateLastIndexCommand(String tableName)
        {
            // The table name is not used. @@IDENTITY gives the last identity value produced in the
            // current session on any table, so this must run on the same connection right after
            // the insert.
            return CreateCommand("SELECT @@IDENTITY as 'Identity'");
        }

        public IDbCommand CreateAddIndexCommand(String tableName, String keyName)
        {
            // Names the index after the key column with an _index suffix: table Orders and key
            // CustomerId give CREATE INDEX CustomerId_index ON Orders(CustomerId);. Both names are
            // inserted as given.
            return CreateCommand("CREATE INDEX " + keyName + "_index ON " + tableName + "(" + keyName + ");");
        }

        /// <summary>
        ///     executes a SQL command and returns a dataReader to work with the results;
        ///     this datareader has to be closed after using it; this does not close the used connection
        ///     avoid the next steps by MSSQLConnector:
        ///     ExecuteNonQuery, CreateTable, InsertDataset, UpdateDataset, DeleteDataset
        /// </summary>
        /// <param name="command">SQL command</param>
        /// <param name="connection">dbconnection created by the MSSQLConnector</param>
        /// <returns> IDataReader or null if an error has occured </returns>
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
                // A connection of another type is only logged; execution still goes ahead.
                if (!(connection is SqlConnection))
                {
                    _logger.Warn("ExecuteReader: the used connection is no MSSQLConnection");
                }
                // Binding the connection here is what lets CreateCommand build commands without
                // one.
                command.Connection = connection;
                // The reader stays tied to the connection, which must remain open until the reader
                // is closed.
                var reader = (command as SqlCommand).ExecuteReader();
                if (_logger.IsDebugEnabled)
                {
                    _logger.Debug("ExecuteReader: command has been executed on connection " + connection.GetHashCode());
                }
                return reader;
            }
            catch (MSSQLConnectorException ex)
            {
                if (_logger.IsErrorEnabled)
                {
                    _logger.Error("Cannot execute MSSQLCommand", ex);
                }
                // Error 230203 carries the command text and the inner message as its parameters.
                throw new MSSQLConnectorException(230203, ex, command.CommandText, ex.Message);
            }
        }

        /// <summary>
        ///     executes a SQL command without returning a result; if the command allows updating opertation
        ///     the return value shows the amount of affected datasets
        /// </summary>
        /// <param name="command">MSSQLCommand with a SQL command</param>
        /// <param name="connection">MSSQLConnection</param>
        /// <returns>int</returns>
        public int ExecuteNonQuery(IDbCommand command, IDbConnection connection)
        {
            int result;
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
                if (!(connection is SqlConnection))
                {
                    _logger.Warn("ExecuteNonQuery: the used connection is no MSSqlConnection");
                }
                command.Connection = connection;
                // Returns the affected row count for INSERT, UPDATE and DELETE; for other
                // statements, such as CREATE INDEX, the SQL Server provider returns -1.
                result = command.ExecuteNonQuery();
                if (_logger.IsDebugEnabled)
                {
                    _logger.Debug("ExecuteNonQuery: command has been executed on connection " + connection.GetHashCode() +
                                  ", " +
                                  result + " rows have been affected");
                }
                return result;
            }
            catch (MSSQLConnectorException ex)
            {
                if (_logger.IsErrorEnabled)
                {
                    _logger.Error("Cannot execute SQLiteCommand", ex);
                }
                // Error 230205 carries the command text and the inner message.
                throw new MSSQLConnectorException(230205, ex, command.CommandText, ex.Message);
            }
        }

        /// <summary>
        ///     closes a connection created by a MSSQLConnector
        /// </summary>
        /// <param name="connection">MSSQLConnection</param>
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
                var realconnection = connection as SqlConnection;
                if (!(connection is SqlConnection))
                {
                    _logger.Warn("CloseConnection: the used connection is no SqlConnection");
                }

                // Closes the connection, logs the same hash code that OpenNewConnection logged,
                // then disposes it; the object must not be reused afterwards.
                realconnection.Close();
                if (_logger.IsInfoEnabled)
                {
                    _logger.Info("MSSQLConnection " + connection.GetHashCode() + " has been closed");
                }
                connection.Dispose();
            }
            catch (MSSQLConnectorException ex)
            {
                if (_logger.IsErrorEnabled)
                {
                    _logger.Error("Cannot close SQLiteConnection", ex);
                }
                // Error 230104 carries only the inner message.
                throw new MSSQLConnectorException(230104, ex, ex.Message);
            }
        }

        /// <summary>
        /// Exposes the column type name mapper. CreateParameter uses the private SqlDbType switch
        /// below instead, so both lists must be kept in step when a DataFieldTypes value is added.
        /// </summary>
        public IDataTypeMapper DataTypeMapper
        {
            get { return _dataMapper; }
        }

        public IDbDataParameter CreateParameter(DataFieldTypes type, String paramId, object obj)
        {
            // The parameter type comes from the private GetDbType switch; a DataFieldTypes value
            // missing there becomes SqlDbType.Variant.
            var parameter = new SqlParameter(paramId, GetDbType(type));
            // Booleans are stored in tinyint columns, so true is sent as 1 and false as 0.
            // ReadAndConvertObject and NOTOperation read them back under the same rule.
            if (type == DataFieldTypes.Boolean)
            {
                if ((bool)obj)
                {
                    obj = 1;
                }
                else
                {
                    obj = 0;
                }
            }

            var nullable = obj as Guid?;
            if (nullable != null && !nullable.HasValue)
            {
                parameter.Value = Convert.DBNull;
            }
            else
            {
                // A null value is sent as DBNull, so the column receives SQL NULL.
                parameter.Value = obj ?? Convert.DBNull;
            }
            return parameter;
        }

        /// <summary>
        /// Reads one column by ordinal into the requested CLR type. Types not listed here, such as
        /// Guid or byte arrays, fall through and return null. Typed getters such as GetInt32 throw
        /// on a NULL column value, so NULL has to be ruled out before calling with those types.
        /// </summary>
        public object ReadAndConvertObject(Type objectType, IDataReader reader, int ordinal)
        {
            object value = null;
            if (objectType == typeof(Int32))
            {
                value = reader.GetInt32(ordinal);
            }
            else if (objectType == typeof(Int16))
            {
                value = reader.GetInt16(ordinal);
            }
            else if (objectType == typeof(String))
            {
                value = reader.GetString(ordinal);
            }
            else if (objectType == typeof(DateTime))
            {
                value = reader.GetDateTime(ordinal);
            }
            else if (objectType == typeof(Byte))
            {
                value = reader.GetByte(ordinal);
            }
            else if (objectType == typeof(Boolean))
            {
                // Only the byte value 1 reads as true; 0 and every other byte read as false.
                value = reader.GetByte(ordinal) == 1;
            }
            else if (objectType == typeof(Double))
            {
                value = reader.GetDouble(ordinal);
            }
            else if (objectType == typeof(object))
            {
                // Asking for object returns the raw provider value, which includes DBNull for a
                // NULL column.
                value = reader.GetValue(ordinal);
            }
            return value;
        }

        public String PrimaryKeyDefinition
        {
            // Keyword that SQL Server table definitions use for auto-numbered key columns.
            get { return "IDENTITY"; }
        }

        public String FieldNameDefinitionChar
        {
            // The double quote is the identifier quote; FieldName and CreateDate wrap column names
            // in it.
            get { return "\""; }
        }

        public String DbTypeName
        {
            get { return "MsSql"; }
        }

        public string ConnectionString
        {
            get { return _connectionString; }
        }

        public String NOTOperation
        {
            // Format for negating a boolean column. With {0} set to IsDeleted it yields
            // IsDeleted!=1, which matches 0 and any stored byte other than 1.
            get { return "{0}!=1"; }
        }

        public String ConvertDate(DateTime date)
        {
            // Builds the literal from a two-digit year, the month and the day, drops the time of
            // day, and passes style 11 to CONVERT.
            return "CONVERT(datetime,'" + date.ToString("yyMMdd") + "',11)";
        }

        public string ConvertDateTime(DateTime date)
        {
            // Uses the same date digits as ConvertDate plus hours, minutes and seconds, and passes
            // no CONVERT style.
            return "CONVERT(datetime,'" + date.ToString("yyMMdd HH:mm:ss") + "')";
        }

        public string CreateDate(string fieldName)
        {
            // Converts a quoted column: for the field Day the result is CONVERT(datetime,"Day").
            return "CONVERT(datetime," + FieldNameDefinitionChar + fieldName + FieldNameDefinitionChar + ")";
        }

        public string GetDatePart(DatePart datePart, string data)
        {
            // Hour is the default, so DatePart.Hour and any value not listed below give hh. For
            // example, DatePart.Year with data x yields DATEPART(yyyy, x).
            var part = "hh";
            switch (datePart)
            {
                case DatePart.Minute:
                    part = "mi";
                    break;
                case DatePart.Second:
                    part = "ss";
                    break;
                case DatePart.Day:
                    part = "dd";
                    break;
                case DatePart.Month:
                    part = "mm";
                    break;
                case DatePart.Year:
                    part = "yyyy";
                    break;
            }
            return String.Format("DATEPART({0}, {1})", part, data);
        }

        public String GetMonth(DateTime date)
        {
            // The date first becomes a CONVERT literal, which is then wrapped, giving Datepart(mm,
            // CONVERT(datetime,'...',11)).
            return GetMonth(ConvertDate(date));
        }

        public String GetMonth(String field)
        {
            return String.Format("Datepart(mm, {0})", field);
        }

        public String GetDay(DateTime date)
        {
            return GetDay(ConvertDate(date));
        }

        public String GetDay(String field)
        {
            return String.Format("Datepart(dd, {0})", field);
        }

        public String GetYear(DateTime date)
        {
            return GetYear(ConvertDate(date));
        }

        public String GetYear(String field)
        {
            return String.Format("Datepart(yyyy, {0})", field);
        }

        public IDbCommand CreateCheckTableUpdateCommand(string tableName)
        {
            // Fetches at most one row of the table; the table name is inserted as given.
            return CreateCommand("SELECT TOP 1 * FROM " + tableName);
        }

        public String AddLimitToSelectString(String select, Int32 limit)
        {
            // Puts TOP n after every SELECT in the string, nested ones included. The match is
            // case-sensitive, and a limit of 0 or below leaves the string unchanged. Example:
            // SELECT * FROM t with 10 gives SELECT TOP 10 * FROM t.
            return limit > 0
                       ? select.Replace("SELECT", "SELECT TOP " + limit)
                       : select;
        }

        /// <summary>
        /// Nothing to release: the connector holds only a connection string, and each opened
        /// connection belongs to its caller.
        /// </summary>
        public void Dispose()
        {
        }

        #endregion

        #region Private Methods

        private SqlDbType GetDbType(DataFieldTypes type)
        {
            // Makes the same type choices as MSSQLDataMapper, but as SqlDbType values for
            // parameters; Boolean shares TinyInt with Byte.
            switch (type)
            {
                case DataFieldTypes.Byte:
                    return SqlDbType.TinyInt;
                case DataFieldTypes.Boolean:
                    return SqlDbType.TinyInt;
                case DataFieldTypes.Date:
                    return SqlDbType.DateTime;
                case DataFieldTypes.Double:
                    return SqlDbType.Float;
                case DataFieldTypes.Integer:
                    return SqlDbType.Int;
                case DataFieldTypes.Short:
                    return SqlDbType.SmallInt;
                case DataFieldTypes.Text:
                    return SqlDbType.Text;
                case DataFieldTypes.VarChar:
                    return SqlDbType.VarChar;
                case DataFieldTypes.Blob:
                    return SqlDbType.Image;
                default:
                    return SqlDbType.Variant;
            }
        }

        /// <summary>
        /// Index levels are cumulative: each block runs when current &lt; level &lt;= new, in
        /// ascending order. Example: current 1 and new 3 run blocks 2 and 3 and skip block 1. Each
        /// block opens its own connection. The first failure logs the exception and returns false;
        /// later blocks are skipped, and indexes already created stay in place.
        /// </summary>
        public bool UpgradeDatabaseIndices(int currentDatabaseIndexLevel, int newDatabaseIndexLevel)
        {
            // Level 1 creates the base set of indexes across several tables on one connection; its
            // statements run in order and stop at the first failure.
            if (newDatabaseIndexLevel >= 1 && currentDatabaseIndexLevel < 1)
            {
                try
                {
                    var conn = OpenNewConnection();
                    IDbCommand command = CreateCommand("CREATE INDEX propertykey_index ON DatabaseProperties(PropertyKey);");
                    _logger.Debug(command.CommandText);
                    ExecuteNonQuery(command, conn);
                    command = CreateCommand("CREATE INDEX teammember_idindex ON CalendarConnection(TeamMemberId);");
                    _logger.Debug(command.CommandText);
                    ExecuteNonQuery(command, conn);
                    command = CreateCommand("CREATE INDEX id_deleted_index ON AppointmentCustomerRelation(AppointmentId, IsDeleted);");
                    _logger.Debug(command.CommandText);
                    ExecuteNonQuery(command, conn);
                    command = CreateCommand("CREATE INDEX userid_index ON WorkShift(UserId, IsDeleted);");
                    _logger.Debug(command.CommandText);
                    ExecuteNonQuery(command, conn);
                    command = CreateCommand("CREATE INDEX checkedin_index ON Customers(IsCheckedIn);");
                    _logger.Debug(command.CommandText);
                    ExecuteNonQuery(command, conn);
                    command = CreateCommand("CREATE INDEX ccteammemberid_index ON CalendarConnection(TeamMemberId);");
                    _logger.Debug(command.CommandText);
                    ExecuteNonQuery(command, conn);
                    command = CreateCommand("CREATE INDEX dateammemberid_index ON DayAttendance(TeamMemberId);");
                    _logger.Debug(command.CommandText);
                    ExecuteNonQuery(command, conn);
                    command = CreateCommand("CREATE INDEX workoutcustomer_index ON Workout(CustomerId);");
                    _logger.Debug(command.CommandText);
                    ExecuteNonQuery(command, conn);
                    command = CreateCommand("CREATE INDEX appointmentDateIndices_index ON Appointment(DateEnd,IsIterationTemplate,IterationEnd);");
                    _logger.Debug(command.CommandText);
                    ExecuteNonQuery(command, conn);
                    command = CreateCommand("CREATE INDEX dayAttendanceIndices_index ON DayAttendance(TeammemberId,Day);");
                    _logger.Debug(command.CommandText);
                    ExecuteNonQuery(command, conn);
                    command = CreateCommand("CREATE INDEX workShiftIndices_index ON WorkShift(DateEnd,IsDeleted);");
                    _logger.Debug(command.CommandText);
                    ExecuteNonQuery(command, conn);
                    command = CreateCommand("CREATE INDEX CustomerId_index ON ChatMessage(CustomerId);");
                    _logger.Debug(command.CommandText);
                    ExecuteNonQuery(command, conn);
                    command = CreateCommand("CREATE INDEX externalMessageId_index ON ChatMessage(ExternalMessageId);");
                    _logger.Debug(command.CommandText);
                    ExecuteNonQuery(command, conn);
                    command = CreateCommand("CREATE INDEX sendOnDateTime_index ON ChatMessage(SendOnDateTime);");
                    _logger.Debug(command.CommandText);
                    ExecuteNonQuery(command, conn);
                    command = CreateCommand("CREATE INDEX lanvario3CustomerId_index ON ChatMessage(Lanvario3CustomerId);");
                    _logger.Debug(command.CommandText);
                    ExecuteNonQuery(command, conn);
                    command = CreateCommand("CREATE INDEX mc3IdSendDate_index ON ChatMessage(Lanvario3CustomerId,SendOnDateTime);");
                    _logger.Debug(command.CommandText);
                    ExecuteNonQuery(command, conn);
                    CloseConnection(conn);
                }
                catch (Exception ex)
                {
                    _logger.Error(ex);
                    return false;
                }
            }
            if (newDatabaseIndexLevel >= 2 && currentDatabaseIndexLevel < 2)
            {
                try
                {
                    var conn = OpenNewConnection();
                    IDbCommand command = CreateCommand("CREATE INDEX id_resource_index ON Appointment(ResourceId);");
                    _logger.Debug(command.CommandText);
                    ExecuteNonQuery(command, conn);
                    CloseConnection(conn);
                }
                catch (Exception ex)
                {
                    _logger.Error(ex);
                    return false;
                }
            }
            if (newDatabaseIndexLevel >= 3 && currentDatabaseIndexLevel < 3)
            {
                try
                {
                    var conn = OpenNewConnection();
                    IDbCommand command = CreateCommand("CREATE INDEX id_onlineServiceAccount_index ON Customers(OnlineServiceAccountId);");
                    _logger.Debug(command.CommandText);
                    ExecuteNonQuery(command, conn);
                    command = CreateCommand("CREATE INDEX id_onlineServiceUser_index ON Customers(OnlineServiceUserId);");
                    _logger.Debug(command.CommandText);
                    ExecuteNonQuery(command, conn);
                    CloseConnection(conn);
                }
                catch (Exception ex)
                {
                    _logger.Error(ex);
                    return false;
                }
            }
            if (newDatabaseIndexLevel >= 4 && currentDatabaseIndexLevel < 4)
            {
                // Declared outside the try so that the catch can log the text of the statement
                // that failed; it is null if the failure comes before the first command exists.
                IDbCommand command = null;
                try
                {
                    var conn = OpenNewConnection();
                    command = CreateCommand("CREATE INDEX DocumentCheckRelationCheckId_index ON DocumentCheckRelation(CheckId);");
                    _logger.Debug(command.CommandText);
                    ExecuteNonQuery(command, conn);
                    command = CreateCommand("CREATE INDEX DocumentCheckRelationDocumentId_index ON DocumentCheckRelation(DocumentId);");
                    _logger.Debug(command.CommandText);
                    ExecuteNonQuery(command, conn);
                    command = CreateCommand("CREATE INDEX DocumentDataDocumentId_index ON DocumentData(DocumentId);");
                    _logger.Debug(command.CommandText);
                    ExecuteNonQuery(command, conn);
                    command = CreateCommand("CREATE INDEX DocumentDataCustomerId_index ON DocumentData(CustomerId);");
                    _logger.Debug(command.CommandText);
                    ExecuteNonQuery(command, conn);
                    command = CreateCommand("CREATE INDEX DocumentInformationCustomerId_index ON DocumentInformation(CustomerId);");
                    _logger.Debug(command.CommandText);
                    ExecuteNonQuery(command, conn);
                    command = CreateCommand("CREATE INDEX DocumentInformationDocumentId_index ON DocumentInformation(DocumentId);");
                    _logger.Debug(command.CommandText);
                    ExecuteNonQuery(command, conn);
                    command = CreateCommand("CREATE INDEX DocumentInformationApiId_index ON DocumentInformation(ApiId);");
                    _logger.Debug(command.CommandText);
                    ExecuteNonQuery(command, conn);
                    CloseConnection(conn);
                }
                catch (Exception ex)
                {
                    _logger.Error((command != null ? command.CommandText : null) + "\r\n" + ex);
                    return false;
                }
            }
            // Reached when every requested level succeeded or none applied, as with current 3 and
            // new 3.
            return true;
        }

        /// <summary>
        /// Quotes a column name: for Day it returns Day wrapped in double quotes.
        /// </summary>
        public String FieldName(String fieldName)
        {
            return FieldNameDefinitionChar + fieldName + FieldNameDefinitionChar;
        }

        #endregion
    }
}
