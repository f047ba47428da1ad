namespace EvmeVio.Modules.FunctionalMovementScreen.FMSAnkleClearing
{
    partial class ModuleUI
    {
        private System.ComponentModel.IContainer components;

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
            EvmeVio.GUI.Controls.ScaleStructure scaleStructure1 = new EvmeVio.GUI.Controls.ScaleStructure();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock1 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock2 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock3 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock4 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock5 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock6 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModuleUI));
            this._labelDescription = new System.Windows.Forms.Label();
            this._pictureScale = new EvmeVio.GUI.Controls.Common.ScaleControl2();
            this._labelOnePoint = new System.Windows.Forms.Label();
            this._labelTwoPoints = new System.Windows.Forms.Label();
            this._labelThreePoints = new System.Windows.Forms.Label();
            this._textBoxNotes = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._labelNotes = new System.Windows.Forms.Label();
            this.tbSum = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.labelLinks = new System.Windows.Forms.Label();
            this.labelRechts = new System.Windows.Forms.Label();
            this.fmsInputControlRight = new FMSInputControl();
            this.fmsInputControlLeft = new FMSInputControl();
            this.documentationPickButton = new System.Windows.Forms.Button();
            this._picSchmerz = new System.Windows.Forms.PictureBox();
            this._buttonShowSummary = new System.Windows.Forms.Button();
            this._buttonShowHelp = new System.Windows.Forms.Button();
            this._picNA = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this._picSchmerz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._picNA)).BeginInit();
            this.SuspendLayout();
            // 
            // _labelDescription
            // 
            this._labelDescription.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._labelDescription.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._labelDescription.ForeColor = System.Drawing.Color.FromArgb(169, 179, 189);
            this._labelDescription.Location = new System.Drawing.Point(61, 40);
            this._labelDescription.Name = "_labelDescription";
            this._labelDescription.Size = new System.Drawing.Size(456, 13);
            this._labelDescription.TabIndex = 5;
            this._labelDescription.Text = "label1";
            // 
            // _pictureScale
            // 
            this._pictureScale.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._pictureScale.Animate = true;
            scaleStructure1.Blocks = new EvmeVio.GUI.Controls.ScaleBlock[] {
                defaultScaleBlock1,
                defaultScaleBlock2,
                defaultScaleBlock3,
                defaultScaleBlock4,
                defaultScaleBlock5,
                defaultScaleBlock6};
            scaleStructure1.Id = null;
            this._pictureScale.CustomStructure = scaleStructure1;
            this._pictureScale.Location = new System.Drawing.Point(216, 156);
            this._pictureScale.Name = "_pictureScale";
            this._pictureScale.Render1stValue = true;
            this._pictureScale.Render2ndValue = true;
            this._pictureScale.ScaleStructureType = EvmeVio.Application.Statistics.ScaleType.RedYellowGreen;
            this._pictureScale.Size = new System.Drawing.Size(234, 23);
            this._pictureScale.TabIndex = 4;
            this._pictureScale.TabStop = false;
            this._pictureScale.Text = "scaleControl1";
            this._pictureScale.Value1st = -1;
            this._pictureScale.Value2nd = -1;
            // 
            // _labelOnePoint
            // 
            this._labelOnePoint.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._labelOnePoint.Location = new System.Drawing.Point(218, 108);
            this._labelOnePoint.Name = "_labelOnePoint";
            this._labelOnePoint.Size = new System.Drawing.Size(78, 16);
            this._labelOnePoint.TabIndex = 6;
            this._labelOnePoint.Text = "Rot";
            this._labelOnePoint.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // _labelTwoPoints
            // 
            this._labelTwoPoints.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._labelTwoPoints.Location = new System.Drawing.Point(294, 108);
            this._labelTwoPoints.Name = "_labelTwoPoints";
            this._labelTwoPoints.Size = new System.Drawing.Size(78, 16);
            this._labelTwoPoints.TabIndex = 7;
            this._labelTwoPoints.Text = "Gelb";
            this._labelTwoPoints.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // _labelThreePoints
            // 
            this._labelThreePoints.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._labelThreePoints.Location = new System.Drawing.Point(376, 108);
            this._labelThreePoints.Name = "_labelThreePoints";
            this._labelThreePoints.Size = new System.Drawing.Size(78, 16);
            this._labelThreePoints.TabIndex = 8;
            this._labelThreePoints.Text = "Grün";
            this._labelThreePoints.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // _textBoxNotes
            // 
            this._textBoxNotes.AcceptsReturn = true;
            this._textBoxNotes.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._textBoxNotes.Location = new System.Drawing.Point(125, 262);
            this._textBoxNotes.MaxLength = 512;
            this._textBoxNotes.Multiline = true;
            this._textBoxNotes.Name = "_textBoxNotes";
            this._textBoxNotes.Size = new System.Drawing.Size(314, 87);
            this._textBoxNotes.TabIndex = 25;
            this._textBoxNotes.Text = "Klicken Sie, um Notizen hinzuzufügen";
            this._textBoxNotes.Enter += new System.EventHandler(this.TextBoxNotes_Enter);
            this._textBoxNotes.Leave += new System.EventHandler(this.TextBoxNotes_Leave);
            // 
            // _labelNotes
            // 
            this._labelNotes.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._labelNotes.AutoSize = true;
            this._labelNotes.Location = new System.Drawing.Point(125, 247);
            this._labelNotes.Name = "_labelNotes";
            this._labelNotes.Size = new System.Drawing.Size(43, 13);
            this._labelNotes.TabIndex = 26;
            this._labelNotes.Text = "Notizen";
            // 
            // tbSum
            // 
            this.tbSum.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.tbSum.Enabled = false;
            this.tbSum.Location = new System.Drawing.Point(458, 156);
            this.tbSum.Name = "tbSum";
            this.tbSum.Size = new System.Drawing.Size(38, 20);
            this.tbSum.TabIndex = 29;
            this.tbSum.TextChanged += new System.EventHandler(this.tbSum_TextChanged);
            // 
            // labelLinks
            // 
            this.labelLinks.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelLinks.AutoSize = true;
            this.labelLinks.Location = new System.Drawing.Point(8, 137);
            this.labelLinks.Name = "labelLinks";
            this.labelLinks.Size = new System.Drawing.Size(32, 13);
            this.labelLinks.TabIndex = 33;
            this.labelLinks.Text = "Links";
            // 
            // labelRechts
            // 
            this.labelRechts.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelRechts.AutoSize = true;
            this.labelRechts.Location = new System.Drawing.Point(5, 195);
            this.labelRechts.Name = "labelRechts";
            this.labelRechts.Size = new System.Drawing.Size(41, 13);
            this.labelRechts.TabIndex = 34;
            this.labelRechts.Text = "Rechts";
            // 
            // fmsInputControlRight
            // 
            this.fmsInputControlRight.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.fmsInputControlRight.Location = new System.Drawing.Point(42, 186);
            this.fmsInputControlRight.Name = "fmsInputControlRight";
            this.fmsInputControlRight.OptionPainEnabled = false;
            this.fmsInputControlRight.Size = new System.Drawing.Size(406, 28);
            this.fmsInputControlRight.TabIndex = 36;
            this.fmsInputControlRight.Value = -1;
            this.fmsInputControlRight.ValueChanged += new System.EventHandler(this.FmsInputControl_ValueChanged);
            // 
            // fmsInputControlLeft
            // 
            this.fmsInputControlLeft.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.fmsInputControlLeft.Location = new System.Drawing.Point(42, 128);
            this.fmsInputControlLeft.Name = "fmsInputControlLeft";
            this.fmsInputControlLeft.OptionPainEnabled = false;
            this.fmsInputControlLeft.Size = new System.Drawing.Size(406, 28);
            this.fmsInputControlLeft.TabIndex = 35;
            this.fmsInputControlLeft.Value = -1;
            this.fmsInputControlLeft.ValueChanged += new System.EventHandler(this.FmsInputControl_ValueChanged);
            // 
            // documentationPickButton
            // 
            this.documentationPickButton.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.documentationPickButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.documentationPickButton.Image = global::EvmeVio.Modules.FunctionalMovementScreen.Properties.Resources.icon_anamnese_ppt;
            this.documentationPickButton.Location = new System.Drawing.Point(445, 262);
            this.documentationPickButton.Name = "documentationPickButton";
            this.documentationPickButton.Size = new System.Drawing.Size(41, 41);
            this.documentationPickButton.TabIndex = 37;
            this.documentationPickButton.UseVisualStyleBackColor = true;
            this.documentationPickButton.Click += new System.EventHandler(this.documentationPickButton_Click);
            // 
            // _picSchmerz
            // 
            this._picSchmerz.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._picSchmerz.Image = ((System.Drawing.Image)(resources.GetObject("_picSchmerz.Image")));
            this._picSchmerz.Location = new System.Drawing.Point(160, 103);
            this._picSchmerz.Name = "_picSchmerz";
            this._picSchmerz.Size = new System.Drawing.Size(28, 24);
            this._picSchmerz.TabIndex = 28;
            this._picSchmerz.TabStop = false;
            this._picSchmerz.Visible = false;
            // 
            // _buttonShowSummary
            // 
            this._buttonShowSummary.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._buttonShowSummary.Cursor = System.Windows.Forms.Cursors.Hand;
            this._buttonShowSummary.Image = global::EvmeVio.Modules.FunctionalMovementScreen.Properties.Resources.summaryicon;
            this._buttonShowSummary.Location = new System.Drawing.Point(555, 128);
            this._buttonShowSummary.Name = "_buttonShowSummary";
            this._buttonShowSummary.Size = new System.Drawing.Size(41, 41);
            this._buttonShowSummary.TabIndex = 6;
            this._buttonShowSummary.UseVisualStyleBackColor = true;
            this._buttonShowSummary.Click += new System.EventHandler(this.ButtonShowSummary_Click);
            // 
            // _buttonShowHelp
            // 
            this._buttonShowHelp.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._buttonShowHelp.Cursor = System.Windows.Forms.Cursors.Hand;
            this._buttonShowHelp.Image = global::EvmeVio.Modules.FunctionalMovementScreen.Properties.Resources.help;
            this._buttonShowHelp.Location = new System.Drawing.Point(555, 81);
            this._buttonShowHelp.Name = "_buttonShowHelp";
            this._buttonShowHelp.Size = new System.Drawing.Size(41, 41);
            this._buttonShowHelp.TabIndex = 5;
            this._buttonShowHelp.UseVisualStyleBackColor = true;
            this._buttonShowHelp.Click += new System.EventHandler(this.ButtonShowHelp_Click);
            // 
            // _picNA
            // 
            this._picNA.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._picNA.Image = ((System.Drawing.Image)(resources.GetObject("_picNA.Image")));
            this._picNA.Location = new System.Drawing.Point(64, 107);
            this._picNA.Name = "_picNA";
            this._picNA.Size = new System.Drawing.Size(28, 17);
            this._picNA.TabIndex = 24;
            this._picNA.TabStop = false;
            // 
            // ModuleUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.documentationPickButton);
            this.Controls.Add(this.fmsInputControlRight);
            this.Controls.Add(this.fmsInputControlLeft);
            this.Controls.Add(this.labelRechts);
            this.Controls.Add(this.labelLinks);
            this.Controls.Add(this.tbSum);
            this.Controls.Add(this._picSchmerz);
            this.Controls.Add(this._labelNotes);
            this.Controls.Add(this._textBoxNotes);
            this.Controls.Add(this._buttonShowSummary);
            this.Controls.Add(this._buttonShowHelp);
            this.Controls.Add(this._picNA);
            this.Controls.Add(this._labelThreePoints);
            this.Controls.Add(this._labelTwoPoints);
            this.Controls.Add(this._labelOnePoint);
            this.Controls.Add(this._labelDescription);
            this.Controls.Add(this._pictureScale);
            this.Name = "ModuleUI";
            this.Size = new System.Drawing.Size(648, 383);
            this.Controls.SetChildIndex(this._pictureScale, 0);
            this.Controls.SetChildIndex(this._labelDescription, 0);
            this.Controls.SetChildIndex(this._labelOnePoint, 0);
            this.Controls.SetChildIndex(this._labelTwoPoints, 0);
            this.Controls.SetChildIndex(this._labelThreePoints, 0);
            this.Controls.SetChildIndex(this._picNA, 0);
            this.Controls.SetChildIndex(this._buttonShowHelp, 0);
            this.Controls.SetChildIndex(this._buttonShowSummary, 0);
            this.Controls.SetChildIndex(this._textBoxNotes, 0);
            this.Controls.SetChildIndex(this._labelNotes, 0);
            this.Controls.SetChildIndex(this._picSchmerz, 0);
            this.Controls.SetChildIndex(this.tbSum, 0);
            this.Controls.SetChildIndex(this.labelLinks, 0);
            this.Controls.SetChildIndex(this.labelRechts, 0);
            this.Controls.SetChildIndex(this.fmsInputControlLeft, 0);
            this.Controls.SetChildIndex(this.fmsInputControlRight, 0);
            this.Controls.SetChildIndex(this.documentationPickButton, 0);
            ((System.ComponentModel.ISupportInitialize)(this._picSchmerz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._picNA)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label _labelDescription;
        private EvmeVio.GUI.Controls.Common.ScaleControl2 _pictureScale;
        private System.Windows.Forms.Label _labelOnePoint;
        private System.Windows.Forms.Label _labelTwoPoints;
        private System.Windows.Forms.Label _labelThreePoints;
        private System.Windows.Forms.PictureBox _picNA;
        private System.Windows.Forms.Button _buttonShowHelp;
        private System.Windows.Forms.Button _buttonShowSummary;
        private EvmeVio.GUI.Controls.TouchControls.OskTextBox _textBoxNotes;
        private System.Windows.Forms.Label _labelNotes;
        private System.Windows.Forms.PictureBox _picSchmerz;
        private EvmeVio.GUI.Controls.TouchControls.OskTextBox tbSum;
        private System.Windows.Forms.Label labelLinks;
        private System.Windows.Forms.Label labelRechts;
        private FMSInputControl fmsInputControlLeft;
        private FMSInputControl fmsInputControlRight;
        private System.Windows.Forms.Button documentationPickButton;
    }
}
