/*
 * Broadcasts risk-factor value changes to DataChanged subscribers as RiscFactorEventArgs, which
 * hold the customer ID, factor id and value read-only.
 */
using EvmeVio.Application.Broker;

namespace EvmeVio.Modules.RequiredModules.Risikofaktoren
{
    public class RiscFactorWatcher : IModuleDataWatcher
    {
        public event DataChangedEventHandler DataChanged;

        public void SetRiscFactorData(string customerId, string id, int value)
        {
            // Nothing is raised while a dongle unplug is in progress or when id is null.
            if (Application.EvmeVioApplication.Instance.UserManager.DongleUnplugInProgress) return;
            if (id == null) return;
            // The event's customer ID is taken from the broker's current customer, not from the
            // customerId argument.
            if (DataChanged != null)
                DataChanged(this,
                    new RiscFactorEventArgs(ModuleBroker.Instance.CurrentCustomer.Internal.InternalId, id,
                        value));
        }
    }

    public class RiscFactorEventArgs : DataChangeEventArgs
    {
        private string _id;
        private int _value;

        private string _customerId;

        public RiscFactorEventArgs(string customerId, string id, int value)
        {
            _customerId = customerId;
            _id = id;
            _value = value;
        }

        public int Value
        {
            get { return _value; }
        }

        public string Id
        {
            get { return _id; }
        }

        public string CustomerId
        {
            get { return _customerId; }
        }
    }
}
