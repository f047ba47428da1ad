/*
 * Lets the user pick one of four challenge levels on image buttons shown under a logo. A click
 * stores the level in Result, sets the hosting form's DialogResult and closes that form. The
 * constructor replaces the layout's button text with localized strings and applies theme colors.
 * Buttons swap colors as they gain and lose focus.
 */
using System.Drawing;
using System.Windows.Forms;
using EvmeVio.Application.Globalization;
using EvmeVio.GUI.Controls;

namespace EvmeVio.Application.Interfaces.Aerolution.Controls
{
	public class AerolutionChallengeLevelControl : UserControl
	{
		private AerolutionChallengeLevel _result;

		private System.ComponentModel.IContainer components;
		private Button buttonEasy;
		private PictureBox pictureBoxLogo;
		private Button buttonMedium;
		private Button buttonHard;
		private Button buttonPerformance;

		/// <summary>
		/// Keeps the enum's default until a button is clicked, so read it only after the form
		/// returned OK.
		/// </summary>
		public AerolutionChallengeLevel Result { get { return _result; } }

		public AerolutionChallengeLevelControl()
		{
			InitializeComponent();
			
			// These are the same colors OnButtonLostFocus sets, so a button that loses focus
			// returns to its starting look.
			buttonMedium.ForeColor = buttonPerformance.ForeColor = buttonHard.ForeColor = buttonEasy.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
			buttonMedium.BackColor = buttonPerformance.BackColor = buttonHard.BackColor = buttonEasy.BackColor = GUITools.GetColor(EvmeVioColors.EvmeVioCILightLight);
			buttonMedium.FlatAppearance.BorderColor = buttonPerformance.FlatAppearance.BorderColor = buttonHard.FlatAppearance.BorderColor = buttonEasy.FlatAppearance.BorderColor = GUITools.GetColor(EvmeVioColors.EvmeVioCI);
			
			buttonEasy.Text = GlobalizationManager.Instance.GetString(typeof(AerolutionChallengeLevelControl), "buttonEasy");
			buttonMedium.Text = GlobalizationManager.Instance.GetString(typeof(AerolutionChallengeLevelControl), "buttonMedium");
			buttonHard.Text = GlobalizationManager.Instance.GetString(typeof(AerolutionChallengeLevelControl), "buttonHard");
			buttonPerformance.Text = GlobalizationManager.Instance.GetString(typeof(AerolutionChallengeLevelControl), "buttonPerformance");
		}

		private void OnButtonGotFocus(object sender, System.EventArgs e)
		{
			var b = (Button)sender;
			b.ForeColor = GUITools.GetColor(EvmeVioColors.Background);
			b.BackColor = GUITools.GetColor(EvmeVioColors.EvmeVioCI);
		}

		private void OnButtonLostFocus(object sender, System.EventArgs e)
		{
			var b = (Button)sender;
			b.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
			b.BackColor = GUITools.GetColor(EvmeVioColors.EvmeVioCILightLight);
		}

		/// <summary>
		/// All four buttons share this Click handler, and the sender picks the level; any other
		/// sender gives Cancel and leaves _result unchanged.
		/// </summary>
		private void ChallengeLevelClicked(System.Object sender, System.EventArgs e)
		{
			var result = DialogResult.OK;
			if(sender == buttonEasy)
				_result = AerolutionChallengeLevel.Easy;
			else if(sender == buttonMedium)
				_result = AerolutionChallengeLevel.Medium;
			else if(sender == buttonHard)
				_result = AerolutionChallengeLevel.Hard;
			else if(sender == buttonPerformance)
				_result = AerolutionChallengeLevel.Performance;
			else
				result = DialogResult.Cancel;

			// Outside a form, the click only records the level and nothing is closed.
			if (ParentForm == null)
				return;

			ParentForm.DialogResult = result;
			ParentForm.Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Four 120x120 buttons sit in a row at y=198, 126 pixels apart (x = 3, 129, 255, 381),
		/// below a 300x189 logo; the Text set here is replaced by the constructor.
		/// </summary>
		private void InitializeComponent()
		{
			this.buttonPerformance = new Button();
			this.buttonHard = new Button();
			this.buttonMedium = new Button();
			this.pictureBoxLogo = new PictureBox();
			this.buttonEasy = new Button();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).BeginInit();
			this.SuspendLayout();
			// 
			// buttonPerformance
			// 
			this.buttonPerformance.Anchor = AnchorStyles.Top;
			this.buttonPerformance.BackgroundImage = Properties.Resources.evmevio_Illustrationen_Leistungsorientiert;
			this.buttonPerformance.BackgroundImageLayout = ImageLayout.None;
			this.buttonPerformance.FlatStyle = FlatStyle.Flat;
			this.buttonPerformance.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.buttonPerformance.ImageAlign = ContentAlignment.TopCenter;
			this.buttonPerformance.Location = new Point(381, 198);
			this.buttonPerformance.Name = "buttonPerformance";
			this.buttonPerformance.Padding = new Padding(0, 0, 0, 5);
			this.buttonPerformance.RightToLeft = RightToLeft.No;
			this.buttonPerformance.Size = new Size(120, 120);
			this.buttonPerformance.TabIndex = 24;
			this.buttonPerformance.Text = "Laufband";
			this.buttonPerformance.TextAlign = ContentAlignment.BottomCenter;
			this.buttonPerformance.TextImageRelation = TextImageRelation.ImageAboveText;
			this.buttonPerformance.UseVisualStyleBackColor = true;
			this.buttonPerformance.Click += new System.EventHandler(this.ChallengeLevelClicked);
			this.buttonPerformance.Enter += new System.EventHandler(this.OnButtonGotFocus);
			this.buttonPerformance.Leave += new System.EventHandler(this.OnButtonLostFocus);
			// 
			// buttonHard
			// 
			this.buttonHard.Anchor = AnchorStyles.Top;
			this.buttonHard.BackgroundImage = Properties.Resources.evmevio_Illustrationen_Schwer;
			this.buttonHard.BackgroundImageLayout = ImageLayout.None;
			this.buttonHard.FlatStyle = FlatStyle.Flat;
			this.buttonHard.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.buttonHard.ImageAlign = ContentAlignment.TopCenter;
			this.buttonHard.Location = new Point(255, 198);
			this.buttonHard.Name = "buttonHard";
			this.buttonHard.Padding = new Padding(0, 0, 0, 5);
			this.buttonHard.RightToLeft = RightToLeft.No;
			this.buttonHard.Size = new Size(120, 120);
			this.buttonHard.TabIndex = 23;
			this.buttonHard.Text = "Laufband";
			this.buttonHard.TextAlign = ContentAlignment.BottomCenter;
			this.buttonHard.TextImageRelation = TextImageRelation.ImageAboveText;
			this.buttonHard.UseVisualStyleBackColor = true;
			this.buttonHard.Click += new System.EventHandler(this.ChallengeLevelClicked);
			this.buttonHard.Enter += new System.EventHandler(this.OnButtonGotFocus);
			this.buttonHard.Leave += new System.EventHandler(this.OnButtonLostFocus);
			// 
			// buttonMedium
			// 
			this.buttonMedium.Anchor = AnchorStyles.Top;
			this.buttonMedium.BackgroundImage = Properties.Resources.evmevio_Illustrationen_Mittel;
			this.buttonMedium.BackgroundImageLayout = ImageLayout.None;
			this.buttonMedium.FlatStyle = FlatStyle.Flat;
			this.buttonMedium.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.buttonMedium.ImageAlign = ContentAlignment.TopCenter;
			this.buttonMedium.Location = new Point(129, 198);
			this.buttonMedium.Name = "buttonMedium";
			this.buttonMedium.Padding = new Padding(0, 0, 0, 5);
			this.buttonMedium.RightToLeft = RightToLeft.No;
			this.buttonMedium.Size = new Size(120, 120);
			this.buttonMedium.TabIndex = 22;
			this.buttonMedium.Text = "Laufband";
			this.buttonMedium.TextAlign = ContentAlignment.BottomCenter;
			this.buttonMedium.TextImageRelation = TextImageRelation.ImageAboveText;
			this.buttonMedium.UseVisualStyleBackColor = true;
			this.buttonMedium.Click += new System.EventHandler(this.ChallengeLevelClicked);
			this.buttonMedium.Enter += new System.EventHandler(this.OnButtonGotFocus);
			this.buttonMedium.Leave += new System.EventHandler(this.OnButtonLostFocus);
			// 
			// pictureBoxLogo
			// 
			this.pictureBoxLogo.Anchor = AnchorStyles.Top;
			this.pictureBoxLogo.Image = Properties.Resources.AerolutionBackground2;
			this.pictureBoxLogo.Location = new Point(102, 3);
			this.pictureBoxLogo.Name = "pictureBoxLogo";
			this.pictureBoxLogo.Size = new Size(300, 189);
			this.pictureBoxLogo.SizeMode = PictureBoxSizeMode.CenterImage;
			this.pictureBoxLogo.TabIndex = 30;
			this.pictureBoxLogo.TabStop = false;
			// 
			// buttonEasy
			// 
			this.buttonEasy.Anchor = AnchorStyles.Top;
			this.buttonEasy.BackgroundImage = Properties.Resources.evmevio_Illustrationen_Leicht;
			this.buttonEasy.BackgroundImageLayout = ImageLayout.None;
			this.buttonEasy.FlatStyle = FlatStyle.Flat;
			this.buttonEasy.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.buttonEasy.ImageAlign = ContentAlignment.TopCenter;
			this.buttonEasy.Location = new Point(3, 198);
			this.buttonEasy.Name = "buttonEasy";
			this.buttonEasy.Padding = new Padding(0, 0, 0, 5);
			this.buttonEasy.RightToLeft = RightToLeft.No;
			this.buttonEasy.Size = new Size(120, 120);
			this.buttonEasy.TabIndex = 21;
			this.buttonEasy.Text = "Laufband";
			this.buttonEasy.TextAlign = ContentAlignment.BottomCenter;
			this.buttonEasy.TextImageRelation = TextImageRelation.ImageAboveText;
			this.buttonEasy.UseVisualStyleBackColor = true;
			this.buttonEasy.Click += new System.EventHandler(this.ChallengeLevelClicked);
			this.buttonEasy.Enter += new System.EventHandler(this.OnButtonGotFocus);
			this.buttonEasy.Leave += new System.EventHandler(this.OnButtonLostFocus);
			// 
			// AerolutionChallengeLevelControl
			// 
			this.AutoScaleDimensions = new SizeF(96F, 96F);
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.Controls.Add(this.buttonPerformance);
			this.Controls.Add(this.buttonHard);
			this.Controls.Add(this.buttonMedium);
			this.Controls.Add(this.pictureBoxLogo);
			this.Controls.Add(this.buttonEasy);
			this.Name = "AerolutionChallengeLevelControl";
			this.Size = new Size(504, 321);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
