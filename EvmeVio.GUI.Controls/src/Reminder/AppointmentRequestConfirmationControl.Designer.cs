namespace EvmeVio.GUI.Controls.Reminder
{
    partial class AppointmentRequestConfirmationControl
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
            this._evmeVioToolPanel = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar();
            this._labelHeadline = new System.Windows.Forms.Label();
            this._topPanel = new System.Windows.Forms.Panel();
            this._labelRequest = new System.Windows.Forms.Label();
            this._buttonSetAppointment = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
            this._buttonRefuseAppointment = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
            this._evmeVioToolPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _evmeVioToolPanel
            // 
            this._evmeVioToolPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._evmeVioToolPanel.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._evmeVioToolPanel.Controls.Add(this._labelHeadline);
            this._evmeVioToolPanel.Controls.Add(this._topPanel);
            this._evmeVioToolPanel.DrawBackground = true;
            this._evmeVioToolPanel.DrawBottomLine = true;
            this._evmeVioToolPanel.Location = new System.Drawing.Point(0, 0);
            this._evmeVioToolPanel.Name = "_evmeVioToolPanel";
            this._evmeVioToolPanel.Size = new System.Drawing.Size(598, 45);
            this._evmeVioToolPanel.TabIndex = 41;
            // 
            // _labelHeadline
            // 
            this._labelHeadline.AutoSize = true;
            this._labelHeadline.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelHeadline.Location = new System.Drawing.Point(10, 20);
            this._labelHeadline.Name = "_labelHeadline";
            this._labelHeadline.Size = new System.Drawing.Size(177, 19);
            this._labelHeadline.TabIndex = 49;
            this._labelHeadline.Text = "Terminanfragen für {0}";
            // 
            // _topPanel
            // 
            this._topPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this._topPanel.Location = new System.Drawing.Point(0, 0);
            this._topPanel.Name = "_topPanel";
            this._topPanel.Size = new System.Drawing.Size(598, 10);
            this._topPanel.TabIndex = 48;
            // 
            // _labelRequest
            // 
            this._labelRequest.AutoSize = true;
            this._labelRequest.Location = new System.Drawing.Point(10, 60);
            this._labelRequest.Name = "_labelRequest";
            this._labelRequest.Size = new System.Drawing.Size(82, 16);
            this._labelRequest.TabIndex = 42;
            this._labelRequest.Text = "Anfrage Text";
            // 
            // _buttonSetAppointment
            // 
            this._buttonSetAppointment.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._buttonSetAppointment.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Save;
            this._buttonSetAppointment.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._buttonSetAppointment.ForeColor = System.Drawing.Color.White;
            this._buttonSetAppointment.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._buttonSetAppointment.ImageId = "icon_okay";
            this._buttonSetAppointment.IsSelected = false;
            this._buttonSetAppointment.Location = new System.Drawing.Point(250, 90);
            this._buttonSetAppointment.Name = "_buttonSetAppointment";
            this._buttonSetAppointment.ProcessGlobalKeyEvents = true;
            this._buttonSetAppointment.Size = new System.Drawing.Size(160, 40);
            this._buttonSetAppointment.TabIndex = 43;
            this._buttonSetAppointment.Text = "Termin setzen";
            this._buttonSetAppointment.UseVisualStyleBackColor = true;
            this._buttonSetAppointment.Click += new System.EventHandler(this.ButtonSetAppointmentClick);
            // 
            // _buttonRefuseAppointment
            // 
            this._buttonRefuseAppointment.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._buttonRefuseAppointment.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Close;
            this._buttonRefuseAppointment.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._buttonRefuseAppointment.ForeColor = System.Drawing.Color.White;
            this._buttonRefuseAppointment.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._buttonRefuseAppointment.ImageId = "icon_cancel";
            this._buttonRefuseAppointment.IsSelected = false;
            this._buttonRefuseAppointment.Location = new System.Drawing.Point(420, 90);
            this._buttonRefuseAppointment.Name = "_buttonRefuseAppointment";
            this._buttonRefuseAppointment.ProcessGlobalKeyEvents = true;
            this._buttonRefuseAppointment.Size = new System.Drawing.Size(160, 40);
            this._buttonRefuseAppointment.TabIndex = 44;
            this._buttonRefuseAppointment.Text = "Termin ablehnen";
            this._buttonRefuseAppointment.UseVisualStyleBackColor = true;
            this._buttonRefuseAppointment.Click += new System.EventHandler(this.ButtonRefuseAppointmentClick);
            // 
            // AppointmentRequestConfirmationControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this._buttonRefuseAppointment);
            this.Controls.Add(this._buttonSetAppointment);
            this.Controls.Add(this._labelRequest);
            this.Controls.Add(this._evmeVioToolPanel);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "AppointmentRequestConfirmationControl";
            this.Size = new System.Drawing.Size(598, 156);
            this._evmeVioToolPanel.ResumeLayout(false);
            this._evmeVioToolPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar _evmeVioToolPanel;
        private System.Windows.Forms.Label _labelHeadline;
        private System.Windows.Forms.Panel _topPanel;
        private System.Windows.Forms.Label _labelRequest;
        private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton _buttonSetAppointment;
        private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton _buttonRefuseAppointment;
    }
}
