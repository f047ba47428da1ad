namespace EvmeVio.GUI.Controls.Configuration.Thedex
{
    partial class ThedexMessageProcessingConfigControl
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this._cgbNachrichtenverarbeitung = new EvmeVio.GUI.Controls.Common.ContentGroupBox();
            this.comboBoxLocation = new System.Windows.Forms.ComboBox();
            this.labelTargetLocation = new System.Windows.Forms.Label();
            this.comboBoxCategory = new System.Windows.Forms.ComboBox();
            this.labelTargetCategory = new System.Windows.Forms.Label();
            this._cbClientReport = new System.Windows.Forms.ComboBox();
            this._lProcessHeader = new System.Windows.Forms.Label();
            this._lClientReport = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this._cbClientDelete = new System.Windows.Forms.ComboBox();
            this._cbClientNew = new System.Windows.Forms.ComboBox();
            this._lClientDelete = new System.Windows.Forms.Label();
            this._lClientNew = new System.Windows.Forms.Label();
            this._cbClientInfo = new System.Windows.Forms.ComboBox();
            this._lClientChange = new System.Windows.Forms.Label();
            this._lClientInfo = new System.Windows.Forms.Label();
            this._cbClientChange = new System.Windows.Forms.ComboBox();
            this._cbClientCheckInOut = new System.Windows.Forms.ComboBox();
            this.labelClientCheckInOut = new System.Windows.Forms.Label();
            this._cgbNachrichtenverarbeitung.SuspendLayout();
            this.SuspendLayout();
            // 
            // _cgbNachrichtenverarbeitung
            // 
            this._cgbNachrichtenverarbeitung.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._cgbNachrichtenverarbeitung.Clickable = true;
            this._cgbNachrichtenverarbeitung.Controls.Add(this._cbClientCheckInOut);
            this._cgbNachrichtenverarbeitung.Controls.Add(this.labelClientCheckInOut);
            this._cgbNachrichtenverarbeitung.Controls.Add(this.comboBoxLocation);
            this._cgbNachrichtenverarbeitung.Controls.Add(this.labelTargetLocation);
            this._cgbNachrichtenverarbeitung.Controls.Add(this.comboBoxCategory);
            this._cgbNachrichtenverarbeitung.Controls.Add(this.labelTargetCategory);
            this._cgbNachrichtenverarbeitung.Controls.Add(this._cbClientReport);
            this._cgbNachrichtenverarbeitung.Controls.Add(this._lProcessHeader);
            this._cgbNachrichtenverarbeitung.Controls.Add(this._lClientReport);
            this._cgbNachrichtenverarbeitung.Controls.Add(this.label1);
            this._cgbNachrichtenverarbeitung.Controls.Add(this._cbClientDelete);
            this._cgbNachrichtenverarbeitung.Controls.Add(this._cbClientNew);
            this._cgbNachrichtenverarbeitung.Controls.Add(this._lClientDelete);
            this._cgbNachrichtenverarbeitung.Controls.Add(this._lClientNew);
            this._cgbNachrichtenverarbeitung.Controls.Add(this._cbClientInfo);
            this._cgbNachrichtenverarbeitung.Controls.Add(this._lClientChange);
            this._cgbNachrichtenverarbeitung.Controls.Add(this._lClientInfo);
            this._cgbNachrichtenverarbeitung.Controls.Add(this._cbClientChange);
            this._cgbNachrichtenverarbeitung.DrawLine = true;
            this._cgbNachrichtenverarbeitung.HeadlineFont = new System.Drawing.Font("Tahoma", 8.25F);
            this._cgbNachrichtenverarbeitung.Location = new System.Drawing.Point(3, 3);
            this._cgbNachrichtenverarbeitung.Name = "_cgbNachrichtenverarbeitung";
            this._cgbNachrichtenverarbeitung.Size = new System.Drawing.Size(438, 277);
            this._cgbNachrichtenverarbeitung.TabIndex = 13;
            this._cgbNachrichtenverarbeitung.TabStop = false;
            this._cgbNachrichtenverarbeitung.Text = "contentGroupBox1";
            // 
            // comboBoxLocation
            // 
            this.comboBoxLocation.AccessibleName = "ComPortSelection";
            this.comboBoxLocation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLocation.FormattingEnabled = true;
            this.comboBoxLocation.Location = new System.Drawing.Point(236, 246);
            this.comboBoxLocation.Name = "comboBoxLocation";
            this.comboBoxLocation.Size = new System.Drawing.Size(175, 21);
            this.comboBoxLocation.TabIndex = 19;
            this.comboBoxLocation.SelectedIndexChanged += new System.EventHandler(this.ComboBoxLocationSelectedIndexChanged);
            // 
            // labelTargetLocation
            // 
            this.labelTargetLocation.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTargetLocation.Location = new System.Drawing.Point(20, 247);
            this.labelTargetLocation.Name = "labelTargetLocation";
            this.labelTargetLocation.Size = new System.Drawing.Size(210, 24);
            this.labelTargetLocation.TabIndex = 18;
            this.labelTargetLocation.Text = "evmevio Standort";
            this.labelTargetLocation.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // comboBoxCategory
            // 
            this.comboBoxCategory.AccessibleName = "ComPortSelection";
            this.comboBoxCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCategory.FormattingEnabled = true;
            this.comboBoxCategory.Location = new System.Drawing.Point(236, 219);
            this.comboBoxCategory.Name = "comboBoxCategory";
            this.comboBoxCategory.Size = new System.Drawing.Size(175, 21);
            this.comboBoxCategory.TabIndex = 17;
            this.comboBoxCategory.SelectedIndexChanged += new System.EventHandler(this.ComboBoxCategorySelectedIndexChanged);
            // 
            // labelTargetCategory
            // 
            this.labelTargetCategory.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTargetCategory.Location = new System.Drawing.Point(20, 220);
            this.labelTargetCategory.Name = "labelTargetCategory";
            this.labelTargetCategory.Size = new System.Drawing.Size(210, 24);
            this.labelTargetCategory.TabIndex = 16;
            this.labelTargetCategory.Text = "evmevio Kundenkategorie";
            this.labelTargetCategory.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // _cbClientReport
            // 
            this._cbClientReport.AccessibleName = "ComPortSelection";
            this._cbClientReport.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbClientReport.FormattingEnabled = true;
            this._cbClientReport.Location = new System.Drawing.Point(236, 163);
            this._cbClientReport.Name = "_cbClientReport";
            this._cbClientReport.Size = new System.Drawing.Size(175, 21);
            this._cbClientReport.TabIndex = 12;
            this._cbClientReport.SelectedIndexChanged += new System.EventHandler(this.CbClientReportSelectedIndexChanged);
            // 
            // _lProcessHeader
            // 
            this._lProcessHeader.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lProcessHeader.Location = new System.Drawing.Point(236, 29);
            this._lProcessHeader.Name = "_lProcessHeader";
            this._lProcessHeader.Size = new System.Drawing.Size(175, 20);
            this._lProcessHeader.TabIndex = 15;
            this._lProcessHeader.Text = "Verarbeitung";
            this._lProcessHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _lClientReport
            // 
            this._lClientReport.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lClientReport.Location = new System.Drawing.Point(20, 164);
            this._lClientReport.Name = "_lClientReport";
            this._lClientReport.Size = new System.Drawing.Size(210, 24);
            this._lClientReport.TabIndex = 11;
            this._lClientReport.Text = "Kundenbezogene Daten";
            this._lClientReport.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(20, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(210, 20);
            this.label1.TabIndex = 14;
            this.label1.Text = "Nachrichtentyp";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _cbClientDelete
            // 
            this._cbClientDelete.AccessibleName = "ComPortSelection";
            this._cbClientDelete.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbClientDelete.FormattingEnabled = true;
            this._cbClientDelete.Location = new System.Drawing.Point(236, 136);
            this._cbClientDelete.Name = "_cbClientDelete";
            this._cbClientDelete.Size = new System.Drawing.Size(175, 21);
            this._cbClientDelete.TabIndex = 10;
            this._cbClientDelete.SelectedIndexChanged += new System.EventHandler(this.CbDeleteCustomerSelectedIndexChanged);
            // 
            // _cbClientNew
            // 
            this._cbClientNew.AccessibleName = "ComPortSelection";
            this._cbClientNew.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbClientNew.FormattingEnabled = true;
            this._cbClientNew.Location = new System.Drawing.Point(236, 55);
            this._cbClientNew.Name = "_cbClientNew";
            this._cbClientNew.Size = new System.Drawing.Size(175, 21);
            this._cbClientNew.TabIndex = 4;
            this._cbClientNew.SelectedIndexChanged += new System.EventHandler(this.CbClientNewSelectedIndexChanged);
            // 
            // _lClientDelete
            // 
            this._lClientDelete.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lClientDelete.Location = new System.Drawing.Point(20, 139);
            this._lClientDelete.Name = "_lClientDelete";
            this._lClientDelete.Size = new System.Drawing.Size(210, 18);
            this._lClientDelete.TabIndex = 9;
            this._lClientDelete.Text = "Kunde löschen";
            this._lClientDelete.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // _lClientNew
            // 
            this._lClientNew.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lClientNew.Location = new System.Drawing.Point(20, 58);
            this._lClientNew.Name = "_lClientNew";
            this._lClientNew.Size = new System.Drawing.Size(210, 18);
            this._lClientNew.TabIndex = 3;
            this._lClientNew.Text = "Neuer Thedex-Kunde";
            this._lClientNew.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // _cbClientInfo
            // 
            this._cbClientInfo.AccessibleName = "ComPortSelection";
            this._cbClientInfo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbClientInfo.FormattingEnabled = true;
            this._cbClientInfo.Location = new System.Drawing.Point(236, 109);
            this._cbClientInfo.Name = "_cbClientInfo";
            this._cbClientInfo.Size = new System.Drawing.Size(175, 21);
            this._cbClientInfo.TabIndex = 8;
            this._cbClientInfo.SelectedIndexChanged += new System.EventHandler(this.CbClientInfoSelectedIndexChanged);
            // 
            // _lClientChange
            // 
            this._lClientChange.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lClientChange.Location = new System.Drawing.Point(20, 85);
            this._lClientChange.Name = "_lClientChange";
            this._lClientChange.Size = new System.Drawing.Size(210, 18);
            this._lClientChange.TabIndex = 5;
            this._lClientChange.Text = "Kundendaten ändern";
            this._lClientChange.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // _lClientInfo
            // 
            this._lClientInfo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lClientInfo.Location = new System.Drawing.Point(20, 112);
            this._lClientInfo.Name = "_lClientInfo";
            this._lClientInfo.Size = new System.Drawing.Size(210, 18);
            this._lClientInfo.TabIndex = 7;
            this._lClientInfo.Text = "Kunden-Info";
            this._lClientInfo.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // _cbClientChange
            // 
            this._cbClientChange.AccessibleName = "ComPortSelection";
            this._cbClientChange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbClientChange.FormattingEnabled = true;
            this._cbClientChange.Location = new System.Drawing.Point(236, 82);
            this._cbClientChange.Name = "_cbClientChange";
            this._cbClientChange.Size = new System.Drawing.Size(175, 21);
            this._cbClientChange.TabIndex = 6;
            this._cbClientChange.SelectedIndexChanged += new System.EventHandler(this.CbClientChangeSelectedIndexChanged);
            // 
            // _cbClientCheckInOut
            // 
            this._cbClientCheckInOut.AccessibleName = "ComPortSelection";
            this._cbClientCheckInOut.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbClientCheckInOut.FormattingEnabled = true;
            this._cbClientCheckInOut.Location = new System.Drawing.Point(236, 190);
            this._cbClientCheckInOut.Name = "_cbClientCheckInOut";
            this._cbClientCheckInOut.Size = new System.Drawing.Size(175, 21);
            this._cbClientCheckInOut.TabIndex = 21;
            this._cbClientCheckInOut.SelectedIndexChanged += new System.EventHandler(this.CbClientCheckInOutSelectedIndexChanged);
            // 
            // labelClientCheckInOut
            // 
            this.labelClientCheckInOut.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelClientCheckInOut.Location = new System.Drawing.Point(20, 191);
            this.labelClientCheckInOut.Name = "labelClientCheckInOut";
            this.labelClientCheckInOut.Size = new System.Drawing.Size(210, 24);
            this.labelClientCheckInOut.TabIndex = 20;
            this.labelClientCheckInOut.Text = "Check-In/-Out Daten";
            this.labelClientCheckInOut.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // ThedexMessageProcessingConfigControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._cgbNachrichtenverarbeitung);
            this.Name = "ThedexMessageProcessingConfigControl";
            this.Size = new System.Drawing.Size(444, 283);
            this._cgbNachrichtenverarbeitung.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.ComboBox _cbClientNew;
        private System.Windows.Forms.Label _lClientNew;
        private System.Windows.Forms.ComboBox _cbClientChange;
        private System.Windows.Forms.Label _lClientChange;
        private System.Windows.Forms.ComboBox _cbClientInfo;
        private System.Windows.Forms.Label _lClientInfo;
        private System.Windows.Forms.ComboBox _cbClientDelete;
        private System.Windows.Forms.Label _lClientDelete;
        private System.Windows.Forms.ComboBox _cbClientReport;
        private System.Windows.Forms.Label _lClientReport;
        private Common.ContentGroupBox _cgbNachrichtenverarbeitung;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label _lProcessHeader;
        private System.Windows.Forms.ComboBox comboBoxLocation;
        private System.Windows.Forms.Label labelTargetLocation;
        private System.Windows.Forms.ComboBox comboBoxCategory;
        private System.Windows.Forms.Label labelTargetCategory;
        private System.Windows.Forms.ComboBox _cbClientCheckInOut;
        private System.Windows.Forms.Label labelClientCheckInOut;
    }
}
