using System;
using EvmeVio.Application.DataObjects;

namespace EvmeVio.Application.Database
{
    /// <summary>
    /// Database access facade. Overloads taking a sessionKey use a session from OpenSession, which
    /// must be released with CloseSession. The overloads without a key use the default database.
    /// The optional byPassFilterByLocation flag skips the location filter that otherwise applies to
    /// selects. Insert, update and delete return an int.
    /// </summary>
    public interface IDataLayer : IDisposable
    {
        /// <summary>
        /// Declares the connected database
        /// </summary>
        /// <value>The connector.</value>
        IDataConnector Connector { get; }

        /// <summary>
        /// Opens a new session.
        /// </summary>
        /// <returns>The session key.</returns>
        int OpenSession();

        /// <summary>Closes the session.</summary>
        /// <param name="sessionKey">The session key.</param>
        void CloseSession(int sessionKey);

        /// <summary>
        /// Registers a data object type
        /// </summary>
        /// <param name="session">The session.</param>
        /// <param name="type">The type of the data object to register.</param>
        void RegisterDataObjectType(int session, Type type);

        /// <summary>
        /// Registers a data object type
        /// </summary>
        /// <param name="type">The type of the data object to register.</param>
        void RegisterDataObjectType(Type type);

        /// <summary>
        /// Determines whether the type has been registered.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <returns><see langword="true"/> if the type is registered; otherwise <see langword="false"/>.</returns>
        bool IsRegistered(Type type);

        /// <summary>
        /// Selects from data objects.
        /// </summary>
        /// <param name="sessionKey">The session key.</param>
        /// <param name="type">The data type.</param>
        /// <param name="filter">The filter definition.</param>
        /// <param name="orderBy">The order definition.</param>
        /// <param name="byPassFilterByLocation">If yes, the normal filtering by customeradmin wont get activated</param>
        /// <returns></returns>
        AbstractDataObject[] SelectDataObjects(int sessionKey, Type type, string filter, string orderBy, bool byPassFilterByLocation = false);

        /// <summary>
        /// Selects from data objects.
        /// </summary>
        /// <param name="sessionKey">The session key.</param>
        /// <param name="type">The data type.</param>
        /// <param name="filter">The filter definition.</param>
        /// <param name="byPassFilterByLocation">If yes, the normal filtering by customeradmin wont get activated</param>
        /// <returns></returns>
        AbstractDataObject[] SelectDataObjects(int sessionKey, Type type, string filter, bool byPassFilterByLocation = false);


        /// <summary>
        /// Selects from data objects.
        /// </summary>
        /// <param name="sessionKey">The session key.</param>
        /// <param name="type">The data type.</param>
        /// <param name="byPassFilterByLocation">If yes, the normal filtering by customeradmin wont get activated</param>
        /// <returns></returns>
        AbstractDataObject[] SelectDataObjects(int sessionKey, Type type, bool byPassFilterByLocation = false);

        /// <summary>
        /// Selects from data objects. 
        /// </summary>
        /// <param name="sessionKey">The session key.</param>
        /// <param name="type">The data type.</param>
        /// <param name="filter">The filter definition.</param>
        /// <param name="orderBy">The order definition.</param>
        /// <param name="limit">The maximum number of records to be returned</param>
        /// <param name="byPassFilterByLocation">If yes, the normal filtering by customeradmin wont get activated</param>
        /// <param name="parameters">Values the filter names as parameters (made with the connector's CreateParameter).</param>
        /// <returns></returns>
        AbstractDataObject[] SelectDataObjects(int sessionKey, Type type, string filter, string groupBy, string orderBy, int limit, bool byPassFilterByLocation = false, System.Data.IDbDataParameter[] parameters = null);

        /// <summary>
        /// Selects from data objects.
        /// </summary>
        /// <param name="sessionKey">The session key.</param>
        /// <param name="type">The data type.</param>
        /// <param name="filter">The filter definition.</param>
        /// <param name="orderBy">The order definition.</param>
        /// <param name="limit">The maximum number of records to be returned</param>
        /// <param name="byPassFilterByLocation">If yes, the normal filtering by customeradmin wont get activated</param>
        /// <returns></returns>
        AbstractDataObject[] SelectDataObjects(int sessionKey, Type type, string filter, string orderBy, int limit, bool byPassFilterByLocation = false);

        /// <summary>
        /// Selects from data objects.
        /// </summary>
        /// <param name="sessionKey">The session key.</param>
        /// <param name="type">The data type.</param>
        /// <param name="filter">The filter definition.</param>
        /// <param name="limit">The maximum number of records to be returned</param>
        /// <returns></returns>
        AbstractDataObject[] SelectDataObjects(int sessionKey, Type type, string filter, int limit, bool byPassFilterByLocation = false);

        /// <summary>
        /// Selects from data objects.
        /// </summary>
        /// <param name="sessionKey">The session key.</param>
        /// <param name="type">The data type.</param>
        /// <param name="limit">The maximum number of records to be returned</param>
        /// <returns></returns>
        AbstractDataObject[] SelectDataObjects(int sessionKey, Type type, int limit, bool byPassFilterByLocation = false);

        /// <summary>
        /// Returns the number of DataObjects
        /// </summary>
        /// <param name="tye">Type of dataobject</param>
        /// <param name="filter">The filter definition.</param>
        /// <param name="byPassFilterByLocation">If yes, the normal filtering by customeradmin wont get activated</param>
        /// <returns></returns>
        int SelectDataObjectCount(int sessionKey, Type tye, string filter, bool byPassFilterByLocation = false);  

        /// <summary>
        /// Gets a value indicating whether the last SelectDataObject operation failed.
        /// </summary>
        /// <value><c>true</c> if select operation is failed; otherwise, <c>false</c>.</value>
        bool SelectDataObjectsFailed
        {
            // Check this after a select, because a failed select is reported here rather than by
            // the returned array alone.
            get;
        }

        /// <summary>
        /// Inserts the specified DataObject into the default database.
        /// </summary>
        /// <param name="sessionKey">The session key.</param>
        /// <param name="obj">The data object.</param>
        int InsertDataObject(int sessionKey, AbstractDataObject obj);

        /// <summary>
        /// Updates the specified DataObject into the default database.
        /// </summary>
        /// <param name="sessionKey">The session key.</param>
        /// <param name="newVersion">if set to <c>true</c> a new version id will be generated</param>
        /// <param name="obj">The data object.</param>
        int UpdateDataObject(int sessionKey, bool newVersion, AbstractDataObject obj);

        /// <summary>
        /// Deletes the specified DataObject into the default database.
        /// </summary>
        /// <param name="sessionKey">The session key.</param>
        /// <param name="obj">The data object.</param>
        int DeleteDataObject(int sessionKey, AbstractDataObject obj);

        /// <summary>
        /// Deletes DataObjects of the specified type.
        /// </summary>
        /// <param name="sessionKey">The session key.</param>
        /// <param name="type">The data type.</param>
        /// <param name="filter">The filter definition.</param>
        int DeleteDataObjects(int sessionKey, Type type, string filter);

        /// <summary>
        /// Selects from data objects.
        /// </summary>
        /// <param name="type">The data type.</param>
        /// <param name="filter">The filter definition.</param>
        /// <param name="orderBy">The order definition.</param>
        /// <returns></returns>
        AbstractDataObject[] SelectDataObjects(Type type, string filter, string orderBy);

        /// <summary>
        /// Selects from data objects.
        /// </summary>
        /// <param name="type">The data type.</param>
        /// <param name="filter">The filter definition.</param>
        /// <returns></returns>
        AbstractDataObject[] SelectDataObjects(Type type, string filter);

        /// <summary>
        /// Selects from data objects.
        /// </summary>
        /// <param name="type">The data type.</param>
        /// <returns></returns>
        AbstractDataObject[] SelectDataObjects(Type type);

        /// <summary>
        /// Selects from data objects.
        /// </summary>
        /// <param name="type">The data type.</param>
        /// <param name="filter">The filter definition.</param>
        /// <param name="orderBy">The order definition.</param>
        /// <param name="limit">The maximum number of records to be returned</param>
        AbstractDataObject[] SelectDataObjects(Type type, string filter, string orderBy, int limit);

        /// <summary>
        /// Selects from data objects.
        /// </summary>
        /// <param name="type">The data type.</param>
        /// <param name="filter">The filter definition.</param>
        /// <param name="limit">The maximum number of records to be returned</param>
        AbstractDataObject[] SelectDataObjects(Type type, string filter, int limit);

        /// <summary>
        /// Selects from data objects.
        /// </summary>
        /// <param name="type">The data type.</param>
        /// <param name="limit">The maximum number of records to be returned</param>
        AbstractDataObject[] SelectDataObjects(Type type, int limit);

        /// <summary>
        /// Inserts a data object.
        /// </summary>
        /// <param name="obj">The data object.</param>
        int InsertDataObject(AbstractDataObject obj);

        /// <summary>
        /// Updates a data object.
        /// </summary>
        /// <param name="newVersion">if set to <c>true</c> a new version id will be generated</param>
        /// <param name="obj">The data object.</param>
        int UpdateDataObject(bool newVersion, AbstractDataObject obj);

        /// <summary>
        /// Deletes a data object.
        /// </summary>
        /// <param name="obj">The data object.</param>
        int DeleteDataObject(AbstractDataObject obj);

        /// <summary>
        /// Locks the license.
        /// </summary>
        /// <param name="license">The license.</param>
        bool LockLicense(LicenseData license);
        
        /// <summary>
        /// Converts a day of datetime so that it can be inserted into the datebase. Depending on the used database this might be a function.
        /// </summary>
        /// <param name="date">Date to convert.</param>
        /// <returns>Converted date to string.</returns>
        string ConvertDate(DateTime date);

        /// <summary>
        /// Converts a day of datetime so that it can be inserted into the datebase. Depending on the used database this might be a function.
        /// </summary>
        /// <param name="date">Date to convert.</param>
        /// <returns>Converted date to string.</returns>
        string ConvertDateTime(DateTime date);

        /// <summary>
        /// Converts a field containing a day of datetime so that it can be inserted into the datebase. Depending on the used database this might be a function.
        /// </summary>
        /// <param name="data">Date to convert.</param>
        /// <returns>Converted date to string.</returns>
        string GetDatePart(DatePart datePart, string data);

        /// <summary>
        /// Converts the given DateTime into an internal, database specific statement that grabs the day (1-31) of the DateTime.
        /// </summary>
        /// <param name="date">Concrete DateTime object to extract the day from.</param>
        /// <returns></returns>
        string GetDay(DateTime date);

        /// <summary>
        /// Converts the given database-field into an internal, database specific statement that grabs the day (1-31) of the DateTime.
        /// </summary>
        /// <param name="field">Database fiels the day should be extracted from.</param>
        /// <returns></returns>
        string GetDay(string field);

        /// <summary>
        /// Converts the given DateTime into an internal, database specific statement that grabs the month of the DateTime.
        /// </summary>
        /// <param name="date">Concrete DateTime object to extract the month from.</param>
        /// <returns></returns>
        string GetMonth(DateTime date);

        /// <summary>
        /// Converts the given database-field into an internal, database specific statement that grabs the month of the DateTime.
        /// </summary>
        /// <param name="field">Database fiels the month should be extracted from.</param>
        /// <returns></returns>
        string GetMonth(string field);

        /// <summary>
        /// Converts the given DateTime into an internal, database specific statement that grabs the year of the DateTime.
        /// </summary>
        /// <param name="date">Concrete DateTime object to extract the year from.</param>
        /// <returns></returns>
        string GetYear(DateTime date);

        /// <summary>
        /// Converts the given database-field into an internal, database specific statement that grabs the year of the DateTime.
        /// </summary>
        /// <param name="field">Database fiels the year should be extracted from.</param>
        /// <returns></returns>
        string GetYear(string field);
        /// <summary>
        /// Returns an identifier of the connected database.
        /// </summary>
        string GetDatabaseId();
    }
}
