namespace EvmeVio.Installation.UserSettingsEditor
{
	partial class WizzardPageFinish
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.label2 = new System.Windows.Forms.Label();
			this._tbSummary = new System.Windows.Forms.TextBox();
			this._progressInstall = new System.Windows.Forms.ProgressBar();
			this.label1 = new System.Windows.Forms.Label();
			this._installWorker = new System.ComponentModel.BackgroundWorker();
			this.SuspendLayout();
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label2.Location = new System.Drawing.Point(24, 43);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(551, 31);
			this.label2.TabIndex = 3;
			this.label2.Text = "Zusammenfassung der Einstellungsdaten";
			// 
			// _tbSummary
			// 
			this._tbSummary.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this._tbSummary.Location = new System.Drawing.Point(28, 77);
			this._tbSummary.Multiline = true;
			this._tbSummary.Name = "_tbSummary";
			this._tbSummary.ReadOnly = true;
			this._tbSummary.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this._tbSummary.Size = new System.Drawing.Size(569, 182);
			this._tbSummary.TabIndex = 4;
			// 
			// _progressInstall
			// 
			this._progressInstall.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this._progressInstall.Location = new System.Drawing.Point(28, 292);
			this._progressInstall.Name = "_progressInstall";
			this._progressInstall.Size = new System.Drawing.Size(569, 23);
			this._progressInstall.TabIndex = 5;
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(28, 273);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(158, 13);
			this.label1.TabIndex = 6;
			this.label1.Text = "Konfiguration wird gespeichert...";
			// 
			// _installWorker
			// 
			this._installWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this._installWorker_DoWork);
			this._installWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this._installWorker_RunWorkerCompleted);
			// 
			// WizzardPageFinish
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.label1);
			this.Controls.Add(this._progressInstall);
			this.Controls.Add(this._tbSummary);
			this.Controls.Add(this.label2);
			this.Name = "WizzardPageFinish";
			this.Size = new System.Drawing.Size(620, 331);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox _tbSummary;
		private System.Windows.Forms.ProgressBar _progressInstall;
		private System.Windows.Forms.Label label1;
		private System.ComponentModel.BackgroundWorker _installWorker;
	}
}
