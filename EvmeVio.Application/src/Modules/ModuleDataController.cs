/*
 * Keeps a module's records in memory, keyed first by data type and then by customer internal id,
 * and syncs them with the database. The constructor queues table registration for the types on the
 * thread pool. Initialize stores the customers and creates empty pools. LoadData rebuilds the
 * pools from the database for each customer's check. GetDataSet hands out a live list, or a
 * converted copy for a wrapping type. UpdateDatabaseEntry writes the pools back. LoadData and
 * UpdateDatabaseEntry walk the customers stored by Initialize, so Initialize must run first. A
 * temporary store also keeps one object per customer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using log4net;
using EvmeVio.Application.Database;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Tools;

namespace EvmeVio.Application.Modules
{

    public class ModuleDataController : IModuleDataController
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(ModuleDataController));
        /// <summary>
        /// Only the DataModuleTypes setter writes this field, and it maps null to an empty array,
        /// so _types does not become null.
        /// </summary>
        private Type[] _types = new Type[0];
        private Customer[] _customers;
        /// <summary>
        /// Type, then customer internal id, then that customer's records. It is null until
        /// Initialize or LoadData builds it.
        /// </summary>
        private Dictionary<Type, Dictionary<string, List<AbstractModuleData>>> _datapool;
        /// <summary>
        /// One object per customer. Keys are Customer instances, so lookups follow Customer's
        /// equality.
        /// </summary>
        private Dictionary<Customer, object> _tempStore;

        public ModuleDataController(AbstractModule module, Type[] dataObjectTypes)
        {
            this.Module = module;
            this.DataModuleTypes = dataObjectTypes;
            // Any exception thrown here, including the one for a type that is not a module data
            // subclass, is raised on the worker thread and not in the caller, where it is logged.
            ThreadPool.QueueUserWorkItem((state) =>
                                             {
                                                 try
                                                 {
                                                     using (DatabaseSession session = new DatabaseSession())
                                                     {
                                                         // The session is disposed as soon as registration
                                                         // finishes. This runs on a pool thread and may still
                                                         // be running when the constructor returns.
                                                         this.RegisterDataTypes(session.SessionId);
                                                     }
                                                 }
                                                 catch (Exception ex)
                                                 {
                                                     Logger.Error("Registering data types failed", ex);
                                                 }
                                             });
        }

        internal AbstractModule Module
        {
            get;
        }

        public Type[] DataModuleTypes
        {
            get
            {
                return _types;
            }
            set
            {
                if (value == null)
                    _types = new Type[0];
                else
                    _types = value;
            }
        }

        /// <summary>
        /// Null entries are skipped. A type that is not an AbstractModuleData subclass throws a
        /// ModuleManagerException, which stops the remaining types. A type with a WrappedType gets
        /// no table, and a type that is already registered is not registered again. The method
        /// returns true whenever it does not throw.
        /// </summary>
        public bool RegisterDataTypes(int session)
        {
            if (_types != null)
            {
                foreach (Type t in _types)
                {
                    if (t == null)
                        continue;
                    if (!t.IsSubclassOf(typeof(AbstractModuleData)))
                        throw new ModuleManagerException(300402, t.FullName);
                    // A throwaway instance is needed because WrappedType is an instance property.
                    AbstractModuleData instance = Activator.CreateInstance(t) as AbstractModuleData;
                    if (instance.WrappedType == null && !EvmeVioApplication.Instance.Datalayer.IsRegistered(t))
                        EvmeVioApplication.Instance.Datalayer.RegisterDataObjectType(session, t);
                }
            }
            return true;
        }

        /// <summary>
        /// For a pooled type, this returns the stored list itself, so changes made by callers are
        /// what UpdateDatabaseEntry later writes. For a type without a pool whose WrappedType is
        /// pooled, each wrapped record is copied into a new instance through FromWrappedData, and a
        /// new list is returned; changes to that list do not reach the pool. Null comes back when
        /// no pool has been built, the customer id is null or unknown, or no wrapped pool matches.
        /// </summary>
        internal List<AbstractModuleData> GetDataSet(string customerId, Type type)
        {
            if (_types == null || customerId == null)
                return null;
            if (_datapool == null)
                return null;

            if (_datapool.ContainsKey(type))
            {
                if (_datapool[type].ContainsKey(customerId))
                {
                    List<AbstractModuleData> set = _datapool[type][customerId];
                    // A null slot is replaced by an empty list that is stored back, so later calls
                    // get the same list.
                    if (set == null)
                        set = _datapool[type][customerId] = new List<AbstractModuleData>();
                    return set;
                }
            }
            else
            {
                AbstractModuleData instance = Activator.CreateInstance(type) as AbstractModuleData;
                if (instance.WrappedType == null)
                    return null;
                else if (!_datapool.ContainsKey(instance.WrappedType))
                    return null;
                else if (!_datapool[instance.WrappedType].ContainsKey(customerId))
                    return null;
                else
                {
                    List<AbstractModuleData> set = _datapool[instance.WrappedType][customerId];
                    if (set == null)
                        return _datapool[type][customerId] = new List<AbstractModuleData>();
                    else
                    {
                        // For example, three records in the wrapped pool give three new instances
                        // of the requested type, in the same order.
                        var res = set.Select(md =>
                                                 {
                                                     AbstractModuleData moduleData = Activator.CreateInstance(type) as AbstractModuleData;
                                                     moduleData.FromWrappedData(md);
                                                     return moduleData;
                                                 });

                        return res.ToList();
                    }
                }
            }

            return null;
        }


        /// <summary>
        /// Empties each customer list and then each type's map, so lists handed out earlier by
        /// GetDataSet become empty too. _datapool is left as an empty dictionary, not null.
        /// </summary>
        public void Dispose()
        {
            if (_datapool == null)
                return;
            foreach (Type type in _types)
            {
                if (!_datapool.ContainsKey(type))
                    continue;
                foreach (String id in _datapool[type].Keys)
                    _datapool[type][id].Clear();
                _datapool[type].Clear();
            }
            _datapool.Clear();
        }

        public void SetTempStore(Customer customer,object obj)
        {
            // Adding a null entry and then assigning has the same effect as a plain indexer
            // assignment: the second call for a customer replaces the first value.
            if (_tempStore == null)
                _tempStore = new Dictionary<Customer, object>();

            if (!_tempStore.ContainsKey(customer))
                _tempStore.Add(customer,null);

            _tempStore[customer] = obj;
        }

        public object GetTempStore(Customer customer)
        {
            // An unknown customer gets a null entry added, and null is returned.
            if (_tempStore == null)
                _tempStore = new Dictionary<Customer, object>();

            if (!_tempStore.ContainsKey(customer))
                _tempStore.Add(customer,null);

            return _tempStore[customer];
        }

        public bool Initialize(Customer[] customers)
        {
            // Replaces the pools and the temporary store, so earlier data and stored objects are
            // discarded. Every type, including wrapping types, gets an empty list per customer.
            // Duplicate customers, or two customers with the same internal id, make Add throw.
            this._customers = customers;
            _datapool = new Dictionary<Type, Dictionary<string, List<AbstractModuleData>>>();
            _tempStore = new Dictionary<Customer, object>();

            foreach (Customer customer in customers)
                _tempStore.Add(customer,null);

            foreach (Type t in _types)
            {
                _datapool.Add(t, new Dictionary<string, List<AbstractModuleData>>());
                foreach (Customer customer in customers)
                {
                    _datapool[t].Add(customer.Internal.InternalId, new List<AbstractModuleData>());
                    if (Logger.IsDebugEnabled)
                        Logger.Debug("Module " + this.Module.ID + " has generated data for customer " + customer.GivenName + " " + customer.Name);
                }
            }
            return true;
        }

        /// <summary>
        /// Rebuilds the pools from scratch and leaves out wrapping types, so GetDataSet derives
        /// those from the wrapped type. Customers come from Initialize; without it, each type gets
        /// an empty map. checks needs an entry for every customer, or the indexer throws
        /// KeyNotFoundException. A customer with a null check gets an empty list without a query.
        /// The method returns true whenever it does not throw.
        /// </summary>
        public bool LoadData(int session, Dictionary<Customer, Check> checks)
        {
            if (_types == null)
                return true;
            _datapool = new Dictionary<Type, Dictionary<string, List<AbstractModuleData>>>();

            // Deferred query: one instance per type is created while the foreach below enumerates
            // it.
            var typeObjectQuery = from type in _types
                                  let instance = Activator.CreateInstance(type) as AbstractModuleData
                                  where instance.WrappedType == null
                                  select type;
            
            foreach (Type type in typeObjectQuery)
            {
                _datapool.Add(type, new Dictionary<string, List<AbstractModuleData>>());

                if (_customers != null)
                {
                    foreach (Customer customer in _customers)
                    {
                        if (checks[customer] == null)
                        {
                            _datapool[type].Add(customer.Internal.InternalId, new List<AbstractModuleData>());
                        }
                        else
                        {
                            String checkId = checks[customer].Internal.CheckID;
                            // Filters by check id and customer internal id, and by module id when
                            // the type defines a filter column.
                            AbstractDataObject[] objects = AbstractModuleData.LoadData(session, type, checkId, customer.Internal.InternalId, Module.ID);
                            if (objects != null && objects.Length > 0)
                            {
                                IEnumerable<AbstractModuleData> set = objects.Cast<AbstractModuleData>();
                                _datapool[type].Add(customer.Internal.InternalId, new List<AbstractModuleData>(set));
                                if (Logger.IsDebugEnabled)
                                    Logger.Debug("Module " + this.Module.ID + " has loaded data for customer " + customer.GivenName + " " + customer.Name);
                            }
                            else
                            {
                                _datapool[type].Add(customer.Internal.InternalId, new List<AbstractModuleData>());
                                if (Logger.IsDebugEnabled)
                                {
                                    Logger.Debug("Module " + this.Module.ID + " has found no data für state: " + checkId);
                                    Logger.Debug("Module " + this.Module.ID + " has generated data for customer " + customer.GivenName + " " + customer.Name);
                                }
                            }
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Syncs the pool to the database for each customer. An item whose InternalId matches a
        /// stored row is updated, an item without a match is inserted with a new id, and stored
        /// rows missing from the pool are deleted. A customer with a null check is skipped.
        /// </summary>
        public bool UpdateDatabaseEntry(int session, Dictionary<Customer, Check> checks)
        {
            // Every write is ANDed into this flag. One failed write makes the result false, but
            // the remaining writes still run.
            bool result = true;

            if (_types != null)
            {
                foreach (Type type in _types)
                {
                    foreach (Customer customer in _customers)
                    {
                        if (checks[customer] == null)
                            continue;
                        String checkId = checks[customer].Internal.CheckID;
                        // The stored rows for this check are loaded first so the pool can be
                        // compared with them.
                        AbstractDataObject[] objects = AbstractModuleData.LoadData(session, type, checkId, customer.Internal.InternalId, Module.ID);
                        var existingObjects = objects == null
                                                  ? new List<AbstractDataObject>()
                                                  : new List<AbstractDataObject>(objects);

                        List<AbstractModuleData> dataset;
                        // A type that has no pool entry, such as a wrapping type after LoadData,
                        // is skipped.
                        if (_datapool.ContainsKey(type) && _datapool[type].ContainsKey(customer.Internal.InternalId))
                        {
                            dataset = _datapool[type][customer.Internal.InternalId];
                            foreach (AbstractModuleData data in dataset)
                            {
                                // Tags are set and then removed for every pooled record, before
                                // that record is written.
                                var keywords = data.GetKeywordsToSet(this.Module);
                                if (keywords != null && keywords.Length > 0)
                                    Hashtags.ProcessCustomerTags(session, customer, keywords);

                                keywords = data.GetKeywordsToRemove(this.Module);
                                if (keywords != null && keywords.Length > 0)
                                    Hashtags.RemoveCustomerTags(session, customer, keywords);

                                bool updated = false;
                                // Records are matched by InternalId; only the first matching row
                                // is used because of the break.
                                var query = (from existingObject in existingObjects.Cast<AbstractModuleData>()
                                             where data.InternalId == existingObject.InternalId
                                             select existingObject);
                                foreach (var existing in query)
                                {
                                    // Copies the stored keys and creation fields so the update
                                    // targets the same row and keeps its creation data; the
                                    // customer id is set to the current customer.
                                    data.InternalId = existing.InternalId;
                                    data.CustomerId = customer.Internal.InternalId;
                                    data.CheckId = existing.CheckId;
                                    data.DBId = existing.DBId;
                                    data.CreatedBy = existing.CreatedBy;
                                    data.Created = existing.Created;
                                    result &= data.UpdateData(session);
                                    updated = true;
                                    break;
                                }
                                if (!updated)
                                {
                                    // An unmatched record gets a fresh id and this check's id, so
                                    // a record carried over from another check is stored as a new
                                    // row.
                                    data.InternalId = ApplicationHelperTools.CreateId();
                                    data.CheckId = checkId;
                                    data.CustomerId = customer.Internal.InternalId;
                                    result &= data.SaveData(session);
                                }
                            }

                            // Deletes stored rows whose ids no longer appear in the pool. The
                            // non-short-circuit & makes every RemoveData call run even after a
                            // failure.
                            result = (from existingObject in existingObjects.Cast<AbstractModuleData>()
                                      let exists = dataset.Any(data => existingObject.InternalId == data.InternalId)
                                      where !exists
                                      select existingObject).Aggregate(result, 
                                          (current, existingObject) => current & existingObject.RemoveData(session));

                            if (Logger.IsDebugEnabled)
                                Logger.Debug("Module " + this.Module.ID + " has updated data for customer " + customer.GivenName + " " + customer.Name);
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Deletes the rows of every data type that have this check id, for any customer or module.
        /// It always returns true.
        /// </summary>
        public bool DeleteDatabaseEntriesForCheck(int session, Check check)
        {
            if (_types != null)
            {
                foreach (Type type in _types)
                    EvmeVioApplication.Instance.Datalayer.DeleteDataObjects(session, type, "CheckId='" + AbstractModuleData.EscapeSqlValue(check.Internal.CheckID) + "'");
            }
            return true;
        }
    }


}
