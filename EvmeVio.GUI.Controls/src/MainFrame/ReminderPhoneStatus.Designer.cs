using System.Windows.Forms;
using EvmeVio.GUI.Style.Controls.Toolbar;

namespace EvmeVio.GUI.Controls.MainFrame {
	partial class ReminderPhoneStatus {
		private System.ComponentModel.IContainer components;
		private EvmeVioToolbarButton _btnErreicht;
		private EvmeVioToolbarButton _btnNichtErreicht;
		private EvmeVioToolbarButton _btnNachricht;

		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReminderPhoneStatus));
			this._btnErreicht = new EvmeVioToolbarButton();
			this._btnNichtErreicht = new EvmeVioToolbarButton();
			this._btnNachricht = new EvmeVioToolbarButton();
			this.SuspendLayout();
			// 
			// _btnErreicht
			// 
			this._btnErreicht.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this._btnErreicht.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
			this._btnErreicht.ButtonStyle = EvmeVioButtonStyle.Positive;
			this._btnErreicht.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._btnErreicht.GlobalShortCut = Keys.None;
			this._btnErreicht.Image = ((System.Drawing.Image)(resources.GetObject("_btnErreicht.Image")));
			this._btnErreicht.ImageId = "icon_okay";
			this._btnErreicht.IsSelected = false;
			this._btnErreicht.Location = new System.Drawing.Point(9, 9);
			this._btnErreicht.Name = "_btnErreicht";
			this._btnErreicht.ProcessGlobalKeyEvents = true;
			this._btnErreicht.Size = new System.Drawing.Size(278, 45);
			this._btnErreicht.TabIndex = 0;
			this._btnErreicht.Text = "Erreicht";
			this._btnErreicht.UseVisualStyleBackColor = true;
			this._btnErreicht.Click += new System.EventHandler(this._btnErreicht_Click);
			// 
			// _btnNichtErreicht
			// 
			this._btnNichtErreicht.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this._btnNichtErreicht.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
			this._btnNichtErreicht.ButtonStyle = EvmeVioButtonStyle.Negative;
			this._btnNichtErreicht.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._btnNichtErreicht.GlobalShortCut = Keys.None;
			this._btnNichtErreicht.Image = ((System.Drawing.Image)(resources.GetObject("_btnNichtErreicht.Image")));
			this._btnNichtErreicht.ImageId = "icon_cancel";
			this._btnNichtErreicht.IsSelected = false;
			this._btnNichtErreicht.Location = new System.Drawing.Point(9, 60);
			this._btnNichtErreicht.Name = "_btnNichtErreicht";
			this._btnNichtErreicht.ProcessGlobalKeyEvents = true;
			this._btnNichtErreicht.Size = new System.Drawing.Size(278, 45);
			this._btnNichtErreicht.TabIndex = 1;
			this._btnNichtErreicht.Text = "Nicht erreicht";
			this._btnNichtErreicht.UseVisualStyleBackColor = true;
			this._btnNichtErreicht.Click += new System.EventHandler(this._btnNichtErreicht_Click);
			// 
			// _btnNachricht
			// 
			this._btnNachricht.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this._btnNachricht.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
			this._btnNachricht.ButtonStyle = EvmeVioButtonStyle.Default;
			this._btnNachricht.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._btnNachricht.GlobalShortCut = Keys.None;
			this._btnNachricht.ImageId = null;
			this._btnNachricht.IsSelected = false;
			this._btnNachricht.Location = new System.Drawing.Point(9, 111);
			this._btnNachricht.Name = "_btnNachricht";
			this._btnNachricht.ProcessGlobalKeyEvents = true;
			this._btnNachricht.Size = new System.Drawing.Size(278, 45);
			this._btnNachricht.TabIndex = 2;
			this._btnNachricht.Text = "Nachricht hinterlassen";
			this._btnNachricht.UseVisualStyleBackColor = true;
			this._btnNachricht.Click += new System.EventHandler(this._btnNachricht_Click);
			// 
			// ReminderPhoneStatus
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.Controls.Add(this._btnNachricht);
			this.Controls.Add(this._btnNichtErreicht);
			this.Controls.Add(this._btnErreicht);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "ReminderPhoneStatus";
			this.Size = new System.Drawing.Size(300, 166);
			this.ResumeLayout(false);
		}
	}
}
