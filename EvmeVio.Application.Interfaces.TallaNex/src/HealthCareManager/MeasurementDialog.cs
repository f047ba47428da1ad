/*
 * Runs a timed two-phase measurement dialog for a health device. The constructor starts a 100 ms
 * timer over 100 progress steps (about 10 s) for data transmission. When the bar fills,
 * DataTransmissionFinished turns on ReceiveData and restarts the timer at 500 ms over 150 steps
 * (about 75 s) to wait for the measurement. When that fills, the stop-button handler closes the
 * dialog with Abort. Other threads use SetStatus, StopTimer and ContinueTimer, which marshal onto
 * the UI thread, or CloseDialog, whose flag the next timer tick acts on.
 */
namespace EvmeVio.Application.Interfaces.TallaNex.HealthCareManager
{
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.IO.Ports;
    using System.Windows.Forms;

    using EvmeVio.Application.Globalization;
    using EvmeVio.Application.Interfaces.TallaNex.Properties;
    using EvmeVio.GUI.Controls.Common;
    using EvmeVio.GUI.Style;

    using log4net;
    using System.ComponentModel;

    public class MeasurementDialog 
        : Form
    {
        /// <summary>
        /// Each member name is joined to a Device name to build the text key in DoSetState, e.g.
        /// Scale and WaitForData1 give "ScaleWaitForData1", so renaming a member changes which
        /// string is looked up.
        /// </summary>
        public enum Sequence
        {
            DataTransfer,
            WaitForData1,
            WaitForData2
        }

        /// <summary>
        /// Also picks the icon in DoSetState, where only Scale and BloodPressure set an image;
        /// Glucometer leaves the current picture in place.
        /// </summary>
        public enum Device
        {
            Scale,
            BloodPressure,
            Glucometer
        }

        /// <summary>
        /// Every ReceiveData toggle in this class is skipped while this is null, so the caller has
        /// to assign it for the device to be told when to send data.
        /// </summary>
        public IHealthCareManager HealthCareManager;


        private delegate void StatusInfoDelegate(Device device, Sequence sequence);

        private delegate void TimerDelegate(bool enabled);

        #region TimerFinishJob private enum

        /// <summary>
        /// Chooses what ProgressTimerTick does once the progress bar has reached its maximum.
        /// </summary>
        private enum TimerFinishJob
        {
            WaitForDataTransmission,
            WaitForMeasurement
        }

        #endregion

        /// <summary>
        /// Written by CloseDialog and read only in ProgressTimerTick, so a close request takes
        /// effect on the next tick, up to 100 ms or 500 ms later.
        /// </summary>
        private bool _closeSignalSet;

        private Device _device;

        private bool _measurementIsRunning;

        /// <summary>
        /// Only checked in the stop handler: null resets the bar to 0 and any other value fills it.
        /// </summary>
        internal object _result;

        private TimerFinishJob progressTimerJob;

        private IContainer components;

        private ProgressBar _progressBar;

        /// <summary>
        /// A Windows Forms timer, so Tick runs on the UI thread and the handlers can touch controls
        /// without Invoke.
        /// </summary>
        private readonly Timer progressTimer = new Timer();

        private ContentGroupBox filledGroupBox1;

        private Label labelStatus;

        internal Button buttonStopMeasurement;

        private PictureBox pictureBox1;

        private BackgroundWorker _measurementWorker;

        /// <summary>
        /// Initializes a new instance of the <see cref="MeasurementDialog"/> class.
        /// </summary>
        public MeasurementDialog()
        {
            if (HealthCareManager != null)
            {
                HealthCareManager.ReceiveData = false;
            }

            InitializeComponent();
            buttonStopMeasurement.Image = Properties.Resources.Icon_Abbrechen40;
            buttonStopMeasurement.Text = GlobalizationManager.Instance.GetString(typeof(MeasurementDialog), "buttonStopMeasurement");

            // The first phase runs 100 steps at 100 ms each, so the transmission wait lasts about
            // 10 s.
            _progressBar.Maximum = 100;
            _progressBar.Step = 1;
            _progressBar.Value = 0;

            progressTimer.Interval = 100;
            progressTimer.Tick += ProgressTimerTick;
            progressTimerJob = TimerFinishJob.WaitForDataTransmission;
            progressTimer.Start();
        }

        /// <summary>
        /// Gets the result.
        /// </summary>
        /// <value>The result.</value>
        public object Result
        {
            get
            {
                return _result;
            }
        }

        /// <summary>
        /// Progresses the timer tick.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="T:System.EventArgs"/> instance containing the event data.</param>
        private void ProgressTimerTick(object sender, EventArgs e)
        {
            // Progress the bar first
            if (_progressBar.Value < _progressBar.Maximum)
            {
                // The close flag is honoured only while the bar is still filling; once it is full,
                // the job below runs instead.
                if (_closeSignalSet)
                {
                    // close bitte...
                    progressTimer.Enabled = false;
                    // Goes through the stop handler so that a requested close also sets Abort and
                    // turns ReceiveData off.
                    buttonStopMeasurement_Click(Parent, new EventArgs());
                }
                else
                {
                    _progressBar.PerformStep();
                }
                // Each tick either advances one step or closes, so the job runs on the tick after
                // the bar fills, e.g. the 101st tick in the first phase.
                return;
            }
            // Then we execute the job 
            progressTimer.Stop();
            // The timer is stopped before the job runs so that DataTransmissionFinished can
            // restart it with the new interval and range.
            switch (progressTimerJob)
            {
                case TimerFinishJob.WaitForDataTransmission:
                    DataTransmissionFinished();
                    // Cleared once the measurement phase is set up, so that phase starts with no
                    // pending close.
                    _closeSignalSet = false;
                    break;
                case TimerFinishJob.WaitForMeasurement:
                    MeasurementTimeout();
                    break;
            }
        }

        /// <summary>
        /// Handles the measurement timeout.
        /// </summary>
        private void MeasurementTimeout()
        {
            progressTimer.Stop();
            // Shares the stop path, so a timeout also ends with DialogResult.Abort and closes the
            // form.
            buttonStopMeasurement_Click(progressTimer, new EventArgs());
            if (HealthCareManager != null)
            {
                HealthCareManager.ReceiveData = false;
            }
        }

        /// <summary>
        /// Switches from data transmission to waiting for the measurement.
        /// </summary>
        private void DataTransmissionFinished()
        {
            if (HealthCareManager != null)
            {
                HealthCareManager.ReceiveData = true;
            }
            // Keeps the current device and moves only the status text on to the first waiting
            // message.
            SetStatus(_device, Sequence.WaitForData1);
            buttonStopMeasurement.Enabled = true;

            // Now we set up our progress bar to 75 seconds
            progressTimer.Interval = 500;

            _progressBar.Maximum = 150;
            _progressBar.Step = 1;
            _progressBar.Value = 0;

            progressTimerJob = TimerFinishJob.WaitForMeasurement;
            progressTimer.Start();

        }

        /// <summary>
        /// Handles the Click event of the buttonStopMeasurement control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="T:System.EventArgs"/> instance containing the event data.</param>
        private void buttonStopMeasurement_Click(object sender, EventArgs e)
        {
            progressTimer.Stop();
            _measurementIsRunning = false;
            // Shows a full bar when a result is present and an empty one otherwise.
            _progressBar.Value = (_result == null) ? 0 : _progressBar.Maximum;
            buttonStopMeasurement.Enabled = false;

            // Every path that ends here, whether user click, timeout or close request, reports
            // Abort.
            DialogResult = DialogResult.Abort;
            if (HealthCareManager != null)
            {
                HealthCareManager.ReceiveData = false;
            }
            Close();
        }

        /// <summary>
        /// Closes the dialog.
        /// </summary>
        public void CloseDialog()
        {
            // Only sets the flag, so it needs no Invoke; ProgressTimerTick does the closing on its
            // next tick.
            _closeSignalSet = true;
        }

        /// <summary>
        /// Stops the timer.
        /// </summary>
        public void StopTimer()
        {
            // Invoke blocks the calling thread until the timer state has been set on the UI
            // thread.
            if (InvokeRequired)
            {
                Invoke(new TimerDelegate(DoSetTimerState), new object[] { false });
                return;
            }
            DoSetTimerState(false);
        }

        /// <summary>
        /// Continues the timer.
        /// </summary>
        public void ContinueTimer()
        {
            if (InvokeRequired)
            {
                Invoke(new TimerDelegate(DoSetTimerState), new object[] { true });
                return;
            }
            DoSetTimerState(true);
        }

        /// <summary>
        /// Sets the timer state.
        /// </summary>
        /// <param name="enabled">if set to <c>true</c> [enabled].</param>
        private void DoSetTimerState(bool enabled)
        {
            // Pausing keeps the bar where it is, and enabling again resumes from that value and
            // the current phase.
            progressTimer.Enabled = enabled;
        }

        /// <summary>
        /// Sets the status.
        /// </summary>
        /// <param name="device">The device.</param>
        /// <param name="sequence">The sequence.</param>
        public void SetStatus(Device device, Sequence sequence)
        {
            // Lets worker threads update the status, since DoSetState touches controls that belong
            // to the UI thread.
            if (InvokeRequired)
            {
                Invoke(new StatusInfoDelegate(DoSetState), new object[] { device, sequence });
                return;
            }
            DoSetState(device, sequence);
        }

        /// <summary>
        /// Does the set state.
        /// </summary>
        /// <param name="device">The device.</param>
        /// <param name="sequence">The sequence.</param>
        private void DoSetState(Device device, Sequence sequence)
        {
            // set device icon
            if (device != _device)
            {
                // The icon changes only when the device differs from _device, which starts as
                // Scale (value 0), so a first call with Scale keeps the designer image.
                switch (device)
                {
                    case Device.Scale:
                        pictureBox1.Image = Properties.Resources.Tallanex_Waage;
                        break;

                    case Device.BloodPressure:
                        pictureBox1.Image = Properties.Resources.Tallanex_Blutdruck;
                        break;
                }
            }
            _device = device;

            // enable data reception during data transfer
            if (sequence == Sequence.DataTransfer)
            {
                if (HealthCareManager != null)
                {
                    HealthCareManager.ReceiveData = true;
                }
            }

            // and now set the sequence text
            labelStatus.Text = GlobalizationManager.Instance.GetString(typeof(MeasurementDialog), device + sequence.ToString());
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MeasurementDialog));
            this._measurementWorker = new System.ComponentModel.BackgroundWorker();
            this.filledGroupBox1 = new EvmeVio.GUI.Controls.Common.ContentGroupBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.buttonStopMeasurement = new System.Windows.Forms.Button();
            this.labelStatus = new System.Windows.Forms.Label();
            this._progressBar = new System.Windows.Forms.ProgressBar();
            this.filledGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // filledGroupBox1
            // 
            this.filledGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.filledGroupBox1.Clickable = true;
            this.filledGroupBox1.Controls.Add(this.pictureBox1);
            this.filledGroupBox1.Controls.Add(this.buttonStopMeasurement);
            this.filledGroupBox1.Controls.Add(this.labelStatus);
            this.filledGroupBox1.Controls.Add(this._progressBar);
            this.filledGroupBox1.DrawLine = true;
            this.filledGroupBox1.HeadlineFont = new System.Drawing.Font("Tahoma", 8.25F);
            this.filledGroupBox1.Location = new System.Drawing.Point(3, 3);
            this.filledGroupBox1.MaximumSize = new System.Drawing.Size(428, 248);
            this.filledGroupBox1.MinimumSize = new System.Drawing.Size(428, 248);
            this.filledGroupBox1.Name = "filledGroupBox1";
            this.filledGroupBox1.Size = new System.Drawing.Size(428, 248);
            this.filledGroupBox1.TabIndex = 1;
            this.filledGroupBox1.TabStop = false;
            this.filledGroupBox1.Text = "Tallanex Messvorgang...";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(10, 21);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(156, 156);
            this.pictureBox1.TabIndex = 7;
            this.pictureBox1.TabStop = false;
            // 
            // buttonStopMeasurement
            // 
            this.buttonStopMeasurement.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.buttonStopMeasurement.Enabled = false;
            this.buttonStopMeasurement.Location = new System.Drawing.Point(258, 21);
            this.buttonStopMeasurement.MaximumSize = new System.Drawing.Size(95, 95);
            this.buttonStopMeasurement.MinimumSize = new System.Drawing.Size(95, 95);
            this.buttonStopMeasurement.Name = "buttonStopMeasurement";
            this.buttonStopMeasurement.Size = new System.Drawing.Size(95, 95);
            this.buttonStopMeasurement.TabIndex = 6;
            this.buttonStopMeasurement.Text = "Messung beenden";
            this.buttonStopMeasurement.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.buttonStopMeasurement.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.buttonStopMeasurement.UseVisualStyleBackColor = true;
            this.buttonStopMeasurement.Click += new System.EventHandler(this.buttonStopMeasurement_Click);
            // 
            // labelStatus
            // 
            this.labelStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelStatus.Font = new System.Drawing.Font("Tahoma", 12F);
            this.labelStatus.Location = new System.Drawing.Point(6, 212);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(416, 25);
            this.labelStatus.TabIndex = 2;
            this.labelStatus.Text = "Daten werden an die Waage gesendet...";
            this.labelStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _progressBar
            // 
            this._progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._progressBar.Location = new System.Drawing.Point(6, 186);
            this._progressBar.Name = "_progressBar";
            this._progressBar.Size = new System.Drawing.Size(416, 23);
            this._progressBar.TabIndex = 0;
            // 
            // MeasurementDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(434, 252);
            this.ControlBox = false;
            this.Controls.Add(this.filledGroupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MeasurementDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.filledGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
