namespace EvmeVio.GUI.Controls.CalendarControls
{
    partial class BirthdayList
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
            this._panelBirthdayList = new System.Windows.Forms.Panel();
            this._groupMembers = new EvmeVio.GUI.Controls.Common.ContentGroupBox();
            this._customerList = new EvmeVio.GUI.Style.Controls.ListBox.EvmeVioListBox();
            this._panelBirthdayList.SuspendLayout();
            this._groupMembers.SuspendLayout();
            this.SuspendLayout();
            // 
            // _panelBirthdayList
            // 
            this._panelBirthdayList.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this._panelBirthdayList.BackColor = System.Drawing.Color.White;
            this._panelBirthdayList.Controls.Add(this._groupMembers);
            this._panelBirthdayList.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._panelBirthdayList.Location = new System.Drawing.Point(-1, 0);
            this._panelBirthdayList.Name = "_panelBirthdayList";
            this._panelBirthdayList.Size = new System.Drawing.Size(233, 680);
            this._panelBirthdayList.TabIndex = 39;
            // 
            // _groupMembers
            // 
            this._groupMembers.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this._groupMembers.BackColor = System.Drawing.Color.White;
            this._groupMembers.Clickable = true;
            this._groupMembers.Controls.Add(this._customerList);
            this._groupMembers.DrawLine = false;
            this._groupMembers.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._groupMembers.HeadlineFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._groupMembers.Location = new System.Drawing.Point(3, 7);
            this._groupMembers.Name = "_groupMembers";
            this._groupMembers.Padding = new System.Windows.Forms.Padding(5, 10, 5, 5);
            this._groupMembers.Size = new System.Drawing.Size(229, 668);
            this._groupMembers.TabIndex = 28;
            this._groupMembers.TabStop = false;
            this._groupMembers.Text = "GEBURTSTAGE";
            // 
            // _customerList
            // 
            this._customerList.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this._customerList.BackColor = System.Drawing.Color.White;
            this._customerList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._customerList.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this._customerList.FormattingEnabled = true;
            this._customerList.IntegralHeight = false;
            this._customerList.ItemHeight = 40;
            this._customerList.Location = new System.Drawing.Point(2, 27);
            this._customerList.Name = "_customerList";
            this._customerList.Size = new System.Drawing.Size(225, 641);
            this._customerList.TabIndex = 0;
            // 
            // BirthdayList
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this._panelBirthdayList);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "BirthdayList";
            this.Size = new System.Drawing.Size(230, 680);
            this.Load += new System.EventHandler(this.BirthdayListLoad);
            this._panelBirthdayList.ResumeLayout(false);
            this._groupMembers.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel _panelBirthdayList;
        private EvmeVio.GUI.Controls.Common.ContentGroupBox _groupMembers;
        private EvmeVio.GUI.Style.Controls.ListBox.EvmeVioListBox _customerList;
    }
}
