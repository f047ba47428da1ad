/*
 * Passes device connection changes on to the module broker. OnConnectionStateChanged wraps the
 * status and its text in an event args object and raises DataChanged; the args expose both values
 * read-only.
 */
using EvmeVio.Application;
using EvmeVio.Application.Broker;
using EvmeVio.Application.Interfaces.EasyTorque.Measurement;

namespace EvmeVio.Application.Interfaces.EasyTorque {
    public class EasyTorqueConnectionStateWatcher : IModuleDataWatcher {

        public event DataChangedEventHandler DataChanged;

        internal void OnConnectionStateChanged(Measure.Status state, string text) {
            // With no subscriber the call does nothing.
            if (DataChanged != null)
                DataChanged(this, new EasyTorqueConnectionStateChangedEventArgs(state, text));
        }
    }

    public class EasyTorqueConnectionStateChangedEventArgs : DataChangeEventArgs {
        /// <summary>
        /// The constructor always overwrites both initial values.
        /// </summary>
        private readonly Measure.Status _state = Measure.Status.Offline;
        private readonly string _text = "";

        internal EasyTorqueConnectionStateChangedEventArgs(Measure.Status state, string text) {
            _state = state;
            _text = text;
        }

        public string Text {
            get { return _text; }
        }

        public Measure.Status State {
            get { return _state; }
        }
    }
}
