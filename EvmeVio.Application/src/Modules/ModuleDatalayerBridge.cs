/*
 * Adapts module data access to an IDataLayer by forwarding each call to the matching data layer
 * method. Every operation has an overload with a session number and one without. Store, update and
 * delete turn the data layer's returned count into a bool that is true only when the count is
 * above zero.
 */
using System;
using EvmeVio.Application.Database;

namespace EvmeVio.Application.Modules
{
    /// <summary>
    /// Zugriff auf die DB für Module.
    /// </summary>
    internal class ModuleDatalayerBridge : IModuleDataAccess
    {
        /// <summary>
        /// Set once by the constructor and used by every method.
        /// </summary>
        private readonly IDataLayer _datalayer = null;

        /// <summary>
        /// Erstellt eine Instanz.
        /// </summary>
        /// <param name="datalayer"></param>
        internal ModuleDatalayerBridge(IDataLayer datalayer)
        {
            _datalayer = datalayer;
        }

        /// <summary>
        /// Takes only the first object of the selection, so the order string decides which one is
        /// returned when several match; an empty selection gives null rather than an exception.
        /// </summary>
        public AbstractDataObject LoadModuleData(Type datatype, string filter, string order)
        {
            AbstractDataObject[] data = _datalayer.SelectDataObjects(datatype, filter, order);
            if (data.Length == 0)
            {
                return null;
            }
            return data[0];
        }

        public AbstractDataObject[] LoadModuleDataArray(int session, Type datatype, string filter, string order)
        {
            return _datalayer.SelectDataObjects(session, datatype, filter, order, false);
        }

        public bool StoreModuleData(AbstractDataObject data)
        {
            // A returned count of 0, such as when nothing was inserted, or any negative count
            // yields false.
            return _datalayer.InsertDataObject(data) > 0;
        }

        public bool UpdateModuleData(AbstractDataObject data)
        {
            return _datalayer.UpdateDataObject(true, data) > 0;
        }

        public bool DeleteModuleData(AbstractDataObject data)
        {
            return _datalayer.DeleteDataObject(data) > 0;
        }

        /// <summary>
        /// Same first-or-null rule as the sessionless LoadModuleData, but the selection runs within
        /// the given session.
        /// </summary>
        public AbstractDataObject LoadModuleData(int session, Type datatype, string filter, string order)
        {
            AbstractDataObject[] data = _datalayer.SelectDataObjects(session, datatype, filter, order, false);
            if (data.Length == 0)
            {
                return null;
            }
            return data[0];
        }

        public AbstractDataObject[] LoadModuleDataArray(Type datatype, string filter, string order)
        {
            return _datalayer.SelectDataObjects(datatype, filter, order);
        }

        public bool StoreModuleData(int session, AbstractDataObject data)
        {
            return _datalayer.InsertDataObject(session, data) > 0;
        }

        public bool UpdateModuleData(int session, AbstractDataObject data)
        {
            return _datalayer.UpdateDataObject(session, true, data) > 0;
        }

        public bool DeleteModuleData(int session, AbstractDataObject data)
        {
            return _datalayer.DeleteDataObject(session, data) > 0;
        }
    }
}
