/*
 * Loads the stored module data records for a customer, optionally limited to one check, and
 * returns them as instances of the requested AbstractModuleData type.
 */
using System;
using System.Linq;
using EvmeVio.Application.DataObjects;

namespace EvmeVio.Application.Modules
{
    public class StatisticsDataController
    {
        internal StatisticsDataController()
        {
        }

        /// <summary>
        /// Creates one instance of type only to read WrappedType, so type needs a constructor
        /// Activator.CreateInstance can call. With no WrappedType, records are loaded directly as
        /// type. Otherwise they are loaded as WrappedType and each one is converted by creating a
        /// new type instance and calling FromWrappedData.
        /// </summary>
        public AbstractModuleData[] LoadData(int session, Type type, Customer customer, string moduleId)
        {
            var instance = (AbstractModuleData)Activator.CreateInstance(type);
            if (instance.WrappedType == null)
            {
                return AbstractModuleData.LoadData(session, type, customer.Internal.InternalId, moduleId).Cast<AbstractModuleData>().ToArray();
            }
            var LoadedValues = AbstractModuleData.LoadData(session, instance.WrappedType, customer.Internal.InternalId, moduleId).Cast<AbstractModuleData>();
            // Select is lazy, so the conversions run once, when ToArray is called below.
            var tempList = LoadedValues.Select(md =>
            {
                AbstractModuleData abstractModuleData = (AbstractModuleData)Activator.CreateInstance(type);
                abstractModuleData.FromWrappedData(md);
                return abstractModuleData;
            });
            return tempList.ToArray();
        }

        /// <summary>
        /// Same steps as the overload above, but the load is also limited to the check's CheckID.
        /// </summary>
        public AbstractModuleData[] LoadData(int session, Type type, Customer customer, Check check, string moduleId)
        {
            var instance = (AbstractModuleData)Activator.CreateInstance(type);
            if (instance.WrappedType == null)
            {
                return AbstractModuleData.LoadData(session, type, check.Internal.CheckID, customer.Internal.InternalId, moduleId).Cast<AbstractModuleData>().ToArray();
            }
            var LoadedValues = AbstractModuleData.LoadData(session, instance.WrappedType, check.Internal.CheckID, customer.Internal.InternalId, moduleId).Cast<AbstractModuleData>();
            var tempList = LoadedValues.Select(md =>
            {
                AbstractModuleData abstractModuleData = (AbstractModuleData)Activator.CreateInstance(type);
                abstractModuleData.FromWrappedData(md);
                return abstractModuleData;
            });
            return tempList.ToArray();
        }
    }
}
