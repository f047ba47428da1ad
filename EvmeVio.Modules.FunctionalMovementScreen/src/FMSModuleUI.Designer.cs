using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EvmeVio.Application.Statistics;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.GUI.Controls.TouchControls;

namespace EvmeVio.Modules.FunctionalMovementScreen
{
	partial class FMSModuleUI
	{
		private IContainer components;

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
			ScaleStructure scaleStructure1 = new ScaleStructure();
			DefaultScaleBlock defaultScaleBlock1 = new DefaultScaleBlock();
			DefaultScaleBlock defaultScaleBlock2 = new DefaultScaleBlock();
			DefaultScaleBlock defaultScaleBlock3 = new DefaultScaleBlock();
			DefaultScaleBlock defaultScaleBlock4 = new DefaultScaleBlock();
			DefaultScaleBlock defaultScaleBlock5 = new DefaultScaleBlock();
			DefaultScaleBlock defaultScaleBlock6 = new DefaultScaleBlock();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FMSModuleUI));
			this._labelDescription = new Label();
			this._pictureScale = new ScaleControl();
			this._labelOnePoint = new Label();
			this._labelTwoPoints = new Label();
			this._labelThreePoints = new Label();
			this._textBoxNotes = new OskTextBox();
			this._labelNotes = new Label();
			this.tbSum = new OskTextBox();
			this.labelLinks = new Label();
			this.labelRechts = new Label();
			this.fmsInputControlRight = new FMSInputControl();
			this.fmsInputControlLeft = new FMSInputControl();
			this.documentationPickButton = new Button();
			this._picSchmerz = new PictureBox();
			this._buttonShowSummary = new Button();
			this._buttonShowHelp = new Button();
			this._picNA = new PictureBox();
			((ISupportInitialize)(this._picSchmerz)).BeginInit();
			((ISupportInitialize)(this._picNA)).BeginInit();
			this.SuspendLayout();
			// 
			// _labelDescription
			// 
			this._labelDescription.Anchor = AnchorStyles.Top;
			this._labelDescription.Font = new Font("Tahoma", 8.25F);
			this._labelDescription.ForeColor = Color.FromArgb(169, 179, 189);
			this._labelDescription.Location = new Point(61, 40);
			this._labelDescription.Name = "_labelDescription";
			this._labelDescription.Size = new Size(456, 13);
			this._labelDescription.TabIndex = 5;
			this._labelDescription.Text = "label1";
			// 
			// _pictureScale
			// 
			this._pictureScale.Anchor = AnchorStyles.Top;
			this._pictureScale.Animate = true;
			scaleStructure1.Blocks = new ScaleBlock[] {
				defaultScaleBlock1,
				defaultScaleBlock2,
				defaultScaleBlock3,
				defaultScaleBlock4,
				defaultScaleBlock5,
				defaultScaleBlock6};
			scaleStructure1.Id = null;
			this._pictureScale.CustomStructure = scaleStructure1;
			this._pictureScale.Location = new Point(138, 156);
			this._pictureScale.Name = "_pictureScale";
			this._pictureScale.RenderValue = true;
			this._pictureScale.ScaleStructureType = ScaleType.DarkredRedYellowGreen;
			this._pictureScale.Size = new Size(314, 23);
			this._pictureScale.TabIndex = 4;
			this._pictureScale.TabStop = false;
			this._pictureScale.Text = "scaleControl1";
			this._pictureScale.Value = -1;
			// 
			// _labelOnePoint
			// 
			this._labelOnePoint.Anchor = AnchorStyles.Top;
			this._labelOnePoint.Location = new Point(218, 108);
			this._labelOnePoint.Name = "_labelOnePoint";
			this._labelOnePoint.Size = new Size(78, 16);
			this._labelOnePoint.TabIndex = 6;
			this._labelOnePoint.Text = "1 Punkt";
			this._labelOnePoint.TextAlign = ContentAlignment.TopCenter;
			// 
			// _labelTwoPoints
			// 
			this._labelTwoPoints.Anchor = AnchorStyles.Top;
			this._labelTwoPoints.Location = new Point(294, 108);
			this._labelTwoPoints.Name = "_labelTwoPoints";
			this._labelTwoPoints.Size = new Size(78, 16);
			this._labelTwoPoints.TabIndex = 7;
			this._labelTwoPoints.Text = "2 Punkte";
			this._labelTwoPoints.TextAlign = ContentAlignment.TopCenter;
			// 
			// _labelThreePoints
			// 
			this._labelThreePoints.Anchor = AnchorStyles.Top;
			this._labelThreePoints.Location = new Point(376, 108);
			this._labelThreePoints.Name = "_labelThreePoints";
			this._labelThreePoints.Size = new Size(78, 16);
			this._labelThreePoints.TabIndex = 8;
			this._labelThreePoints.Text = "3 Punkte";
			this._labelThreePoints.TextAlign = ContentAlignment.TopCenter;
			// 
			// _textBoxNotes
			// 
			this._textBoxNotes.AcceptsReturn = true;
			this._textBoxNotes.Anchor = AnchorStyles.Top;
			this._textBoxNotes.Location = new Point(125, 262);
			this._textBoxNotes.MaxLength = 512;
			this._textBoxNotes.Multiline = true;
			this._textBoxNotes.Name = "_textBoxNotes";
			this._textBoxNotes.Size = new Size(314, 87);
			this._textBoxNotes.TabIndex = 25;
			this._textBoxNotes.Text = "Klicken Sie, um Notizen hinzuzufügen";
			this._textBoxNotes.Enter += new System.EventHandler(this.TextBoxNotes_Enter);
			this._textBoxNotes.Leave += new System.EventHandler(this.TextBoxNotes_Leave);
			// 
			// _labelNotes
			// 
			this._labelNotes.Anchor = AnchorStyles.Top;
			this._labelNotes.AutoSize = true;
			this._labelNotes.Location = new Point(125, 247);
			this._labelNotes.Name = "_labelNotes";
			this._labelNotes.Size = new Size(43, 13);
			this._labelNotes.TabIndex = 26;
			this._labelNotes.Text = "Notizen";
			// 
			// tbSum
			// 
			this.tbSum.Anchor = AnchorStyles.Top;
			this.tbSum.Enabled = false;
			this.tbSum.Location = new Point(458, 156);
			this.tbSum.Name = "tbSum";
			this.tbSum.Size = new Size(38, 20);
			this.tbSum.TabIndex = 29;
			this.tbSum.TextChanged += new System.EventHandler(this.tbSum_TextChanged);
			// 
			// labelLinks
			// 
			this.labelLinks.Anchor = AnchorStyles.Top;
			this.labelLinks.AutoSize = true;
			this.labelLinks.Location = new Point(8, 137);
			this.labelLinks.Name = "labelLinks";
			this.labelLinks.Size = new Size(32, 13);
			this.labelLinks.TabIndex = 33;
			this.labelLinks.Text = "Links";
			// 
			// labelRechts
			// 
			this.labelRechts.Anchor = AnchorStyles.Top;
			this.labelRechts.AutoSize = true;
			this.labelRechts.Location = new Point(5, 195);
			this.labelRechts.Name = "labelRechts";
			this.labelRechts.Size = new Size(41, 13);
			this.labelRechts.TabIndex = 34;
			this.labelRechts.Text = "Rechts";
			// 
			// fmsInputControlRight
			// 
			this.fmsInputControlRight.Anchor = AnchorStyles.Top;
			this.fmsInputControlRight.Location = new Point(42, 186);
			this.fmsInputControlRight.Name = "fmsInputControlRight";
			this.fmsInputControlRight.Size = new Size(406, 28);
			this.fmsInputControlRight.TabIndex = 36;
			this.fmsInputControlRight.Value = -1;
			this.fmsInputControlRight.ValueChanged += new System.EventHandler(this.FmsInputControl_ValueChanged);
			// 
			// fmsInputControlLeft
			// 
			this.fmsInputControlLeft.Anchor = AnchorStyles.Top;
			this.fmsInputControlLeft.Location = new Point(42, 128);
			this.fmsInputControlLeft.Name = "fmsInputControlLeft";
			this.fmsInputControlLeft.Size = new Size(406, 28);
			this.fmsInputControlLeft.TabIndex = 35;
			this.fmsInputControlLeft.Value = -1;
			this.fmsInputControlLeft.ValueChanged += new System.EventHandler(this.FmsInputControl_ValueChanged);
			// 
			// documentationPickButton
			// 
			this.documentationPickButton.Anchor = AnchorStyles.Top;
			this.documentationPickButton.Cursor = Cursors.Hand;
			this.documentationPickButton.Image = EvmeVio.Modules.FunctionalMovementScreen.Properties.Resources.icon_anamnese_ppt;
			this.documentationPickButton.Location = new Point(445, 262);
			this.documentationPickButton.Name = "documentationPickButton";
			this.documentationPickButton.Size = new Size(41, 41);
			this.documentationPickButton.TabIndex = 37;
			this.documentationPickButton.UseVisualStyleBackColor = true;
			this.documentationPickButton.Click += new System.EventHandler(this.documentationPickButton_Click);
			// 
			// _picSchmerz
			// 
			this._picSchmerz.Anchor = AnchorStyles.Top;
			this._picSchmerz.Image = ((Image)(resources.GetObject("_picSchmerz.Image")));
			this._picSchmerz.Location = new Point(160, 103);
			this._picSchmerz.Name = "_picSchmerz";
			this._picSchmerz.Size = new Size(28, 24);
			this._picSchmerz.TabIndex = 28;
			this._picSchmerz.TabStop = false;
			// 
			// _buttonShowSummary
			// 
			this._buttonShowSummary.Anchor = AnchorStyles.Top;
			this._buttonShowSummary.Cursor = Cursors.Hand;
			this._buttonShowSummary.Image = EvmeVio.Modules.FunctionalMovementScreen.Properties.Resources.summaryicon;
			this._buttonShowSummary.Location = new Point(555, 128);
			this._buttonShowSummary.Name = "_buttonShowSummary";
			this._buttonShowSummary.Size = new Size(41, 41);
			this._buttonShowSummary.TabIndex = 6;
			this._buttonShowSummary.UseVisualStyleBackColor = true;
			this._buttonShowSummary.Click += new System.EventHandler(this.ButtonShowSummary_Click);
			// 
			// _buttonShowHelp
			// 
			this._buttonShowHelp.Anchor = AnchorStyles.Top;
			this._buttonShowHelp.Cursor = Cursors.Hand;
			this._buttonShowHelp.Image = EvmeVio.Modules.FunctionalMovementScreen.Properties.Resources.help;
			this._buttonShowHelp.Location = new Point(555, 81);
			this._buttonShowHelp.Name = "_buttonShowHelp";
			this._buttonShowHelp.Size = new Size(41, 41);
			this._buttonShowHelp.TabIndex = 5;
			this._buttonShowHelp.UseVisualStyleBackColor = true;
			this._buttonShowHelp.Click += new System.EventHandler(this.ButtonShowHelp_Click);
			// 
			// _picNA
			// 
			this._picNA.Anchor = AnchorStyles.Top;
			this._picNA.Image = ((Image)(resources.GetObject("_picNA.Image")));
			this._picNA.Location = new Point(64, 107);
			this._picNA.Name = "_picNA";
			this._picNA.Size = new Size(28, 17);
			this._picNA.TabIndex = 24;
			this._picNA.TabStop = false;
			// 
			// FMSModuleUI
			// 
			this.AutoScaleMode = AutoScaleMode.None;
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
			this.Name = "FMSModuleUI";
			this.Size = new Size(648, 383);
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
			((ISupportInitialize)(this._picSchmerz)).EndInit();
			((ISupportInitialize)(this._picNA)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private Label _labelDescription;
		private ScaleControl _pictureScale;
		private Label _labelOnePoint;
		private Label _labelTwoPoints;
		private Label _labelThreePoints;
		private PictureBox _picNA;
		private Button _buttonShowHelp;
		private Button _buttonShowSummary;
		private OskTextBox _textBoxNotes;
		private Label _labelNotes;
		private PictureBox _picSchmerz;
		private OskTextBox tbSum;
		private Label labelLinks;
		private Label labelRechts;
		private FMSInputControl fmsInputControlLeft;
		private FMSInputControl fmsInputControlRight;
		private Button documentationPickButton;
	}
}
