/*
 * Routes element value changes with the id "HDL" or "LDL" into Module.QuotientWatcher as typed
 * event args. Any other id is ignored.
 */
using EvmeVio.Modules.OptionalModules.KleinesBlutbild;
using EvmeVio.Application.Broker;

namespace EvmeVio.Modules.OptionalModules.BlutCholesterin
{
    public class QuotientBrokerHandler : IElementBrokerHandler
    {
        #region IElementBrokerHandler Member

        /// <summary>
        /// This depends on Module.RegisterWatchers having created QuotientWatcher. The value is
        /// forwarded unchanged, including -1.
        /// </summary>
        public void ValueChanged(string id, double value)
        {
            if (id == "HDL")
            {
                Module.QuotientWatcher.OnDataChange(this, new HDL_LDL_WatcherEventArgs(HDL_LDL_WatcherEventArgs.CholesterinType.HDL, value));
            }
            else if (id == "LDL")
            {
                Module.QuotientWatcher.OnDataChange(this, new HDL_LDL_WatcherEventArgs(HDL_LDL_WatcherEventArgs.CholesterinType.LDL, value));
            }
        }

        #endregion
    }
}
