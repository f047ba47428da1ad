namespace EvmeVio.GUI.Controls.Configuration.CRMProgram {
    partial class CRMProgramCommandControl {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose( bool disposing ) {
            if ( disposing && ( components != null ) ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent() {
            this.labelLineNumber = new System.Windows.Forms.Label();
            this.cbCommandType = new System.Windows.Forms.ComboBox();
            this.cbTriggerType = new System.Windows.Forms.ComboBox();
            this.cbEventType = new System.Windows.Forms.ComboBox();
            this.cbParameter = new System.Windows.Forms.ComboBox();
            this.tbCheckInCount = new System.Windows.Forms.TextBox();
            this.tbTimeSpan = new System.Windows.Forms.TextBox();
            this.tbOnSuccessGoto = new System.Windows.Forms.TextBox();
            this.tbOnFailGoto = new System.Windows.Forms.TextBox();
            this.deleteThisCommandButton = new System.Windows.Forms.Button();
            this.tbComment = new System.Windows.Forms.TextBox();
            this.bInsert = new System.Windows.Forms.Button();
            this.cbAppointmentTrigger = new System.Windows.Forms.ComboBox();
            this.evmeVioButton1 = new EvmeVio.GUI.Controls.Common.EvmeVioButton();
            this.SuspendLayout();
            // 
            // labelLineNumber
            // 
            this.labelLineNumber.AutoSize = true;
            this.labelLineNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelLineNumber.Location = new System.Drawing.Point(28, 1);
            this.labelLineNumber.Name = "labelLineNumber";
            this.labelLineNumber.Size = new System.Drawing.Size(35, 18);
            this.labelLineNumber.TabIndex = 0;
            this.labelLineNumber.Text = "Line";
            // 
            // cbCommandType
            // 
            this.cbCommandType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCommandType.FormattingEnabled = true;
            this.cbCommandType.Location = new System.Drawing.Point(68, 1);
            this.cbCommandType.Name = "cbCommandType";
            this.cbCommandType.Size = new System.Drawing.Size(171, 21);
            this.cbCommandType.TabIndex = 1;
            this.cbCommandType.SelectedIndexChanged += new System.EventHandler(this.cbCommandType_SelectedIndexChanged);
            // 
            // cbTriggerType
            // 
            this.cbTriggerType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTriggerType.FormattingEnabled = true;
            this.cbTriggerType.Location = new System.Drawing.Point(245, 1);
            this.cbTriggerType.Name = "cbTriggerType";
            this.cbTriggerType.Size = new System.Drawing.Size(210, 21);
            this.cbTriggerType.TabIndex = 2;
            this.cbTriggerType.SelectedIndexChanged += new System.EventHandler(this.cbTriggerType_SelectedIndexChanged);
            // 
            // cbEventType
            // 
            this.cbEventType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbEventType.FormattingEnabled = true;
            this.cbEventType.Location = new System.Drawing.Point(660, 1);
            this.cbEventType.Name = "cbEventType";
            this.cbEventType.Size = new System.Drawing.Size(121, 21);
            this.cbEventType.TabIndex = 6;
            this.cbEventType.SelectedIndexChanged += new System.EventHandler(this.cbEventType_SelectedIndexChanged);
            // 
            // cbParameter
            // 
            this.cbParameter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbParameter.FormattingEnabled = true;
            this.cbParameter.Location = new System.Drawing.Point(787, 1);
            this.cbParameter.Name = "cbParameter";
            this.cbParameter.Size = new System.Drawing.Size(121, 21);
            this.cbParameter.TabIndex = 7;
            this.cbParameter.TextChanged += new System.EventHandler(this.cbParameter_TextChanged);
            // 
            // tbCheckInCount
            // 
            this.tbCheckInCount.Location = new System.Drawing.Point(461, 1);
            this.tbCheckInCount.Name = "tbCheckInCount";
            this.tbCheckInCount.Size = new System.Drawing.Size(30, 20);
            this.tbCheckInCount.TabIndex = 8;
            this.tbCheckInCount.Text = "Check-Ins";
            this.tbCheckInCount.TextChanged += new System.EventHandler(this.tbCheckInCount_TextChanged);
            // 
            // tbTimeSpan
            // 
            this.tbTimeSpan.Location = new System.Drawing.Point(497, 1);
            this.tbTimeSpan.Name = "tbTimeSpan";
            this.tbTimeSpan.Size = new System.Drawing.Size(30, 20);
            this.tbTimeSpan.TabIndex = 9;
            this.tbTimeSpan.Text = "Time";
            this.tbTimeSpan.TextChanged += new System.EventHandler(this.tbTimeSpan_TextChanged);
            // 
            // tbOnSuccessGoto
            // 
            this.tbOnSuccessGoto.Location = new System.Drawing.Point(914, 1);
            this.tbOnSuccessGoto.Name = "tbOnSuccessGoto";
            this.tbOnSuccessGoto.Size = new System.Drawing.Size(30, 20);
            this.tbOnSuccessGoto.TabIndex = 11;
            this.tbOnSuccessGoto.Text = "Success";
            this.tbOnSuccessGoto.TextChanged += new System.EventHandler(this.LineNumberEntered);
            // 
            // tbOnFailGoto
            // 
            this.tbOnFailGoto.Location = new System.Drawing.Point(950, 1);
            this.tbOnFailGoto.Name = "tbOnFailGoto";
            this.tbOnFailGoto.Size = new System.Drawing.Size(30, 20);
            this.tbOnFailGoto.TabIndex = 12;
            this.tbOnFailGoto.Text = "Fail";
            this.tbOnFailGoto.TextChanged += new System.EventHandler(this.LineNumberEntered);
            // 
            // deleteThisCommandButton
            // 
            this.deleteThisCommandButton.Image = global::EvmeVio.GUI.Controls.Properties.Resources.cross;
            this.deleteThisCommandButton.Location = new System.Drawing.Point(1230, 0);
            this.deleteThisCommandButton.Name = "deleteThisCommandButton";
            this.deleteThisCommandButton.Size = new System.Drawing.Size(22, 23);
            this.deleteThisCommandButton.TabIndex = 15;
            this.deleteThisCommandButton.UseVisualStyleBackColor = true;
            this.deleteThisCommandButton.Click += new System.EventHandler(this.deleteThisCommandButton_Click);
            // 
            // tbComment
            // 
            this.tbComment.Location = new System.Drawing.Point(986, 1);
            this.tbComment.Name = "tbComment";
            this.tbComment.Size = new System.Drawing.Size(241, 20);
            this.tbComment.TabIndex = 16;
            this.tbComment.Text = "Kommentar";
            // 
            // bInsert
            // 
            this.bInsert.Image = global::EvmeVio.GUI.Controls.Properties.Resources.add;
            this.bInsert.Location = new System.Drawing.Point(3, 0);
            this.bInsert.Name = "bInsert";
            this.bInsert.Size = new System.Drawing.Size(22, 23);
            this.bInsert.TabIndex = 17;
            this.bInsert.UseVisualStyleBackColor = true;
            this.bInsert.Click += new System.EventHandler(this.buttonInsertAboveClicked);
            // 
            // cbAppointmentTrigger
            // 
            this.cbAppointmentTrigger.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAppointmentTrigger.FormattingEnabled = true;
            this.cbAppointmentTrigger.Location = new System.Drawing.Point(533, 1);
            this.cbAppointmentTrigger.Name = "cbAppointmentTrigger";
            this.cbAppointmentTrigger.Size = new System.Drawing.Size(121, 21);
            this.cbAppointmentTrigger.TabIndex = 18;
            // 
            // evmeVioButton1
            // 
            this.evmeVioButton1.InvertBackground = false;
            this.evmeVioButton1.Location = new System.Drawing.Point(1093, 10);
            this.evmeVioButton1.MouseOverImage = null;
            this.evmeVioButton1.Name = "evmeVioButton1";
            this.evmeVioButton1.RenderBorder = true;
            this.evmeVioButton1.Rounded = true;
            this.evmeVioButton1.Size = new System.Drawing.Size(26, 24);
            this.evmeVioButton1.TabIndex = 13;
            this.evmeVioButton1.Text = "evmeVioButton1";
            this.evmeVioButton1.UseVisualStyleBackColor = true;
            // 
            // CRMProgramCommandControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.cbAppointmentTrigger);
            this.Controls.Add(this.bInsert);
            this.Controls.Add(this.tbComment);
            this.Controls.Add(this.deleteThisCommandButton);
            this.Controls.Add(this.evmeVioButton1);
            this.Controls.Add(this.tbOnFailGoto);
            this.Controls.Add(this.tbOnSuccessGoto);
            this.Controls.Add(this.tbTimeSpan);
            this.Controls.Add(this.tbCheckInCount);
            this.Controls.Add(this.cbParameter);
            this.Controls.Add(this.cbEventType);
            this.Controls.Add(this.cbTriggerType);
            this.Controls.Add(this.cbCommandType);
            this.Controls.Add(this.labelLineNumber);
            this.Name = "CRMProgramCommandControl";
            this.Size = new System.Drawing.Size(1257, 25);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelLineNumber;
        private System.Windows.Forms.ComboBox cbCommandType;
        private System.Windows.Forms.ComboBox cbTriggerType;
        private System.Windows.Forms.ComboBox cbEventType;
        private System.Windows.Forms.ComboBox cbParameter;
        private System.Windows.Forms.TextBox tbCheckInCount;
        private System.Windows.Forms.TextBox tbTimeSpan;
        private System.Windows.Forms.TextBox tbOnSuccessGoto;
        private System.Windows.Forms.TextBox tbOnFailGoto;
        private Common.EvmeVioButton evmeVioButton1;
        private System.Windows.Forms.Button deleteThisCommandButton;
        private System.Windows.Forms.TextBox tbComment;
        private System.Windows.Forms.Button bInsert;
        private System.Windows.Forms.ComboBox cbAppointmentTrigger;
    }
}
