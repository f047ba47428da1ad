/*
 * Runs one InBody measurement in a modal dialog that hosts an InBodyMeasurementControl, and
 * returns the control's result string. StartMeasurement creates the control, passes it the Debug
 * flag and the parameter string, and then blocks on the dialog. StopMeasurement and Dispose can
 * tear the control down from outside, both under the same lock.
 */
using EvmeVio.GUI.Controls;
using System;

namespace EvmeVio.Application.Interfaces.InBody
{
    class InBodyCommunicationAdapter
        : IDisposable
    {
        /// <summary>
        /// Guards _control against concurrent teardown by StopMeasurement and Dispose.
        /// </summary>
        object _lock = new object();

        InBodyMeasurementControl _control;

        public bool Debug
        {
            private get;
            set;
        }

        public string LastMeasurementsScaleID
        { get; private set; }

        public void Dispose()
        {
            lock (_lock)
            {
                if (_control != null)
                {
                    _control.Dispose();
                    _control = null;
                }
            }
        }

        public string StartMeasurement(string inBodyParameterString)
        {
            _control = new InBodyMeasurementControl();
            _control.Debug = Debug;
            _control.SendParameters(inBodyParameterString);
            // Only an OK dialog result copies the scale ID and returns the result; any other
            // result returns null.
            if (EvmeVioUI.Instance.ShowDialog( _control, "Messung starten...", 448, 500, true, true) == System.Windows.Forms.DialogResult.OK)
            {
                LastMeasurementsScaleID = _control.ScaleID;
                var result = _control.Result;
                _control.Dispose();
                _control = null;
                return result;
            }

            return null;
        }

        internal void StopMeasurement()
        {
            lock (_lock)
            {
                // Control der Messung beenden und zusätzlich das Control disposen
                if(_control != null)
                {
                    _control.StopMeasurement();
                    _control.Hide();
                    // Cleared so that a stopped measurement does not leave a scale ID behind.
                    LastMeasurementsScaleID = "";
                    _control.Dispose();
                    _control = null;
                }
            }
        }
    }
}
