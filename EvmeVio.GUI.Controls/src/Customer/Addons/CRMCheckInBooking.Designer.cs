using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EvmeVio.GUI.Controls.Customer.Addons
{
    public partial class CRMCheckInBooking : UserControl
    {
        #region Eventhandling

        private void _buttonContinue_Click(object sender, EventArgs e)
        {
            if (this.ParentForm == null) return;
            
            this.ParentForm.DialogResult = DialogResult.Ignore;
            this.ParentForm.Close();
        }

        private void _buttonCancel_Click(object sender, EventArgs e)
        {
            if (this.ParentForm == null) return;

            this.ParentForm.DialogResult = DialogResult.Cancel;
            this.ParentForm.Close();
        }

        private void _booking_BookingFinished(object sender, EventArgs e)
        {
            if (this.ParentForm == null) return;

            this.ParentForm.DialogResult = DialogResult.OK;
            this.ParentForm.Close();
        }
        #endregion
        #region Construktion

        public CRMCheckInBooking()
        {
            this.InitializeComponent();
            
            Init();
        }

        /// <summary>
        /// Init labeltext etc.
        /// </summary>
        private void Init()
        {
            if (DesignMode)
            {
                return;
            }

            this._labelWarning.Text = Localization.Application.CheckInBooking_WarningHeadline + "\r\n" +  Localization.Application.CheckInBooking_WarningBody;

            this.label1.Text = Localization.Application.CheckInBooking_FurtherOptions;
            this._buttonContinue.Text = Localization.Application.CheckInBooking_ContinueWithoutBooking;
            this._buttonCancel.Text = Localization.Common.Cancel;
        }
        #endregion
        #region Public Properties

        public string SelectedAddonType
        {
            get { return this._booking.SelectedAddonType; }
            set
            {
                this._booking.SelectedAddonType = value;
            }
        }

        public string WarningText
        {
            get { return this._labelWarning.Text; }
            set { this._labelWarning.Text = value; }
        }

        public Application.DataObjects.Customer Customer
        {
            get { return this._booking.Customer; }
            set
            {
                this._booking.Customer = value;
            }
        }

        #endregion

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this._labelWarning = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this._buttonContinue = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
            this._buttonCancel = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
            this._booking = new CRMAddonBooking();
            this.SuspendLayout();
            // 
            // _labelWarning
            // 
            this._labelWarning.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this._labelWarning.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelWarning.Location = new System.Drawing.Point(0, 20);
            this._labelWarning.Name = "_labelWarning";
            this._labelWarning.Size = new System.Drawing.Size(600, 50);
            this._labelWarning.TabIndex = 0;
            this._labelWarning.Text = "Achtung!\r\nEs sind keine weiteren Check-Ins möglich!";
            this._labelWarning.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(0, 140);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(599, 30);
            this.label1.TabIndex = 2;
            this.label1.Text = "Weitere Optionen:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _buttonContinue
            // 
            this._buttonContinue.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._buttonContinue.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Group;
            this._buttonContinue.ImageId = "icon_okay";
            this._buttonContinue.IsSelected = true;
            this._buttonContinue.Location = new System.Drawing.Point(80, 180);
            this._buttonContinue.Name = "_buttonContinue";
            this._buttonContinue.Size = new System.Drawing.Size(220, 40);
            this._buttonContinue.TabIndex = 3;
            this._buttonContinue.Text = "Weiter ohne Buchung";
            this._buttonContinue.UseVisualStyleBackColor = true;
            this._buttonContinue.Click += this._buttonContinue_Click;
            // 
            // _buttonCancel
            // 
            this._buttonCancel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._buttonCancel.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Default;
            this._buttonCancel.ImageId = "icon_cancel";
            this._buttonCancel.IsSelected = true;
            this._buttonCancel.Location = new System.Drawing.Point(310, 180);
            this._buttonCancel.Name = "_buttonCancel";
            this._buttonCancel.Size = new System.Drawing.Size(200, 40);
            this._buttonCancel.TabIndex = 4;
            this._buttonCancel.Text = "Abbrechen";
            this._buttonCancel.UseVisualStyleBackColor = true;
            this._buttonCancel.Click += this._buttonCancel_Click;
            // 
            // _booking
            // 
            this._booking.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._booking.BackColor = System.Drawing.Color.White;
            this._booking.Customer = null;
            this._booking.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._booking.Location = new System.Drawing.Point(80, 80);
            this._booking.Name = "_booking";
            this._booking.Size = new System.Drawing.Size(440, 40);
            this._booking.TabIndex = 1;
            this._booking.BookingFinished += this._booking_BookingFinished;
            // 
            // CRMCheckInBooking
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this._buttonCancel);
            this.Controls.Add(this._buttonContinue);
            this.Controls.Add(this.label1);
            this.Controls.Add(this._booking);
            this.Controls.Add(this._labelWarning);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "CRMCheckInBooking";
            this.Size = new System.Drawing.Size(600, 276);
            this.ResumeLayout(false);
        }
        
        #endregion
        #region Imports
        private System.ComponentModel.IContainer components = null;
        private Label _labelWarning;
        private CRMAddonBooking _booking;
        private Label label1;
        private Style.Controls.Toolbar.EvmeVioToolbarButton _buttonContinue;
        private Style.Controls.Toolbar.EvmeVioToolbarButton _buttonCancel;
        #endregion
    }
}
