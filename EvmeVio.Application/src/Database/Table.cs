/*
 * Maps a class derived from AbstractDataObject onto one database table by reflection, and builds
 * the SQL to create, extend, insert, select, update and delete its rows. The constructor reads the
 * table name and the public fields marked as data fields into _dataFields. It then checks whether
 * the table exists, which may add missing columns or drop an empty table, and creates the table
 * when the manager allows it. Every DBMS-specific piece (quote character, type names, primary-key
 * clause, parameters, limit syntax, last-id query, value conversion) comes from Manager.Connector;
 * this class only joins those pieces into statements. Operation timings go into a static value
 * that all tables share.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using EvmeVio.Application.Database.Attributes;
using DataTable = EvmeVio.Application.Database.Attributes.DataTable;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Dongle;
using EvmeVio.Localization;

namespace EvmeVio.Application.Database
{
	/// <summary> 
	/// internally used to represent a data table. Used by the TableManager class.
	/// 
	/// Shared functions between different DBMS can be found here.
	/// Uses Abstract DBMS Connector objects for fetching DBMS dependent/special syntaxes.
	/// </summary>
	internal sealed class Table :IDisposable
	{

		

		/// <summary>
		/// Backing field for LastDbOperationMillis. It is static, so it holds the duration of the
		/// latest timed operation of any table, not only this one.
		/// </summary>
		public static double _lastDbOperationMillis = 0;
		/// <summary>
		/// One mapped column, filled by CreateEntry from the attributes on a field. Name is the
		/// member name in the class, and DbName is the column name used in SQL.
		/// </summary>
		private struct DataFieldEntry
		{
			public DataFieldTypes DataFieldType;

			public string DbName;

			public bool IsIdentity;
			public bool IsIndex;
			/// <summary>
			/// Index name suffix. CreateEntry fills in a generated "key_N" when the index attribute
			/// leaves it empty.
			/// </summary>
			public string KeyName;

            /// <summary>
            /// Column size. It is written as "(n)" only when greater than zero.
            /// </summary>
            public int Length;
			public string Name;

			public bool NotNull;

			public Type SystemType;
			public bool IsUnique;

		}

		/// <summary>
		/// A value waiting to be bound during an insert. It keeps its entry so the connector can
		/// choose the parameter type from DataFieldType.
		/// </summary>
		private struct DbParam
		{
			public object Content;
			public DataFieldEntry Entry;
			public string ParamKey;

		}

		private static readonly log4net.ILog Logger = log4net.LogManager.GetLogger(typeof(Table));
		
		/// <summary>
		/// Keyed by member name, not column name. The enumeration order of this dictionary sets the
		/// column order in CREATE, INSERT and SELECT statements, and SelectDataObjects reads result
		/// columns back by position in that same order.
		/// </summary>
		private readonly Dictionary<string, DataFieldEntry> _dataFields;
		private readonly Type _dbObjectType;
		private readonly TableManager _manager;

		/// <summary>
		/// Column name of the identity field, used in the WHERE clause of DeleteDataObject. It
		/// stays empty when no field carries the identity attribute.
		/// </summary>
		private string _identityName = "";
		/// <summary>
		/// Counts generated index names per Table instance, so unnamed indexes get key_0, key_1 and
		/// so on. CreateTable prefixes these with the table name.
		/// </summary>
		private int _indexKeyCounter;
		private string _tableName = "default";

		/// <summary>
		/// Rejects non-AbstractDataObject types before any reflection happens. Init then runs
		/// against the given connection, so constructing a Table can issue DDL statements.
		/// </summary>
		internal Table(Type dbObjectType, TableManager manager, IDbConnection connection)
		{
			if (!dbObjectType.IsSubclassOf(typeof(AbstractDataObject)))
			{
				if( Logger.IsWarnEnabled ){
					Logger.Warn("Cannot create table. Type is not subclass of AbstractDataObject");
				}
				throw new DataLayerException(200401, dbObjectType.FullName);
			}
			_dbObjectType = dbObjectType;
			_manager = manager;
			_dataFields = new Dictionary<string, DataFieldEntry>();

			Init(connection);
		}

		#region Properties

		private TableManager Manager
		{
			get { return _manager; }
		}

		private Type DBObjectType
		{
			get { return _dbObjectType; }
		}


		private string IdentityName
		{
			get { return _identityName; }
		}

		private string TableName
		{
			get { return _tableName; }
		}

		#endregion

		/// <summary>
		/// Only empties the column map; the manager and any connection are left untouched.
		/// </summary>
		public void Dispose()
		{
			_dataFields.Clear();
		}

		#region Init Table

		/// <summary>
		/// The name and columns must be read first, because the existence check and the CREATE
		/// statement both use them. TableExistsInDb returns false both for a missing table and for
		/// one the update check has just dropped, so either case leads to CreateTable when
		/// AutoCreate is set.
		/// </summary>
		private void Init(IDbConnection connection)
		{
			ReadTableInformation();
			CreateStructure();
			if (!TableExistsInDb(connection))
			{
				if (Manager.AutoCreate)
				{
					CreateTable(connection);
				}
			}
		}

		/// <summary>
		/// Takes the table name from a DataTable attribute declared directly on the class, since
		/// inherit is false. When the class has no such attribute the loop body never runs, so
		/// _tableName keeps its "default" value.
		/// </summary>
		private void ReadTableInformation()
		{
			bool found = false;

			foreach (object attribute in DBObjectType.GetCustomAttributes(typeof (DataTable), false))
			{
				if (attribute.GetType() == typeof (DataTable))
				{
					_tableName = ((DataTable) attribute).Name;
					found = true;
				}
				if ( ! found)
				{
					throw new DataLayerException(200402, DBObjectType.FullName);
				}
			}
		}

		/// <summary>
		/// Builds "CREATE TABLE name (" plus one definition per column, each followed by a comma,
		/// then drops the last comma and closes the parenthesis. Secondary and unique indexes run
		/// only afterwards, because CREATE INDEX needs the table to exist. A failure is shown in a
		/// message box and then rethrown as DataLayerException 200403; otherwise the method returns
		/// true.
		/// </summary>
		private bool CreateTable(IDbConnection con)
		{
			bool globalIdentitySet = false;

			// dbname, column
			Dictionary<string, string> _keysToCreate = new Dictionary<string, string>();

			// Unique indexes are kept apart so they get CREATE UNIQUE INDEX instead of CREATE
			// INDEX.
			Dictionary<string, string> _uniqueKeysToCreate = new Dictionary<string, string>();

			string create = "CREATE TABLE " + TableName + " (";



			foreach (string name in _dataFields.Keys)
			{
				ProcessCreateString(ref globalIdentitySet, _keysToCreate, _uniqueKeysToCreate, ref create, name);
			}
			// Removes the comma that ProcessCreateString appended after the last column.
			create = create.Substring(0, create.Length - 1);

			create += ")";

			try
			{
			    IDbCommand command = Manager.Connector.CreateCommand(create);
                Manager.Connector.ExecuteNonQuery(command, con);

				foreach (string dbname in _keysToCreate.Keys)
				{
					// The dictionary key already holds "Table_KeyName", so index names stay
					// distinct across tables; the value is the column to index.
					string keyCreate = "CREATE INDEX " + dbname + " ON " + TableName + " (" + _keysToCreate[dbname] + ")";
                    if (EvmeVioApplication.Instance.TrackDatabase)
                    {
                        ApplicationHelperTools.SvensDebugs(keyCreate);                        
                    }

					command = Manager.Connector.CreateCommand(keyCreate);
				    Manager.Connector.ExecuteNonQuery(command, con);
				}

				foreach (string dbname in _uniqueKeysToCreate.Keys)
				{
					string keyCreate = "CREATE UNIQUE INDEX " + dbname + " ON " + TableName + " (" + _uniqueKeysToCreate[dbname] + ")";
                    if (EvmeVioApplication.Instance.TrackDatabase)
                    {
                        ApplicationHelperTools.SvensDebugs(keyCreate);
                    }


					command = Manager.Connector.CreateCommand(keyCreate);
				    Manager.Connector.ExecuteNonQuery(command, con);
				}
			}
			catch (Exception ex)
			{
                MessageBox.Show(ex.ToString());
				throw new DataLayerException(200403, ex, TableName, DBObjectType, ex.Message);
			}
			if (Logger.IsInfoEnabled)
			{
				Logger.Info("Table " + TableName + " has been created");
			}

			return (true);
		}

		/// <summary>
		/// Appends one column definition and its trailing comma to create, and records the column's
		/// secondary index. An identity column gets the connector's primary-key clause and is never
		/// added as a secondary index. Dictionary.Add throws when two fields share a KeyName in
		/// this table; that is rethrown as DataLayerException 200405.
		/// </summary>
		private void ProcessCreateString(ref bool globalIdentitySet, Dictionary<string, string> _keysToCreate, Dictionary<string, string> _uniqueKeysToCreate, ref string create, string name)
		{
			DataFieldEntry entry = _dataFields[name];

			create = create + CreateDataFieldString(entry);

			if (entry.IsIdentity)
			{
				if (globalIdentitySet)
				{
					if (Logger.IsWarnEnabled)
					{
						Logger.Warn("Identity for table " + TableName + " already exists");
					}
					throw new DataLayerException(200404, TableName);
				}
				create = create + _manager.Connector.PrimaryKeyDefinition;
			}

			if (entry.IsIndex &&
			    ( ! entry.IsIdentity) &&
			    ( ! string.IsNullOrEmpty(entry.KeyName)))
			{
			    try
			    {
			        if (entry.IsUnique)
			        {
			            _uniqueKeysToCreate.Add(TableName + "_" + entry.KeyName, entry.DbName);
			        }
			        else
                    {
			            _keysToCreate.Add(TableName + "_" + entry.KeyName, entry.DbName);
                    }
			    }
			    catch (Exception ex)
                {
					throw new DataLayerException(200405, ex, TableName, entry.DbName, DBObjectType.FullName, ex.Message);
				}
			}

			create = create + ",";
		}

		/// <summary>
		/// A null connection counts as "not existing". Any row from the connector's table-exists
		/// query means the table is present. When AutoUpdate is off, forceUpdateStatus stays true
		/// and the result is plain existence. When it is on, a false from CheckForTableUpdate (the
		/// table was dropped) makes this return false so Init recreates the table.
		/// </summary>
		private bool TableExistsInDb(IDbConnection con)
		{
			if (con == null)
			{
				return (false);
			}
			// check existance
			bool tableExists = false;
			try
			{
                IDbCommand command = Manager.Connector.CreateTableExistsCommand(TableName);

			    using (IDataReader reader = Manager.Connector.ExecuteReader(command, con))
				{
					if (reader.Read())
					{
						tableExists = true;
					}
					reader.Close();
				}
			}
			catch (Exception ex)
			{
				Logger.Error(ex);

				throw new DataLayerException(200406, ex, TableName, DBObjectType.FullName, ex.Message);
			}

			bool forceUpdateStatus = true;
			if (tableExists && Manager.AutoUpdate)
			{
				forceUpdateStatus = CheckForTableUpdate(con);
			}

			return (tableExists && forceUpdateStatus);
		}

		/// <summary>
		/// Reads one row of the connector's check query and compares each entry's DbName with the
		/// reader's column names, using case-sensitive Equals. Entries with no match are collected
		/// and added with ALTER TABLE after the reader is disposed, since those commands use the
		/// same connection. No row means an empty table: with DropEmptyTablesOnUpdate it is dropped
		/// and false is returned; without it nothing is checked and true is returned.
		/// </summary>
		private bool CheckForTableUpdate(IDbConnection con)
		{
			try
			{
                var dataFieldEntries = new List<DataFieldEntry>();
                bool bResetData = false;
                
                IDbCommand command = Manager.Connector.CreateCheckTableUpdateCommand(TableName);

			    using (IDataReader reader = Manager.Connector.ExecuteReader(command, con))
				{
					if (reader.Read())
					{
                       
						// now check columns
						foreach (DataFieldEntry entry in _dataFields.Values)
						{
							bool exists = false;
							// Column names come from the reader's metadata, which is read here
							// only after Read has returned a row.
							for (int i = 0; i < reader.FieldCount; i++)
							{
								if (reader.GetName(i).Equals(entry.DbName))
								{
									exists = true;
									break;
								}
							}
							if (!exists)
							{
                                dataFieldEntries.Add(entry);
                                
							}
						}
					}
					else
					{
                        bResetData = true;
					}
				}
				if (bResetData && Manager.DropEmptyTablesOnUpdate)
				{
					command = Manager.Connector.CreateCommand("DROP TABLE " + TableName);
				    Manager.Connector.ExecuteNonQuery(command, con);
					
					if (Logger.IsDebugEnabled)
					{
						Logger.Debug("Table " + TableName + " has been dropped by Update routine");
					}
					return (false);
				}
			    // Runs after the using block has closed the reader. A failing column is logged
			    // inside AppendSingleColumn and does not stop the rest.
			    foreach (var dataFieldEntry in dataFieldEntries)
			    {
                    AppendSingleColumn(dataFieldEntry,con);
			    }
			}
			catch (Exception ex)
			{
				throw new DataLayerException(200407, ex, TableName, DBObjectType.FullName, ex.Message);
			}
			return (true);
		}

		/// <summary>
		/// Produces the quoted name, the mapper's type, an optional "(length)", an optional " not
		/// null" and a trailing space. Example: DbName title, quote character ", a mapped type
		/// VARCHAR, Length 50 and NotNull give: "title" VARCHAR(50) not null, followed by a space.
		/// </summary>
		private string CreateDataFieldString(DataFieldEntry entry)
		{
			string dataField = Manager.Connector.FieldNameDefinitionChar + entry.DbName + Manager.Connector.FieldNameDefinitionChar + " ";
			dataField += Manager.Connector.DataTypeMapper.GetDbType(entry.DataFieldType);

			if (entry.Length > 0)
			{
				dataField = dataField + "(" + entry.Length + ")";
			}

			if (entry.NotNull)
			{
				dataField += " not null";
			}
			dataField += " ";
			return (dataField);
		}

		/// <summary>
		/// adds an single Column to this table. This situation happens if the table already exists in database,
		/// but is no more matching the data classes.
		/// </summary>
		/// <param name="entry"></param>
		private void AppendSingleColumn(DataFieldEntry entry, IDbConnection con)
		{
			string alterCommand = "ALTER TABLE " + TableName + " ADD ";
			alterCommand += CreateDataFieldString(entry);

			// KeyName is non-empty only when the field has an index attribute. The connector's
			// add-index text is joined after a semicolon so both run as one command, and it is
			// built from entry.Name, the member name.
			if (!string.IsNullOrEmpty(entry.KeyName))
			{
				alterCommand += ";" + Manager.Connector.CreateAddIndexCommand(TableName, entry.Name).CommandText;
			}

            IDbCommand command = Manager.Connector.CreateCommand(alterCommand);

			try
			{
			    Manager.Connector.ExecuteNonQuery(command, con);

				if (Logger.IsDebugEnabled)
				{
					Logger.Debug("Added column " + entry.DbName + " to table " + TableName);
				}
			}
			catch (Exception ex)
			{
				// Errors are logged, not thrown, so one failed column does not abort table
				// initialization or the remaining columns.
				Logger.Error(new DataLayerException(200406, ex, entry.DbName, TableName, DBObjectType.FullName, ex.Message));
			}
		}

		/// <summary>
		/// Passes only the public fields returned by GetFields. The insert, select, update and
		/// delete methods read and write values through GetField, which matches this.
		/// </summary>
		private void CreateStructure()
		{
			CreateStructure(DBObjectType.GetFields());
        }

		/// <summary>
		/// Handles each member with its declared attributes. Members without a DataField attribute
		/// leave isDataField false and are not stored. The identity name is taken from the entry
		/// before that check.
		/// </summary>
		private void CreateStructure(IEnumerable<MemberInfo> infos)
		{
			if (infos != null)
			{
				foreach (MemberInfo info in infos)
				{

					Type entryType;
					if (info is FieldInfo)
					{
						entryType = ((FieldInfo) info).FieldType;
					}
					else if (info is PropertyInfo)
					{
						entryType = ((PropertyInfo) info).PropertyType;
					}
					else
					{
						continue;
					}

					bool isDataField = false;
					DataFieldEntry entry = new DataFieldEntry();
				    entry.Name = "";

					object[] attributes = info.GetCustomAttributes(false);

					CreateEntry(info.Name, entryType, ref isDataField, ref entry, attributes);

					if (entry.IsIdentity)
					{
						_identityName = entry.DbName;
					}

					if (isDataField)
					{
						// as we are currently adding fieldInfo objects and not by using structs or maps, there should never be a key conflict here.
						_dataFields.Add(entry.Name, entry);
					}
				}
			}
		}

		/// <summary>
		/// Matches attributes by exact type, so subclasses of these attribute types are not
		/// recognized. The DataField, identity and index attributes each set separate parts of the
		/// entry, so their order on the member does not matter. Example: two unnamed index fields
		/// become key_0 and key_1, created later as Table_key_0 and Table_key_1.
		/// </summary>
		private void CreateEntry(string name, Type type, ref bool isDataField, ref DataFieldEntry entry, object[] attributes)
		{
			foreach (object obj in attributes)
			{
				if (obj.GetType() == typeof (DataField))
				{
					isDataField = true;
					DataField field = (DataField) obj;
					entry.DbName = field.Name;
					entry.NotNull = field.NotNull;
					entry.DataFieldType = field.FieldType;
					entry.Name = name;
					entry.SystemType = type;
                    entry.Length = field.Length;
				}
				if (obj.GetType() == typeof (DataFieldIdentity))
				{
					entry.IsIdentity = true;
				}
				if (obj.GetType() == typeof (DataFieldIndex))
				{
					DataFieldIndex index = (DataFieldIndex) obj;
					entry.IsIndex = true;
					entry.IsUnique = index.Unique;
					entry.KeyName = index.KeyName;
					if (entry.KeyName == null || entry.KeyName == string.Empty)
					{
						// generate name
						entry.KeyName = "key_" + _indexKeyCounter;
						_indexKeyCounter++;
					}
				}
			}
		}

		private string CreateInsertCommandString(AbstractDataObject obj, Dictionary<string, DbParam> parameters)
		{
			string command = "INSERT INTO " + TableName + " (";
			string values = "VALUES (";

			foreach (string name in _dataFields.Keys)
			{
				DataFieldEntry entry = _dataFields[name];
				object content = DBObjectType.GetField(entry.Name).GetValue(obj);


				if (!entry.IsIdentity && content != null)
				{
					command = command + Manager.Connector.FieldNameDefinitionChar + entry.DbName + Manager.Connector.FieldNameDefinitionChar + ",";
					string param = "@" + entry.DbName;
					values = values + param + ",";

					DbParam dbParam = new DbParam();
					dbParam.Content = content;
					dbParam.Entry = entry;
					dbParam.ParamKey = param;

					parameters.Add(param, dbParam);
				}
			}

			// Removes the trailing comma from both the value list and the column list before
			// joining them.
			values = values.Substring(0, values.Length - 1) + ")";
			command = command.Substring(0, command.Length - 1) + ") " + values;
			return (command);
		}

		/// <summary>
		/// Unlike insert, every non-identity column is set, including null values. The identity
		/// column becomes the WHERE filter, and its "_filter" suffix keeps that parameter name
		/// apart from the SET parameters. id returns the identity value for logging.
		/// </summary>
		private string CreateUpdateString(AbstractDataObject dataObject, Dictionary<string, IDbDataParameter> parameters, ref string filter, ref object id)
		{
			string command = "UPDATE " + TableName + " SET ";

			foreach (string name in _dataFields.Keys)
			{
				DataFieldEntry entry = _dataFields[name];
				object content = DBObjectType.GetField(entry.Name).GetValue(dataObject);

				if (entry.IsIdentity)
				{
					string paramName = "@" + entry.DbName + "_filter";
					filter = "WHERE " + Manager.Connector.FieldNameDefinitionChar + entry.DbName + Manager.Connector.FieldNameDefinitionChar + "=" + paramName;
					id = content;
					parameters.Add(paramName, Manager.Connector.CreateParameter(entry.DataFieldType, paramName, content));
				}
				else
				{
					string param = "@" + entry.DbName;
					command = command + Manager.Connector.FieldNameDefinitionChar + entry.DbName + Manager.Connector.FieldNameDefinitionChar + "=" + param;
					command = command + ",";
					parameters.Add(param, Manager.Connector.CreateParameter(entry.DataFieldType, param, content));
				}
			}

			// The command always starts with "UPDATE", so this always cuts the last character,
			// which is the comma after the final SET column.
			if (command != string.Empty)
			{
				command = command.Substring(0, command.Length - 1);
			}
			command = command + " " + filter;

			return (command);
		}

		#endregion

		#region Datalayer Access

		/// <summary>
		/// A null connection throws. A null object, or one whose exact type differs from the mapped
		/// type (a subclass is rejected too), returns -1 without any query. The audit fields are
		/// stamped before the command is built so they are part of the INSERT. The new identity
		/// from the connector's last-index query is stored in obj.DBId and returned.
		/// </summary>
		public int InsertDataObject(IDbConnection con, AbstractDataObject obj)
		{
			if (con == null)
			{
				throw new ArgumentNullException("con");
			}
			if (obj == null)
			{
				if( Logger.IsWarnEnabled ){
					Logger.Warn("InsertDataObject: obj is null");
				}
				return (-1);
			}

			if (obj.GetType() != DBObjectType)
			{
				if (Logger.IsWarnEnabled)
				{
					Logger.Warn("InsertDataObject: obj is not type of " + DBObjectType.FullName);
				}
				return (-1);
			}

            // Created and LastChange get the same timestamp, and Version starts at 1 for a new
            // row.
            obj.LastChange = obj.Created = DateTime.Now;

            obj.Version = 1;
            // LocationId keeps its current value when there is no user manager or no license.
            var license = EvmeVioApplication.Instance.UserManager == null ? null : EvmeVioApplication.Instance.UserManager.GetCurrentLicense();
            
		    if (license != null) obj.LocationId = license.LocationId;

		    if (EvmeVioApplication.Instance.UserManager != null && EvmeVioApplication.Instance.UserManager.LastLoggedInUser != null)
		    {
		        obj.CreatedBy = obj.ChangedBy = EvmeVioApplication.Instance.UserManager.LastLoggedInUser.Name;
		    }
            else
            {
                obj.CreatedBy = obj.ChangedBy = "System";
            }

			Dictionary<string, DbParam> parameters = new Dictionary<string, DbParam>();
			string command = CreateInsertCommandString(obj, parameters);
            IDbCommand dbCommand = Manager.Connector.CreateCommand(command);
		    
		    foreach (string key in parameters.Keys)
			{
				DbParam entry = parameters[key];
                IDbDataParameter dataParameter = Manager.Connector.CreateParameter(entry.Entry.DataFieldType, entry.ParamKey, entry.Content);
				dbCommand.Parameters.Add(dataParameter);
			}

			try
			{
			    // Timing starts before the INSERT and is taken after the id has been read, so
			    // LastDbOperationMillis covers both round trips.
			    DatabaseOperationTimestamp = DateTime.Now;
				Manager.Connector.ExecuteNonQuery(dbCommand, con);
			}
			catch (Exception e)
			{
			    // Only this connection-lost message triggers the user warning and the quit signal;
			    // the DataLayerException is thrown in every case.
			    if (e.Message.Contains("Connection must be valid and open."))
			    {
			        ShowWarning(200302, e, TableName, DBObjectType.FullName);
                    EvmeVioApplication.SendQuitSignal();
			    }

				throw new DataLayerException(200302, e, TableName, DBObjectType.FullName, e.Message);
			}
			// dbCommand is reused, so the tracking log further down receives the last-index
			// command, not the INSERT.
			dbCommand = Manager.Connector.CreateLastIndexCommand(TableName);
			int id = -1;
			try
			{
				using (IDataReader reader = Manager.Connector.ExecuteReader(dbCommand, con))
				{
					if (reader.Read())
					{
						// Providers return different integer types for the last-id query, and each
						// typed getter throws on a mismatch. The code therefore tries Int32, Int64
						// (narrowed with an unchecked cast by default), Int16 and finally parses
						// the value's text.
						try
						{
							id = reader.GetInt32(0);
						}
						catch (Exception)
						{
							try
							{
								id = (int) reader.GetInt64(0);
							}
							catch (Exception)
							{
								try
								{
									id = reader.GetInt16(0);
								}
								catch (Exception)
								{
									id = int.Parse(reader.GetValue(0).ToString());
								}
							}
						}
						// DBId is set only when the query returned a row; otherwise -1 is
						// returned.
						obj.DBId = id;
					}
					reader.Close();
                    var tstamp = DateTime.Now;
                    Table.LastDbOperationMillis = tstamp.Subtract(DatabaseOperationTimestamp).TotalMilliseconds;
				}
			}
			catch (Exception ie)
			{
				if (Logger.IsWarnEnabled)
				{
					Logger.Error("Cannot get Last Inserted Row Id for " + TableName, ie);
				}
				// Reached when the id query fails, after the row has already been inserted.
				return (-1);
			}
			if (Logger.IsDebugEnabled)
			{
				Logger.Debug("new object inserted in " + TableName + ": " + id);
			}

            if (EvmeVioApplication.Instance.TrackDatabase)
            {
                ApplicationHelperTools.LogDatabaseCommand("InsertDataObject", Table.LastDbOperationMillis.ToString("0.0") + "ms)", TableName, dbCommand);
            }
			return (id);
		}

        

        /// <summary>
        /// Every assignment also passes the value to the timing collector, so each set records one
        /// sample.
        /// </summary>
        public static double LastDbOperationMillis
        {
            get { return _lastDbOperationMillis; }
            set
            {
                _lastDbOperationMillis = value;
                ApplicationHelperTools.AddDatebaseTimingValue(value);
            }
        }

	    /// <summary>
	    /// Per-instance start time of the operation currently being timed. Each timed method resets
	    /// it just before its database call.
	    /// </summary>
	    private DateTime DatabaseOperationTimestamp = DateTime.Now;

        /// <summary>
        /// Logs the database error and shows a localized description of it.
        /// </summary>
        /// <param name="warningID">ID of the warning</param>
        /// <param name="error">Exception</param>
        /// <param name="tableName">Tablename that was last used</param>
        /// <param name="dbObject">fielname of Baseobject</param>
        private static void ShowWarning(int warningID, Exception error, string tableName, string dbObject)
        {
            // Resource strings may contain the two characters backslash-r-backslash-n as literal
            // text; the Replace calls turn them into real line breaks.
            string description = string.Format(SystemStrings.Error_DbConnectionLostDescription, tableName, dbObject);

            var errordesc = string.Format(SystemStrings.Error_ErrormessageFormatString, error.Message, error.InnerException);

            description = description.Replace(@"\r\n", "\r\n");
            var head = string.Format(SystemStrings.Error_DbConnectionLostHeadline, warningID).Replace(@"\r\n", "\r\n");
            errordesc = errordesc.Replace(@"\r\n", "\r\n");

            // Logged first, because MessageBox.Show blocks until the user closes it.
            Logger.Fatal(error);

            MessageBox.Show(head + "\r\n\r\n" + description + "\r\n________________________________________________________\r\n\r\n" + errordesc);
        }

		/// <summary>
		/// The filter goes verbatim after WHERE, and a null filter deletes every row. No location
		/// filter is added here, unlike select and count. Returns the affected-row count the
		/// connector reports.
		/// </summary>
		public int DeleteDataObjects(IDbConnection con, string filter)
		{
			int rows = 0;
			if (con == null)
			{
				throw new ArgumentNullException("con");
			}
			string sqlCommandText = "DELETE FROM " + TableName;

			if (filter != null)
			{
				sqlCommandText = sqlCommandText + " WHERE " + filter;
			}

			try
			{
			    IDbCommand command = Manager.Connector.CreateCommand(sqlCommandText);
                DatabaseOperationTimestamp = DateTime.Now;
                rows = Manager.Connector.ExecuteNonQuery(command, con);
                LastDbOperationMillis = DateTime.Now.Subtract(DatabaseOperationTimestamp).TotalMilliseconds;
				if (rows > 0 && Logger.IsDebugEnabled)
				{
					Logger.Debug(rows + "rows have been deleted");
				}
                if (EvmeVioApplication.Instance.TrackDatabase)
                {
                    ApplicationHelperTools.LogDatabaseCommand("DeleteDataObject", LastDbOperationMillis.ToString("0.0") + "ms", TableName, command, ApplicationHelperTools.GetCallingMethod(1));
                }
            }
            catch (Exception ex)
			{
				throw new DataLayerException(200306, ex, TableName, DBObjectType.FullName, ex.Message);
			}
			return (rows);
		}

		public int SelectCount(IDbConnection con, string filter, bool byPassFilterByLocation = false)
		{
			if (con == null)
			{
				throw new ArgumentNullException("con");
			}

			// The location condition is applied first, so even a null or blank filter can turn
			// into a locationId condition.
			filter = CreateFilter(filter, byPassFilterByLocation);

			string sqlCommandText = "SELECT COUNT(*) FROM " + TableName;

			if (!string.IsNullOrEmpty(filter))
			{
				sqlCommandText = sqlCommandText + " WHERE " + filter;
			}

            IDbCommand command = Manager.Connector.CreateCommand(sqlCommandText);

            using (IDataReader reader = Manager.Connector.ExecuteReader(command, con))
			{
				// Returns the first column of the first row. The value must be readable with
				// GetInt32, and 0 is returned when no row comes back.
				while (reader.Read())
				{
					return (reader.GetInt32(0));
				}
			}
			return (0);
		}

		public AbstractDataObject[] SelectDataObjects(IDbConnection con, string filter, string groupBy, string orderBy, int limit, bool byPassFilterByLocation = false, IDbDataParameter[] parameters = null)
		{
			if (con == null)
			{
				throw new ArgumentNullException("con");
			}


			List<AbstractDataObject> objectList = new List<AbstractDataObject>();
			List<String> columnNames = new List<string>();
			Dictionary<String, DataFieldTypes> columnTypes = new Dictionary<string, DataFieldTypes>();
			string columns = "";
			foreach (string name in _dataFields.Keys)
			{
				DataFieldEntry entry = _dataFields[name];
				FieldInfo fieldInfo = DBObjectType.GetField(entry.Name);
				columnNames.Add(entry.Name);
				columnTypes.Add(entry.Name, entry.DataFieldType);
				columns = columns + Manager.Connector.FieldNameDefinitionChar + entry.DbName + Manager.Connector.FieldNameDefinitionChar + ","; 
			}
			if (columns != string.Empty)
			{
				columns = columns.Substring(0, columns.Length - 1);
			}
			string sqlCommandText = "SELECT " + columns + " FROM " + TableName;

			filter = CreateFilter(filter, byPassFilterByLocation);

			// The filter is null only when the caller passed null and no location condition
			// applied.
			if (filter != null)
			{
				sqlCommandText = sqlCommandText + " WHERE " + filter;
			}

			if (groupBy != null)
			{
				sqlCommandText = sqlCommandText + " GROUP BY " + groupBy;
			}

			if (orderBy != null)
			{
				sqlCommandText = sqlCommandText + " ORDER BY " + orderBy;
			}

			if (limit > 0)
			{
				sqlCommandText = Manager.Connector.AddLimitToSelectString(sqlCommandText, limit);
			}

			try
			{

                IDbCommand command = Manager.Connector.CreateCommand(sqlCommandText);
                foreach (IDbDataParameter parameter in parameters ?? new IDbDataParameter[0])
                    command.Parameters.Add(parameter);
			    DatabaseOperationTimestamp = DateTime.Now;
			    using (IDataReader reader = Manager.Connector.ExecuteReader(command, con))
				{
					while (reader.Read())
					{
						// A row for which no AbstractDataObject instance comes back is skipped.
						AbstractDataObject dataObject = DBObjectType.TryCreateInstance() as AbstractDataObject;

						if (dataObject != null)
						{
							int i = 0;
							foreach (string name in columnNames)
							{
                                // A DBNull column leaves the field at the value the new instance
                                // already holds.
                                if (reader.GetValue(i) != DBNull.Value)
                                {
                                    FieldInfo fieldInfo = DBObjectType.GetField(name);
                                    object result = Manager.Connector.ReadAndConvertObject(fieldInfo.FieldType, reader, i);

                                    fieldInfo.SetValue(dataObject, result);    
                                }			                
			                
							    i++;
							}
							objectList.Add(dataObject);
						}
					}
					reader.Close();
				}
                var tstamp = DateTime.Now;
                LastDbOperationMillis = tstamp.Subtract(DatabaseOperationTimestamp).TotalMilliseconds;
                if (EvmeVioApplication.Instance.TrackDatabase)
                {
                    ApplicationHelperTools.LogDatabaseCommand("SelectDataObjects", LastDbOperationMillis.ToString("0.0") + "ms", TableName, command, ApplicationHelperTools.GetCallingMethod(4));
                }
			}
			catch (Exception ex)
			{
				throw new DataLayerException(200303, ex, TableName, DBObjectType.FullName, ex.Message);
			}

			return (objectList.ToArray());
		}

		/// <summary>
		/// Applies only when the manager filters by location, the caller has not bypassed it, and a
		/// user manager exists; otherwise the filter is returned unchanged. With no license the
		/// location is "0000", and a null LocationId becomes an empty literal. Quotes are doubled
		/// for the SQL literal, and the caller's filter is wrapped in parentheses so an OR inside
		/// it stays under the AND. Example: location A'1 with x=1 OR y=2 gives locationId='A''1'
		/// AND (x=1 OR y=2).
		/// </summary>
		private string CreateFilter(string filter, bool byPassFilterByLocation)
		{
			if (_manager.FilterByLocation && !byPassFilterByLocation)
			{
                if (EvmeVioApplication.Instance.UserManager != null)
                {
                    string locationId = EvmeVioApplication.Instance.UserManager.GetCurrentLicense() == null ? "0000" : EvmeVioApplication.Instance.UserManager.GetCurrentLicense().LocationId;
                    if (locationId != null)
                    {
                        locationId = locationId.Replace("'", "''");
                    }
                    if (String.IsNullOrEmpty(filter != null ? filter.Trim() : null))
                    {
                        filter = "locationId='" + locationId + "'";
                    }
                    else
                    {
                        filter = "locationId='" + locationId + "' AND (" + filter + ")";
                    }
                }
			}
			return filter;
		}

		/// <summary>
		/// A null connection throws; a null or mismatched object returns 0. Unlike insert,
		/// LocationId is always overwritten and becomes null without a license. With
		/// storeAsNewVersion, Version is incremented and Created and ChangedBy are reset, but the
		/// same row is still updated by its identity. Returns the affected-row count.
		/// </summary>
		internal int UpdateDataObject(IDbConnection con, bool storeAsNewVersion, AbstractDataObject dataObject)
		{
			if (con == null)
			{
				throw new ArgumentNullException("con");
			}

			if (dataObject == null)
			{
				if (Logger.IsWarnEnabled)
				{
					Logger.Warn("UpdateDataObject: DataObject is null, no lines affected");
				}
				return (0);
			}

			if (dataObject.GetType() != DBObjectType)
			{
				if (Logger.IsWarnEnabled)
				{
					Logger.Warn("UpdateDataObject: Type of DataObject is not " + DBObjectType.FullName);
				}
				return (0);
			}

		    if (EvmeVioApplication.Instance.UserManager != null)
		    {
		        dataObject.LocationId = EvmeVioApplication.Instance.UserManager.GetCurrentLicense() != null ? EvmeVioApplication.Instance.UserManager.GetCurrentLicense().LocationId : null;
		    }
		    else
		    {
		        dataObject.LocationId = null;
		    }
		    dataObject.LastChange = DateTime.Now;
			if (storeAsNewVersion)
			{
				dataObject.Version++;
				dataObject.Created = DateTime.Now;

                if (EvmeVioApplication.Instance.UserManager != null && EvmeVioApplication.Instance.UserManager.LastLoggedInUser != null)
                {
                    dataObject.ChangedBy = EvmeVioApplication.Instance.UserManager.LastLoggedInUser.Name;
                }
                else
                {
                    dataObject.ChangedBy = "System";
                }
			}

			int rows = 0;
		    Dictionary<string, IDbDataParameter> paramDictionary = new Dictionary<string, IDbDataParameter>();
		    string filter = null;
		    object id = null;
		    string command = CreateUpdateString(dataObject, paramDictionary, ref filter, ref id);
			try
			{
			    IDbCommand dbCommand = Manager.Connector.CreateCommand(command);
			    foreach (string key in paramDictionary.Keys)
                {
                    dbCommand.Parameters.Add(paramDictionary[key]);
                }
			    // The timing logged here is the value from the preceding operation, because this
			    // command has not run yet.
			    if (EvmeVioApplication.Instance.TrackDatabase)
			    {
			        ApplicationHelperTools.LogDatabaseCommand("UpdateDataObject", Table.LastDbOperationMillis.ToString("0.0") + "ms", TableName, dbCommand);    
			    }
			    DatabaseOperationTimestamp = DateTime.Now;
                rows = Manager.Connector.ExecuteNonQuery(dbCommand, con);
                LastDbOperationMillis = DateTime.Now.Subtract(DatabaseOperationTimestamp).TotalMilliseconds;
			}
			catch (Exception ex)
			{
				Logger.Error(ex);
				throw new DataLayerException(200304, ex, dataObject.DBId, TableName, DBObjectType.FullName, ex.Message);
			}
			if (id != null && Logger.IsDebugEnabled)
			{
				Logger.Debug("Row with id " + id + " has been updated");
			}

			
			return (rows);
		}

		/// <summary>
		/// Takes the value of the first identity field and deletes the row with that identity
		/// through a parameter typed like that field. A null id returns 0 without a query. A boxed
		/// value type such as int is never null, so an id of 0 still issues the DELETE.
		/// </summary>
		internal int DeleteDataObject(IDbConnection con, AbstractDataObject dataObject)
		{
			if (con == null)
			{
				throw new ArgumentNullException("con");
			}

			if (dataObject == null)
			{
				if (Logger.IsWarnEnabled)
				{
					Logger.Warn("DeleteDataObject: DataObject is null, no lines affected");
				}
				return (0);
			}
			string command = "DELETE FROM " + TableName + " ";
			object id = null;
			DataFieldTypes idType = DataFieldTypes.Integer;

			foreach (string name in _dataFields.Keys)
			{
				DataFieldEntry entry = _dataFields[name];
				object content = DBObjectType.GetField(entry.Name).GetValue(dataObject);


				if (entry.IsIdentity)
				{
					id = content;
					idType = entry.DataFieldType;
					break;
				}
			}

			if( id == null ){
				return 0;
			}
			
			// IdentityName is the DbName recorded by CreateStructure for the identity field.
			command = command + "WHERE " + IdentityName + "=@id";
		    int rows = 0;
			try
			{
			    IDbCommand dbCommand = Manager.Connector.CreateCommand(command);
			    dbCommand.Parameters.Add(Manager.Connector.CreateParameter(idType, "@id", id));
                rows = Manager.Connector.ExecuteNonQuery(dbCommand, con);
				if (id != null && Logger.IsDebugEnabled)
				{
					Logger.Debug("Row with id " + id + " has been deleted");
				}
			}
			catch (Exception ex)
			{
				throw new DataLayerException(200305, ex, dataObject.DBId, TableName, DBObjectType.FullName, ex.Message);
			}
		    return (rows);
		}

		#endregion
	}
}
