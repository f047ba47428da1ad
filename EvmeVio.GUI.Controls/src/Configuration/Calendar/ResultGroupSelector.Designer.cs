namespace EvmeVio.GUI.Controls.Configuration.Calendar
{
    partial class ResultGroupSelector
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.labelHeadline = new System.Windows.Forms.Label();
            this.panel_AppointmentResultGroupList = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // labelHeadline
            // 
            this.labelHeadline.AutoSize = true;
            this.labelHeadline.Location = new System.Drawing.Point(3, 9);
            this.labelHeadline.Name = "labelHeadline";
            this.labelHeadline.Size = new System.Drawing.Size(203, 13);
            this.labelHeadline.TabIndex = 0;
            this.labelHeadline.Text = "Erfolge aus folgenden Gruppen anzeigen:";
            // 
            // panel_AppointmentResultGroupList
            // 
            this.panel_AppointmentResultGroupList.AutoScroll = true;
            this.panel_AppointmentResultGroupList.BackColor = System.Drawing.Color.White;
            this.panel_AppointmentResultGroupList.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_AppointmentResultGroupList.Location = new System.Drawing.Point(0, 30);
            this.panel_AppointmentResultGroupList.Name = "panel_AppointmentResultGroupList";
            this.panel_AppointmentResultGroupList.Size = new System.Drawing.Size(430, 170);
            this.panel_AppointmentResultGroupList.TabIndex = 59;
            // 
            // ResultGroupSelector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.labelHeadline);
            this.Controls.Add(this.panel_AppointmentResultGroupList);
            this.Name = "ResultGroupSelector";
            this.Size = new System.Drawing.Size(430, 200);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labelHeadline;
        private System.Windows.Forms.Panel panel_AppointmentResultGroupList;
    }
}
