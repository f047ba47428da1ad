/*
 * Shows a checkbox with an explanatory label and exposes the checkbox state as IsAkut; on load it
 * replaces both texts with localized UI strings looked up under this control's type.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Globalization;

namespace EvmeVio.Modules.RequiredModules.Vorerkrankungen.Popups
{
    public class Akut : UserControl
    {
        private IContainer components;
        private Label _lAkut;
        private CheckBox _cbAkut;

        public Akut()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reads and writes the checkbox directly, so a value set before the control is shown still
        /// takes effect.
        /// </summary>
        internal bool IsAkut
        {
            get { return _cbAkut.Checked; }
            set { _cbAkut.Checked = value; }
        }

        protected override void OnLoad(EventArgs e)
        {
            // Without an application instance, the texts set in InitializeComponent stay in place.
            if (EvmeVioApplication.Instance != null)
            {
                _cbAkut.Text = GlobalizationManager.Instance.GetUIString(GetType(), "CheckBox");
                _lAkut.Text = GlobalizationManager.Instance.GetUIString(GetType(), "Text");
            }
            base.OnLoad(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this._lAkut = new Label();
            this._cbAkut = new CheckBox();
            this.SuspendLayout();
            // 
            // _lAkut
            // 
            this._lAkut.Location = new Point(13, 42);
            this._lAkut.Name = "_lAkut";
            this._lAkut.Size = new Size(242, 74);
            this._lAkut.TabIndex = 0;
            this._lAkut.Text = "Kann der Kunde keine Angabe bezüglich der Ausheilung machen, oder eine Empfehlung über die Belastung nennen oder beifügen, so gilt eine Erkrankung als Akut.";
            // 
            // _cbAkut
            // 
            this._cbAkut.AutoSize = true;
            this._cbAkut.Location = new Point(16, 13);
            this._cbAkut.Name = "_cbAkut";
            this._cbAkut.Size = new Size(108, 17);
            this._cbAkut.TabIndex = 1;
            this._cbAkut.Text = "Krankheit ist akut";
            this._cbAkut.UseVisualStyleBackColor = true;
            // 
            // Akut
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this._cbAkut);
            this.Controls.Add(this._lAkut);
            this.Name = "Akut";
            this.Size = new Size(267, 116);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
