/*
 * Shows one received measurement: the device image from HMInterface, the device name, and a
 * stacked row per value that is not -1. Each shown value gets its Submit flag set to true on the
 * event args. Toggling a row's checkbox later writes the choice back into that same args object,
 * found through the row's Tag id. The caller keeps the args it passed in and reads the Submit
 * flags from it afterwards. The parameterless constructor only builds the layout.
 */
namespace EvmeVio.Application.Interfaces.TallaNex.HealthCareManager
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    using HMSDK;

    public class ReceiveDataDialog 
        : UserControl
    {

        /// <summary>
        /// The same object the caller passed in, so the row handlers change the caller's Submit
        /// flags directly.
        /// </summary>
        private readonly TallaNexMeasurementEventArgs _args;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private PictureBox _picture;

        private Label label1;

        private Label _labelName;

        private Panel _measurements;

        /// <summary>
        /// Initializes a new instance of the <see cref="ReceiveDataDialog"/> class.
        /// </summary>
        public ReceiveDataDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ReceiveDataDialog"/> class.
        /// </summary>
        /// <param name="args">The <see cref="TallaNexMeasurementEventArgs"/> instance containing the event data.</param>
        /// <param name="iface">The iface.</param>
        public ReceiveDataDialog(TallaNexMeasurementEventArgs args, HMInterface iface)
        {
            InitializeComponent();

            _args = args;

            // Converts the args device type to the HMSDK DeviceType so the interface can supply
            // the matching picture.
            _picture.Image = iface.GetDeviceImage((DeviceType)args.DeviceType);
            _labelName.Text = args.DeviceName;
            // Collapsed so the panel grows only with the rows CreatePanel adds; with no values
            // shown it stays 1 pixel high.
            _measurements.Height = 1;

            // Completing data for BodyFat
            if (args.Bodyfat != -1)
            {
                // The id given here is the Tag that PanelSubmitCheckedChanged switches on, so ids
                // 0 to 7 must stay matched with those cases.
                args.SubmitBodyfat = CreatePanel("Körperfett: ", args.Bodyfat + " %", 0);
            }

            // Completing data for Bodywater
            if (args.Bodywater != -1)
            {
                args.SubmitBodywater = CreatePanel("Körperwasser: ", args.Bodywater + " %", 1);
            }

            // Completing data for Musclemass
            if (args.Musclemass != -1)
            {
                args.SubmitMusclemass = CreatePanel("Magermasse: ", args.Musclemass + " %", 2);
            }

            // Completing data for Weight
            if (args.Weight != -1)
            {
                args.SubmitWeight = CreatePanel("Gewicht: ", args.Weight + " Kg", 3);
            }

            // Completing data for Pulse
            if (args.Pulse != -1)
            {
                args.SubmitPulse = CreatePanel("Puls: ", args.Pulse + " /min", 4);
            }

            // Completing data for Systolic
            if (args.Systolic != -1)
            {
                args.SubmitSystolic = CreatePanel("Systole: ", args.Systolic + " mmHg", 5);
            }

            // Completing data for Diastolic
            if (args.Diastolic != -1)
            {
                args.SubmitDiastolic = CreatePanel("Diastole: ", args.Diastolic + " mmHg", 6);
            }

            // Completing data for Glucose
            if (args.Glucose != -1)
            {
                // Glucose is shown without a unit, unlike the other values.
                args.SubmitGlucose = CreatePanel("Blutglukose: ", args.Glucose.ToString(), 7);
            }
		}

        /// <summary>
        /// Creates the panel.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="value">The value.</param>
        /// <param name="id">The id.</param>
        /// <returns></returns>
        private bool CreatePanel(string name, string value, int id)
        {
            // Rows are 34 px high on a 40 px pitch and are placed by the current row count, not by
            // id, e.g. the third row shown sits at Top 80 even when its id is 5.
            var panel = new DataPanel(name, value)
                {
                    Width = _measurements.Width,
                    Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right,
                    Height = 34,
                    Top = _measurements.Controls.Count * 40,
                    Tag = id
                };
            _measurements.Controls.Add(panel);
            // Grows the container to fit every row, e.g. three rows give a height of 120.
            _measurements.Height = _measurements.Controls.Count * 40;
            panel.SubmitCheckedChanged += PanelSubmitCheckedChanged;
            // Always returns true, so each value that gets a row starts marked for submission.
            return true;
        }

        /// <summary>
        /// Panels the submit checked changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void PanelSubmitCheckedChanged(object sender, EventArgs e)
        {
            // Ignores events from any control that is not a DataPanel.
            var panel = sender as DataPanel;
            if (panel == null)
            {
                return;
            }
            // Tag holds the boxed id from CreatePanel; an id outside 0 to 7 changes nothing.
            switch ((int)panel.Tag)
            {
                case 0:
                    _args.SubmitBodyfat = panel.DoSubmit;
                    break;
                case 1:
                    _args.SubmitBodywater = panel.DoSubmit;
                    break;
                case 2:
                    _args.SubmitMusclemass = panel.DoSubmit;
                    break;
                case 3:
                    _args.SubmitWeight = panel.DoSubmit;
                    break;
                case 4:
                    _args.SubmitPulse = panel.DoSubmit;
                    break;
                case 5:
                    _args.SubmitSystolic = panel.DoSubmit;
                    break;
                case 6:
                    _args.SubmitDiastolic = panel.DoSubmit;
                    break;
                case 7:
                    _args.SubmitGlucose = panel.DoSubmit;
                    break;
            }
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._picture = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this._labelName = new System.Windows.Forms.Label();
            this._measurements = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this._picture)).BeginInit();
            this.SuspendLayout();
            // 
            // _picture
            // 
            this._picture.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this._picture.Location = new System.Drawing.Point(7, 26);
            this._picture.Name = "_picture";
            this._picture.Size = new System.Drawing.Size(200, 206);
            this._picture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this._picture.TabIndex = 0;
            this._picture.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(168, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Checkdaten wurden empfangen...";
            // 
            // _labelName
            // 
            this._labelName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._labelName.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelName.Location = new System.Drawing.Point(209, 26);
            this._labelName.Name = "_labelName";
            this._labelName.Size = new System.Drawing.Size(328, 41);
            this._labelName.TabIndex = 2;
            this._labelName.Text = "TallaNex scaleo comfort (Körperfettwaage)";
            // 
            // _measurements
            // 
            this._measurements.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._measurements.Location = new System.Drawing.Point(213, 78);
            this._measurements.Name = "_measurements";
            this._measurements.Size = new System.Drawing.Size(324, 154);
            this._measurements.TabIndex = 3;
            // 
            // ReceiveDataDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this._measurements);
            this.Controls.Add(this._labelName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this._picture);
            this.Name = "ReceiveDataDialog";
            this.Size = new System.Drawing.Size(540, 244);
            ((System.ComponentModel.ISupportInitialize)(this._picture)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
