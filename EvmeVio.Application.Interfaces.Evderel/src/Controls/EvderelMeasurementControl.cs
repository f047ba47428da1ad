using System;
using System.Drawing;
using System.Windows.Forms;
using JW_Common;
using EvmeVio.Application.Extensions;
using EvmeVio.Application.Globalization;

namespace EvmeVio.Application.Interfaces.Evderel.Controls
{
    /// <summary>
    /// Content of the measurement dialog: a start button that sends the member to the scale, the
    /// measurement progress and the last raw serial status. A completed measurement closes the
    /// dialog with OK. The serial events arrive on the port's thread, so every display change is
    /// marshalled to the UI thread.
    /// </summary>
    public class EvderelMeasurementControl : UserControl
    {
        private readonly Button _buttonStart;
        private readonly Label _labelStatus;
        private readonly Label _labelDebug;
        private MeasurementProgressStatus _scaleStatus = MeasurementProgressStatus.Unknown;
        private bool _measurementComplete;

        public event EventHandler StartMeasurementClick;

        public EvderelMeasurementControl()
        {
            _buttonStart = new Button { Location = new Point(20, 20), Size = new Size(340, 40) };
            _labelStatus = new Label { Location = new Point(20, 80), Size = new Size(340, 40) };
            _labelDebug = new Label { Location = new Point(20, 130), Size = new Size(340, 20) };
            if (EvmeVioApplication.Instance != null)
            {
                _buttonStart.Text = GlobalizationManager.Instance.GetString(typeof(EvderelMeasurementControl), "StartMeasurement");
            }
            _buttonStart.Click += (sender, e) => StartMeasurementClick?.Invoke(this, e);
            Controls.Add(_buttonStart);
            Controls.Add(_labelStatus);
            Controls.Add(_labelDebug);
            Size = new Size(380, 420);
        }

        /// <summary>
        /// Off, the progress is recorded but not shown.
        /// </summary>
        public bool ActivateStatusDisplay { get; set; }

        public MeasurementProgressStatus ScaleStatusDisplay
        {
            get { return _scaleStatus; }
            set
            {
                _scaleStatus = value;
                if (ActivateStatusDisplay)
                    this.InvokeSafe(() => _labelStatus.Text = value.ToString());
            }
        }

        /// <summary>
        /// Set when the result has been read: the dialog closes with OK.
        /// </summary>
        public bool MeasurementComplete
        {
            get { return _measurementComplete; }
            set
            {
                _measurementComplete = value;
                if (!value) return;
                this.InvokeSafe(() =>
                {
                    var form = FindForm();
                    if (form != null)
                        form.DialogResult = DialogResult.OK;
                });
            }
        }

        public void DebugStatusDisplay(enm_Serial_Status status)
        {
            this.InvokeSafe(() => _labelDebug.Text = status.ToString());
        }
    }
}
