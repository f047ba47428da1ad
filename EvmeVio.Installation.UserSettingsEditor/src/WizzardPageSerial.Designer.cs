using EvmeVio.Installation.UserSettingsEditor.Wizzard;

namespace EvmeVio.Installation.UserSettingsEditor
{
    partial class WizzardPageSerial
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this._grouLicense = new System.Windows.Forms.GroupBox();
            this._labelLicData = new System.Windows.Forms.Label();
            this._groupSerial = new System.Windows.Forms.GroupBox();
            this._tb6 = new System.Windows.Forms.TextBox();
            this._tb5 = new System.Windows.Forms.TextBox();
            this._tb4 = new System.Windows.Forms.TextBox();
            this._tb3 = new System.Windows.Forms.TextBox();
            this._tb2 = new System.Windows.Forms.TextBox();
            this._tb1 = new System.Windows.Forms.TextBox();
            this._grouLicense.SuspendLayout();
            this._groupSerial.SuspendLayout();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(24, 43);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(548, 27);
            this.label2.TabIndex = 5;
            this.label2.Text = "Bitte geben Sie Ihre Seriennummer ein!";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.Location = new System.Drawing.Point(25, 70);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(569, 41);
            this.label1.TabIndex = 8;
            this.label1.Text = "Ihre evmevio Seriennummer finden Sie in Ihren Unterlagen in der Installationsbe" +
                "schreibung, oder auf dem Rücken der CD-Verpackung.";
            // 
            // _grouLicense
            // 
            this._grouLicense.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._grouLicense.Controls.Add(this._labelLicData);
            this._grouLicense.Location = new System.Drawing.Point(28, 140);
            this._grouLicense.Name = "_grouLicense";
            this._grouLicense.Size = new System.Drawing.Size(557, 74);
            this._grouLicense.TabIndex = 9;
            this._grouLicense.TabStop = false;
            this._grouLicense.Text = "Gefundene Lizenz";
            // 
            // _labelLicData
            // 
            this._labelLicData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._labelLicData.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelLicData.Location = new System.Drawing.Point(15, 20);
            this._labelLicData.Name = "_labelLicData";
            this._labelLicData.Size = new System.Drawing.Size(529, 51);
            this._labelLicData.TabIndex = 0;
            this._labelLicData.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _groupSerial
            // 
            this._groupSerial.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._groupSerial.Controls.Add(this._tb6);
            this._groupSerial.Controls.Add(this._tb5);
            this._groupSerial.Controls.Add(this._tb4);
            this._groupSerial.Controls.Add(this._tb3);
            this._groupSerial.Controls.Add(this._tb2);
            this._groupSerial.Controls.Add(this._tb1);
            this._groupSerial.Location = new System.Drawing.Point(28, 220);
            this._groupSerial.Name = "_groupSerial";
            this._groupSerial.Size = new System.Drawing.Size(557, 59);
            this._groupSerial.TabIndex = 10;
            this._groupSerial.TabStop = false;
            this._groupSerial.Text = "Seriennummer";
            // 
            // _tb6
            // 
            this._tb6.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._tb6.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tb6.Location = new System.Drawing.Point(435, 24);
            this._tb6.MaxLength = 4;
            this._tb6.Name = "_tb6";
            this._tb6.Size = new System.Drawing.Size(64, 27);
            this._tb6.TabIndex = 5;
            this._tb6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this._tb6.TextChanged += new System.EventHandler(this._tb6_TextChanged);
            // 
            // _tb5
            // 
            this._tb5.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._tb5.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tb5.Location = new System.Drawing.Point(327, 24);
            this._tb5.MaxLength = 8;
            this._tb5.Name = "_tb5";
            this._tb5.Size = new System.Drawing.Size(102, 27);
            this._tb5.TabIndex = 4;
            this._tb5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this._tb5.TextChanged += new System.EventHandler(this._tb5_TextChanged);
            // 
            // _tb4
            // 
            this._tb4.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._tb4.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tb4.Location = new System.Drawing.Point(257, 24);
            this._tb4.MaxLength = 4;
            this._tb4.Name = "_tb4";
            this._tb4.Size = new System.Drawing.Size(64, 27);
            this._tb4.TabIndex = 3;
            this._tb4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this._tb4.TextChanged += new System.EventHandler(this._tb4_TextChanged);
            // 
            // _tb3
            // 
            this._tb3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._tb3.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tb3.Location = new System.Drawing.Point(187, 24);
            this._tb3.MaxLength = 4;
            this._tb3.Name = "_tb3";
            this._tb3.Size = new System.Drawing.Size(64, 27);
            this._tb3.TabIndex = 2;
            this._tb3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this._tb3.TextChanged += new System.EventHandler(this._tb3_TextChanged);
            // 
            // _tb2
            // 
            this._tb2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._tb2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tb2.Location = new System.Drawing.Point(117, 24);
            this._tb2.MaxLength = 4;
            this._tb2.Name = "_tb2";
            this._tb2.Size = new System.Drawing.Size(64, 27);
            this._tb2.TabIndex = 1;
            this._tb2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this._tb2.TextChanged += new System.EventHandler(this._tb2_TextChanged);
            // 
            // _tb1
            // 
            this._tb1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._tb1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tb1.Location = new System.Drawing.Point(47, 24);
            this._tb1.MaxLength = 0;
            this._tb1.Name = "_tb1";
            this._tb1.Size = new System.Drawing.Size(64, 27);
            this._tb1.TabIndex = 0;
            this._tb1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this._tb1.TextChanged += new System.EventHandler(this._tb1_TextChanged);
            // 
            // WizzardPageSerial
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._groupSerial);
            this.Controls.Add(this._grouLicense);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Name = "WizzardPageSerial";
            this.Size = new System.Drawing.Size(617, 327);
            this._grouLicense.ResumeLayout(false);
            this._groupSerial.ResumeLayout(false);
            this._groupSerial.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox _grouLicense;
        private System.Windows.Forms.GroupBox _groupSerial;
        private System.Windows.Forms.TextBox _tb6;
        private System.Windows.Forms.TextBox _tb5;
        private System.Windows.Forms.TextBox _tb4;
        private System.Windows.Forms.TextBox _tb3;
        private System.Windows.Forms.TextBox _tb2;
        private System.Windows.Forms.TextBox _tb1;
        private System.Windows.Forms.Label _labelLicData;
    }
}
