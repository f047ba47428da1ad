namespace EvmeVio.GUI.Controls.Configuration.CRMProgram
{
    partial class CRMProgramHeadlineControl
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
            this.labelLineNumber = new System.Windows.Forms.Label();
            this.cbCommandType = new System.Windows.Forms.Label();
            this.cbTriggerType = new System.Windows.Forms.Label();
            this.cbEventType = new System.Windows.Forms.Label();
            this.cbParameter = new System.Windows.Forms.Label();
            this.tbCheckInCount = new System.Windows.Forms.Label();
            this.tbTimeSpan = new System.Windows.Forms.Label();
            this.tbOnSuccessGoto = new System.Windows.Forms.Label();
            this.tbOnFailGoto = new System.Windows.Forms.Label();
            this.tbComment = new System.Windows.Forms.Label();
            this.evmeVioButton1 = new System.Windows.Forms.Label();
            this.cbAppointmentTrigger = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelLineNumber
            // 
            this.labelLineNumber.AutoSize = true;
            this.labelLineNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelLineNumber.Location = new System.Drawing.Point(28, 1);
            this.labelLineNumber.Name = "labelLineNumber";
            this.labelLineNumber.Size = new System.Drawing.Size(39, 18);
            this.labelLineNumber.TabIndex = 0;
            this.labelLineNumber.Text = "Zeile";
            // 
            // cbCommandType
            // 
            this.cbCommandType.Location = new System.Drawing.Point(68, 1);
            this.cbCommandType.Name = "cbCommandType";
            this.cbCommandType.Size = new System.Drawing.Size(171, 21);
            this.cbCommandType.TabIndex = 1;
            this.cbCommandType.Text = "Befehl";
            this.cbCommandType.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // cbTriggerType
            // 
            this.cbTriggerType.Location = new System.Drawing.Point(245, 1);
            this.cbTriggerType.Name = "cbTriggerType";
            this.cbTriggerType.Size = new System.Drawing.Size(210, 21);
            this.cbTriggerType.TabIndex = 2;
            this.cbTriggerType.Text = "Ausführen, wenn";
            // 
            // cbEventType
            // 
            this.cbEventType.Location = new System.Drawing.Point(660, 1);
            this.cbEventType.Name = "cbEventType";
            this.cbEventType.Size = new System.Drawing.Size(121, 21);
            this.cbEventType.TabIndex = 6;
            this.cbEventType.Text = "Ereignisart";
            this.cbEventType.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // cbParameter
            // 
            this.cbParameter.Location = new System.Drawing.Point(787, 1);
            this.cbParameter.Name = "cbParameter";
            this.cbParameter.Size = new System.Drawing.Size(121, 21);
            this.cbParameter.TabIndex = 7;
            this.cbParameter.Text = "Wert oder Typ";
            this.cbParameter.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // tbCheckInCount
            // 
            this.tbCheckInCount.Location = new System.Drawing.Point(451, 1);
            this.tbCheckInCount.Margin = new System.Windows.Forms.Padding(0);
            this.tbCheckInCount.Name = "tbCheckInCount";
            this.tbCheckInCount.Size = new System.Drawing.Size(43, 38);
            this.tbCheckInCount.TabIndex = 8;
            this.tbCheckInCount.Text = "Check Ins";
            this.tbCheckInCount.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // tbTimeSpan
            // 
            this.tbTimeSpan.Location = new System.Drawing.Point(497, 1);
            this.tbTimeSpan.Name = "tbTimeSpan";
            this.tbTimeSpan.Size = new System.Drawing.Size(30, 38);
            this.tbTimeSpan.TabIndex = 9;
            this.tbTimeSpan.Text = "Zeit";
            this.tbTimeSpan.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // tbOnSuccessGoto
            // 
            this.tbOnSuccessGoto.Location = new System.Drawing.Point(914, 1);
            this.tbOnSuccessGoto.Name = "tbOnSuccessGoto";
            this.tbOnSuccessGoto.Size = new System.Drawing.Size(30, 38);
            this.tbOnSuccessGoto.TabIndex = 11;
            this.tbOnSuccessGoto.Text = "OK";
            this.tbOnSuccessGoto.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // tbOnFailGoto
            // 
            this.tbOnFailGoto.Location = new System.Drawing.Point(943, 1);
            this.tbOnFailGoto.Name = "tbOnFailGoto";
            this.tbOnFailGoto.Size = new System.Drawing.Size(37, 38);
            this.tbOnFailGoto.TabIndex = 12;
            this.tbOnFailGoto.Text = "Nicht OK";
            this.tbOnFailGoto.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // tbComment
            // 
            this.tbComment.Location = new System.Drawing.Point(986, 1);
            this.tbComment.Name = "tbComment";
            this.tbComment.Size = new System.Drawing.Size(241, 20);
            this.tbComment.TabIndex = 16;
            this.tbComment.Text = "Kommentar";
            this.tbComment.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // evmeVioButton1
            // 
            this.evmeVioButton1.Location = new System.Drawing.Point(1093, 10);
            this.evmeVioButton1.Name = "evmeVioButton1";
            this.evmeVioButton1.Size = new System.Drawing.Size(26, 24);
            this.evmeVioButton1.TabIndex = 13;
            this.evmeVioButton1.Text = "evmeVioButton1";
            // 
            // cbAppointmentTrigger
            // 
            this.cbAppointmentTrigger.Location = new System.Drawing.Point(533, 1);
            this.cbAppointmentTrigger.Name = "cbAppointmentTrigger";
            this.cbAppointmentTrigger.Size = new System.Drawing.Size(121, 21);
            this.cbAppointmentTrigger.TabIndex = 18;
            this.cbAppointmentTrigger.Text = "Termintyp";
            this.cbAppointmentTrigger.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // CRMProgramHeadlineControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.cbAppointmentTrigger);
            this.Controls.Add(this.tbComment);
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
            this.Name = "CRMProgramHeadlineControl";
            this.Size = new System.Drawing.Size(1257, 39);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelLineNumber;
        private System.Windows.Forms.Label cbCommandType;
        private System.Windows.Forms.Label cbTriggerType;
        private System.Windows.Forms.Label cbEventType;
        private System.Windows.Forms.Label cbParameter;
        private System.Windows.Forms.Label tbCheckInCount;
        private System.Windows.Forms.Label tbTimeSpan;
        private System.Windows.Forms.Label tbOnSuccessGoto;
        private System.Windows.Forms.Label tbOnFailGoto;
        private System.Windows.Forms.Label evmeVioButton1;
        private System.Windows.Forms.Label tbComment;
        private System.Windows.Forms.ToolTip _toolTip = new System.Windows.Forms.ToolTip();
        private System.Windows.Forms.Label cbAppointmentTrigger;
    }
}
