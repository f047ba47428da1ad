/*
 * Shows one EasyTorqueDataSet as a row of text boxes for norm, Newton maximum, maximum (unit label
 * Kg), relative value and percent. SetData fills or clears these boxes and keeps the object for
 * GetData. Through ReadOnly only the maximum box can be made editable, and typing there raises
 * MaximumChanged, so a listener can read CurrentMaxValue and call SetData again. Two flags
 * coordinate this round trip: _processValue mutes the event while SetData writes text, and
 * _myChange keeps SetData from overwriting the maximum box while the event is being handled.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;

using EvmeVio.Modules.MuscleChecks;
using EvmeVio.Application.Interfaces.EasyTorque;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.TouchControls;
using EvmeVio.Application.Modules;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Statistics;

namespace EvmeVio.Modules.EasyTorque.Auswertung.Common
{
    /// <summary>
    /// Anzeige für die Ergebnisse aus dem MCCalculator
    /// </summary>
    public class ResultView : UserControl
    {
        /// <summary>
        /// Raised only for changes to the maximum box that do not come from SetData.
        /// </summary>
        public event EventHandler MaximumChanged;

        /// <summary>
        /// Gibt an, ob die Steuerung schreibgeschützt sein soll
        /// </summary>
        public bool ReadOnly
        {
            get
            {
                return _tbMaxDrehmoment.ReadOnly;
            }
            set
            {
                _tbMaxDrehmoment.ReadOnly = value;
            }
        }

        /// <summary>
        /// Gibt den aktuell in der Oberfläche eingestellten Maximum-Wert zurück. 
        /// Wenn dieser nicht gültig ist, -1
        /// </summary>
        public double CurrentMaxValue
        {
            get
            {
                // Reading this property calls CheckValue, so it also updates the error display;
                // "abc" shows the error icon and returns -1.
                if (!CheckValue())
                {
                    return -1;
                }
                else if (_tbMaxDrehmoment.Text == String.Empty)
                {
                    return -1;
                }
                else
                {
                    // Parse uses the current culture, the same as TryParse in CheckValue, so text
                    // that passed the check parses here.
                    return Double.Parse(_tbMaxDrehmoment.Text);
                }
            }
        }

        /// <summary>
        /// The last object given to SetData, returned unchanged by GetData; it may be null.
        /// </summary>
        private EasyTorqueDataSet _data;
        /// <summary>
        /// True only while MaximumChanged handlers run, so a nested SetData leaves the text the
        /// user is typing alone.
        /// </summary>
        private Boolean _myChange;

        public ResultView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Überträgt das Datenobjekt in die UI
        /// </summary>
        /// <param name="data"></param>
        public void SetData(EasyTorqueDataSet data)
        {
            // Muted so that the Text assignments below do not raise MaximumChanged.
            _processValue = false;

            _data = data;

            // A null data set or a Percent of -1 clears every box instead.
            if (data != null && data.Percent != -1)
            {
                if (!_myChange)
                {
                    // Written in the current culture so that CurrentMaxValue can parse it back.
                    _tbMaxDrehmoment.Text = Math.Round(data.Maximum, 2).ToString();
                }
                // Rounded to whole numbers; Math.Round uses round-half-to-even, so 152.5 shows as
                // 152.
                _tbNorm.Text = String.Format("{0}", Math.Round(data.Norm, 0));
                _tbPercent.Text = Math.Round(data.Percent, 0).ToString(CultureInfo.InvariantCulture);
                // A MaximumNewton of -1 leaves the Newton box empty.
                _tbNewton.Text = data.MaximumNewton==-1? String.Empty : String.Format("{0}", Math.Round(data.MaximumNewton, 0));
                // The invariant culture always uses a point, for example 1.25, whatever the user's
                // culture.
                _tbRelDrehmoment.Text = Math.Round(data.Relativ, 2).ToString(CultureInfo.InvariantCulture);
            }
            else
            {
                _tbMaxDrehmoment.Text = "";
                _tbNorm.Text = "";
                _tbPercent.Text = "";
                _tbRelDrehmoment.Text = "";
                _tbNewton.Text = "";
            }
            _processValue = true;
        }

        /// <summary>
        /// Gibt das Datenobjekt zurück
        /// </summary>
        /// <returns></returns>
        public EasyTorqueDataSet GetData()
        {
            return _data;
        }

        private void _tbMaxDrehmoment_TextChanged(object sender, EventArgs e)
        {
            if (!_processValue)
                return;
            _myChange = true;
            // Copying the handler to a local first keeps a concurrent unsubscribe from causing a
            // null call.
            var handler = MaximumChanged;
            if (handler != null) handler(this, new EventArgs());
            _myChange = false;
        }

        /// <summary>
        /// Starts as true so that edits made before any SetData still raise the event.
        /// </summary>
        private Boolean _processValue=true;
        internal Boolean CheckValue()
        {
            Double d = 0;
            // Empty text counts as valid; only non-empty text that fails to parse is an error.
            Boolean ok = _tbMaxDrehmoment.Text == string.Empty ||
                         Double.TryParse(_tbMaxDrehmoment.Text, out d);

            if (ok)
            {
                _tbMaxDrehmoment.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
                // The error icon sits where the Kg label is, so each state shows exactly one of
                // the two.
                _pictureError.Visible = false;
                _labelUnitMax.Visible = true;
                return ok;
            }
            else
            {
                _tbMaxDrehmoment.ForeColor = GUITools.GetColor(EvmeVioColors.ErrorText);
                _pictureError.Visible = true;
                _labelUnitMax.Visible = false;
                return ok;
            }
        }

        #region Designer

        protected override void Dispose(Boolean disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places the boxes and labels side by side in a 390 x 33 row; _pictureError at x 214
        /// overlaps _labelUnitMax at x 210, which is why CheckValue swaps them.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ResultView));
            this._tbNorm = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._tbMaxDrehmoment = new OskTextBox();
            this._tbRelDrehmoment = new OskTextBox();
            this._tbPercent = new OskTextBox();
            this._labelUnitNorm = new System.Windows.Forms.Label();
            this._labelUnitMax = new System.Windows.Forms.Label();
            this._labelUnitPercent = new System.Windows.Forms.Label();
            this._pictureError = new System.Windows.Forms.PictureBox();
            this._tbNewton = new OskTextBox();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this._pictureError)).BeginInit();
            this.SuspendLayout();
            // 
            // _tbNorm
            // 
            this._tbNorm.Location = new System.Drawing.Point(0, 3);
            this._tbNorm.Name = "_tbNorm";
            this._tbNorm.ReadOnly = true;
            this._tbNorm.Size = new System.Drawing.Size(50, 20);
            this._tbNorm.TabIndex = 0;
            this._tbNorm.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // _tbMaxDrehmoment
            // 
            this._tbMaxDrehmoment.Location = new System.Drawing.Point(159, 3);
            this._tbMaxDrehmoment.Name = "_tbMaxDrehmoment";
            this._tbMaxDrehmoment.ReadOnly = true;
            this._tbMaxDrehmoment.Size = new System.Drawing.Size(50, 20);
            this._tbMaxDrehmoment.TabIndex = 1;
            this._tbMaxDrehmoment.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this._tbMaxDrehmoment.TextChanged += new System.EventHandler(this._tbMaxDrehmoment_TextChanged);
            // 
            // _tbRelDrehmoment
            // 
            this._tbRelDrehmoment.Location = new System.Drawing.Point(251, 3);
            this._tbRelDrehmoment.Name = "_tbRelDrehmoment";
            this._tbRelDrehmoment.ReadOnly = true;
            this._tbRelDrehmoment.Size = new System.Drawing.Size(50, 20);
            this._tbRelDrehmoment.TabIndex = 2;
            this._tbRelDrehmoment.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // _tbPercent
            // 
            this._tbPercent.Location = new System.Drawing.Point(313, 3);
            this._tbPercent.Name = "_tbPercent";
            this._tbPercent.ReadOnly = true;
            this._tbPercent.Size = new System.Drawing.Size(50, 20);
            this._tbPercent.TabIndex = 3;
            this._tbPercent.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // _labelUnitNorm
            // 
            this._labelUnitNorm.Location = new System.Drawing.Point(52, 3);
            this._labelUnitNorm.Name = "_labelUnitNorm";
            this._labelUnitNorm.Size = new System.Drawing.Size(26, 20);
            this._labelUnitNorm.TabIndex = 27;
            this._labelUnitNorm.Text = "N";
            this._labelUnitNorm.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _labelUnitMax
            // 
            this._labelUnitMax.Location = new System.Drawing.Point(210, 3);
            this._labelUnitMax.Name = "_labelUnitMax";
            this._labelUnitMax.Size = new System.Drawing.Size(30, 20);
            this._labelUnitMax.TabIndex = 28;
            this._labelUnitMax.Text = "Kg";
            this._labelUnitMax.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _labelUnitPercent
            // 
            this._labelUnitPercent.Location = new System.Drawing.Point(364, 3);
            this._labelUnitPercent.Name = "_labelUnitPercent";
            this._labelUnitPercent.Size = new System.Drawing.Size(21, 20);
            this._labelUnitPercent.TabIndex = 30;
            this._labelUnitPercent.Text = "%";
            this._labelUnitPercent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _pictureError
            // 
            this._pictureError.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._pictureError.Image = ((System.Drawing.Image)(resources.GetObject("_pictureError.Image")));
            this._pictureError.Location = new System.Drawing.Point(214, 3);
            this._pictureError.Name = "_pictureError";
            this._pictureError.Size = new System.Drawing.Size(20, 20);
            this._pictureError.TabIndex = 31;
            this._pictureError.TabStop = false;
            this._pictureError.Visible = false;
            // 
            // _tbNewton
            // 
            this._tbNewton.Location = new System.Drawing.Point(86, 3);
            this._tbNewton.Name = "_tbNewton";
            this._tbNewton.ReadOnly = true;
            this._tbNewton.Size = new System.Drawing.Size(50, 20);
            this._tbNewton.TabIndex = 32;
            this._tbNewton.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(138, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(20, 20);
            this.label1.TabIndex = 33;
            this.label1.Text = "N";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ResultView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.label1);
            this.Controls.Add(this._tbNewton);
            this.Controls.Add(this._pictureError);
            this.Controls.Add(this._labelUnitPercent);
            this.Controls.Add(this._labelUnitMax);
            this.Controls.Add(this._labelUnitNorm);
            this.Controls.Add(this._tbPercent);
            this.Controls.Add(this._tbRelDrehmoment);
            this.Controls.Add(this._tbMaxDrehmoment);
            this.Controls.Add(this._tbNorm);
            this.Name = "ResultView";
            this.Size = new System.Drawing.Size(390, 33);
            ((System.ComponentModel.ISupportInitialize)(this._pictureError)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private OskTextBox _tbNorm;
        /// <summary>
        /// The one box whose ReadOnly is changed after construction; it starts read-only.
        /// </summary>
        private OskTextBox _tbMaxDrehmoment;
        private OskTextBox _tbRelDrehmoment;
        private OskTextBox _tbPercent;
        private System.Windows.Forms.Label _labelUnitNorm;
        private System.Windows.Forms.Label _labelUnitMax;
        private System.Windows.Forms.Label _labelUnitPercent;
        private System.Windows.Forms.PictureBox _pictureError;
        private OskTextBox _tbNewton;
        /// <summary>
        /// Unit label "N" for _tbNewton.
        /// </summary>
        private Label label1;
    }
}
