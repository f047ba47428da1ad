/*
 * Builds reminder items either for all customers or, when the config asks for it, only for the
 * customers of the current CRM location. Inside one data-layer session, each registered reminder
 * provider creates items for that customer set. Every item is wrapped for journaling and has its
 * data loaded, and the items are returned as an array. OnAbort sets a flag that is checked between
 * steps, so cancelling returns the items gathered so far.
 */
using System.Collections.Generic;
using System.Linq;
using EvmeVio.Application;
using EvmeVio.Application.Actions;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Reminder;

namespace EvmeVio.GUI.Controls.Actions
{
    public class CreateReminderItemsAction : BaseAction
    {
        public const string ID = "CreateReminderItems";

        /// <summary>
        /// Set by OnAbort and read by OnExecute after the customers load and before each provider.
        /// A provider that is already running is not interrupted.
        /// </summary>
        private bool _canceled;

        public override string Id
        {
            get { return ID; }
        }

        public override IAction CreateInstance()
        {
            return new CreateReminderItemsAction();
        }

        protected override object OnExecute(params object[] parameter)
        {
            // A missing or non-config first parameter means no site filter; an empty parameter
            // array means the same, and a null one throws here.
            ReminderConfig _createConfig = parameter.Length > 0 ? parameter[0] as ReminderConfig : null;

            List<IJournaledReminderItem> _remainingItems = new List<IJournaledReminderItem>();
            // -1 means no session was opened, so the finally block closes only a session that
            // exists.
            int _sessionId = -1;

            try
            {
                _sessionId = EvmeVioApplication.Instance.Datalayer.OpenSession();

                EvmeVio.Application.DataObjects.Customer[] _allCustomers = _createConfig != null && _createConfig.FilterByLocation
                                 ? EvmeVio.Application.DataObjects.Customer.GetCustomers(_sessionId, EvmeVioApplication.Instance.CRM.CurrentLocation)
                                 : EvmeVio.Application.DataObjects.Customer.GetCustomers(_sessionId);

                // Cancelling before any provider has run gives an empty array.
                if (_canceled)
                {
                    return _remainingItems.ToArray();
                }

                foreach (IReminderProvider _provider in EvmeVioApplication.Instance.Reminder.ReminderProvider)
                {
                    if (_canceled)
                    {
                        return _remainingItems.ToArray();
                    }

                    // Every provider receives the same session and the same customer array.
                    IReminderItem[] _items = _provider.CreateItems(_sessionId, _allCustomers);

                    foreach (JournaledReminderItemWrapper _wrappedItem in _items.Select(item => new JournaledReminderItemWrapper(item)))
                    {
                        // Each wrapper loads its data in the shared session before it is added to
                        // the result.
                        _wrappedItem.LoadData(_sessionId);
                        _remainingItems.Add(_wrappedItem);
                    }
                }
            }
            finally
            {
                if (_sessionId != -1)
                {
                    EvmeVioApplication.Instance.Datalayer.CloseSession(_sessionId);
                }

            }

            return _remainingItems.ToArray();
        }

        protected override void OnAbort()
        {
            _canceled = true;
        }
    }
}
