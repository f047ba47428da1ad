namespace EvmeVio.Application.Interfaces.MagicLine.Controls
{
    partial class SubStudioConfig
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._cbLocations = new System.Windows.Forms.ComboBox();
            this._cbProfiles = new System.Windows.Forms.ComboBox();
            this._labelCRMLocation = new System.Windows.Forms.Label();
            this.labelProfile = new System.Windows.Forms.Label();
            this._labelHeadline = new EvmeVio.GUI.Style.Controls.HeadlineLabel();
            this.SuspendLayout();
            // 
            // _cbLocations
            // 
            this._cbLocations.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._cbLocations.FormattingEnabled = true;
            this._cbLocations.Location = new System.Drawing.Point(110, 62);
            this._cbLocations.Name = "_cbLocations";
            this._cbLocations.Size = new System.Drawing.Size(270, 21);
            this._cbLocations.TabIndex = 0;
            // 
            // _cbProfiles
            // 
            this._cbProfiles.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._cbProfiles.FormattingEnabled = true;
            this._cbProfiles.Location = new System.Drawing.Point(110, 30);
            this._cbProfiles.Name = "_cbProfiles";
            this._cbProfiles.Size = new System.Drawing.Size(270, 21);
            this._cbProfiles.TabIndex = 1;
            // 
            // _labelCRMLocation
            // 
            this._labelCRMLocation.Location = new System.Drawing.Point(0, 60);
            this._labelCRMLocation.Name = "_labelCRMLocation";
            this._labelCRMLocation.Size = new System.Drawing.Size(100, 23);
            this._labelCRMLocation.TabIndex = 2;
            this._labelCRMLocation.Text = "Standort:";
            this._labelCRMLocation.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelProfile
            // 
            this.labelProfile.Location = new System.Drawing.Point(0, 28);
            this.labelProfile.Name = "label1";
            this.labelProfile.Size = new System.Drawing.Size(100, 23);
            this.labelProfile.TabIndex = 3;
            this.labelProfile.Text = "Kundenprofil:";
            this.labelProfile.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _labelHeadline
            // 
            this._labelHeadline.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._labelHeadline.Location = new System.Drawing.Point(0, 0);
            this._labelHeadline.Name = "_labelHeadline";
            this._labelHeadline.Size = new System.Drawing.Size(400, 20);
            this._labelHeadline.TabIndex = 4;
            this._labelHeadline.Text = "Studio 1";
            // 
            // SubStudioConfig
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._labelHeadline);
            this.Controls.Add(this.labelProfile);
            this.Controls.Add(this._labelCRMLocation);
            this.Controls.Add(this._cbProfiles);
            this.Controls.Add(this._cbLocations);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "SubStudioConfig";
            this.Size = new System.Drawing.Size(400, 92);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ComboBox _cbLocations;
        private System.Windows.Forms.ComboBox _cbProfiles;
        private System.Windows.Forms.Label _labelCRMLocation;
        private System.Windows.Forms.Label labelProfile;
        private GUI.Style.Controls.HeadlineLabel _labelHeadline;
    }
}
