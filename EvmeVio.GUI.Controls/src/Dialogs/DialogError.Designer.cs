namespace EvmeVio.GUI.Controls.Dialogs
{
    partial class DialogError
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Common.ContentGroupBox _groupDescription;
        private Common.ContentGroupBox _groupWarning;
        private System.Windows.Forms.Label _labelText;
        private TouchControls.OskTextBox _textDescription;
        private System.Windows.Forms.PictureBox _picture;
        private EvmeVio.GUI.Style.Controls.BottomPanel bottomPanel1;
        private Style.Controls.Toolbar.EvmeVioToolbarButton _buttonOk;
        private EvmeVio.GUI.Style.Controls.VerticalControlSpace verticalControlSpace1;
        private Style.Controls.Toolbar.EvmeVioToolbarButton btnSendErrorReport;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DialogError));
            this._groupDescription = new EvmeVio.GUI.Controls.Common.ContentGroupBox();
            this._textDescription = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._groupWarning = new EvmeVio.GUI.Controls.Common.ContentGroupBox();
            this._labelText = new System.Windows.Forms.Label();
            this._picture = new System.Windows.Forms.PictureBox();
            this.verticalControlSpace1 = new EvmeVio.GUI.Style.Controls.VerticalControlSpace();
            this.bottomPanel1 = new EvmeVio.GUI.Style.Controls.BottomPanel();
            this.btnSendErrorReport = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
            this._buttonOk = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
            this.AutoUpdateButton = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
            ((System.ComponentModel.ISupportInitialize)(this._picture)).BeginInit();
            this.bottomPanel1.SuspendLayout();
            this._groupDescription.SuspendLayout();
            this._groupWarning.SuspendLayout();
            this.SuspendLayout();
            // 
            // _picture
            // 
            this._picture.Location = new System.Drawing.Point(10, 10);
            this._picture.Name = "_picture";
            this._picture.Size = new System.Drawing.Size(90, 90);
            this._picture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this._picture.TabIndex = 31;
            this._picture.TabStop = false;
            // 
            // verticalControlSpace1
            // 
            this.verticalControlSpace1.Location = new System.Drawing.Point(111, 0);
            this.verticalControlSpace1.Name = "verticalControlSpace1";
            this.verticalControlSpace1.Size = new System.Drawing.Size(10, 360);
            this.verticalControlSpace1.SpacerMode = EvmeVio.GUI.Style.Controls.SpacerMode.Index;
            this.verticalControlSpace1.TabIndex = 44;
            this.verticalControlSpace1.Text = "verticalControlSpace1";
            // 
            // bottomPanel1
            // 
            this.bottomPanel1.Controls.Add(this.AutoUpdateButton);
            this.bottomPanel1.Controls.Add(this.btnSendErrorReport);
            this.bottomPanel1.Controls.Add(this._buttonOk);
            this.bottomPanel1.Location = new System.Drawing.Point(120, 310);
            this.bottomPanel1.Name = "bottomPanel1";
            this.bottomPanel1.Size = new System.Drawing.Size(460, 50);
            this.bottomPanel1.TabIndex = 43;
            // 
            // btnSendErrorReport
            // 
            this.btnSendErrorReport.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.btnSendErrorReport.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Rectangle;
            this.btnSendErrorReport.CenterText = false;
            this.btnSendErrorReport.GlobalShortCut = System.Windows.Forms.Keys.None;
            this.btnSendErrorReport.Image = ((System.Drawing.Image)(resources.GetObject("btnSendErrorReport.Image")));
            this.btnSendErrorReport.ImageId = "icon_mail";
            this.btnSendErrorReport.IsSelected = false;
            this.btnSendErrorReport.Location = new System.Drawing.Point(20, 10);
            this.btnSendErrorReport.Name = "btnSendErrorReport";
            this.btnSendErrorReport.ProcessGlobalKeyEvents = true;
            this.btnSendErrorReport.Size = new System.Drawing.Size(177, 30);
            this.btnSendErrorReport.TabIndex = 1;
            this.btnSendErrorReport.Text = "Fehlerbericht senden";
            this.btnSendErrorReport.UseVisualStyleBackColor = true;
            this.btnSendErrorReport.Click += new System.EventHandler(this.BtnSendErrorReportClick);
            // 
            // _buttonOk
            // 
            this._buttonOk.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._buttonOk.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.RectangleHighlighted;
            this._buttonOk.CenterText = false;
            this._buttonOk.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._buttonOk.Image = ((System.Drawing.Image)(resources.GetObject("_buttonOk.Image")));
            this._buttonOk.ImageId = "icon_okay";
            this._buttonOk.IsSelected = false;
            this._buttonOk.Location = new System.Drawing.Point(363, 10);
            this._buttonOk.Name = "_buttonOk";
            this._buttonOk.ProcessGlobalKeyEvents = true;
            this._buttonOk.Size = new System.Drawing.Size(80, 30);
            this._buttonOk.TabIndex = 0;
            this._buttonOk.Text = "Ok";
            this._buttonOk.UseVisualStyleBackColor = true;
            this._buttonOk.Click += new System.EventHandler(this.ButtonOkClick);
            // 
            // _groupDescription
            // 
            this._groupDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._groupDescription.Clickable = true;
            this._groupDescription.Controls.Add(this._textDescription);
            this._groupDescription.DrawLine = true;
            this._groupDescription.HeadlineFont = new System.Drawing.Font("Tahoma", 8.25F);
            this._groupDescription.Location = new System.Drawing.Point(140, 151);
            this._groupDescription.Name = "_groupDescription";
            this._groupDescription.Size = new System.Drawing.Size(429, 155);
            this._groupDescription.TabIndex = 29;
            this._groupDescription.TabStop = false;
            this._groupDescription.Text = "Beschreibung";
            // 
            // _textDescription
            // 
            this._textDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._textDescription.Location = new System.Drawing.Point(5, 22);
            this._textDescription.Multiline = true;
            this._textDescription.Name = "_textDescription";
            this._textDescription.ReadOnly = true;
            this._textDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this._textDescription.Size = new System.Drawing.Size(418, 120);
            this._textDescription.TabIndex = 2;
            // 
            // _groupWarning
            // 
            this._groupWarning.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._groupWarning.Clickable = true;
            this._groupWarning.Controls.Add(this._labelText);
            this._groupWarning.DrawLine = true;
            this._groupWarning.HeadlineFont = new System.Drawing.Font("Tahoma", 8.25F);
            this._groupWarning.Location = new System.Drawing.Point(140, 20);
            this._groupWarning.Name = "_groupWarning";
            this._groupWarning.Size = new System.Drawing.Size(429, 120);
            this._groupWarning.TabIndex = 28;
            this._groupWarning.TabStop = false;
            this._groupWarning.Text = "Fehler";
            // 
            // _labelText
            // 
            this._labelText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._labelText.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelText.Location = new System.Drawing.Point(1, 16);
            this._labelText.Name = "_labelText";
            this._labelText.Size = new System.Drawing.Size(425, 101);
            this._labelText.TabIndex = 2;
            this._labelText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // AutoUpdateButton
            // 
            this.AutoUpdateButton.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoUpdateButton.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Rectangle;
            this.AutoUpdateButton.CenterText = false;
            this.AutoUpdateButton.GlobalShortCut = System.Windows.Forms.Keys.None;
            this.AutoUpdateButton.Image = global::EvmeVio.GUI.Controls.Properties.Resources.check_18x18;
            this.AutoUpdateButton.ImageId = "icon_news";
            this.AutoUpdateButton.IsSelected = false;
            this.AutoUpdateButton.Location = new System.Drawing.Point(203, 10);
            this.AutoUpdateButton.Name = "AutoUpdateButton";
            this.AutoUpdateButton.ProcessGlobalKeyEvents = true;
            this.AutoUpdateButton.Size = new System.Drawing.Size(154, 30);
            this.AutoUpdateButton.TabIndex = 2;
            this.AutoUpdateButton.Text = "Update suchen";
            this.AutoUpdateButton.UseVisualStyleBackColor = true;
            this.AutoUpdateButton.Click += new System.EventHandler(this.AutoUpdateButton_Click);
            // 
            // DialogError
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(584, 361);
            this.ControlBox = false;
            this.Controls.Add(this.verticalControlSpace1);
            this.Controls.Add(this.bottomPanel1);
            this.Controls.Add(this._picture);
            this.Controls.Add(this._groupDescription);
            this.Controls.Add(this._groupWarning);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DialogError";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Fehler";
            ((System.ComponentModel.ISupportInitialize)(this._picture)).EndInit();
            this.bottomPanel1.ResumeLayout(false);
            this._groupDescription.ResumeLayout(false);
            this._groupDescription.PerformLayout();
            this._groupWarning.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton AutoUpdateButton;
    }
}
