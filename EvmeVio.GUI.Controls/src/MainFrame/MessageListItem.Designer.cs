namespace EvmeVio.GUI.Controls.MainFrame {
    partial class MessageListItem {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.LinkLabel _linkLabelHelp;
        private System.Windows.Forms.PictureBox _pictureIcon;
        private System.Windows.Forms.Label _labelText;

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this._linkLabelHelp = new System.Windows.Forms.LinkLabel();
            this._pictureIcon = new System.Windows.Forms.PictureBox();
            this._labelText = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this._pictureIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // _linkLabelHelp
            // 
            this._linkLabelHelp.ActiveLinkColor = System.Drawing.Color.FromArgb(195, 54, 44);
            this._linkLabelHelp.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this._linkLabelHelp.BackColor = System.Drawing.Color.Transparent;
            this._linkLabelHelp.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._linkLabelHelp.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this._linkLabelHelp.LinkColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this._linkLabelHelp.Location = new System.Drawing.Point(28, 0);
            this._linkLabelHelp.Name = "_linkLabelHelp";
            this._linkLabelHelp.Size = new System.Drawing.Size(443, 23);
            this._linkLabelHelp.TabIndex = 16;
            this._linkLabelHelp.TabStop = true;
            this._linkLabelHelp.Text = "Erste Schritte mit evmevio...";
            this._linkLabelHelp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._linkLabelHelp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._linkLabelHelp_LinkClicked);
            // 
            // _pictureIcon
            // 
            this._pictureIcon.Location = new System.Drawing.Point(9, 3);
            this._pictureIcon.Name = "_pictureIcon";
            this._pictureIcon.Size = new System.Drawing.Size(20, 20);
            this._pictureIcon.TabIndex = 17;
            this._pictureIcon.TabStop = false;
            // 
            // _labelText
            // 
            this._labelText.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this._labelText.BackColor = System.Drawing.Color.Transparent;
            this._labelText.Location = new System.Drawing.Point(28, 23);
            this._labelText.Name = "_labelText";
            this._labelText.Size = new System.Drawing.Size(432, 63);
            this._labelText.TabIndex = 18;
            this._labelText.Text = "Klicken Sie hier, um eine kurze Zusammenfassung zu bekommen, welche Möglichkeiten Ihnen evmevio bietet und wie Sie als Neuling zuerst vorgehen sollten.";
            this._labelText.Visible = false;
            // 
            // MessageListItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this._labelText);
            this.Controls.Add(this._pictureIcon);
            this.Controls.Add(this._linkLabelHelp);
            this.Name = "MessageListItem";
            this.Size = new System.Drawing.Size(478, 86);
            ((System.ComponentModel.ISupportInitialize)(this._pictureIcon)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
