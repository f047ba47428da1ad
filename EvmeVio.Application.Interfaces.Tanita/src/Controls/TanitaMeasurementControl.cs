/*
 * Runs one scale measurement on a background thread and shows its progress and result on the UI
 * thread. OnLoad starts the worker, which blocks in the interface's StartMeasurement and posts the
 * result to ShowResult with BeginInvoke. ShowStatus is marshalled to the UI thread the same way.
 * The volatile _running flag is shared by the worker and OnHandleDestroyed, which calls
 * StopMeasurement only while the flag is set.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using EvmeVio.GUI.Controls;

namespace EvmeVio.Application.Interfaces.Tanita.Controls
{
    /// <summary>
    /// Content of the measurement dialog: starts the measurement on the scale when it is shown,
    /// shows the status replies the interface forwards and the final values; closing the dialog
    /// before the result stops the measurement.
    /// </summary>
    public class TanitaMeasurementControl : UserControl
    {
        private readonly TanitaInterface _interface;
        private readonly BodyFatParameterSet _parameters;
        private readonly Label _lStatus;
        private readonly TextBox _textResult;
        private Thread _measureThread;
        /// <summary>
        /// Set before the thread starts and cleared by the worker in a finally block, so it is
        /// false even when StartMeasurement throws.
        /// </summary>
        private volatile bool _running;

        public TanitaMeasurementControl(TanitaInterface tanitaInterface, BodyFatParameterSet parameters)
        {
            _interface = tanitaInterface;
            _parameters = parameters;
            _lStatus = new Label { Dock = DockStyle.Top, Height = 40 };
            _textResult = new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true };
            Controls.Add(_textResult);
            Controls.Add(_lStatus);
            if (EvmeVioApplication.Instance != null)
            {
                BackColor = GUITools.GetColor(EvmeVioColors.Background);
            }
        }

        /// <summary>
        /// The final result, null until the scale has sent one.
        /// </summary>
        public BodyfatResult Result { get; private set; }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            _lStatus.Text = StatusMessageType.StepOn.ToString();
            _running = true;
            // A background thread does not keep the process alive if the application exits while
            // the scale is still waiting.
            _measureThread = new Thread(Measure) { IsBackground = true, Name = "TanitaMeasurement" };
            _measureThread.Start();
        }

        private void Measure()
        {
            BodyfatResult result = null;
            try
            {
                result = _interface.StartMeasurement(_parameters);
            }
            finally
            {
                _running = false;
            }
            // Once the dialog's handle is gone, the result is dropped and Result stays null.
            if (IsHandleCreated && !IsDisposed)
            {
                BeginInvoke(new Action(() => ShowResult(result)));
            }
        }

        private void ShowResult(BodyfatResult result)
        {
            // A null result or one carrying a status message leaves Result null and the text
            // unchanged.
            if (result == null || result.ContainsStatusMessage)
            {
                return;
            }
            Result = result;
            _textResult.Text = string.Format(CultureInfo.CurrentCulture, "{0:g}\r\nWeight: {1} kg\r\nBody fat: {2} %\r\nBMI: {3}",
                result.DateOfMeasurement, result.Weight, result.BodyFatPercentage, result.BMI);
        }

        /// <summary>
        /// Called from the interface's receive thread for each status reply of the scale.
        /// </summary>
        public void ShowStatus(StatusMessageType type, string value)
        {
            // Replies that arrive before the handle exists or after disposal are dropped.
            if (!IsHandleCreated || IsDisposed)
            {
                return;
            }
            if (InvokeRequired)
            {
                // Re-enters on the UI thread, where InvokeRequired is false and the label is set.
                BeginInvoke(new Action(() => ShowStatus(type, value)));
                return;
            }
            // For example StepOn with an empty value shows "StepOn", and with "x" shows "StepOn:
            // x".
            _lStatus.Text = string.IsNullOrEmpty(value) ? type.ToString() : type + ": " + value;
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            // Skipped once StartMeasurement has returned, so a finished measurement is not
            // stopped.
            if (_running)
            {
                _interface.StopMeasurement();
            }
            base.OnHandleDestroyed(e);
        }
    }
}
