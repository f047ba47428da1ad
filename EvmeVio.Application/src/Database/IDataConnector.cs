/*
 * Contract for the database-specific side of data access: connections, commands, parameters and
 * SQL text whose syntax varies by database system. An implementation is configured from an XmlNode
 * through Initialize. Opened connections are passed as arguments to ExecuteReader, ExecuteNonQuery
 * and CloseConnection.
 */
using System;
using System.Data;
using System.Xml;

namespace EvmeVio.Application.Database
{
    public interface IDataConnector : IDisposable
    {
        IDataTypeMapper DataTypeMapper { get; }        

        string PrimaryKeyDefinition { get; }

        string FieldNameDefinitionChar { get; }

        string DbTypeName { get; }

        string ConnectionString { get; }

        string NOTOperation { get; }

        void Initialize(XmlNode configurationNode);

        #region commands
        IDbConnection OpenNewConnection();
        
        IDbCommand CreateCommand(string commandText);

        IDbCommand CreateTableExistsCommand(string tableName);

        IDbCommand CreateLastIndexCommand(string tableName);

        IDbCommand CreateAddIndexCommand(string tableName, string keyName);

        IDataReader ExecuteReader(IDbCommand command, IDbConnection connection);

        int ExecuteNonQuery(IDbCommand command, IDbConnection connection);
       
        void CloseConnection(IDbConnection connection);
        #endregion
        
        #region parameter
        /// <summary>
        /// Takes a DataFieldTypes value instead of a provider DbType, so each connector maps
        /// VarChar, Blob and the rest itself.
        /// </summary>
        IDbDataParameter CreateParameter(DataFieldTypes type, string paramId, object obj);

        object ReadAndConvertObject(Type objectType, IDataReader reader, int ordinal);

        string ConvertDate(DateTime date);
        #endregion

        string FieldName(string fieldName);

        string ConvertDateTime(DateTime date);

        string CreateDate(string fieldName);

        string GetDatePart(DatePart datePart, string data);

        /// <summary>
        /// The date helpers return SQL text, not values; each has a DateTime overload and an
        /// overload that takes a field name.
        /// </summary>
        string GetMonth(DateTime date);

        string GetMonth(string field);

        string GetDay(DateTime date);

        string GetDay(string field);

        string GetYear(DateTime date);

        string GetYear(string field);

        IDbCommand CreateCheckTableUpdateCommand(string tableName);

        string AddLimitToSelectString(string select, int limit); 

        /// <summary>
        /// Takes the current and the target index level and reports the outcome as a bool.
        /// </summary>
        bool UpgradeDatabaseIndices(int currentDatabaseIndexLevel, int newDatabaseIndexLevel); 
    }
}
