namespace EvmeVio.Modules.RequiredModules.Grundumsatz
{
    partial class ModuleUI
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
			EvmeVio.GUI.Controls.ScaleStructure scaleStructure1 = new EvmeVio.GUI.Controls.ScaleStructure();
			EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock1 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
			EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock2 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
			EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock3 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
			EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock4 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
			EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock5 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
			EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock6 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModuleUI));
			EvmeVio.GUI.Controls.ScaleStructure scaleStructure2 = new EvmeVio.GUI.Controls.ScaleStructure();
			EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock7 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
			EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock8 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
			EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock9 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
			EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock10 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
			EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock11 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
			EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock12 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
			this._labelMinimumVolumeUnit = new System.Windows.Forms.Label();
			this._tbBasalMetabolicRate = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
			this._labelMinimumVolume = new System.Windows.Forms.Label();
			this._labelGesamtumsatzUnit = new System.Windows.Forms.Label();
			this._textVolume = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
			this._labelGesamtumsatz = new System.Windows.Forms.Label();
			this._pictureScale = new EvmeVio.GUI.Controls.Common.ScaleControl();
			this._volumeFactors = new EvmeVio.Modules.RequiredModules.Grundumsatz.VolumeFactors();
			this._groupInterfaces = new EvmeVio.GUI.Controls.Common.FilledGroupBox();
			this._buttonAerolutionMode = new System.Windows.Forms.Button();
			this._senderLogo = new System.Windows.Forms.PictureBox();
			this._pictureErrorBMR = new System.Windows.Forms.PictureBox();
			this._labelSender = new System.Windows.Forms.Label();
			this._pictureEvaluation = new EvmeVio.GUI.Controls.Common.ScaleControl();
			this._groupInterfaces.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._senderLogo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._pictureErrorBMR)).BeginInit();
			this.SuspendLayout();
			// 
			// _labelMinimumVolumeUnit
			// 
			this._labelMinimumVolumeUnit.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this._labelMinimumVolumeUnit.AutoSize = true;
			this._labelMinimumVolumeUnit.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this._labelMinimumVolumeUnit.Location = new System.Drawing.Point(247, 159);
			this._labelMinimumVolumeUnit.Name = "_labelMinimumVolumeUnit";
			this._labelMinimumVolumeUnit.Size = new System.Drawing.Size(53, 13);
			this._labelMinimumVolumeUnit.TabIndex = 15;
			this._labelMinimumVolumeUnit.Text = "kcal / Tag";
			// 
			// _tbBasalMetabolicRate
			// 
			this._tbBasalMetabolicRate.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this._tbBasalMetabolicRate.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this._tbBasalMetabolicRate.Location = new System.Drawing.Point(168, 154);
			this._tbBasalMetabolicRate.Name = "_tbBasalMetabolicRate";
			this._tbBasalMetabolicRate.Size = new System.Drawing.Size(73, 23);
			this._tbBasalMetabolicRate.TabIndex = 14;
			this._tbBasalMetabolicRate.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TbBasalMetabolicRateKeyUp);
			// 
			// _labelMinimumVolume
			// 
			this._labelMinimumVolume.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this._labelMinimumVolume.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this._labelMinimumVolume.Location = new System.Drawing.Point(58, 153);
			this._labelMinimumVolume.Name = "_labelMinimumVolume";
			this._labelMinimumVolume.Size = new System.Drawing.Size(104, 24);
			this._labelMinimumVolume.TabIndex = 13;
			this._labelMinimumVolume.Text = "Grundumsatz:";
			this._labelMinimumVolume.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// _labelGesamtumsatzUnit
			// 
			this._labelGesamtumsatzUnit.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this._labelGesamtumsatzUnit.AutoSize = true;
			this._labelGesamtumsatzUnit.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this._labelGesamtumsatzUnit.Location = new System.Drawing.Point(247, 408);
			this._labelGesamtumsatzUnit.Name = "_labelGesamtumsatzUnit";
			this._labelGesamtumsatzUnit.Size = new System.Drawing.Size(53, 13);
			this._labelGesamtumsatzUnit.TabIndex = 19;
			this._labelGesamtumsatzUnit.Text = "kcal / Tag";
			// 
			// _textVolume
			// 
			this._textVolume.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this._textVolume.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this._textVolume.Location = new System.Drawing.Point(168, 403);
			this._textVolume.Name = "_textVolume";
			this._textVolume.ReadOnly = true;
			this._textVolume.Size = new System.Drawing.Size(73, 23);
			this._textVolume.TabIndex = 18;
			// 
			// _labelGesamtumsatz
			// 
			this._labelGesamtumsatz.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this._labelGesamtumsatz.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this._labelGesamtumsatz.Location = new System.Drawing.Point(48, 402);
			this._labelGesamtumsatz.Name = "_labelGesamtumsatz";
			this._labelGesamtumsatz.Size = new System.Drawing.Size(114, 24);
			this._labelGesamtumsatz.TabIndex = 17;
			this._labelGesamtumsatz.Text = "Leistungsumsatz:";
			this._labelGesamtumsatz.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// _pictureScale
			// 
			this._pictureScale.Animate = true;
			this._pictureScale.Anchor = System.Windows.Forms.AnchorStyles.Top;
			scaleStructure1.Blocks = new EvmeVio.GUI.Controls.ScaleBlock[] {
				defaultScaleBlock1,
				defaultScaleBlock2,
				defaultScaleBlock3,
				defaultScaleBlock4,
				defaultScaleBlock5,
				defaultScaleBlock6};
			scaleStructure1.Id = null;
			this._pictureScale.CustomStructure = scaleStructure1;
			this._pictureScale.Location = new System.Drawing.Point(320, 405);
			this._pictureScale.Name = "_pictureScale";
			this._pictureScale.RenderValue = true;
			this._pictureScale.ScaleStructureType = EvmeVio.Application.Statistics.ScaleType.DarkredRedOrangeYellowGreenDarkgreen;
			this._pictureScale.Size = new System.Drawing.Size(314, 21);
			this._pictureScale.TabIndex = 20;
			this._pictureScale.TabStop = false;
			this._pictureScale.Value = -1;
			// 
			// _volumeFactors
			// 
			this._volumeFactors.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this._volumeFactors.Location = new System.Drawing.Point(50, 200);
			this._volumeFactors.Name = "_volumeFactors";
			this._volumeFactors.Size = new System.Drawing.Size(584, 179);
			this._volumeFactors.TabIndex = 16;
			this._volumeFactors.Value = 2;
			this._volumeFactors.FactorChanged += new System.EventHandler(this.VolumeFactorsFactorChanged);
			// 
			// _groupInterfaces
			// 
			this._groupInterfaces.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this._groupInterfaces.Collapsible = false;
			this._groupInterfaces.Controls.Add(this._buttonAerolutionMode);
			this._groupInterfaces.FillWidth = -1;
			this._groupInterfaces.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this._groupInterfaces.GroupBackColor = System.Drawing.Color.White;
			this._groupInterfaces.GroupBackColorLight = System.Drawing.Color.White;
			this._groupInterfaces.GroupBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(179)))), ((int)(((byte)(189)))));
			this._groupInterfaces.IsCollapsed = false;
			this._groupInterfaces.Location = new System.Drawing.Point(51, 44);
			this._groupInterfaces.Name = "_groupInterfaces";
			this._groupInterfaces.NotCollapsedHeight = 0;
			this._groupInterfaces.Size = new System.Drawing.Size(584, 79);
			this._groupInterfaces.TabIndex = 35;
			this._groupInterfaces.TabStop = false;
			this._groupInterfaces.Text = "Blutdruck messen";
			// 
			// _buttonAerolutionMode
			// 
			this._buttonAerolutionMode.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this._buttonAerolutionMode.BackColor = System.Drawing.Color.White;
			this._buttonAerolutionMode.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this._buttonAerolutionMode.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this._buttonAerolutionMode.Image = global::EvmeVio.Modules.RequiredModules.Properties.Resources.aerolution_Logo103;
			this._buttonAerolutionMode.Location = new System.Drawing.Point(18, 26);
			this._buttonAerolutionMode.Name = "_buttonAerolutionMode";
			this._buttonAerolutionMode.Size = new System.Drawing.Size(120, 45);
			this._buttonAerolutionMode.TabIndex = 33;
			this._buttonAerolutionMode.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this._buttonAerolutionMode.UseVisualStyleBackColor = false;
			this._buttonAerolutionMode.Click += new System.EventHandler(this.ButtonAerolutionModeClick);
			// 
			// _senderLogo
			// 
			this._senderLogo.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this._senderLogo.Image = global::EvmeVio.Modules.RequiredModules.Properties.Resources.aerolution_Logo103;
			this._senderLogo.Location = new System.Drawing.Point(521, 137);
			this._senderLogo.Name = "_senderLogo";
			this._senderLogo.Size = new System.Drawing.Size(103, 40);
			this._senderLogo.TabIndex = 36;
			this._senderLogo.TabStop = false;
			// 
			// _pictureErrorBMR
			// 
			this._pictureErrorBMR.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this._pictureErrorBMR.Image = ((System.Drawing.Image)(resources.GetObject("_pictureErrorBMR.Image")));
			this._pictureErrorBMR.Location = new System.Drawing.Point(316, 157);
			this._pictureErrorBMR.Name = "_pictureErrorBMR";
			this._pictureErrorBMR.Size = new System.Drawing.Size(20, 20);
			this._pictureErrorBMR.TabIndex = 32;
			this._pictureErrorBMR.TabStop = false;
			this._pictureErrorBMR.Visible = false;
			// 
			// _labelSender
			// 
			this._labelSender.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this._labelSender.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this._labelSender.Location = new System.Drawing.Point(411, 134);
			this._labelSender.Name = "_labelSender";
			this._labelSender.Size = new System.Drawing.Size(104, 24);
			this._labelSender.TabIndex = 37;
			this._labelSender.Text = "ermittelt durch:";
			this._labelSender.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// _pictureEvaluation
			// 
			this._pictureEvaluation.Animate = true;
			this._pictureEvaluation.Anchor = System.Windows.Forms.AnchorStyles.Top;
			scaleStructure2.Blocks = new EvmeVio.GUI.Controls.ScaleBlock[] {
				defaultScaleBlock7,
				defaultScaleBlock8,
				defaultScaleBlock9,
				defaultScaleBlock10,
				defaultScaleBlock11,
				defaultScaleBlock12};
			scaleStructure2.Id = null;
			this._pictureEvaluation.CustomStructure = scaleStructure2;
			this._pictureEvaluation.Location = new System.Drawing.Point(320, 157);
			this._pictureEvaluation.Name = "_pictureEvaluation";
			this._pictureEvaluation.RenderValue = true;
			this._pictureEvaluation.ScaleStructureType = EvmeVio.Application.Statistics.ScaleType.DarkredRedOrangeYellowGreenDarkgreen;
			this._pictureEvaluation.Size = new System.Drawing.Size(195, 21);
			this._pictureEvaluation.TabIndex = 65;
			this._pictureEvaluation.TabStop = false;
			this._pictureEvaluation.Value = -1;
			this._pictureEvaluation.Visible = false;
			// 
			// ModuleUI
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this._pictureErrorBMR);
			this.Controls.Add(this._pictureEvaluation);
			this.Controls.Add(this._senderLogo);
			this.Controls.Add(this._groupInterfaces);
			this.Controls.Add(this._pictureScale);
			this.Controls.Add(this._labelGesamtumsatzUnit);
			this.Controls.Add(this._textVolume);
			this.Controls.Add(this._labelGesamtumsatz);
			this.Controls.Add(this._labelMinimumVolumeUnit);
			this.Controls.Add(this._tbBasalMetabolicRate);
			this.Controls.Add(this._labelMinimumVolume);
			this.Controls.Add(this._volumeFactors);
			this.Controls.Add(this._labelSender);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.Name = "ModuleUI";
			this.Size = new System.Drawing.Size(691, 464);
			this.Controls.SetChildIndex(this._labelSender, 0);
			this.Controls.SetChildIndex(this._volumeFactors, 0);
			this.Controls.SetChildIndex(this._labelMinimumVolume, 0);
			this.Controls.SetChildIndex(this._tbBasalMetabolicRate, 0);
			this.Controls.SetChildIndex(this._labelMinimumVolumeUnit, 0);
			this.Controls.SetChildIndex(this._labelGesamtumsatz, 0);
			this.Controls.SetChildIndex(this._textVolume, 0);
			this.Controls.SetChildIndex(this._labelGesamtumsatzUnit, 0);
			this.Controls.SetChildIndex(this._pictureScale, 0);
			this.Controls.SetChildIndex(this._groupInterfaces, 0);
			this.Controls.SetChildIndex(this._senderLogo, 0);
			this.Controls.SetChildIndex(this._pictureEvaluation, 0);
			this.Controls.SetChildIndex(this._pictureErrorBMR, 0);
			this._groupInterfaces.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._senderLogo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._pictureErrorBMR)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label _labelMinimumVolumeUnit;
        private GUI.Controls.TouchControls.OskTextBox _tbBasalMetabolicRate;
        private System.Windows.Forms.Label _labelMinimumVolume;
        private VolumeFactors _volumeFactors;
        private System.Windows.Forms.Label _labelGesamtumsatzUnit;
        private GUI.Controls.TouchControls.OskTextBox _textVolume;
        private System.Windows.Forms.Label _labelGesamtumsatz;
        private GUI.Controls.Common.ScaleControl _pictureScale;
    	private System.Windows.Forms.PictureBox _pictureErrorBMR;
		private System.Windows.Forms.Button _buttonAerolutionMode;
		private GUI.Controls.Common.FilledGroupBox _groupInterfaces;
		private System.Windows.Forms.PictureBox _senderLogo;
		private System.Windows.Forms.Label _labelSender;
		private GUI.Controls.Common.ScaleControl _pictureEvaluation;
    }
}
