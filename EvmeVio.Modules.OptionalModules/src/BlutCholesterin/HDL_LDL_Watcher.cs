/*
 * Carries single HDL or LDL values from QuotientBrokerHandler to BlutCholesterin.Module.
 * OnDataChange raises DataChanged with an HDL_LDL_WatcherEventArgs that tags the value with its
 * cholesterol type. The module's subscriber then combines the latest HDL and LDL values into a
 * quotient.
 */
using System;
using EvmeVio.Application.Broker;

namespace EvmeVio.Modules.OptionalModules.BlutCholesterin
{
    internal class HDL_LDL_Watcher : IModuleDataWatcher
    {
        public event DataChangedEventHandler DataChanged;

        #region IModuleDataWatcher Member

        /// <summary>
        /// When nothing is subscribed, the call does nothing.
        /// </summary>
        internal void OnDataChange(object sender, HDL_LDL_WatcherEventArgs args)
        {
            if (DataChanged != null)
            {
                DataChanged(sender, args);
            }
        }

        #endregion
    }

    internal class HDL_LDL_WatcherEventArgs : DataChangeEventArgs
    {
        internal enum CholesterinType
        {
            LDL,
            HDL
        }

        #region Private Members

        private CholesterinType _type;
        private double _value;

        #endregion

        #region Ctor

        /// <summary>
        /// The value is stored unchanged, including -1. The receiver decides what counts as usable.
        /// </summary>
        public HDL_LDL_WatcherEventArgs(CholesterinType type, double value)
        {
            _type = type;
            _value = value;
        }
        #endregion

        #region Public Propertys

        public CholesterinType Type
        {
            get { return _type; }
        }

        public double Value
        {
            get { return _value; }
        }


        #endregion
    }
}
