namespace EvmeVio.GUI.Controls.CalendarControls {
    partial class AppointmentResultGroupControl {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent() {
            this.labelGroupTitle = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelGroupTitle
            // 
            this.labelGroupTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelGroupTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F);
            this.labelGroupTitle.Location = new System.Drawing.Point(0, 0);
            this.labelGroupTitle.Name = "labelGroupTitle";
            this.labelGroupTitle.Size = new System.Drawing.Size(315, 23);
            this.labelGroupTitle.TabIndex = 0;
            this.labelGroupTitle.Text = "Group Title";
            // 
            // AppointmentResultGroupControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelGroupTitle);
            this.Name = "AppointmentResultGroupControl";
            this.Size = new System.Drawing.Size(315, 60);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label labelGroupTitle;
    }
}
