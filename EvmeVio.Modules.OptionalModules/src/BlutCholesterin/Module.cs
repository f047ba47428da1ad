/*
 * Extends the KleinesBlutbild module with cholesterol handling. It creates and registers a
 * risk-factor watcher and an HDL/LDL watcher under its ID, subscribes to the HDL/LDL one, and
 * shows LDL divided by HDL in the "Quotient" element. Both watchers are static, so all instances
 * share them, and the broker handlers reach them through static properties without needing an
 * instance. HDL and LDL arrive in separate events, so the last value of each is kept in instance
 * fields until both are known.
 */
using System;
using EvmeVio.Application.Modules;
using EvmeVio.Application.Broker;
using EvmeVio.GUI.Style.Charts;
using EvmeVio.Modules.OptionalModules.KleinesBlutbild;
using EvmeVio.Application.DataObjects;
using EvmeVio.Modules.RequiredModules.Risikofaktoren;

namespace EvmeVio.Modules.OptionalModules.BlutCholesterin
{
    public class Module : OptionalModules.KleinesBlutbild.Module
    {
        #region Private Members

        /// <summary>
        /// Both watchers stay null until RegisterWatchers runs for the first time. Later calls
        /// reuse the existing instances.
        /// </summary>
        private static RiscFactorWatcher _watcher;
        private static HDL_LDL_Watcher _quotientWatcher;


        /// <summary>
        /// A value of -1 means nothing has been received yet. The quotient is computed only once
        /// both values are positive.
        /// </summary>
        private double _currentHDL = -1;
        private double _currentLDL = -1;

        #endregion

        #region Properties

        internal static RiscFactorWatcher RiscFactorWatcher
        {
            get { return _watcher; }
        }

        internal static HDL_LDL_Watcher QuotientWatcher
        {
            get { return _quotientWatcher; }
        }

        public override long ActivationCode
        {
            get { return 8480; }
        }

        #endregion

        protected override void RegisterWatchers(IModuleBroker broker)
        {
            if (_watcher == null)
            {
                _watcher = new RiscFactorWatcher();
            }
            if (_quotientWatcher == null)
            {
                _quotientWatcher = new HDL_LDL_Watcher();
            }

            broker.AddModuleDataWatcher(ID, "riscfactor", _watcher);

            broker.AddModuleDataWatcher(ID, "quotient", _quotientWatcher);

            base.RegisterWatchers(broker);
        }

        public override void RegisterToWatchers(IModuleBroker broker)
        {
            broker.RegisterToDataWatcher(ID, "quotient", QuotientChanged);

            base.RegisterToWatchers(broker);
        }

        /// <summary>
        /// The incoming value replaces the stored HDL or LDL, and the quotient is recomputed from
        /// both, rounded to two decimals. For example, HDL 50 followed by LDL 130 shows 2.6. Until
        /// both are positive, -1 is shown. A later HDL of 0 or -1 resets the display to -1 but
        /// keeps the stored LDL.
        /// </summary>
        private void QuotientChanged(object sender, DataChangeEventArgs args)
        {
            HDL_LDL_WatcherEventArgs value = args as HDL_LDL_WatcherEventArgs;
            if (value != null)
            {
                if (value.Type == HDL_LDL_WatcherEventArgs.CholesterinType.HDL)
                {
                    _currentHDL = value.Value;
                }
                else if (value.Type == HDL_LDL_WatcherEventArgs.CholesterinType.LDL)
                {
                    _currentLDL = value.Value;
                }

                double quotient = -1;
                if (_currentHDL > 0 && _currentLDL > 0)
                {
                    quotient = _currentLDL / _currentHDL;
                }

                // If no "Quotient" element exists, the value is computed but not shown.
                ElementUI quotientUI = GetGUIElement("Quotient");
                if (quotientUI != null)
                {
                    quotientUI.ChangeValue(Math.Round(quotient, 2));
                }
            }
        }
    }
}
