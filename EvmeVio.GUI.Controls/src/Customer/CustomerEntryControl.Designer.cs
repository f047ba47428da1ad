namespace EvmeVio.GUI.Controls.Customer
{
    partial class CustomerEntryControl
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this._textOther = new EvmeVio.GUI.Controls.TouchControls.HashtagTextBox();
            this._linkSyntaxHelp = new System.Windows.Forms.LinkLabel();
            this._cbHeadline = new System.Windows.Forms.ComboBox();
            this._labelText = new System.Windows.Forms.Label();
            this.evmeVioToolBar1 = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar();
            this._labelTitle = new System.Windows.Forms.Label();
            this._labelEntry = new System.Windows.Forms.Label();
            this._buttonCreateEntry = new EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton();
            this.evmeVioToolBar1.SuspendLayout();
            this.SuspendLayout();
            // 
            // _textOther
            // 
            this._textOther.AcceptsReturn = true;
            this._textOther.AcceptsTab = true;
            this._textOther.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this._textOther.BackColor = System.Drawing.SystemColors.Window;
            this._textOther.CausesValidation = false;
            this._textOther.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._textOther.Location = new System.Drawing.Point(20, 150);
            this._textOther.Multiline = true;
            this._textOther.Name = "_textOther";
            this._textOther.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this._textOther.Size = new System.Drawing.Size(410, 170);
            this._textOther.TabIndex = 2;
            // 
            // _linkSyntaxHelp
            // 
            this._linkSyntaxHelp.ActiveLinkColor = System.Drawing.Color.FromArgb(33, 33, 33);
            this._linkSyntaxHelp.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this._linkSyntaxHelp.LinkColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this._linkSyntaxHelp.Location = new System.Drawing.Point(269, 130);
            this._linkSyntaxHelp.Name = "_linkSyntaxHelp";
            this._linkSyntaxHelp.Size = new System.Drawing.Size(160, 20);
            this._linkSyntaxHelp.TabIndex = 4;
            this._linkSyntaxHelp.TabStop = true;
            this._linkSyntaxHelp.Text = "Hinweise zur Textformatierung";
            this._linkSyntaxHelp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this._linkSyntaxHelp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkSyntaxHelpLinkClicked);
            // 
            // _cbHeadline
            // 
            this._cbHeadline.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this._cbHeadline.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._cbHeadline.FormattingEnabled = true;
            this._cbHeadline.ItemHeight = 19;
            this._cbHeadline.Location = new System.Drawing.Point(20, 90);
            this._cbHeadline.Name = "_cbHeadline";
            this._cbHeadline.Size = new System.Drawing.Size(410, 27);
            this._cbHeadline.TabIndex = 1;
            // 
            // _labelText
            // 
            this._labelText.BackColor = System.Drawing.Color.Transparent;
            this._labelText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelText.Location = new System.Drawing.Point(20, 130);
            this._labelText.Name = "_labelText";
            this._labelText.Size = new System.Drawing.Size(125, 20);
            this._labelText.TabIndex = 36;
            this._labelText.Text = "Beschreibung";
            this._labelText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // evmeVioToolBar1
            // 
            this.evmeVioToolBar1.Controls.Add(this._labelTitle);
            this.evmeVioToolBar1.Controls.Add(this._labelEntry);
            this.evmeVioToolBar1.DrawBottomLine = false;
            this.evmeVioToolBar1.Location = new System.Drawing.Point(0, 0);
            this.evmeVioToolBar1.Name = "evmeVioToolBar1";
            this.evmeVioToolBar1.Size = new System.Drawing.Size(450, 90);
            this.evmeVioToolBar1.TabIndex = 28;
            // 
            // _labelTitle
            // 
            this._labelTitle.BackColor = System.Drawing.Color.Transparent;
            this._labelTitle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelTitle.Location = new System.Drawing.Point(20, 70);
            this._labelTitle.Name = "_labelTitle";
            this._labelTitle.Size = new System.Drawing.Size(125, 20);
            this._labelTitle.TabIndex = 35;
            this._labelTitle.Text = "Titel";
            this._labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._labelTitle.Click += new System.EventHandler(LabelCheckDateClick);
            // 
            // _labelEntry
            // 
            this._labelEntry.BackColor = System.Drawing.Color.Transparent;
            this._labelEntry.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelEntry.ForeColor = System.Drawing.Color.FromArgb(27, 27, 27);
            this._labelEntry.Location = new System.Drawing.Point(16, 30);
            this._labelEntry.Name = "_labelEntry";
            this._labelEntry.Size = new System.Drawing.Size(400, 25);
            this._labelEntry.TabIndex = 34;
            this._labelEntry.Text = "Neuer Akteneintrag";
            // 
            // _buttonCreateEntry
            // 
            this._buttonCreateEntry.Action = null;
            this._buttonCreateEntry.ButtonFunction = EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton.ToolBarButtonFunction.Ok;
            this._buttonCreateEntry.ButtonStyle = EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton.ToolBarButtonStyle.Bump;
            this._buttonCreateEntry.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._buttonCreateEntry.InvertBackground = false;
            this._buttonCreateEntry.Location = new System.Drawing.Point(20, 340);
            this._buttonCreateEntry.MouseOverImage = null;
            this._buttonCreateEntry.Name = "_buttonCreateEntry";
            this._buttonCreateEntry.RenderBorder = true;
            this._buttonCreateEntry.Rounded = true;
            this._buttonCreateEntry.Size = new System.Drawing.Size(410, 50);
            this._buttonCreateEntry.TabIndex = 3;
            this._buttonCreateEntry.Text = "Eintrag erstellen";
            this._buttonCreateEntry.UseVisualStyleBackColor = true;
            this._buttonCreateEntry.Click += new System.EventHandler(this.ButtonCreateEntryClick);
            // 
            // CustomerEntryControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this._buttonCreateEntry);
            this.Controls.Add(this._labelText);
            this.Controls.Add(this._cbHeadline);
            this.Controls.Add(this.evmeVioToolBar1);
            this.Controls.Add(this._linkSyntaxHelp);
            this.Controls.Add(this._textOther);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "CustomerEntryControl";
            this.Size = new System.Drawing.Size(450, 410);
            this.evmeVioToolBar1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private EvmeVio.GUI.Controls.TouchControls.HashtagTextBox _textOther;
        private System.Windows.Forms.LinkLabel _linkSyntaxHelp;
        private System.Windows.Forms.ComboBox _cbHeadline;
        private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar evmeVioToolBar1;
        private System.Windows.Forms.Label _labelEntry;
        private System.Windows.Forms.Label _labelTitle;
        private System.Windows.Forms.Label _labelText;
        private EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton _buttonCreateEntry;
    }
}
