namespace EvmeVio.GUI.Controls.Customer.ImportExport.ImportHandler.Controls
{
    partial class ucImportMapping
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.ucMappingEntry1 = new ucMappingEntry();
            this.cmbEncoding = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbCustomerProfile = new System.Windows.Forms.ComboBox();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.ucMappingEntry1);
            this.panel1.Location = new System.Drawing.Point(3, 27);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(434, 361);
            this.panel1.TabIndex = 1;
            // 
            // ucMappingEntry1
            // 
            this.ucMappingEntry1.AlwaysChecked = false;
            this.ucMappingEntry1.IsActive = false;
            this.ucMappingEntry1.Location = new System.Drawing.Point(3, 3);
            this.ucMappingEntry1.Name = "ucMappingEntry1";
            this.ucMappingEntry1.Possible = null;
            this.ucMappingEntry1.Size = new System.Drawing.Size(428, 27);
            this.ucMappingEntry1.TabIndex = 0;
            this.ucMappingEntry1.UserField = null;
            // 
            // cmbEncoding
            // 
            this.cmbEncoding.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbEncoding.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmbEncoding.FormattingEnabled = true;
            this.cmbEncoding.Items.AddRange(new object[] {
            "Windows",
            "UTF8",
            "UTF16",
            "UTF32"});
            this.cmbEncoding.Location = new System.Drawing.Point(316, 3);
            this.cmbEncoding.Name = "cmbEncoding";
            this.cmbEncoding.Size = new System.Drawing.Size(121, 21);
            this.cmbEncoding.TabIndex = 2;
            this.cmbEncoding.Text = "UTF8";
            this.cmbEncoding.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(252, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(58, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Encoding: ";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(50, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(69, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Kundenprofil:";
            // 
            // cmbCustomerProfile
            // 
            this.cmbCustomerProfile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbCustomerProfile.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmbCustomerProfile.FormattingEnabled = true;
            this.cmbCustomerProfile.Location = new System.Drawing.Point(125, 3);
            this.cmbCustomerProfile.Name = "cmbCustomerProfile";
            this.cmbCustomerProfile.Size = new System.Drawing.Size(121, 21);
            this.cmbCustomerProfile.TabIndex = 1;
            this.cmbCustomerProfile.SelectedIndexChanged += new System.EventHandler(this.cmbCustomerProfile_SelectedIndexChanged);
            // 
            // ucImportMapping
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbCustomerProfile);
            this.Controls.Add(this.cmbEncoding);
            this.Controls.Add(this.panel1);
            this.Name = "ucImportMapping";
            this.Size = new System.Drawing.Size(440, 391);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Panel panel1;
        private ucMappingEntry ucMappingEntry1;
        private System.Windows.Forms.ComboBox cmbEncoding;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbCustomerProfile;
    }
}
