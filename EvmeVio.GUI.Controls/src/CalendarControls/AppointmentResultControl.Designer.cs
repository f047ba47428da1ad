namespace EvmeVio.GUI.Controls.CalendarControls {
    partial class AppointmentResultControl {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent() {
            this.labelResultTitle = new System.Windows.Forms.Label();
            this.checkBoxSuccess = new System.Windows.Forms.CheckBox();
            this.oskTextBoxNumber = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.SuspendLayout();
            // 
            // labelResultTitle
            // 
            this.labelResultTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.labelResultTitle.Location = new System.Drawing.Point(3, 3);
            this.labelResultTitle.Name = "labelResultTitle";
            this.labelResultTitle.Size = new System.Drawing.Size(191, 18);
            this.labelResultTitle.TabIndex = 6;
            this.labelResultTitle.Text = "Erfolg";
            this.labelResultTitle.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // checkBoxSuccess
            // 
            this.checkBoxSuccess.AutoSize = true;
            this.checkBoxSuccess.Location = new System.Drawing.Point(200, 7);
            this.checkBoxSuccess.Name = "checkBoxSuccess";
            this.checkBoxSuccess.Size = new System.Drawing.Size(15, 14);
            this.checkBoxSuccess.TabIndex = 7;
            this.checkBoxSuccess.UseVisualStyleBackColor = true;
            this.checkBoxSuccess.CheckedChanged += new System.EventHandler(this.checkBoxSuccess_CheckedChanged);
            // 
            // oskTextBoxNumber
            // 
            this.oskTextBoxNumber.Location = new System.Drawing.Point(200, 2);
            this.oskTextBoxNumber.Name = "oskTextBoxNumber";
            this.oskTextBoxNumber.Size = new System.Drawing.Size(100, 20);
            this.oskTextBoxNumber.TabIndex = 8;
            this.oskTextBoxNumber.TextChanged += new System.EventHandler(this.oskTextBoxNumber_TextChanged);
            // 
            // AppointmentResultControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.oskTextBoxNumber);
            this.Controls.Add(this.checkBoxSuccess);
            this.Controls.Add(this.labelResultTitle);
            this.Name = "AppointmentResultListElement";
            this.Size = new System.Drawing.Size(315, 25);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labelResultTitle;
        private System.Windows.Forms.CheckBox checkBoxSuccess;
        private EvmeVio.GUI.Controls.TouchControls.OskTextBox oskTextBoxNumber;
    }
}
