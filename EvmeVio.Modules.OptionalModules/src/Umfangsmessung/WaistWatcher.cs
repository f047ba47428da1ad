/*
 * Publishes a waist circumference entry to broker subscribers. OnDataChange wraps the value and an
 * entered flag in WaistDataChangedEventArgs and raises DataChanged with this watcher as the
 * sender, and the args expose both values read-only.
 */
using EvmeVio.Application.Broker;

namespace EvmeVio.Modules.OptionalModules.Umfangsmessung
{
    public class WaistWatcher
        : IModuleDataWatcher
    {
        #region IModuleDataWatcher Members

        public event DataChangedEventHandler DataChanged;

        //Event, wenn der bauchumfang eingegeben wurde
        internal void OnDataChange(double circumference, bool entered)
        {
            // Nothing is raised when no handler is subscribed.
            if (DataChanged != null)
                DataChanged(this, new WaistDataChangedEventArgs(circumference,entered));
        }

        #endregion
    }

    public class WaistDataChangedEventArgs
        : DataChangeEventArgs
    {
        private double _circumference;
        /// <summary>
        /// The only constructor always overwrites this true initializer, so Entered reflects
        /// whatever the caller passed.
        /// </summary>
        private bool _entered = true;

        public WaistDataChangedEventArgs(double circumference, bool entered)
        {
            _circumference = circumference;
            _entered = entered;
        }

        public double Circumference
        {
            get { return _circumference; }
        }

        public bool Entered
        {
            get { return _entered; }
        }
    }
}
