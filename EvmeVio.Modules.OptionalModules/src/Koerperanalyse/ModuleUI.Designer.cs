using System.Drawing;
using System.Windows.Forms;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.GUI.Controls.TouchControls;
using EvmeVio.Localization;
using System;
using System.ComponentModel;

namespace EvmeVio.Modules.OptionalModules.Koerperanalyse
{ 
    public partial class ModuleUI : EvmeVio.GUI.Controls.Modules.ModuleUIBase
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModuleUI));
            EvmeVio.GUI.Controls.ScaleStructure scaleStructure1 = new EvmeVio.GUI.Controls.ScaleStructure();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock1 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock2 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock3 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock4 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock5 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock6 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            this._pbErrorVF = new System.Windows.Forms.PictureBox();
            this._labelVisceralFatUnit = new System.Windows.Forms.Label();
            this._tbVF = new OskTextBox();
            this._labelVisceralFat = new System.Windows.Forms.Label();
            this._gbTrunk = new FilledGroupBox();
            this._radionPanelProcessDocument = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this._rbActiveTanita = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this._rbActiveInbody = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this._pictureScaleVisceralFat = new EvmeVio.GUI.Controls.Common.ScaleControl();
            this._pbCompTR = new System.Windows.Forms.PictureBox();
            this._pbErrTRFP = new System.Windows.Forms.PictureBox();
            this.labelPerc3 = new System.Windows.Forms.Label();
            this._tbTRFP = new OskTextBox();
            this.labelFP3 = new System.Windows.Forms.Label();
            this._pbErrTRMM = new System.Windows.Forms.PictureBox();
            this.labelkg9 = new System.Windows.Forms.Label();
            this._tbTRMM = new OskTextBox();
            this.labelMM3 = new System.Windows.Forms.Label();
            this._pbErrTRFFM = new System.Windows.Forms.PictureBox();
            this.labelkg8 = new System.Windows.Forms.Label();
            this._tbTRFFM = new OskTextBox();
            this.labelFFM3 = new System.Windows.Forms.Label();
            this._pbErrTRFM = new System.Windows.Forms.PictureBox();
            this.labelkg7 = new System.Windows.Forms.Label();
            this._tbTRFM = new OskTextBox();
            this.labelFM3 = new System.Windows.Forms.Label();
            this._gbRightArm = new FilledGroupBox();
            this._pbCompRA = new System.Windows.Forms.PictureBox();
            this._pbErrorRAFP = new System.Windows.Forms.PictureBox();
            this.labelPerc2 = new System.Windows.Forms.Label();
            this._tbRAFP = new OskTextBox();
            this.labelFP2 = new System.Windows.Forms.Label();
            this._pbErrorRAMM = new System.Windows.Forms.PictureBox();
            this.labelkg6 = new System.Windows.Forms.Label();
            this._tbRAMM = new OskTextBox();
            this.labelMM2 = new System.Windows.Forms.Label();
            this._pbErrorRAFFM = new System.Windows.Forms.PictureBox();
            this.labelkg5 = new System.Windows.Forms.Label();
            this._tbRAFFM = new OskTextBox();
            this.labelFFM2 = new System.Windows.Forms.Label();
            this._pbErrorRAFM = new System.Windows.Forms.PictureBox();
            this.labelkg4 = new System.Windows.Forms.Label();
            this._tbRAFM = new OskTextBox();
            this.labelFM2 = new System.Windows.Forms.Label();
            this._gbLeftArm = new FilledGroupBox();
            this._pbCompLA = new System.Windows.Forms.PictureBox();
            this._prErrorLAFP = new System.Windows.Forms.PictureBox();
            this.labelPerc1 = new System.Windows.Forms.Label();
            this._tbLAFP = new OskTextBox();
            this.labelFP1 = new System.Windows.Forms.Label();
            this._prErrorLAMM = new System.Windows.Forms.PictureBox();
            this.labelkg3 = new System.Windows.Forms.Label();
            this._tbLAMM = new OskTextBox();
            this.labelMM1 = new System.Windows.Forms.Label();
            this._prErrorLAFFM = new System.Windows.Forms.PictureBox();
            this.labelkg2 = new System.Windows.Forms.Label();
            this._tbLAFFM = new OskTextBox();
            this.labelFFM1 = new System.Windows.Forms.Label();
            this._prErrorLAFM = new System.Windows.Forms.PictureBox();
            this.labelkg1 = new System.Windows.Forms.Label();
            this._tbLAFM = new OskTextBox();
            this.labelFM1 = new System.Windows.Forms.Label();
            this._gbLeftLeg = new FilledGroupBox();
            this._pbCompLL = new System.Windows.Forms.PictureBox();
            this._pbErrorLLFP = new System.Windows.Forms.PictureBox();
            this.labelPerc4 = new System.Windows.Forms.Label();
            this._tbLLFP = new OskTextBox();
            this.labelFP4 = new System.Windows.Forms.Label();
            this._pbErrorLLMM = new System.Windows.Forms.PictureBox();
            this.labelkg12 = new System.Windows.Forms.Label();
            this._tbLLMM = new OskTextBox();
            this.labelMM4 = new System.Windows.Forms.Label();
            this._pbErrorLLFFM = new System.Windows.Forms.PictureBox();
            this.labelkg11 = new System.Windows.Forms.Label();
            this._tbLLFFM = new OskTextBox();
            this.labelFFM4 = new System.Windows.Forms.Label();
            this._pbErrorLLFM = new System.Windows.Forms.PictureBox();
            this.labelkg10 = new System.Windows.Forms.Label();
            this._tbLLFM = new OskTextBox();
            this.labelFM4 = new System.Windows.Forms.Label();
            this._gbRightLeg = new FilledGroupBox();
            this._pbCompRL = new System.Windows.Forms.PictureBox();
            this._pbErrorRLFP = new System.Windows.Forms.PictureBox();
            this.labelPerc5 = new System.Windows.Forms.Label();
            this._tbRLFP = new OskTextBox();
            this.labelFP5 = new System.Windows.Forms.Label();
            this._pbErrorRLMM = new System.Windows.Forms.PictureBox();
            this.labelkg15 = new System.Windows.Forms.Label();
            this._tbRLMM = new OskTextBox();
            this.labelMM5 = new System.Windows.Forms.Label();
            this._pbErrorRLFFM = new System.Windows.Forms.PictureBox();
            this.labelkg14 = new System.Windows.Forms.Label();
            this._tbRLFFM = new OskTextBox();
            this.labelFFM5 = new System.Windows.Forms.Label();
            this._pbErrorRLFM = new System.Windows.Forms.PictureBox();
            this.labelkg13 = new System.Windows.Forms.Label();
            this._tbRLFM = new OskTextBox();
            this.labelFM5 = new System.Windows.Forms.Label();
            this.filledGroupBox1 = new FilledGroupBox();
            this._pbPTTBW = new System.Windows.Forms.PictureBox();
            this._pbBMMM = new System.Windows.Forms.PictureBox();
            this._pbFMFFMScale = new System.Windows.Forms.PictureBox();
            this._pbECWICW = new System.Windows.Forms.PictureBox();
            this._pbErrorTBICW = new System.Windows.Forms.PictureBox();
            this.label13 = new System.Windows.Forms.Label();
            this._tbTBICW = new OskTextBox();
            this.labelICW0 = new System.Windows.Forms.Label();
            this._pbErrorTBECW = new System.Windows.Forms.PictureBox();
            this.label15 = new System.Windows.Forms.Label();
            this._tbTBECW = new OskTextBox();
            this.labelECW0 = new System.Windows.Forms.Label();
            this._pbErrorTBTBW = new System.Windows.Forms.PictureBox();
            this.label11 = new System.Windows.Forms.Label();
            this._tbTBTBW = new OskTextBox();
            this.labelTBW0 = new System.Windows.Forms.Label();
            this._pbErrorTBPT = new System.Windows.Forms.PictureBox();
            this.label9 = new System.Windows.Forms.Label();
            this._tbTBPT = new OskTextBox();
            this.labelProteine0 = new System.Windows.Forms.Label();
            this._pbErrorTBFFM = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this._tbTBFFM = new OskTextBox();
            this.labelFFM0 = new System.Windows.Forms.Label();
            this._pbErrorTBMM = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this._tbTBMM = new OskTextBox();
            this.labelMM0 = new System.Windows.Forms.Label();
            this._pbErrorTBBM = new System.Windows.Forms.PictureBox();
            this.label5 = new System.Windows.Forms.Label();
            this._tbTBBM = new OskTextBox();
            this.labelBM0 = new System.Windows.Forms.Label();
            this._pbErrorTBFM = new System.Windows.Forms.PictureBox();
            this.label7 = new System.Windows.Forms.Label();
            this._tbTBFM = new OskTextBox();
            this.labelFM0 = new System.Windows.Forms.Label();
            this._labelPercentHint = new System.Windows.Forms.Label();
            this._gbPhaseAngles5kHz = new FilledGroupBox();
            this._pbErrorRLLL5 = new System.Windows.Forms.PictureBox();
            this.label20 = new System.Windows.Forms.Label();
            this.PA5RLLL = new OskTextBox();
            this.labelRLLL5 = new System.Windows.Forms.Label();
            this._pbErrorLLLA5 = new System.Windows.Forms.PictureBox();
            this.label22 = new System.Windows.Forms.Label();
            this.PA5LLLA = new OskTextBox();
            this.labelLLLA5 = new System.Windows.Forms.Label();
            this._pbErrorTR5 = new System.Windows.Forms.PictureBox();
            this.label19 = new System.Windows.Forms.Label();
            this.PA5TR = new OskTextBox();
            this.labelTR5 = new System.Windows.Forms.Label();
            this.pbScalePA5 = new System.Windows.Forms.PictureBox();
            this._pbErrorRA5 = new System.Windows.Forms.PictureBox();
            this.label4 = new System.Windows.Forms.Label();
            this.PA5RA = new OskTextBox();
            this.labelRA5 = new System.Windows.Forms.Label();
            this._pbErrorRB5 = new System.Windows.Forms.PictureBox();
            this.label8 = new System.Windows.Forms.Label();
            this.PA5RB = new OskTextBox();
            this.labelRB5 = new System.Windows.Forms.Label();
            this._pbErrorLB5 = new System.Windows.Forms.PictureBox();
            this.label12 = new System.Windows.Forms.Label();
            this.PA5LB = new OskTextBox();
            this.labelLB5 = new System.Windows.Forms.Label();
            this._pbErrorLA5 = new System.Windows.Forms.PictureBox();
            this.label16 = new System.Windows.Forms.Label();
            this.PA5LA = new OskTextBox();
            this.labelLA5 = new System.Windows.Forms.Label();
            this._gbPhaseAngles50kHz = new FilledGroupBox();
            this._pbErrorRLRA50 = new System.Windows.Forms.PictureBox();
            this.label6 = new System.Windows.Forms.Label();
            this.PA50RLRA = new OskTextBox();
            this.labelRLRA50 = new System.Windows.Forms.Label();
            this._pbErrorRLLL50 = new System.Windows.Forms.PictureBox();
            this.label24 = new System.Windows.Forms.Label();
            this.PA50RLLL = new OskTextBox();
            this.labelRLLL50 = new System.Windows.Forms.Label();
            this._pbErrorLLLA50 = new System.Windows.Forms.PictureBox();
            this.label26 = new System.Windows.Forms.Label();
            this.PA50LLLA = new OskTextBox();
            this.labelLLLA50 = new System.Windows.Forms.Label();
            this._pbErrorTR50 = new System.Windows.Forms.PictureBox();
            this.label28 = new System.Windows.Forms.Label();
            this.PA50TR = new OskTextBox();
            this.labelTR50 = new System.Windows.Forms.Label();
            this.pbScalePA50 = new System.Windows.Forms.PictureBox();
            this._pbErrorRA50 = new System.Windows.Forms.PictureBox();
            this.label30 = new System.Windows.Forms.Label();
            this.PA50RA = new OskTextBox();
            this.labelRA50 = new System.Windows.Forms.Label();
            this._pbErrorRB50 = new System.Windows.Forms.PictureBox();
            this.label32 = new System.Windows.Forms.Label();
            this.PA50RB = new OskTextBox();
            this.labelRB50 = new System.Windows.Forms.Label();
            this._pbErrorLB50 = new System.Windows.Forms.PictureBox();
            this.label34 = new System.Windows.Forms.Label();
            this.PA50LB = new OskTextBox();
            this.labelLB50 = new System.Windows.Forms.Label();
            this._pbErrorLA50 = new System.Windows.Forms.PictureBox();
            this.label36 = new System.Windows.Forms.Label();
            this.PA50LA = new OskTextBox();
            this.labelLA50 = new System.Windows.Forms.Label();
            this._gbPhaseAngles250kHz = new FilledGroupBox();
            this._pbErrorRLLL250 = new System.Windows.Forms.PictureBox();
            this.label38 = new System.Windows.Forms.Label();
            this.PA250RLLL = new OskTextBox();
            this.labelRLLL250 = new System.Windows.Forms.Label();
            this._pbErrorLLLA250 = new System.Windows.Forms.PictureBox();
            this.label40 = new System.Windows.Forms.Label();
            this.PA250LLLA = new OskTextBox();
            this.labelLLLA250 = new System.Windows.Forms.Label();
            this._pbErrorTR250 = new System.Windows.Forms.PictureBox();
            this.label42 = new System.Windows.Forms.Label();
            this.PA250TR = new OskTextBox();
            this.labelTR250 = new System.Windows.Forms.Label();
            this.pbScalePA250 = new System.Windows.Forms.PictureBox();
            this._pbErrorRA250 = new System.Windows.Forms.PictureBox();
            this.label44 = new System.Windows.Forms.Label();
            this.PA250RA = new OskTextBox();
            this.labelRA250 = new System.Windows.Forms.Label();
            this._pbErrorRB250 = new System.Windows.Forms.PictureBox();
            this.label46 = new System.Windows.Forms.Label();
            this.PA250RB = new OskTextBox();
            this.labelRB250 = new System.Windows.Forms.Label();
            this._pbErrorLB250 = new System.Windows.Forms.PictureBox();
            this.label48 = new System.Windows.Forms.Label();
            this.PA250LB = new OskTextBox();
            this.labelLB250 = new System.Windows.Forms.Label();
            this._pbErrorLA250 = new System.Windows.Forms.PictureBox();
            this.label50 = new System.Windows.Forms.Label();
            this.PA250LA = new OskTextBox();
            this.labelLA250 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this._pbErrorVF)).BeginInit();
            this._gbTrunk.SuspendLayout();
            this._radionPanelProcessDocument.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._pbCompTR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbErrTRFP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbErrTRMM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbErrTRFFM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbErrTRFM)).BeginInit();
            this._gbRightArm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._pbCompRA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbErrorRAFP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbErrorRAMM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbErrorRAFFM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbErrorRAFM)).BeginInit();
            this._gbLeftArm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._pbCompLA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._prErrorLAFP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._prErrorLAMM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._prErrorLAFFM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._prErrorLAFM)).BeginInit();
            this._gbLeftLeg.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._pbCompLL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbErrorLLFP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbErrorLLMM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbErrorLLFFM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbErrorLLFM)).BeginInit();
            this._gbRightLeg.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._pbCompRL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbErrorRLFP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbErrorRLMM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbErrorRLFFM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbErrorRLFM)).BeginInit();
            this.filledGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._pbPTTBW)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbBMMM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbFMFFMScale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbECWICW)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbErrorTBICW)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbErrorTBECW)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbErrorTBTBW)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbErrorTBPT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbErrorTBFFM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbErrorTBMM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbErrorTBBM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbErrorTBFM)).BeginInit();
            this._gbPhaseAngles5kHz.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._pbErrorRLLL5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbErrorLLLA5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbErrorTR5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbScalePA5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbErrorRA5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbErrorRB5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbErrorLB5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbErrorLA5)).BeginInit();
            this._gbPhaseAngles50kHz.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._pbErrorRLRA50)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbErrorRLLL50)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbErrorLLLA50)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbErrorTR50)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbScalePA50)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbErrorRA50)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbErrorRB50)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbErrorLB50)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbErrorLA50)).BeginInit();
            this._gbPhaseAngles250kHz.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._pbErrorRLLL250)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbErrorLLLA250)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbErrorTR250)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbScalePA250)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbErrorRA250)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbErrorRB250)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbErrorLB250)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbErrorLA250)).BeginInit();
            this.SuspendLayout();
            // 
            // _pbErrorVF
            // 
            this._pbErrorVF.Image = ((System.Drawing.Image)(resources.GetObject("_pbErrorVF.Image")));
            this._pbErrorVF.Location = new System.Drawing.Point(240, 176);
            this._pbErrorVF.Name = "_pbErrorVF";
            this._pbErrorVF.Size = new System.Drawing.Size(20, 20);
            this._pbErrorVF.TabIndex = 22;
            this._pbErrorVF.TabStop = false;
            this._pbErrorVF.Visible = false;
            // 
            // _labelVisceralFatUnit
            // 
            this._labelVisceralFatUnit.AutoSize = true;
            this._labelVisceralFatUnit.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelVisceralFatUnit.Location = new System.Drawing.Point(202, 179);
            this._labelVisceralFatUnit.Name = "_labelVisceralFatUnit";
            this._labelVisceralFatUnit.Size = new System.Drawing.Size(32, 13);
            this._labelVisceralFatUnit.TabIndex = 21;
            this._labelVisceralFatUnit.Text = "Level";
            // 
            // _tbVF
            // 
            this._tbVF.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbVF.Location = new System.Drawing.Point(127, 175);
            this._tbVF.Name = "_tbVF";
            this._tbVF.Size = new System.Drawing.Size(73, 23);
            this._tbVF.TabIndex = 36;
            this._tbVF.TextChanged += new System.EventHandler(this.VisceralFatTextChanged);
            // 
            // _labelVisceralFat
            // 
            this._labelVisceralFat.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelVisceralFat.Location = new System.Drawing.Point(14, 175);
            this._labelVisceralFat.Name = "_labelVisceralFat";
            this._labelVisceralFat.Size = new System.Drawing.Size(104, 23);
            this._labelVisceralFat.TabIndex = 20;
            this._labelVisceralFat.Text = "Viszerales Fett";
            this._labelVisceralFat.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _gbTrunk
            // 
            this._gbTrunk.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._gbTrunk.Collapsible = false;
            this._gbTrunk.Controls.Add(this._radionPanelProcessDocument);
            this._gbTrunk.Controls.Add(this.label2);
            this._gbTrunk.Controls.Add(this._pictureScaleVisceralFat);
            this._gbTrunk.Controls.Add(this._pbCompTR);
            this._gbTrunk.Controls.Add(this._pbErrTRFP);
            this._gbTrunk.Controls.Add(this.labelPerc3);
            this._gbTrunk.Controls.Add(this._tbTRFP);
            this._gbTrunk.Controls.Add(this._pbErrorVF);
            this._gbTrunk.Controls.Add(this.labelFP3);
            this._gbTrunk.Controls.Add(this._labelVisceralFatUnit);
            this._gbTrunk.Controls.Add(this._pbErrTRMM);
            this._gbTrunk.Controls.Add(this._tbVF);
            this._gbTrunk.Controls.Add(this.labelkg9);
            this._gbTrunk.Controls.Add(this._labelVisceralFat);
            this._gbTrunk.Controls.Add(this._tbTRMM);
            this._gbTrunk.Controls.Add(this.labelMM3);
            this._gbTrunk.Controls.Add(this._pbErrTRFFM);
            this._gbTrunk.Controls.Add(this.labelkg8);
            this._gbTrunk.Controls.Add(this._tbTRFFM);
            this._gbTrunk.Controls.Add(this.labelFFM3);
            this._gbTrunk.Controls.Add(this._pbErrTRFM);
            this._gbTrunk.Controls.Add(this.labelkg7);
            this._gbTrunk.Controls.Add(this._tbTRFM);
            this._gbTrunk.Controls.Add(this.labelFM3);
            this._gbTrunk.FillWidth = -1;
            this._gbTrunk.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this._gbTrunk.GroupBackColor = System.Drawing.Color.White;
            this._gbTrunk.GroupBackColorLight = System.Drawing.Color.White;
            this._gbTrunk.GroupBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(179)))), ((int)(((byte)(189)))));
            this._gbTrunk.IsCollapsed = false;
            this._gbTrunk.Location = new System.Drawing.Point(180, 545);
            this._gbTrunk.Name = "_gbTrunk";
            this._gbTrunk.NotCollapsedHeight = 0;
            this._gbTrunk.Size = new System.Drawing.Size(320, 280);
            this._gbTrunk.TabIndex = 4;
            this._gbTrunk.TabStop = false;
            this._gbTrunk.Text = "Rumpf";
            this._gbTrunk.Enter += new System.EventHandler(this.OnGotFocus);
            this._gbTrunk.Leave += new System.EventHandler(this.OnLostFocus);
            // 
            // _radionPanelProcessDocument
            // 
            this._radionPanelProcessDocument.Buttons = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton[] {
        this._rbActiveTanita,
        this._rbActiveInbody};
            this._radionPanelProcessDocument.Controls.Add(this._rbActiveTanita);
            this._radionPanelProcessDocument.Controls.Add(this._rbActiveInbody);
            this._radionPanelProcessDocument.Location = new System.Drawing.Point(127, 235);
            this._radionPanelProcessDocument.Name = "_radionPanelProcessDocument";
            this._radionPanelProcessDocument.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Default;
            this._radionPanelProcessDocument.SelectedIndex = 0;
            this._radionPanelProcessDocument.Size = new System.Drawing.Size(154, 30);
            this._radionPanelProcessDocument.TabIndex = 65;
            this._radionPanelProcessDocument.Text = "radioButtonPanel1";
            // 
            // _rbActiveTanita
            // 
            this._rbActiveTanita.AlwaysShowChecked = false;
            this._rbActiveTanita.Appearance = System.Windows.Forms.Appearance.Button;
            this._rbActiveTanita.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Action;
            this._rbActiveTanita.Checked = true;
            this._rbActiveTanita.CheckedImage = null;
            this._rbActiveTanita.Cursor = System.Windows.Forms.Cursors.Hand;
            this._rbActiveTanita.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._rbActiveTanita.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._rbActiveTanita.ImageId = null;
            this._rbActiveTanita.Location = new System.Drawing.Point(0, 0);
            this._rbActiveTanita.Name = "_rbActiveTanita";
            this._rbActiveTanita.OverImage = null;
            this._rbActiveTanita.ProcessGlobalKeyEvents = true;
            this._rbActiveTanita.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Default;
            this._rbActiveTanita.ShowText = true;
            this._rbActiveTanita.Size = new System.Drawing.Size(77, 30);
            this._rbActiveTanita.TabIndex = 0;
            this._rbActiveTanita.TabStop = true;
            this._rbActiveTanita.Text = "Tanita";
            this._rbActiveTanita.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._rbActiveTanita.UseVisualStyleBackColor = true;
            this._rbActiveTanita.CheckedChanged += new System.EventHandler(this._rbTanitaInbody_CheckedChanged);
            // 
            // _rbActiveInbody
            // 
            this._rbActiveInbody.AlwaysShowChecked = false;
            this._rbActiveInbody.Appearance = System.Windows.Forms.Appearance.Button;
            this._rbActiveInbody.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Action;
            this._rbActiveInbody.CheckedImage = null;
            this._rbActiveInbody.Cursor = System.Windows.Forms.Cursors.Hand;
            this._rbActiveInbody.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._rbActiveInbody.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._rbActiveInbody.ImageId = null;
            this._rbActiveInbody.Location = new System.Drawing.Point(77, 0);
            this._rbActiveInbody.Name = "_rbActiveInbody";
            this._rbActiveInbody.OverImage = null;
            this._rbActiveInbody.ProcessGlobalKeyEvents = true;
            this._rbActiveInbody.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Default;
            this._rbActiveInbody.ShowText = true;
            this._rbActiveInbody.Size = new System.Drawing.Size(77, 30);
            this._rbActiveInbody.TabIndex = 1;
            this._rbActiveInbody.Text = "InBody";
            this._rbActiveInbody.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._rbActiveInbody.UseVisualStyleBackColor = true;
            this._rbActiveInbody.CheckedChanged += new System.EventHandler(this._rbTanitaInbody_CheckedChanged);
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(14, 235);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(104, 30);
            this.label2.TabIndex = 64;
            this.label2.Text = "System:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _pictureScaleVisceralFat
            // 
            this._pictureScaleVisceralFat.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._pictureScaleVisceralFat.Animate = true;
            scaleStructure1.Blocks = new EvmeVio.GUI.Controls.ScaleBlock[] {
        defaultScaleBlock1,
        defaultScaleBlock2,
        defaultScaleBlock3,
        defaultScaleBlock4,
        defaultScaleBlock5,
        defaultScaleBlock6};
            scaleStructure1.Id = null;
            this._pictureScaleVisceralFat.CustomStructure = scaleStructure1;
            this._pictureScaleVisceralFat.Location = new System.Drawing.Point(20, 205);
            this._pictureScaleVisceralFat.Name = "_pictureScaleVisceralFat";
            this._pictureScaleVisceralFat.RenderValue = true;
            this._pictureScaleVisceralFat.ScaleStructureType = EvmeVio.Application.Statistics.ScaleType.Custom;
            this._pictureScaleVisceralFat.Size = new System.Drawing.Size(290, 21);
            this._pictureScaleVisceralFat.TabIndex = 63;
            this._pictureScaleVisceralFat.TabStop = false;
            this._pictureScaleVisceralFat.Value = -1;
            // 
            // _pbCompTR
            // 
            this._pbCompTR.Location = new System.Drawing.Point(14, 145);
            this._pbCompTR.Margin = new System.Windows.Forms.Padding(0);
            this._pbCompTR.Name = "_pbCompTR";
            this._pbCompTR.Size = new System.Drawing.Size(296, 20);
            this._pbCompTR.TabIndex = 44;
            this._pbCompTR.TabStop = false;
            // 
            // _pbErrTRFP
            // 
            this._pbErrTRFP.Image = ((System.Drawing.Image)(resources.GetObject("_pbErrTRFP.Image")));
            this._pbErrTRFP.Location = new System.Drawing.Point(240, 56);
            this._pbErrTRFP.Name = "_pbErrTRFP";
            this._pbErrTRFP.Size = new System.Drawing.Size(20, 20);
            this._pbErrTRFP.TabIndex = 42;
            this._pbErrTRFP.TabStop = false;
            this._pbErrTRFP.Visible = false;
            // 
            // labelPerc3
            // 
            this.labelPerc3.AutoSize = true;
            this.labelPerc3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPerc3.Location = new System.Drawing.Point(202, 59);
            this.labelPerc3.Name = "labelPerc3";
            this.labelPerc3.Size = new System.Drawing.Size(18, 13);
            this.labelPerc3.TabIndex = 41;
            this.labelPerc3.Text = "%";
            // 
            // _tbTRFP
            // 
            this._tbTRFP.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbTRFP.Location = new System.Drawing.Point(127, 55);
            this._tbTRFP.Name = "_tbTRFP";
            this._tbTRFP.Size = new System.Drawing.Size(73, 23);
            this._tbTRFP.TabIndex = 28;
            this._tbTRFP.TextChanged += new System.EventHandler(this.TextBoxTextChanged);
            // 
            // labelFP3
            // 
            this.labelFP3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFP3.Location = new System.Drawing.Point(14, 55);
            this.labelFP3.Name = "labelFP3";
            this.labelFP3.Size = new System.Drawing.Size(104, 23);
            this.labelFP3.TabIndex = 40;
            this.labelFP3.Text = "Fettanteil";
            this.labelFP3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _pbErrTRMM
            // 
            this._pbErrTRMM.Image = ((System.Drawing.Image)(resources.GetObject("_pbErrTRMM.Image")));
            this._pbErrTRMM.Location = new System.Drawing.Point(240, 116);
            this._pbErrTRMM.Name = "_pbErrTRMM";
            this._pbErrTRMM.Size = new System.Drawing.Size(20, 20);
            this._pbErrTRMM.TabIndex = 38;
            this._pbErrTRMM.TabStop = false;
            this._pbErrTRMM.Visible = false;
            // 
            // labelkg9
            // 
            this.labelkg9.AutoSize = true;
            this.labelkg9.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelkg9.Location = new System.Drawing.Point(202, 119);
            this.labelkg9.Name = "labelkg9";
            this.labelkg9.Size = new System.Drawing.Size(18, 13);
            this.labelkg9.TabIndex = 37;
            this.labelkg9.Text = "kg";
            // 
            // _tbTRMM
            // 
            this._tbTRMM.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbTRMM.Location = new System.Drawing.Point(127, 115);
            this._tbTRMM.Name = "_tbTRMM";
            this._tbTRMM.Size = new System.Drawing.Size(73, 23);
            this._tbTRMM.TabIndex = 35;
            this._tbTRMM.TextChanged += new System.EventHandler(this.TextBoxTextChanged);
            // 
            // labelMM3
            // 
            this.labelMM3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMM3.Location = new System.Drawing.Point(14, 115);
            this.labelMM3.Name = "labelMM3";
            this.labelMM3.Size = new System.Drawing.Size(104, 23);
            this.labelMM3.TabIndex = 36;
            this.labelMM3.Text = "Muskelmasse";
            this.labelMM3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _pbErrTRFFM
            // 
            this._pbErrTRFFM.Image = ((System.Drawing.Image)(resources.GetObject("_pbErrTRFFM.Image")));
            this._pbErrTRFFM.Location = new System.Drawing.Point(240, 86);
            this._pbErrTRFFM.Name = "_pbErrTRFFM";
            this._pbErrTRFFM.Size = new System.Drawing.Size(20, 20);
            this._pbErrTRFFM.TabIndex = 34;
            this._pbErrTRFFM.TabStop = false;
            this._pbErrTRFFM.Visible = false;
            // 
            // labelkg8
            // 
            this.labelkg8.AutoSize = true;
            this.labelkg8.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelkg8.Location = new System.Drawing.Point(202, 89);
            this.labelkg8.Name = "labelkg8";
            this.labelkg8.Size = new System.Drawing.Size(18, 13);
            this.labelkg8.TabIndex = 33;
            this.labelkg8.Text = "kg";
            // 
            // _tbTRFFM
            // 
            this._tbTRFFM.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbTRFFM.Location = new System.Drawing.Point(127, 85);
            this._tbTRFFM.Name = "_tbTRFFM";
            this._tbTRFFM.Size = new System.Drawing.Size(73, 23);
            this._tbTRFFM.TabIndex = 29;
            this._tbTRFFM.TextChanged += new System.EventHandler(this.TextBoxTextChanged);
            // 
            // labelFFM3
            // 
            this.labelFFM3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFFM3.Location = new System.Drawing.Point(14, 85);
            this.labelFFM3.Name = "labelFFM3";
            this.labelFFM3.Size = new System.Drawing.Size(104, 23);
            this.labelFFM3.TabIndex = 32;
            this.labelFFM3.Text = "Magermasse";
            this.labelFFM3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _pbErrTRFM
            // 
            this._pbErrTRFM.Image = ((System.Drawing.Image)(resources.GetObject("_pbErrTRFM.Image")));
            this._pbErrTRFM.Location = new System.Drawing.Point(240, 26);
            this._pbErrTRFM.Name = "_pbErrTRFM";
            this._pbErrTRFM.Size = new System.Drawing.Size(20, 20);
            this._pbErrTRFM.TabIndex = 30;
            this._pbErrTRFM.TabStop = false;
            this._pbErrTRFM.Visible = false;
            // 
            // labelkg7
            // 
            this.labelkg7.AutoSize = true;
            this.labelkg7.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelkg7.Location = new System.Drawing.Point(202, 29);
            this.labelkg7.Name = "labelkg7";
            this.labelkg7.Size = new System.Drawing.Size(18, 13);
            this.labelkg7.TabIndex = 29;
            this.labelkg7.Text = "kg";
            // 
            // _tbTRFM
            // 
            this._tbTRFM.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbTRFM.Location = new System.Drawing.Point(127, 25);
            this._tbTRFM.Name = "_tbTRFM";
            this._tbTRFM.Size = new System.Drawing.Size(73, 23);
            this._tbTRFM.TabIndex = 27;
            this._tbTRFM.TextChanged += new System.EventHandler(this.TextBoxTextChanged);
            // 
            // labelFM3
            // 
            this.labelFM3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFM3.Location = new System.Drawing.Point(14, 25);
            this.labelFM3.Name = "labelFM3";
            this.labelFM3.Size = new System.Drawing.Size(104, 23);
            this.labelFM3.TabIndex = 28;
            this.labelFM3.Text = "Fettmasse";
            this.labelFM3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _gbRightArm
            // 
            this._gbRightArm.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._gbRightArm.Collapsible = false;
            this._gbRightArm.Controls.Add(this._pbCompRA);
            this._gbRightArm.Controls.Add(this._pbErrorRAFP);
            this._gbRightArm.Controls.Add(this.labelPerc2);
            this._gbRightArm.Controls.Add(this._tbRAFP);
            this._gbRightArm.Controls.Add(this.labelFP2);
            this._gbRightArm.Controls.Add(this._pbErrorRAMM);
            this._gbRightArm.Controls.Add(this.labelkg6);
            this._gbRightArm.Controls.Add(this._tbRAMM);
            this._gbRightArm.Controls.Add(this.labelMM2);
            this._gbRightArm.Controls.Add(this._pbErrorRAFFM);
            this._gbRightArm.Controls.Add(this.labelkg5);
            this._gbRightArm.Controls.Add(this._tbRAFFM);
            this._gbRightArm.Controls.Add(this.labelFFM2);
            this._gbRightArm.Controls.Add(this._pbErrorRAFM);
            this._gbRightArm.Controls.Add(this.labelkg4);
            this._gbRightArm.Controls.Add(this._tbRAFM);
            this._gbRightArm.Controls.Add(this.labelFM2);
            this._gbRightArm.FillWidth = -1;
            this._gbRightArm.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this._gbRightArm.GroupBackColor = System.Drawing.Color.White;
            this._gbRightArm.GroupBackColorLight = System.Drawing.Color.White;
            this._gbRightArm.GroupBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(179)))), ((int)(((byte)(189)))));
            this._gbRightArm.IsCollapsed = false;
            this._gbRightArm.Location = new System.Drawing.Point(350, 360);
            this._gbRightArm.MinimumSize = new System.Drawing.Size(247, 170);
            this._gbRightArm.Name = "_gbRightArm";
            this._gbRightArm.NotCollapsedHeight = 0;
            this._gbRightArm.Size = new System.Drawing.Size(280, 175);
            this._gbRightArm.TabIndex = 3;
            this._gbRightArm.TabStop = false;
            this._gbRightArm.Text = "rechter Arm";
            this._gbRightArm.Enter += new System.EventHandler(this.OnGotFocus);
            this._gbRightArm.Leave += new System.EventHandler(this.OnLostFocus);
            // 
            // _pbCompRA
            // 
            this._pbCompRA.Location = new System.Drawing.Point(14, 145);
            this._pbCompRA.Margin = new System.Windows.Forms.Padding(0);
            this._pbCompRA.Name = "_pbCompRA";
            this._pbCompRA.Size = new System.Drawing.Size(256, 20);
            this._pbCompRA.TabIndex = 43;
            this._pbCompRA.TabStop = false;
            // 
            // _pbErrorRAFP
            // 
            this._pbErrorRAFP.Image = ((System.Drawing.Image)(resources.GetObject("_pbErrorRAFP.Image")));
            this._pbErrorRAFP.Location = new System.Drawing.Point(247, 56);
            this._pbErrorRAFP.Name = "_pbErrorRAFP";
            this._pbErrorRAFP.Size = new System.Drawing.Size(20, 20);
            this._pbErrorRAFP.TabIndex = 42;
            this._pbErrorRAFP.TabStop = false;
            this._pbErrorRAFP.Visible = false;
            // 
            // labelPerc2
            // 
            this.labelPerc2.AutoSize = true;
            this.labelPerc2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPerc2.Location = new System.Drawing.Point(202, 59);
            this.labelPerc2.Name = "labelPerc2";
            this.labelPerc2.Size = new System.Drawing.Size(18, 13);
            this.labelPerc2.TabIndex = 41;
            this.labelPerc2.Text = "%";
            // 
            // _tbRAFP
            // 
            this._tbRAFP.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbRAFP.Location = new System.Drawing.Point(127, 55);
            this._tbRAFP.Name = "_tbRAFP";
            this._tbRAFP.Size = new System.Drawing.Size(73, 23);
            this._tbRAFP.TabIndex = 28;
            this._tbRAFP.TextChanged += new System.EventHandler(this.TextBoxTextChanged);
            // 
            // labelFP2
            // 
            this.labelFP2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFP2.Location = new System.Drawing.Point(14, 55);
            this.labelFP2.Name = "labelFP2";
            this.labelFP2.Size = new System.Drawing.Size(104, 23);
            this.labelFP2.TabIndex = 40;
            this.labelFP2.Text = "Fettanteil";
            this.labelFP2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _pbErrorRAMM
            // 
            this._pbErrorRAMM.Image = ((System.Drawing.Image)(resources.GetObject("_pbErrorRAMM.Image")));
            this._pbErrorRAMM.Location = new System.Drawing.Point(247, 116);
            this._pbErrorRAMM.Name = "_pbErrorRAMM";
            this._pbErrorRAMM.Size = new System.Drawing.Size(20, 20);
            this._pbErrorRAMM.TabIndex = 38;
            this._pbErrorRAMM.TabStop = false;
            this._pbErrorRAMM.Visible = false;
            // 
            // labelkg6
            // 
            this.labelkg6.AutoSize = true;
            this.labelkg6.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelkg6.Location = new System.Drawing.Point(202, 119);
            this.labelkg6.Name = "labelkg6";
            this.labelkg6.Size = new System.Drawing.Size(18, 13);
            this.labelkg6.TabIndex = 37;
            this.labelkg6.Text = "kg";
            // 
            // _tbRAMM
            // 
            this._tbRAMM.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbRAMM.Location = new System.Drawing.Point(127, 115);
            this._tbRAMM.Name = "_tbRAMM";
            this._tbRAMM.Size = new System.Drawing.Size(73, 23);
            this._tbRAMM.TabIndex = 30;
            this._tbRAMM.TextChanged += new System.EventHandler(this.TextBoxTextChanged);
            // 
            // labelMM2
            // 
            this.labelMM2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMM2.Location = new System.Drawing.Point(14, 115);
            this.labelMM2.Name = "labelMM2";
            this.labelMM2.Size = new System.Drawing.Size(104, 23);
            this.labelMM2.TabIndex = 36;
            this.labelMM2.Text = "Muskelmasse";
            this.labelMM2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _pbErrorRAFFM
            // 
            this._pbErrorRAFFM.Image = ((System.Drawing.Image)(resources.GetObject("_pbErrorRAFFM.Image")));
            this._pbErrorRAFFM.Location = new System.Drawing.Point(247, 86);
            this._pbErrorRAFFM.Name = "_pbErrorRAFFM";
            this._pbErrorRAFFM.Size = new System.Drawing.Size(20, 20);
            this._pbErrorRAFFM.TabIndex = 34;
            this._pbErrorRAFFM.TabStop = false;
            this._pbErrorRAFFM.Visible = false;
            // 
            // labelkg5
            // 
            this.labelkg5.AutoSize = true;
            this.labelkg5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelkg5.Location = new System.Drawing.Point(202, 89);
            this.labelkg5.Name = "labelkg5";
            this.labelkg5.Size = new System.Drawing.Size(18, 13);
            this.labelkg5.TabIndex = 33;
            this.labelkg5.Text = "kg";
            // 
            // _tbRAFFM
            // 
            this._tbRAFFM.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbRAFFM.Location = new System.Drawing.Point(127, 85);
            this._tbRAFFM.Name = "_tbRAFFM";
            this._tbRAFFM.Size = new System.Drawing.Size(73, 23);
            this._tbRAFFM.TabIndex = 29;
            this._tbRAFFM.TextChanged += new System.EventHandler(this.TextBoxTextChanged);
            // 
            // labelFFM2
            // 
            this.labelFFM2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFFM2.Location = new System.Drawing.Point(14, 85);
            this.labelFFM2.Name = "labelFFM2";
            this.labelFFM2.Size = new System.Drawing.Size(104, 23);
            this.labelFFM2.TabIndex = 32;
            this.labelFFM2.Text = "Magermasse";
            this.labelFFM2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelFFM2.Enter += new System.EventHandler(this.OnGotFocus);
            this.labelFFM2.Leave += new System.EventHandler(this.OnLostFocus);
            // 
            // _pbErrorRAFM
            // 
            this._pbErrorRAFM.Image = ((System.Drawing.Image)(resources.GetObject("_pbErrorRAFM.Image")));
            this._pbErrorRAFM.Location = new System.Drawing.Point(247, 26);
            this._pbErrorRAFM.Name = "_pbErrorRAFM";
            this._pbErrorRAFM.Size = new System.Drawing.Size(20, 20);
            this._pbErrorRAFM.TabIndex = 30;
            this._pbErrorRAFM.TabStop = false;
            this._pbErrorRAFM.Visible = false;
            // 
            // labelkg4
            // 
            this.labelkg4.AutoSize = true;
            this.labelkg4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelkg4.Location = new System.Drawing.Point(202, 29);
            this.labelkg4.Name = "labelkg4";
            this.labelkg4.Size = new System.Drawing.Size(18, 13);
            this.labelkg4.TabIndex = 29;
            this.labelkg4.Text = "kg";
            // 
            // _tbRAFM
            // 
            this._tbRAFM.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbRAFM.Location = new System.Drawing.Point(127, 25);
            this._tbRAFM.Name = "_tbRAFM";
            this._tbRAFM.Size = new System.Drawing.Size(73, 23);
            this._tbRAFM.TabIndex = 27;
            this._tbRAFM.TextChanged += new System.EventHandler(this.TextBoxTextChanged);
            // 
            // labelFM2
            // 
            this.labelFM2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFM2.Location = new System.Drawing.Point(14, 25);
            this.labelFM2.Name = "labelFM2";
            this.labelFM2.Size = new System.Drawing.Size(104, 23);
            this.labelFM2.TabIndex = 28;
            this.labelFM2.Text = "Fettmasse";
            this.labelFM2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _gbLeftArm
            // 
            this._gbLeftArm.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._gbLeftArm.Collapsible = false;
            this._gbLeftArm.Controls.Add(this._pbCompLA);
            this._gbLeftArm.Controls.Add(this._prErrorLAFP);
            this._gbLeftArm.Controls.Add(this.labelPerc1);
            this._gbLeftArm.Controls.Add(this._tbLAFP);
            this._gbLeftArm.Controls.Add(this.labelFP1);
            this._gbLeftArm.Controls.Add(this._prErrorLAMM);
            this._gbLeftArm.Controls.Add(this.labelkg3);
            this._gbLeftArm.Controls.Add(this._tbLAMM);
            this._gbLeftArm.Controls.Add(this.labelMM1);
            this._gbLeftArm.Controls.Add(this._prErrorLAFFM);
            this._gbLeftArm.Controls.Add(this.labelkg2);
            this._gbLeftArm.Controls.Add(this._tbLAFFM);
            this._gbLeftArm.Controls.Add(this.labelFFM1);
            this._gbLeftArm.Controls.Add(this._prErrorLAFM);
            this._gbLeftArm.Controls.Add(this.labelkg1);
            this._gbLeftArm.Controls.Add(this._tbLAFM);
            this._gbLeftArm.Controls.Add(this.labelFM1);
            this._gbLeftArm.FillWidth = -1;
            this._gbLeftArm.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this._gbLeftArm.GroupBackColor = System.Drawing.Color.White;
            this._gbLeftArm.GroupBackColorLight = System.Drawing.Color.White;
            this._gbLeftArm.GroupBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(179)))), ((int)(((byte)(189)))));
            this._gbLeftArm.IsCollapsed = false;
            this._gbLeftArm.Location = new System.Drawing.Point(50, 360);
            this._gbLeftArm.Name = "_gbLeftArm";
            this._gbLeftArm.NotCollapsedHeight = 0;
            this._gbLeftArm.Size = new System.Drawing.Size(280, 175);
            this._gbLeftArm.TabIndex = 2;
            this._gbLeftArm.TabStop = false;
            this._gbLeftArm.Text = "linker Arm";
            this._gbLeftArm.Enter += new System.EventHandler(this.OnGotFocus);
            this._gbLeftArm.Leave += new System.EventHandler(this.OnLostFocus);
            // 
            // _pbCompLA
            // 
            this._pbCompLA.Location = new System.Drawing.Point(14, 145);
            this._pbCompLA.Margin = new System.Windows.Forms.Padding(0);
            this._pbCompLA.Name = "_pbCompLA";
            this._pbCompLA.Size = new System.Drawing.Size(256, 20);
            this._pbCompLA.TabIndex = 44;
            this._pbCompLA.TabStop = false;
            // 
            // _prErrorLAFP
            // 
            this._prErrorLAFP.Image = ((System.Drawing.Image)(resources.GetObject("_prErrorLAFP.Image")));
            this._prErrorLAFP.Location = new System.Drawing.Point(247, 56);
            this._prErrorLAFP.Name = "_prErrorLAFP";
            this._prErrorLAFP.Size = new System.Drawing.Size(20, 20);
            this._prErrorLAFP.TabIndex = 42;
            this._prErrorLAFP.TabStop = false;
            this._prErrorLAFP.Visible = false;
            // 
            // labelPerc1
            // 
            this.labelPerc1.AutoSize = true;
            this.labelPerc1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPerc1.Location = new System.Drawing.Point(202, 59);
            this.labelPerc1.Name = "labelPerc1";
            this.labelPerc1.Size = new System.Drawing.Size(18, 13);
            this.labelPerc1.TabIndex = 41;
            this.labelPerc1.Text = "%";
            // 
            // _tbLAFP
            // 
            this._tbLAFP.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbLAFP.Location = new System.Drawing.Point(127, 55);
            this._tbLAFP.Name = "_tbLAFP";
            this._tbLAFP.Size = new System.Drawing.Size(73, 23);
            this._tbLAFP.TabIndex = 28;
            this._tbLAFP.TextChanged += new System.EventHandler(this.TextBoxTextChanged);
            // 
            // labelFP1
            // 
            this.labelFP1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFP1.Location = new System.Drawing.Point(14, 55);
            this.labelFP1.Name = "labelFP1";
            this.labelFP1.Size = new System.Drawing.Size(104, 23);
            this.labelFP1.TabIndex = 40;
            this.labelFP1.Text = "Fettanteil";
            this.labelFP1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _prErrorLAMM
            // 
            this._prErrorLAMM.Image = ((System.Drawing.Image)(resources.GetObject("_prErrorLAMM.Image")));
            this._prErrorLAMM.Location = new System.Drawing.Point(247, 116);
            this._prErrorLAMM.Name = "_prErrorLAMM";
            this._prErrorLAMM.Size = new System.Drawing.Size(20, 20);
            this._prErrorLAMM.TabIndex = 38;
            this._prErrorLAMM.TabStop = false;
            this._prErrorLAMM.Visible = false;
            // 
            // labelkg3
            // 
            this.labelkg3.AutoSize = true;
            this.labelkg3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelkg3.Location = new System.Drawing.Point(202, 119);
            this.labelkg3.Name = "labelkg3";
            this.labelkg3.Size = new System.Drawing.Size(18, 13);
            this.labelkg3.TabIndex = 37;
            this.labelkg3.Text = "kg";
            // 
            // _tbLAMM
            // 
            this._tbLAMM.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbLAMM.Location = new System.Drawing.Point(127, 115);
            this._tbLAMM.Name = "_tbLAMM";
            this._tbLAMM.Size = new System.Drawing.Size(73, 23);
            this._tbLAMM.TabIndex = 30;
            this._tbLAMM.TextChanged += new System.EventHandler(this.TextBoxTextChanged);
            // 
            // labelMM1
            // 
            this.labelMM1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMM1.Location = new System.Drawing.Point(14, 115);
            this.labelMM1.Name = "labelMM1";
            this.labelMM1.Size = new System.Drawing.Size(104, 23);
            this.labelMM1.TabIndex = 36;
            this.labelMM1.Text = "Muskelmasse";
            this.labelMM1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _prErrorLAFFM
            // 
            this._prErrorLAFFM.Image = ((System.Drawing.Image)(resources.GetObject("_prErrorLAFFM.Image")));
            this._prErrorLAFFM.Location = new System.Drawing.Point(247, 86);
            this._prErrorLAFFM.Name = "_prErrorLAFFM";
            this._prErrorLAFFM.Size = new System.Drawing.Size(20, 20);
            this._prErrorLAFFM.TabIndex = 34;
            this._prErrorLAFFM.TabStop = false;
            this._prErrorLAFFM.Visible = false;
            // 
            // labelkg2
            // 
            this.labelkg2.AutoSize = true;
            this.labelkg2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelkg2.Location = new System.Drawing.Point(202, 89);
            this.labelkg2.Name = "labelkg2";
            this.labelkg2.Size = new System.Drawing.Size(18, 13);
            this.labelkg2.TabIndex = 33;
            this.labelkg2.Text = "kg";
            // 
            // _tbLAFFM
            // 
            this._tbLAFFM.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbLAFFM.Location = new System.Drawing.Point(127, 85);
            this._tbLAFFM.Name = "_tbLAFFM";
            this._tbLAFFM.Size = new System.Drawing.Size(73, 23);
            this._tbLAFFM.TabIndex = 29;
            this._tbLAFFM.TextChanged += new System.EventHandler(this.TextBoxTextChanged);
            // 
            // labelFFM1
            // 
            this.labelFFM1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFFM1.Location = new System.Drawing.Point(14, 85);
            this.labelFFM1.Name = "labelFFM1";
            this.labelFFM1.Size = new System.Drawing.Size(104, 23);
            this.labelFFM1.TabIndex = 32;
            this.labelFFM1.Text = "Magermasse";
            this.labelFFM1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _prErrorLAFM
            // 
            this._prErrorLAFM.Image = ((System.Drawing.Image)(resources.GetObject("_prErrorLAFM.Image")));
            this._prErrorLAFM.Location = new System.Drawing.Point(247, 26);
            this._prErrorLAFM.Name = "_prErrorLAFM";
            this._prErrorLAFM.Size = new System.Drawing.Size(20, 20);
            this._prErrorLAFM.TabIndex = 30;
            this._prErrorLAFM.TabStop = false;
            this._prErrorLAFM.Visible = false;
            // 
            // labelkg1
            // 
            this.labelkg1.AutoSize = true;
            this.labelkg1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelkg1.Location = new System.Drawing.Point(202, 29);
            this.labelkg1.Name = "labelkg1";
            this.labelkg1.Size = new System.Drawing.Size(18, 13);
            this.labelkg1.TabIndex = 29;
            this.labelkg1.Text = "kg";
            // 
            // _tbLAFM
            // 
            this._tbLAFM.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbLAFM.Location = new System.Drawing.Point(127, 25);
            this._tbLAFM.Name = "_tbLAFM";
            this._tbLAFM.Size = new System.Drawing.Size(73, 23);
            this._tbLAFM.TabIndex = 27;
            this._tbLAFM.TextChanged += new System.EventHandler(this.TextBoxTextChanged);
            // 
            // labelFM1
            // 
            this.labelFM1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFM1.Location = new System.Drawing.Point(14, 25);
            this.labelFM1.Name = "labelFM1";
            this.labelFM1.Size = new System.Drawing.Size(104, 23);
            this.labelFM1.TabIndex = 28;
            this.labelFM1.Text = "Fettmasse";
            this.labelFM1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _gbLeftLeg
            // 
            this._gbLeftLeg.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._gbLeftLeg.Collapsible = false;
            this._gbLeftLeg.Controls.Add(this._pbCompLL);
            this._gbLeftLeg.Controls.Add(this._pbErrorLLFP);
            this._gbLeftLeg.Controls.Add(this.labelPerc4);
            this._gbLeftLeg.Controls.Add(this._tbLLFP);
            this._gbLeftLeg.Controls.Add(this.labelFP4);
            this._gbLeftLeg.Controls.Add(this._pbErrorLLMM);
            this._gbLeftLeg.Controls.Add(this.labelkg12);
            this._gbLeftLeg.Controls.Add(this._tbLLMM);
            this._gbLeftLeg.Controls.Add(this.labelMM4);
            this._gbLeftLeg.Controls.Add(this._pbErrorLLFFM);
            this._gbLeftLeg.Controls.Add(this.labelkg11);
            this._gbLeftLeg.Controls.Add(this._tbLLFFM);
            this._gbLeftLeg.Controls.Add(this.labelFFM4);
            this._gbLeftLeg.Controls.Add(this._pbErrorLLFM);
            this._gbLeftLeg.Controls.Add(this.labelkg10);
            this._gbLeftLeg.Controls.Add(this._tbLLFM);
            this._gbLeftLeg.Controls.Add(this.labelFM4);
            this._gbLeftLeg.FillWidth = -1;
            this._gbLeftLeg.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this._gbLeftLeg.GroupBackColor = System.Drawing.Color.White;
            this._gbLeftLeg.GroupBackColorLight = System.Drawing.Color.White;
            this._gbLeftLeg.GroupBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(179)))), ((int)(((byte)(189)))));
            this._gbLeftLeg.IsCollapsed = false;
            this._gbLeftLeg.Location = new System.Drawing.Point(50, 835);
            this._gbLeftLeg.MinimumSize = new System.Drawing.Size(270, 170);
            this._gbLeftLeg.Name = "_gbLeftLeg";
            this._gbLeftLeg.NotCollapsedHeight = 0;
            this._gbLeftLeg.Size = new System.Drawing.Size(280, 175);
            this._gbLeftLeg.TabIndex = 5;
            this._gbLeftLeg.TabStop = false;
            this._gbLeftLeg.Text = "linkes Bein";
            this._gbLeftLeg.Enter += new System.EventHandler(this.OnGotFocus);
            this._gbLeftLeg.Leave += new System.EventHandler(this.OnLostFocus);
            // 
            // _pbCompLL
            // 
            this._pbCompLL.Location = new System.Drawing.Point(14, 145);
            this._pbCompLL.Margin = new System.Windows.Forms.Padding(0);
            this._pbCompLL.Name = "_pbCompLL";
            this._pbCompLL.Size = new System.Drawing.Size(256, 20);
            this._pbCompLL.TabIndex = 44;
            this._pbCompLL.TabStop = false;
            // 
            // _pbErrorLLFP
            // 
            this._pbErrorLLFP.Image = ((System.Drawing.Image)(resources.GetObject("_pbErrorLLFP.Image")));
            this._pbErrorLLFP.Location = new System.Drawing.Point(247, 56);
            this._pbErrorLLFP.Name = "_pbErrorLLFP";
            this._pbErrorLLFP.Size = new System.Drawing.Size(20, 20);
            this._pbErrorLLFP.TabIndex = 42;
            this._pbErrorLLFP.TabStop = false;
            this._pbErrorLLFP.Visible = false;
            // 
            // labelPerc4
            // 
            this.labelPerc4.AutoSize = true;
            this.labelPerc4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPerc4.Location = new System.Drawing.Point(202, 59);
            this.labelPerc4.Name = "labelPerc4";
            this.labelPerc4.Size = new System.Drawing.Size(18, 13);
            this.labelPerc4.TabIndex = 41;
            this.labelPerc4.Text = "%";
            // 
            // _tbLLFP
            // 
            this._tbLLFP.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbLLFP.Location = new System.Drawing.Point(127, 55);
            this._tbLLFP.Name = "_tbLLFP";
            this._tbLLFP.Size = new System.Drawing.Size(73, 23);
            this._tbLLFP.TabIndex = 28;
            this._tbLLFP.TextChanged += new System.EventHandler(this.TextBoxTextChanged);
            // 
            // labelFP4
            // 
            this.labelFP4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFP4.Location = new System.Drawing.Point(14, 55);
            this.labelFP4.Name = "labelFP4";
            this.labelFP4.Size = new System.Drawing.Size(104, 23);
            this.labelFP4.TabIndex = 40;
            this.labelFP4.Text = "Fettanteil";
            this.labelFP4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _pbErrorLLMM
            // 
            this._pbErrorLLMM.Image = ((System.Drawing.Image)(resources.GetObject("_pbErrorLLMM.Image")));
            this._pbErrorLLMM.Location = new System.Drawing.Point(247, 116);
            this._pbErrorLLMM.Name = "_pbErrorLLMM";
            this._pbErrorLLMM.Size = new System.Drawing.Size(20, 20);
            this._pbErrorLLMM.TabIndex = 38;
            this._pbErrorLLMM.TabStop = false;
            this._pbErrorLLMM.Visible = false;
            // 
            // labelkg12
            // 
            this.labelkg12.AutoSize = true;
            this.labelkg12.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelkg12.Location = new System.Drawing.Point(202, 119);
            this.labelkg12.Name = "labelkg12";
            this.labelkg12.Size = new System.Drawing.Size(18, 13);
            this.labelkg12.TabIndex = 37;
            this.labelkg12.Text = "kg";
            // 
            // _tbLLMM
            // 
            this._tbLLMM.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbLLMM.Location = new System.Drawing.Point(127, 115);
            this._tbLLMM.Name = "_tbLLMM";
            this._tbLLMM.Size = new System.Drawing.Size(73, 23);
            this._tbLLMM.TabIndex = 35;
            this._tbLLMM.TextChanged += new System.EventHandler(this.TextBoxTextChanged);
            // 
            // labelMM4
            // 
            this.labelMM4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMM4.Location = new System.Drawing.Point(14, 115);
            this.labelMM4.Name = "labelMM4";
            this.labelMM4.Size = new System.Drawing.Size(104, 23);
            this.labelMM4.TabIndex = 36;
            this.labelMM4.Text = "Muskelmasse";
            this.labelMM4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _pbErrorLLFFM
            // 
            this._pbErrorLLFFM.Image = ((System.Drawing.Image)(resources.GetObject("_pbErrorLLFFM.Image")));
            this._pbErrorLLFFM.Location = new System.Drawing.Point(247, 86);
            this._pbErrorLLFFM.Name = "_pbErrorLLFFM";
            this._pbErrorLLFFM.Size = new System.Drawing.Size(20, 20);
            this._pbErrorLLFFM.TabIndex = 34;
            this._pbErrorLLFFM.TabStop = false;
            this._pbErrorLLFFM.Visible = false;
            // 
            // labelkg11
            // 
            this.labelkg11.AutoSize = true;
            this.labelkg11.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelkg11.Location = new System.Drawing.Point(202, 89);
            this.labelkg11.Name = "labelkg11";
            this.labelkg11.Size = new System.Drawing.Size(18, 13);
            this.labelkg11.TabIndex = 33;
            this.labelkg11.Text = "kg";
            // 
            // _tbLLFFM
            // 
            this._tbLLFFM.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbLLFFM.Location = new System.Drawing.Point(127, 85);
            this._tbLLFFM.Name = "_tbLLFFM";
            this._tbLLFFM.Size = new System.Drawing.Size(73, 23);
            this._tbLLFFM.TabIndex = 31;
            this._tbLLFFM.TextChanged += new System.EventHandler(this.TextBoxTextChanged);
            // 
            // labelFFM4
            // 
            this.labelFFM4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFFM4.Location = new System.Drawing.Point(14, 85);
            this.labelFFM4.Name = "labelFFM4";
            this.labelFFM4.Size = new System.Drawing.Size(104, 23);
            this.labelFFM4.TabIndex = 32;
            this.labelFFM4.Text = "Magermasse";
            this.labelFFM4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _pbErrorLLFM
            // 
            this._pbErrorLLFM.Image = ((System.Drawing.Image)(resources.GetObject("_pbErrorLLFM.Image")));
            this._pbErrorLLFM.Location = new System.Drawing.Point(247, 26);
            this._pbErrorLLFM.Name = "_pbErrorLLFM";
            this._pbErrorLLFM.Size = new System.Drawing.Size(20, 20);
            this._pbErrorLLFM.TabIndex = 30;
            this._pbErrorLLFM.TabStop = false;
            this._pbErrorLLFM.Visible = false;
            // 
            // labelkg10
            // 
            this.labelkg10.AutoSize = true;
            this.labelkg10.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelkg10.Location = new System.Drawing.Point(202, 29);
            this.labelkg10.Name = "labelkg10";
            this.labelkg10.Size = new System.Drawing.Size(18, 13);
            this.labelkg10.TabIndex = 29;
            this.labelkg10.Text = "kg";
            // 
            // _tbLLFM
            // 
            this._tbLLFM.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbLLFM.Location = new System.Drawing.Point(127, 25);
            this._tbLLFM.Name = "_tbLLFM";
            this._tbLLFM.Size = new System.Drawing.Size(73, 23);
            this._tbLLFM.TabIndex = 27;
            this._tbLLFM.TextChanged += new System.EventHandler(this.TextBoxTextChanged);
            // 
            // labelFM4
            // 
            this.labelFM4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFM4.Location = new System.Drawing.Point(14, 25);
            this.labelFM4.Name = "labelFM4";
            this.labelFM4.Size = new System.Drawing.Size(104, 23);
            this.labelFM4.TabIndex = 28;
            this.labelFM4.Text = "Fettmasse";
            this.labelFM4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _gbRightLeg
            // 
            this._gbRightLeg.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._gbRightLeg.Collapsible = false;
            this._gbRightLeg.Controls.Add(this._pbCompRL);
            this._gbRightLeg.Controls.Add(this._pbErrorRLFP);
            this._gbRightLeg.Controls.Add(this.labelPerc5);
            this._gbRightLeg.Controls.Add(this._tbRLFP);
            this._gbRightLeg.Controls.Add(this.labelFP5);
            this._gbRightLeg.Controls.Add(this._pbErrorRLMM);
            this._gbRightLeg.Controls.Add(this.labelkg15);
            this._gbRightLeg.Controls.Add(this._tbRLMM);
            this._gbRightLeg.Controls.Add(this.labelMM5);
            this._gbRightLeg.Controls.Add(this._pbErrorRLFFM);
            this._gbRightLeg.Controls.Add(this.labelkg14);
            this._gbRightLeg.Controls.Add(this._tbRLFFM);
            this._gbRightLeg.Controls.Add(this.labelFFM5);
            this._gbRightLeg.Controls.Add(this._pbErrorRLFM);
            this._gbRightLeg.Controls.Add(this.labelkg13);
            this._gbRightLeg.Controls.Add(this._tbRLFM);
            this._gbRightLeg.Controls.Add(this.labelFM5);
            this._gbRightLeg.FillWidth = -1;
            this._gbRightLeg.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this._gbRightLeg.GroupBackColor = System.Drawing.Color.White;
            this._gbRightLeg.GroupBackColorLight = System.Drawing.Color.White;
            this._gbRightLeg.GroupBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(179)))), ((int)(((byte)(189)))));
            this._gbRightLeg.IsCollapsed = false;
            this._gbRightLeg.Location = new System.Drawing.Point(350, 835);
            this._gbRightLeg.MinimumSize = new System.Drawing.Size(247, 170);
            this._gbRightLeg.Name = "_gbRightLeg";
            this._gbRightLeg.NotCollapsedHeight = 0;
            this._gbRightLeg.Size = new System.Drawing.Size(280, 175);
            this._gbRightLeg.TabIndex = 6;
            this._gbRightLeg.TabStop = false;
            this._gbRightLeg.Text = "rechtes Bein";
            this._gbRightLeg.Enter += new System.EventHandler(this.OnGotFocus);
            this._gbRightLeg.Leave += new System.EventHandler(this.OnLostFocus);
            // 
            // _pbCompRL
            // 
            this._pbCompRL.Location = new System.Drawing.Point(14, 145);
            this._pbCompRL.Margin = new System.Windows.Forms.Padding(0);
            this._pbCompRL.Name = "_pbCompRL";
            this._pbCompRL.Size = new System.Drawing.Size(256, 20);
            this._pbCompRL.TabIndex = 45;
            this._pbCompRL.TabStop = false;
            // 
            // _pbErrorRLFP
            // 
            this._pbErrorRLFP.Image = ((System.Drawing.Image)(resources.GetObject("_pbErrorRLFP.Image")));
            this._pbErrorRLFP.Location = new System.Drawing.Point(247, 56);
            this._pbErrorRLFP.Name = "_pbErrorRLFP";
            this._pbErrorRLFP.Size = new System.Drawing.Size(20, 20);
            this._pbErrorRLFP.TabIndex = 42;
            this._pbErrorRLFP.TabStop = false;
            this._pbErrorRLFP.Visible = false;
            // 
            // labelPerc5
            // 
            this.labelPerc5.AutoSize = true;
            this.labelPerc5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPerc5.Location = new System.Drawing.Point(202, 59);
            this.labelPerc5.Name = "labelPerc5";
            this.labelPerc5.Size = new System.Drawing.Size(18, 13);
            this.labelPerc5.TabIndex = 41;
            this.labelPerc5.Text = "%";
            // 
            // _tbRLFP
            // 
            this._tbRLFP.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbRLFP.Location = new System.Drawing.Point(127, 55);
            this._tbRLFP.Name = "_tbRLFP";
            this._tbRLFP.Size = new System.Drawing.Size(73, 23);
            this._tbRLFP.TabIndex = 28;
            this._tbRLFP.TextChanged += new System.EventHandler(this.TextBoxTextChanged);
            // 
            // labelFP5
            // 
            this.labelFP5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFP5.Location = new System.Drawing.Point(14, 55);
            this.labelFP5.Name = "labelFP5";
            this.labelFP5.Size = new System.Drawing.Size(104, 23);
            this.labelFP5.TabIndex = 40;
            this.labelFP5.Text = "Fettanteil";
            this.labelFP5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _pbErrorRLMM
            // 
            this._pbErrorRLMM.Image = ((System.Drawing.Image)(resources.GetObject("_pbErrorRLMM.Image")));
            this._pbErrorRLMM.Location = new System.Drawing.Point(247, 116);
            this._pbErrorRLMM.Name = "_pbErrorRLMM";
            this._pbErrorRLMM.Size = new System.Drawing.Size(20, 20);
            this._pbErrorRLMM.TabIndex = 38;
            this._pbErrorRLMM.TabStop = false;
            this._pbErrorRLMM.Visible = false;
            // 
            // labelkg15
            // 
            this.labelkg15.AutoSize = true;
            this.labelkg15.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelkg15.Location = new System.Drawing.Point(202, 119);
            this.labelkg15.Name = "labelkg15";
            this.labelkg15.Size = new System.Drawing.Size(18, 13);
            this.labelkg15.TabIndex = 37;
            this.labelkg15.Text = "kg";
            // 
            // _tbRLMM
            // 
            this._tbRLMM.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbRLMM.Location = new System.Drawing.Point(127, 115);
            this._tbRLMM.Name = "_tbRLMM";
            this._tbRLMM.Size = new System.Drawing.Size(73, 23);
            this._tbRLMM.TabIndex = 35;
            this._tbRLMM.TextChanged += new System.EventHandler(this.TextBoxTextChanged);
            // 
            // labelMM5
            // 
            this.labelMM5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMM5.Location = new System.Drawing.Point(14, 115);
            this.labelMM5.Name = "labelMM5";
            this.labelMM5.Size = new System.Drawing.Size(104, 23);
            this.labelMM5.TabIndex = 36;
            this.labelMM5.Text = "Muskelmasse";
            this.labelMM5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _pbErrorRLFFM
            // 
            this._pbErrorRLFFM.Image = ((System.Drawing.Image)(resources.GetObject("_pbErrorRLFFM.Image")));
            this._pbErrorRLFFM.Location = new System.Drawing.Point(247, 86);
            this._pbErrorRLFFM.Name = "_pbErrorRLFFM";
            this._pbErrorRLFFM.Size = new System.Drawing.Size(20, 20);
            this._pbErrorRLFFM.TabIndex = 34;
            this._pbErrorRLFFM.TabStop = false;
            this._pbErrorRLFFM.Visible = false;
            // 
            // labelkg14
            // 
            this.labelkg14.AutoSize = true;
            this.labelkg14.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelkg14.Location = new System.Drawing.Point(202, 89);
            this.labelkg14.Name = "labelkg14";
            this.labelkg14.Size = new System.Drawing.Size(18, 13);
            this.labelkg14.TabIndex = 33;
            this.labelkg14.Text = "kg";
            // 
            // _tbRLFFM
            // 
            this._tbRLFFM.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbRLFFM.Location = new System.Drawing.Point(127, 85);
            this._tbRLFFM.Name = "_tbRLFFM";
            this._tbRLFFM.Size = new System.Drawing.Size(73, 23);
            this._tbRLFFM.TabIndex = 31;
            this._tbRLFFM.TextChanged += new System.EventHandler(this.TextBoxTextChanged);
            // 
            // labelFFM5
            // 
            this.labelFFM5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFFM5.Location = new System.Drawing.Point(14, 85);
            this.labelFFM5.Name = "labelFFM5";
            this.labelFFM5.Size = new System.Drawing.Size(104, 23);
            this.labelFFM5.TabIndex = 32;
            this.labelFFM5.Text = "Magermasse";
            this.labelFFM5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _pbErrorRLFM
            // 
            this._pbErrorRLFM.Image = ((System.Drawing.Image)(resources.GetObject("_pbErrorRLFM.Image")));
            this._pbErrorRLFM.Location = new System.Drawing.Point(247, 26);
            this._pbErrorRLFM.Name = "_pbErrorRLFM";
            this._pbErrorRLFM.Size = new System.Drawing.Size(20, 20);
            this._pbErrorRLFM.TabIndex = 30;
            this._pbErrorRLFM.TabStop = false;
            this._pbErrorRLFM.Visible = false;
            // 
            // labelkg13
            // 
            this.labelkg13.AutoSize = true;
            this.labelkg13.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelkg13.Location = new System.Drawing.Point(202, 29);
            this.labelkg13.Name = "labelkg13";
            this.labelkg13.Size = new System.Drawing.Size(18, 13);
            this.labelkg13.TabIndex = 29;
            this.labelkg13.Text = "kg";
            // 
            // _tbRLFM
            // 
            this._tbRLFM.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbRLFM.Location = new System.Drawing.Point(127, 25);
            this._tbRLFM.Name = "_tbRLFM";
            this._tbRLFM.Size = new System.Drawing.Size(73, 23);
            this._tbRLFM.TabIndex = 27;
            this._tbRLFM.TextChanged += new System.EventHandler(this.TextBoxTextChanged);
            // 
            // labelFM5
            // 
            this.labelFM5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFM5.Location = new System.Drawing.Point(14, 25);
            this.labelFM5.Name = "labelFM5";
            this.labelFM5.Size = new System.Drawing.Size(104, 23);
            this.labelFM5.TabIndex = 28;
            this.labelFM5.Text = "Fettmasse";
            this.labelFM5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // filledGroupBox1
            // 
            this.filledGroupBox1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.filledGroupBox1.Collapsible = false;
            this.filledGroupBox1.Controls.Add(this._pbPTTBW);
            this.filledGroupBox1.Controls.Add(this._pbBMMM);
            this.filledGroupBox1.Controls.Add(this._pbFMFFMScale);
            this.filledGroupBox1.Controls.Add(this._pbECWICW);
            this.filledGroupBox1.Controls.Add(this._pbErrorTBICW);
            this.filledGroupBox1.Controls.Add(this.label13);
            this.filledGroupBox1.Controls.Add(this._tbTBICW);
            this.filledGroupBox1.Controls.Add(this.labelICW0);
            this.filledGroupBox1.Controls.Add(this._pbErrorTBECW);
            this.filledGroupBox1.Controls.Add(this.label15);
            this.filledGroupBox1.Controls.Add(this._tbTBECW);
            this.filledGroupBox1.Controls.Add(this.labelECW0);
            this.filledGroupBox1.Controls.Add(this._pbErrorTBTBW);
            this.filledGroupBox1.Controls.Add(this.label11);
            this.filledGroupBox1.Controls.Add(this._tbTBTBW);
            this.filledGroupBox1.Controls.Add(this.labelTBW0);
            this.filledGroupBox1.Controls.Add(this._pbErrorTBPT);
            this.filledGroupBox1.Controls.Add(this.label9);
            this.filledGroupBox1.Controls.Add(this._tbTBPT);
            this.filledGroupBox1.Controls.Add(this.labelProteine0);
            this.filledGroupBox1.Controls.Add(this._pbErrorTBFFM);
            this.filledGroupBox1.Controls.Add(this.label1);
            this.filledGroupBox1.Controls.Add(this._tbTBFFM);
            this.filledGroupBox1.Controls.Add(this.labelFFM0);
            this.filledGroupBox1.Controls.Add(this._pbErrorTBMM);
            this.filledGroupBox1.Controls.Add(this.label3);
            this.filledGroupBox1.Controls.Add(this._tbTBMM);
            this.filledGroupBox1.Controls.Add(this.labelMM0);
            this.filledGroupBox1.Controls.Add(this._pbErrorTBBM);
            this.filledGroupBox1.Controls.Add(this.label5);
            this.filledGroupBox1.Controls.Add(this._tbTBBM);
            this.filledGroupBox1.Controls.Add(this.labelBM0);
            this.filledGroupBox1.Controls.Add(this._pbErrorTBFM);
            this.filledGroupBox1.Controls.Add(this.label7);
            this.filledGroupBox1.Controls.Add(this._tbTBFM);
            this.filledGroupBox1.Controls.Add(this.labelFM0);
            this.filledGroupBox1.FillWidth = -1;
            this.filledGroupBox1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.filledGroupBox1.GroupBackColor = System.Drawing.Color.White;
            this.filledGroupBox1.GroupBackColorLight = System.Drawing.Color.White;
            this.filledGroupBox1.GroupBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(179)))), ((int)(((byte)(189)))));
            this.filledGroupBox1.IsCollapsed = false;
            this.filledGroupBox1.Location = new System.Drawing.Point(50, 40);
            this.filledGroupBox1.Name = "filledGroupBox1";
            this.filledGroupBox1.NotCollapsedHeight = 0;
            this.filledGroupBox1.Size = new System.Drawing.Size(584, 265);
            this.filledGroupBox1.TabIndex = 1;
            this.filledGroupBox1.TabStop = false;
            this.filledGroupBox1.Text = "Körperzusammensetzung";
            this.filledGroupBox1.Enter += new System.EventHandler(this.OnGotFocus);
            this.filledGroupBox1.Leave += new System.EventHandler(this.OnLostFocus);
            // 
            // _pbPTTBW
            // 
            this._pbPTTBW.Location = new System.Drawing.Point(10, 175);
            this._pbPTTBW.Margin = new System.Windows.Forms.Padding(0);
            this._pbPTTBW.Name = "_pbPTTBW";
            this._pbPTTBW.Size = new System.Drawing.Size(560, 20);
            this._pbPTTBW.TabIndex = 65;
            this._pbPTTBW.TabStop = false;
            // 
            // _pbBMMM
            // 
            this._pbBMMM.Location = new System.Drawing.Point(10, 115);
            this._pbBMMM.Margin = new System.Windows.Forms.Padding(0);
            this._pbBMMM.Name = "_pbBMMM";
            this._pbBMMM.Size = new System.Drawing.Size(560, 20);
            this._pbBMMM.TabIndex = 64;
            this._pbBMMM.TabStop = false;
            // 
            // _pbFMFFMScale
            // 
            this._pbFMFFMScale.Location = new System.Drawing.Point(10, 55);
            this._pbFMFFMScale.Margin = new System.Windows.Forms.Padding(0);
            this._pbFMFFMScale.Name = "_pbFMFFMScale";
            this._pbFMFFMScale.Size = new System.Drawing.Size(560, 20);
            this._pbFMFFMScale.TabIndex = 63;
            this._pbFMFFMScale.TabStop = false;
            // 
            // _pbECWICW
            // 
            this._pbECWICW.Location = new System.Drawing.Point(10, 235);
            this._pbECWICW.Margin = new System.Windows.Forms.Padding(0);
            this._pbECWICW.Name = "_pbECWICW";
            this._pbECWICW.Size = new System.Drawing.Size(560, 20);
            this._pbECWICW.TabIndex = 62;
            this._pbECWICW.TabStop = false;
            // 
            // _pbErrorTBICW
            // 
            this._pbErrorTBICW.Image = ((System.Drawing.Image)(resources.GetObject("_pbErrorTBICW.Image")));
            this._pbErrorTBICW.Location = new System.Drawing.Point(540, 205);
            this._pbErrorTBICW.Name = "_pbErrorTBICW";
            this._pbErrorTBICW.Size = new System.Drawing.Size(20, 20);
            this._pbErrorTBICW.TabIndex = 60;
            this._pbErrorTBICW.TabStop = false;
            this._pbErrorTBICW.Visible = false;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.Color.White;
            this.label13.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(515, 208);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(18, 13);
            this.label13.TabIndex = 59;
            this.label13.Text = "kg";
            // 
            // _tbTBICW
            // 
            this._tbTBICW.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbTBICW.Location = new System.Drawing.Point(439, 204);
            this._tbTBICW.Name = "_tbTBICW";
            this._tbTBICW.Size = new System.Drawing.Size(73, 23);
            this._tbTBICW.TabIndex = 57;
            this._tbTBICW.TextChanged += new System.EventHandler(this.TextBoxTextChanged);
            // 
            // labelICW0
            // 
            this.labelICW0.BackColor = System.Drawing.Color.White;
            this.labelICW0.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelICW0.Location = new System.Drawing.Point(326, 204);
            this.labelICW0.Name = "labelICW0";
            this.labelICW0.Size = new System.Drawing.Size(104, 23);
            this.labelICW0.TabIndex = 58;
            this.labelICW0.Text = "ICW";
            this.labelICW0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _pbErrorTBECW
            // 
            this._pbErrorTBECW.Image = ((System.Drawing.Image)(resources.GetObject("_pbErrorTBECW.Image")));
            this._pbErrorTBECW.Location = new System.Drawing.Point(221, 205);
            this._pbErrorTBECW.Name = "_pbErrorTBECW";
            this._pbErrorTBECW.Size = new System.Drawing.Size(20, 20);
            this._pbErrorTBECW.TabIndex = 56;
            this._pbErrorTBECW.TabStop = false;
            this._pbErrorTBECW.Visible = false;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.Color.White;
            this.label15.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new System.Drawing.Point(200, 208);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(18, 13);
            this.label15.TabIndex = 55;
            this.label15.Text = "kg";
            // 
            // _tbTBECW
            // 
            this._tbTBECW.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbTBECW.Location = new System.Drawing.Point(125, 204);
            this._tbTBECW.Name = "_tbTBECW";
            this._tbTBECW.Size = new System.Drawing.Size(73, 23);
            this._tbTBECW.TabIndex = 53;
            this._tbTBECW.TextChanged += new System.EventHandler(this.TextBoxTextChanged);
            // 
            // labelECW0
            // 
            this.labelECW0.BackColor = System.Drawing.Color.White;
            this.labelECW0.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelECW0.Location = new System.Drawing.Point(12, 204);
            this.labelECW0.Name = "labelECW0";
            this.labelECW0.Size = new System.Drawing.Size(104, 23);
            this.labelECW0.TabIndex = 54;
            this.labelECW0.Text = "ECW";
            this.labelECW0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _pbErrorTBTBW
            // 
            this._pbErrorTBTBW.Image = ((System.Drawing.Image)(resources.GetObject("_pbErrorTBTBW.Image")));
            this._pbErrorTBTBW.Location = new System.Drawing.Point(540, 146);
            this._pbErrorTBTBW.Name = "_pbErrorTBTBW";
            this._pbErrorTBTBW.Size = new System.Drawing.Size(20, 20);
            this._pbErrorTBTBW.TabIndex = 52;
            this._pbErrorTBTBW.TabStop = false;
            this._pbErrorTBTBW.Visible = false;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.White;
            this.label11.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(515, 149);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(18, 13);
            this.label11.TabIndex = 51;
            this.label11.Text = "kg";
            // 
            // _tbTBTBW
            // 
            this._tbTBTBW.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbTBTBW.Location = new System.Drawing.Point(439, 145);
            this._tbTBTBW.Name = "_tbTBTBW";
            this._tbTBTBW.Size = new System.Drawing.Size(73, 23);
            this._tbTBTBW.TabIndex = 49;
            this._tbTBTBW.TextChanged += new System.EventHandler(this.TextBoxTextChanged);
            // 
            // labelTBW0
            // 
            this.labelTBW0.BackColor = System.Drawing.Color.White;
            this.labelTBW0.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTBW0.Location = new System.Drawing.Point(326, 145);
            this.labelTBW0.Name = "labelTBW0";
            this.labelTBW0.Size = new System.Drawing.Size(104, 23);
            this.labelTBW0.TabIndex = 50;
            this.labelTBW0.Text = "TBW";
            this.labelTBW0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _pbErrorTBPT
            // 
            this._pbErrorTBPT.Image = ((System.Drawing.Image)(resources.GetObject("_pbErrorTBPT.Image")));
            this._pbErrorTBPT.Location = new System.Drawing.Point(223, 146);
            this._pbErrorTBPT.Name = "_pbErrorTBPT";
            this._pbErrorTBPT.Size = new System.Drawing.Size(20, 20);
            this._pbErrorTBPT.TabIndex = 48;
            this._pbErrorTBPT.TabStop = false;
            this._pbErrorTBPT.Visible = false;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.White;
            this.label9.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(202, 149);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(18, 13);
            this.label9.TabIndex = 47;
            this.label9.Text = "kg";
            // 
            // _tbTBPT
            // 
            this._tbTBPT.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbTBPT.Location = new System.Drawing.Point(127, 145);
            this._tbTBPT.Name = "_tbTBPT";
            this._tbTBPT.Size = new System.Drawing.Size(73, 23);
            this._tbTBPT.TabIndex = 45;
            this._tbTBPT.TextChanged += new System.EventHandler(this.TextBoxTextChanged);
            // 
            // labelProteine0
            // 
            this.labelProteine0.BackColor = System.Drawing.Color.White;
            this.labelProteine0.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelProteine0.Location = new System.Drawing.Point(14, 145);
            this.labelProteine0.Name = "labelProteine0";
            this.labelProteine0.Size = new System.Drawing.Size(104, 23);
            this.labelProteine0.TabIndex = 46;
            this.labelProteine0.Text = "Protein";
            this.labelProteine0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _pbErrorTBFFM
            // 
            this._pbErrorTBFFM.Image = ((System.Drawing.Image)(resources.GetObject("_pbErrorTBFFM.Image")));
            this._pbErrorTBFFM.Location = new System.Drawing.Point(540, 26);
            this._pbErrorTBFFM.Name = "_pbErrorTBFFM";
            this._pbErrorTBFFM.Size = new System.Drawing.Size(20, 20);
            this._pbErrorTBFFM.TabIndex = 42;
            this._pbErrorTBFFM.TabStop = false;
            this._pbErrorTBFFM.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(515, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(18, 13);
            this.label1.TabIndex = 41;
            this.label1.Text = "kg";
            // 
            // _tbTBFFM
            // 
            this._tbTBFFM.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbTBFFM.Location = new System.Drawing.Point(439, 25);
            this._tbTBFFM.Name = "_tbTBFFM";
            this._tbTBFFM.Size = new System.Drawing.Size(73, 23);
            this._tbTBFFM.TabIndex = 28;
            this._tbTBFFM.TextChanged += new System.EventHandler(this.TextBoxTextChanged);
            // 
            // labelFFM0
            // 
            this.labelFFM0.BackColor = System.Drawing.Color.White;
            this.labelFFM0.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFFM0.Location = new System.Drawing.Point(326, 25);
            this.labelFFM0.Name = "labelFFM0";
            this.labelFFM0.Size = new System.Drawing.Size(104, 23);
            this.labelFFM0.TabIndex = 40;
            this.labelFFM0.Text = "Fettfreie Masse";
            this.labelFFM0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _pbErrorTBMM
            // 
            this._pbErrorTBMM.Image = ((System.Drawing.Image)(resources.GetObject("_pbErrorTBMM.Image")));
            this._pbErrorTBMM.Location = new System.Drawing.Point(540, 86);
            this._pbErrorTBMM.Name = "_pbErrorTBMM";
            this._pbErrorTBMM.Size = new System.Drawing.Size(20, 20);
            this._pbErrorTBMM.TabIndex = 38;
            this._pbErrorTBMM.TabStop = false;
            this._pbErrorTBMM.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.White;
            this.label3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(515, 89);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(18, 13);
            this.label3.TabIndex = 37;
            this.label3.Text = "kg";
            // 
            // _tbTBMM
            // 
            this._tbTBMM.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbTBMM.Location = new System.Drawing.Point(439, 85);
            this._tbTBMM.Name = "_tbTBMM";
            this._tbTBMM.Size = new System.Drawing.Size(73, 23);
            this._tbTBMM.TabIndex = 35;
            this._tbTBMM.TextChanged += new System.EventHandler(this.TextBoxTextChanged);
            // 
            // labelMM0
            // 
            this.labelMM0.BackColor = System.Drawing.Color.White;
            this.labelMM0.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMM0.Location = new System.Drawing.Point(326, 85);
            this.labelMM0.Name = "labelMM0";
            this.labelMM0.Size = new System.Drawing.Size(104, 23);
            this.labelMM0.TabIndex = 36;
            this.labelMM0.Text = "Muskelmasse";
            this.labelMM0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _pbErrorTBBM
            // 
            this._pbErrorTBBM.Image = ((System.Drawing.Image)(resources.GetObject("_pbErrorTBBM.Image")));
            this._pbErrorTBBM.Location = new System.Drawing.Point(223, 86);
            this._pbErrorTBBM.Name = "_pbErrorTBBM";
            this._pbErrorTBBM.Size = new System.Drawing.Size(20, 20);
            this._pbErrorTBBM.TabIndex = 34;
            this._pbErrorTBBM.TabStop = false;
            this._pbErrorTBBM.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.White;
            this.label5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(202, 89);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(18, 13);
            this.label5.TabIndex = 33;
            this.label5.Text = "kg";
            // 
            // _tbTBBM
            // 
            this._tbTBBM.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbTBBM.Location = new System.Drawing.Point(127, 85);
            this._tbTBBM.Name = "_tbTBBM";
            this._tbTBBM.Size = new System.Drawing.Size(73, 23);
            this._tbTBBM.TabIndex = 31;
            this._tbTBBM.TextChanged += new System.EventHandler(this.TextBoxTextChanged);
            // 
            // labelBM0
            // 
            this.labelBM0.BackColor = System.Drawing.Color.White;
            this.labelBM0.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelBM0.Location = new System.Drawing.Point(14, 85);
            this.labelBM0.Name = "labelBM0";
            this.labelBM0.Size = new System.Drawing.Size(104, 23);
            this.labelBM0.TabIndex = 32;
            this.labelBM0.Text = "Knochenmasse";
            this.labelBM0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _pbErrorTBFM
            // 
            this._pbErrorTBFM.Image = ((System.Drawing.Image)(resources.GetObject("_pbErrorTBFM.Image")));
            this._pbErrorTBFM.Location = new System.Drawing.Point(223, 26);
            this._pbErrorTBFM.Name = "_pbErrorTBFM";
            this._pbErrorTBFM.Size = new System.Drawing.Size(20, 20);
            this._pbErrorTBFM.TabIndex = 30;
            this._pbErrorTBFM.TabStop = false;
            this._pbErrorTBFM.Visible = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.White;
            this.label7.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(202, 29);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(18, 13);
            this.label7.TabIndex = 29;
            this.label7.Text = "kg";
            // 
            // _tbTBFM
            // 
            this._tbTBFM.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbTBFM.Location = new System.Drawing.Point(127, 25);
            this._tbTBFM.Name = "_tbTBFM";
            this._tbTBFM.Size = new System.Drawing.Size(73, 23);
            this._tbTBFM.TabIndex = 27;
            this._tbTBFM.TextChanged += new System.EventHandler(this.TextBoxTextChanged);
            // 
            // labelFM0
            // 
            this.labelFM0.BackColor = System.Drawing.Color.White;
            this.labelFM0.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFM0.Location = new System.Drawing.Point(14, 25);
            this.labelFM0.Name = "labelFM0";
            this.labelFM0.Size = new System.Drawing.Size(104, 23);
            this.labelFM0.TabIndex = 28;
            this.labelFM0.Text = "Fettmasse";
            this.labelFM0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _labelPercentHint
            // 
            this._labelPercentHint.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._labelPercentHint.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelPercentHint.Location = new System.Drawing.Point(50, 308);
            this._labelPercentHint.Name = "_labelPercentHint";
            this._labelPercentHint.Size = new System.Drawing.Size(584, 49);
            this._labelPercentHint.TabIndex = 29;
            this._labelPercentHint.Text = "Eingaben gefolgt vom \"%\"-Zeichen werden automatisch umgerechnet, wenn das Gesamtge" +
    "wicht schon erfasst ist.";
            this._labelPercentHint.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _gbPhaseAngles5kHz
            // 
            this._gbPhaseAngles5kHz.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._gbPhaseAngles5kHz.Collapsible = false;
            this._gbPhaseAngles5kHz.Controls.Add(this._pbErrorRLLL5);
            this._gbPhaseAngles5kHz.Controls.Add(this.label20);
            this._gbPhaseAngles5kHz.Controls.Add(this.PA5RLLL);
            this._gbPhaseAngles5kHz.Controls.Add(this.labelRLLL5);
            this._gbPhaseAngles5kHz.Controls.Add(this._pbErrorLLLA5);
            this._gbPhaseAngles5kHz.Controls.Add(this.label22);
            this._gbPhaseAngles5kHz.Controls.Add(this.PA5LLLA);
            this._gbPhaseAngles5kHz.Controls.Add(this.labelLLLA5);
            this._gbPhaseAngles5kHz.Controls.Add(this._pbErrorTR5);
            this._gbPhaseAngles5kHz.Controls.Add(this.label19);
            this._gbPhaseAngles5kHz.Controls.Add(this.PA5TR);
            this._gbPhaseAngles5kHz.Controls.Add(this.labelTR5);
            this._gbPhaseAngles5kHz.Controls.Add(this.pbScalePA5);
            this._gbPhaseAngles5kHz.Controls.Add(this._pbErrorRA5);
            this._gbPhaseAngles5kHz.Controls.Add(this.label4);
            this._gbPhaseAngles5kHz.Controls.Add(this.PA5RA);
            this._gbPhaseAngles5kHz.Controls.Add(this.labelRA5);
            this._gbPhaseAngles5kHz.Controls.Add(this._pbErrorRB5);
            this._gbPhaseAngles5kHz.Controls.Add(this.label8);
            this._gbPhaseAngles5kHz.Controls.Add(this.PA5RB);
            this._gbPhaseAngles5kHz.Controls.Add(this.labelRB5);
            this._gbPhaseAngles5kHz.Controls.Add(this._pbErrorLB5);
            this._gbPhaseAngles5kHz.Controls.Add(this.label12);
            this._gbPhaseAngles5kHz.Controls.Add(this.PA5LB);
            this._gbPhaseAngles5kHz.Controls.Add(this.labelLB5);
            this._gbPhaseAngles5kHz.Controls.Add(this._pbErrorLA5);
            this._gbPhaseAngles5kHz.Controls.Add(this.label16);
            this._gbPhaseAngles5kHz.Controls.Add(this.PA5LA);
            this._gbPhaseAngles5kHz.Controls.Add(this.labelLA5);
            this._gbPhaseAngles5kHz.FillWidth = -1;
            this._gbPhaseAngles5kHz.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this._gbPhaseAngles5kHz.GroupBackColor = System.Drawing.Color.White;
            this._gbPhaseAngles5kHz.GroupBackColorLight = System.Drawing.Color.White;
            this._gbPhaseAngles5kHz.GroupBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(179)))), ((int)(((byte)(189)))));
            this._gbPhaseAngles5kHz.IsCollapsed = false;
            this._gbPhaseAngles5kHz.Location = new System.Drawing.Point(50, 1335);
            this._gbPhaseAngles5kHz.MinimumSize = new System.Drawing.Size(270, 260);
            this._gbPhaseAngles5kHz.Name = "_gbPhaseAngles5kHz";
            this._gbPhaseAngles5kHz.NotCollapsedHeight = 0;
            this._gbPhaseAngles5kHz.Size = new System.Drawing.Size(280, 260);
            this._gbPhaseAngles5kHz.TabIndex = 30;
            this._gbPhaseAngles5kHz.TabStop = false;
            this._gbPhaseAngles5kHz.Text = "Phasenwinkel 5 kHz";
            // 
            // _pbErrorRLLL5
            // 
            this._pbErrorRLLL5.Image = ((System.Drawing.Image)(resources.GetObject("_pbErrorRLLL5.Image")));
            this._pbErrorRLLL5.Location = new System.Drawing.Point(220, 208);
            this._pbErrorRLLL5.Name = "_pbErrorRLLL5";
            this._pbErrorRLLL5.Size = new System.Drawing.Size(20, 20);
            this._pbErrorRLLL5.TabIndex = 56;
            this._pbErrorRLLL5.TabStop = false;
            this._pbErrorRLLL5.Visible = false;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.Location = new System.Drawing.Point(202, 211);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(12, 13);
            this.label20.TabIndex = 55;
            this.label20.Text = "°";
            // 
            // PA5RLLL
            // 
            this.PA5RLLL.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PA5RLLL.Location = new System.Drawing.Point(127, 206);
            this.PA5RLLL.Name = "PA5RLLL";
            this.PA5RLLL.Size = new System.Drawing.Size(73, 23);
            this.PA5RLLL.TabIndex = 53;
            this.PA5RLLL.TextChanged += new System.EventHandler(this.TextBoxTextChanged);
            // 
            // labelRLLL5
            // 
            this.labelRLLL5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelRLLL5.Location = new System.Drawing.Point(48, 206);
            this.labelRLLL5.Name = "labelRLLL5";
            this.labelRLLL5.Size = new System.Drawing.Size(70, 23);
            this.labelRLLL5.TabIndex = 54;
            this.labelRLLL5.Text = "RL-LL";
            this.labelRLLL5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _pbErrorLLLA5
            // 
            this._pbErrorLLLA5.Image = ((System.Drawing.Image)(resources.GetObject("_pbErrorLLLA5.Image")));
            this._pbErrorLLLA5.Location = new System.Drawing.Point(220, 177);
            this._pbErrorLLLA5.Name = "_pbErrorLLLA5";
            this._pbErrorLLLA5.Size = new System.Drawing.Size(20, 20);
            this._pbErrorLLLA5.TabIndex = 52;
            this._pbErrorLLLA5.TabStop = false;
            this._pbErrorLLLA5.Visible = false;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label22.Location = new System.Drawing.Point(202, 180);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(12, 13);
            this.label22.TabIndex = 51;
            this.label22.Text = "°";
            // 
            // PA5LLLA
            // 
            this.PA5LLLA.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PA5LLLA.Location = new System.Drawing.Point(127, 176);
            this.PA5LLLA.Name = "PA5LLLA";
            this.PA5LLLA.Size = new System.Drawing.Size(73, 23);
            this.PA5LLLA.TabIndex = 49;
            this.PA5LLLA.TextChanged += new System.EventHandler(this.TextBoxTextChanged);
            // 
            // labelLLLA5
            // 
            this.labelLLLA5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelLLLA5.Location = new System.Drawing.Point(48, 176);
            this.labelLLLA5.Name = "labelLLLA5";
            this.labelLLLA5.Size = new System.Drawing.Size(70, 23);
            this.labelLLLA5.TabIndex = 50;
            this.labelLLLA5.Text = "LL-LA";
            this.labelLLLA5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _pbErrorTR5
            // 
            this._pbErrorTR5.Image = ((System.Drawing.Image)(resources.GetObject("_pbErrorTR5.Image")));
            this._pbErrorTR5.Location = new System.Drawing.Point(220, 147);
            this._pbErrorTR5.Name = "_pbErrorTR5";
            this._pbErrorTR5.Size = new System.Drawing.Size(20, 20);
            this._pbErrorTR5.TabIndex = 48;
            this._pbErrorTR5.TabStop = false;
            this._pbErrorTR5.Visible = false;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.Location = new System.Drawing.Point(202, 150);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(12, 13);
            this.label19.TabIndex = 47;
            this.label19.Text = "°";
            // 
            // PA5TR
            // 
            this.PA5TR.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PA5TR.Location = new System.Drawing.Point(127, 145);
            this.PA5TR.Name = "PA5TR";
            this.PA5TR.Size = new System.Drawing.Size(73, 23);
            this.PA5TR.TabIndex = 45;
            this.PA5TR.TextChanged += new System.EventHandler(this.TextBoxTextChanged);
            // 
            // labelTR5
            // 
            this.labelTR5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTR5.Location = new System.Drawing.Point(48, 145);
            this.labelTR5.Name = "labelTR5";
            this.labelTR5.Size = new System.Drawing.Size(70, 23);
            this.labelTR5.TabIndex = 46;
            this.labelTR5.Text = "Rumpf";
            this.labelTR5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pbScalePA5
            // 
            this.pbScalePA5.Location = new System.Drawing.Point(14, 235);
            this.pbScalePA5.Margin = new System.Windows.Forms.Padding(0);
            this.pbScalePA5.Name = "pbScalePA5";
            this.pbScalePA5.Size = new System.Drawing.Size(256, 20);
            this.pbScalePA5.TabIndex = 44;
            this.pbScalePA5.TabStop = false;
            // 
            // _pbErrorRA5
            // 
            this._pbErrorRA5.Image = ((System.Drawing.Image)(resources.GetObject("_pbErrorRA5.Image")));
            this._pbErrorRA5.Location = new System.Drawing.Point(220, 56);
            this._pbErrorRA5.Name = "_pbErrorRA5";
            this._pbErrorRA5.Size = new System.Drawing.Size(20, 20);
            this._pbErrorRA5.TabIndex = 42;
            this._pbErrorRA5.TabStop = false;
            this._pbErrorRA5.Visible = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(202, 59);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(12, 13);
            this.label4.TabIndex = 41;
            this.label4.Text = "°";
            // 
            // PA5RA
            // 
            this.PA5RA.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PA5RA.Location = new System.Drawing.Point(127, 55);
            this.PA5RA.Name = "PA5RA";
            this.PA5RA.Size = new System.Drawing.Size(73, 23);
            this.PA5RA.TabIndex = 28;
            this.PA5RA.TextChanged += new System.EventHandler(this.TextBoxTextChanged);
            // 
            // labelRA5
            // 
            this.labelRA5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelRA5.Location = new System.Drawing.Point(48, 55);
            this.labelRA5.Name = "labelRA5";
            this.labelRA5.Size = new System.Drawing.Size(70, 23);
            this.labelRA5.TabIndex = 40;
            this.labelRA5.Text = "rechter Arm";
            this.labelRA5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _pbErrorRB5
            // 
            this._pbErrorRB5.Image = ((System.Drawing.Image)(resources.GetObject("_pbErrorRB5.Image")));
            this._pbErrorRB5.Location = new System.Drawing.Point(220, 116);
            this._pbErrorRB5.Name = "_pbErrorRB5";
            this._pbErrorRB5.Size = new System.Drawing.Size(20, 20);
            this._pbErrorRB5.TabIndex = 38;
            this._pbErrorRB5.TabStop = false;
            this._pbErrorRB5.Visible = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(202, 119);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(12, 13);
            this.label8.TabIndex = 37;
            this.label8.Text = "°";
            // 
            // PA5RB
            // 
            this.PA5RB.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PA5RB.Location = new System.Drawing.Point(127, 115);
            this.PA5RB.Name = "PA5RB";
            this.PA5RB.Size = new System.Drawing.Size(73, 23);
            this.PA5RB.TabIndex = 35;
            this.PA5RB.TextChanged += new System.EventHandler(this.TextBoxTextChanged);
            // 
            // labelRB5
            // 
            this.labelRB5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelRB5.Location = new System.Drawing.Point(48, 115);
            this.labelRB5.Name = "labelRB5";
            this.labelRB5.Size = new System.Drawing.Size(70, 23);
            this.labelRB5.TabIndex = 36;
            this.labelRB5.Text = "rechtes Bein";
            this.labelRB5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _pbErrorLB5
            // 
            this._pbErrorLB5.Image = ((System.Drawing.Image)(resources.GetObject("_pbErrorLB5.Image")));
            this._pbErrorLB5.Location = new System.Drawing.Point(220, 86);
            this._pbErrorLB5.Name = "_pbErrorLB5";
            this._pbErrorLB5.Size = new System.Drawing.Size(20, 20);
            this._pbErrorLB5.TabIndex = 34;
            this._pbErrorLB5.TabStop = false;
            this._pbErrorLB5.Visible = false;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(202, 89);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(12, 13);
            this.label12.TabIndex = 33;
            this.label12.Text = "°";
            // 
            // PA5LB
            // 
            this.PA5LB.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PA5LB.Location = new System.Drawing.Point(127, 85);
            this.PA5LB.Name = "PA5LB";
            this.PA5LB.Size = new System.Drawing.Size(73, 23);
            this.PA5LB.TabIndex = 31;
            this.PA5LB.TextChanged += new System.EventHandler(this.TextBoxTextChanged);
            // 
            // labelLB5
            // 
            this.labelLB5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelLB5.Location = new System.Drawing.Point(48, 85);
            this.labelLB5.Name = "labelLB5";
            this.labelLB5.Size = new System.Drawing.Size(70, 23);
            this.labelLB5.TabIndex = 32;
            this.labelLB5.Text = "linkes Bein";
            this.labelLB5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _pbErrorLA5
            // 
            this._pbErrorLA5.Image = ((System.Drawing.Image)(resources.GetObject("_pbErrorLA5.Image")));
            this._pbErrorLA5.Location = new System.Drawing.Point(220, 26);
            this._pbErrorLA5.Name = "_pbErrorLA5";
            this._pbErrorLA5.Size = new System.Drawing.Size(20, 20);
            this._pbErrorLA5.TabIndex = 30;
            this._pbErrorLA5.TabStop = false;
            this._pbErrorLA5.Visible = false;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.Location = new System.Drawing.Point(202, 29);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(12, 13);
            this.label16.TabIndex = 29;
            this.label16.Text = "°";
            // 
            // PA5LA
            // 
            this.PA5LA.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PA5LA.Location = new System.Drawing.Point(127, 25);
            this.PA5LA.Name = "PA5LA";
            this.PA5LA.Size = new System.Drawing.Size(73, 23);
            this.PA5LA.TabIndex = 27;
            this.PA5LA.TextChanged += new System.EventHandler(this.TextBoxTextChanged);
            // 
            // labelLA5
            // 
            this.labelLA5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelLA5.Location = new System.Drawing.Point(48, 25);
            this.labelLA5.Name = "labelLA5";
            this.labelLA5.Size = new System.Drawing.Size(70, 23);
            this.labelLA5.TabIndex = 28;
            this.labelLA5.Text = "linker Arm";
            this.labelLA5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _gbPhaseAngles50kHz
            // 
            this._gbPhaseAngles50kHz.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._gbPhaseAngles50kHz.Collapsible = false;
            this._gbPhaseAngles50kHz.Controls.Add(this._pbErrorRLRA50);
            this._gbPhaseAngles50kHz.Controls.Add(this.label6);
            this._gbPhaseAngles50kHz.Controls.Add(this.PA50RLRA);
            this._gbPhaseAngles50kHz.Controls.Add(this.labelRLRA50);
            this._gbPhaseAngles50kHz.Controls.Add(this._pbErrorRLLL50);
            this._gbPhaseAngles50kHz.Controls.Add(this.label24);
            this._gbPhaseAngles50kHz.Controls.Add(this.PA50RLLL);
            this._gbPhaseAngles50kHz.Controls.Add(this.labelRLLL50);
            this._gbPhaseAngles50kHz.Controls.Add(this._pbErrorLLLA50);
            this._gbPhaseAngles50kHz.Controls.Add(this.label26);
            this._gbPhaseAngles50kHz.Controls.Add(this.PA50LLLA);
            this._gbPhaseAngles50kHz.Controls.Add(this.labelLLLA50);
            this._gbPhaseAngles50kHz.Controls.Add(this._pbErrorTR50);
            this._gbPhaseAngles50kHz.Controls.Add(this.label28);
            this._gbPhaseAngles50kHz.Controls.Add(this.PA50TR);
            this._gbPhaseAngles50kHz.Controls.Add(this.labelTR50);
            this._gbPhaseAngles50kHz.Controls.Add(this.pbScalePA50);
            this._gbPhaseAngles50kHz.Controls.Add(this._pbErrorRA50);
            this._gbPhaseAngles50kHz.Controls.Add(this.label30);
            this._gbPhaseAngles50kHz.Controls.Add(this.PA50RA);
            this._gbPhaseAngles50kHz.Controls.Add(this.labelRA50);
            this._gbPhaseAngles50kHz.Controls.Add(this._pbErrorRB50);
            this._gbPhaseAngles50kHz.Controls.Add(this.label32);
            this._gbPhaseAngles50kHz.Controls.Add(this.PA50RB);
            this._gbPhaseAngles50kHz.Controls.Add(this.labelRB50);
            this._gbPhaseAngles50kHz.Controls.Add(this._pbErrorLB50);
            this._gbPhaseAngles50kHz.Controls.Add(this.label34);
            this._gbPhaseAngles50kHz.Controls.Add(this.PA50LB);
            this._gbPhaseAngles50kHz.Controls.Add(this.labelLB50);
            this._gbPhaseAngles50kHz.Controls.Add(this._pbErrorLA50);
            this._gbPhaseAngles50kHz.Controls.Add(this.label36);
            this._gbPhaseAngles50kHz.Controls.Add(this.PA50LA);
            this._gbPhaseAngles50kHz.Controls.Add(this.labelLA50);
            this._gbPhaseAngles50kHz.FillWidth = -1;
            this._gbPhaseAngles50kHz.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this._gbPhaseAngles50kHz.GroupBackColor = System.Drawing.Color.White;
            this._gbPhaseAngles50kHz.GroupBackColorLight = System.Drawing.Color.White;
            this._gbPhaseAngles50kHz.GroupBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(179)))), ((int)(((byte)(189)))));
            this._gbPhaseAngles50kHz.IsCollapsed = false;
            this._gbPhaseAngles50kHz.Location = new System.Drawing.Point(200, 1025);
            this._gbPhaseAngles50kHz.MinimumSize = new System.Drawing.Size(270, 260);
            this._gbPhaseAngles50kHz.Name = "_gbPhaseAngles50kHz";
            this._gbPhaseAngles50kHz.NotCollapsedHeight = 0;
            this._gbPhaseAngles50kHz.Size = new System.Drawing.Size(280, 290);
            this._gbPhaseAngles50kHz.TabIndex = 57;
            this._gbPhaseAngles50kHz.TabStop = false;
            this._gbPhaseAngles50kHz.Text = "Phasenwinkel 50 kHz";
            // 
            // _pbErrorRLRA50
            // 
            this._pbErrorRLRA50.Image = ((System.Drawing.Image)(resources.GetObject("_pbErrorRLRA50.Image")));
            this._pbErrorRLRA50.Location = new System.Drawing.Point(220, 207);
            this._pbErrorRLRA50.Name = "_pbErrorRLRA50";
            this._pbErrorRLRA50.Size = new System.Drawing.Size(20, 20);
            this._pbErrorRLRA50.TabIndex = 60;
            this._pbErrorRLRA50.TabStop = false;
            this._pbErrorRLRA50.Visible = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(202, 210);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(12, 13);
            this.label6.TabIndex = 59;
            this.label6.Text = "°";
            // 
            // PA50RLRA
            // 
            this.PA50RLRA.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PA50RLRA.Location = new System.Drawing.Point(127, 206);
            this.PA50RLRA.Name = "PA50RLRA";
            this.PA50RLRA.Size = new System.Drawing.Size(73, 23);
            this.PA50RLRA.TabIndex = 53;
            // 
            // labelRLRA50
            // 
            this.labelRLRA50.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelRLRA50.Location = new System.Drawing.Point(48, 206);
            this.labelRLRA50.Name = "labelRLRA50";
            this.labelRLRA50.Size = new System.Drawing.Size(70, 23);
            this.labelRLRA50.TabIndex = 57;
            this.labelRLRA50.Text = "RB-RA";
            this.labelRLRA50.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _pbErrorRLLL50
            // 
            this._pbErrorRLLL50.Image = ((System.Drawing.Image)(resources.GetObject("_pbErrorRLLL50.Image")));
            this._pbErrorRLLL50.Location = new System.Drawing.Point(220, 238);
            this._pbErrorRLLL50.Name = "_pbErrorRLLL50";
            this._pbErrorRLLL50.Size = new System.Drawing.Size(20, 20);
            this._pbErrorRLLL50.TabIndex = 56;
            this._pbErrorRLLL50.TabStop = false;
            this._pbErrorRLLL50.Visible = false;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label24.Location = new System.Drawing.Point(202, 241);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(12, 13);
            this.label24.TabIndex = 55;
            this.label24.Text = "°";
            // 
            // PA50RLLL
            // 
            this.PA50RLLL.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PA50RLLL.Location = new System.Drawing.Point(127, 236);
            this.PA50RLLL.Name = "PA50RLLL";
            this.PA50RLLL.Size = new System.Drawing.Size(73, 23);
            this.PA50RLLL.TabIndex = 58;
            this.PA50RLLL.TextChanged += new System.EventHandler(this.TextBoxTextChanged);
            // 
            // labelRLLL50
            // 
            this.labelRLLL50.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelRLLL50.Location = new System.Drawing.Point(48, 236);
            this.labelRLLL50.Name = "labelRLLL50";
            this.labelRLLL50.Size = new System.Drawing.Size(70, 23);
            this.labelRLLL50.TabIndex = 54;
            this.labelRLLL50.Text = "RL-LL";
            this.labelRLLL50.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _pbErrorLLLA50
            // 
            this._pbErrorLLLA50.Image = ((System.Drawing.Image)(resources.GetObject("_pbErrorLLLA50.Image")));
            this._pbErrorLLLA50.Location = new System.Drawing.Point(220, 177);
            this._pbErrorLLLA50.Name = "_pbErrorLLLA50";
            this._pbErrorLLLA50.Size = new System.Drawing.Size(20, 20);
            this._pbErrorLLLA50.TabIndex = 52;
            this._pbErrorLLLA50.TabStop = false;
            this._pbErrorLLLA50.Visible = false;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label26.Location = new System.Drawing.Point(202, 180);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(12, 13);
            this.label26.TabIndex = 51;
            this.label26.Text = "°";
            // 
            // PA50LLLA
            // 
            this.PA50LLLA.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PA50LLLA.Location = new System.Drawing.Point(127, 176);
            this.PA50LLLA.Name = "PA50LLLA";
            this.PA50LLLA.Size = new System.Drawing.Size(73, 23);
            this.PA50LLLA.TabIndex = 49;
            this.PA50LLLA.TextChanged += new System.EventHandler(this.TextBoxTextChanged);
            // 
            // labelLLLA50
            // 
            this.labelLLLA50.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelLLLA50.Location = new System.Drawing.Point(48, 176);
            this.labelLLLA50.Name = "labelLLLA50";
            this.labelLLLA50.Size = new System.Drawing.Size(70, 23);
            this.labelLLLA50.TabIndex = 50;
            this.labelLLLA50.Text = "LL-LA";
            this.labelLLLA50.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _pbErrorTR50
            // 
            this._pbErrorTR50.Image = ((System.Drawing.Image)(resources.GetObject("_pbErrorTR50.Image")));
            this._pbErrorTR50.Location = new System.Drawing.Point(220, 147);
            this._pbErrorTR50.Name = "_pbErrorTR50";
            this._pbErrorTR50.Size = new System.Drawing.Size(20, 20);
            this._pbErrorTR50.TabIndex = 48;
            this._pbErrorTR50.TabStop = false;
            this._pbErrorTR50.Visible = false;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label28.Location = new System.Drawing.Point(202, 150);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(12, 13);
            this.label28.TabIndex = 47;
            this.label28.Text = "°";
            // 
            // PA50TR
            // 
            this.PA50TR.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PA50TR.Location = new System.Drawing.Point(127, 145);
            this.PA50TR.Name = "PA50TR";
            this.PA50TR.Size = new System.Drawing.Size(73, 23);
            this.PA50TR.TabIndex = 45;
            this.PA50TR.TextChanged += new System.EventHandler(this.TextBoxTextChanged);
            // 
            // labelTR50
            // 
            this.labelTR50.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTR50.Location = new System.Drawing.Point(48, 145);
            this.labelTR50.Name = "labelTR50";
            this.labelTR50.Size = new System.Drawing.Size(70, 23);
            this.labelTR50.TabIndex = 46;
            this.labelTR50.Text = "Rumpf";
            this.labelTR50.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pbScalePA50
            // 
            this.pbScalePA50.Location = new System.Drawing.Point(14, 265);
            this.pbScalePA50.Margin = new System.Windows.Forms.Padding(0);
            this.pbScalePA50.Name = "pbScalePA50";
            this.pbScalePA50.Size = new System.Drawing.Size(256, 20);
            this.pbScalePA50.TabIndex = 44;
            this.pbScalePA50.TabStop = false;
            // 
            // _pbErrorRA50
            // 
            this._pbErrorRA50.Image = ((System.Drawing.Image)(resources.GetObject("_pbErrorRA50.Image")));
            this._pbErrorRA50.Location = new System.Drawing.Point(220, 56);
            this._pbErrorRA50.Name = "_pbErrorRA50";
            this._pbErrorRA50.Size = new System.Drawing.Size(20, 20);
            this._pbErrorRA50.TabIndex = 42;
            this._pbErrorRA50.TabStop = false;
            this._pbErrorRA50.Visible = false;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label30.Location = new System.Drawing.Point(202, 59);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(12, 13);
            this.label30.TabIndex = 41;
            this.label30.Text = "°";
            // 
            // PA50RA
            // 
            this.PA50RA.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PA50RA.Location = new System.Drawing.Point(127, 55);
            this.PA50RA.Name = "PA50RA";
            this.PA50RA.Size = new System.Drawing.Size(73, 23);
            this.PA50RA.TabIndex = 28;
            this.PA50RA.TextChanged += new System.EventHandler(this.TextBoxTextChanged);
            // 
            // labelRA50
            // 
            this.labelRA50.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelRA50.Location = new System.Drawing.Point(48, 55);
            this.labelRA50.Name = "labelRA50";
            this.labelRA50.Size = new System.Drawing.Size(70, 23);
            this.labelRA50.TabIndex = 40;
            this.labelRA50.Text = "rechter Arm";
            this.labelRA50.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _pbErrorRB50
            // 
            this._pbErrorRB50.Image = ((System.Drawing.Image)(resources.GetObject("_pbErrorRB50.Image")));
            this._pbErrorRB50.Location = new System.Drawing.Point(220, 116);
            this._pbErrorRB50.Name = "_pbErrorRB50";
            this._pbErrorRB50.Size = new System.Drawing.Size(20, 20);
            this._pbErrorRB50.TabIndex = 38;
            this._pbErrorRB50.TabStop = false;
            this._pbErrorRB50.Visible = false;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label32.Location = new System.Drawing.Point(202, 119);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(12, 13);
            this.label32.TabIndex = 37;
            this.label32.Text = "°";
            // 
            // PA50RB
            // 
            this.PA50RB.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PA50RB.Location = new System.Drawing.Point(127, 115);
            this.PA50RB.Name = "PA50RB";
            this.PA50RB.Size = new System.Drawing.Size(73, 23);
            this.PA50RB.TabIndex = 35;
            this.PA50RB.TextChanged += new System.EventHandler(this.TextBoxTextChanged);
            // 
            // labelRB50
            // 
            this.labelRB50.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelRB50.Location = new System.Drawing.Point(48, 115);
            this.labelRB50.Name = "labelRB50";
            this.labelRB50.Size = new System.Drawing.Size(70, 23);
            this.labelRB50.TabIndex = 36;
            this.labelRB50.Text = "rechtes Bein";
            this.labelRB50.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _pbErrorLB50
            // 
            this._pbErrorLB50.Image = ((System.Drawing.Image)(resources.GetObject("_pbErrorLB50.Image")));
            this._pbErrorLB50.Location = new System.Drawing.Point(220, 86);
            this._pbErrorLB50.Name = "_pbErrorLB50";
            this._pbErrorLB50.Size = new System.Drawing.Size(20, 20);
            this._pbErrorLB50.TabIndex = 34;
            this._pbErrorLB50.TabStop = false;
            this._pbErrorLB50.Visible = false;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label34.Location = new System.Drawing.Point(202, 89);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(12, 13);
            this.label34.TabIndex = 33;
            this.label34.Text = "°";
            // 
            // PA50LB
            // 
            this.PA50LB.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PA50LB.Location = new System.Drawing.Point(127, 85);
            this.PA50LB.Name = "PA50LB";
            this.PA50LB.Size = new System.Drawing.Size(73, 23);
            this.PA50LB.TabIndex = 31;
            this.PA50LB.TextChanged += new System.EventHandler(this.TextBoxTextChanged);
            // 
            // labelLB50
            // 
            this.labelLB50.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelLB50.Location = new System.Drawing.Point(48, 85);
            this.labelLB50.Name = "labelLB50";
            this.labelLB50.Size = new System.Drawing.Size(70, 23);
            this.labelLB50.TabIndex = 32;
            this.labelLB50.Text = "linkes Bein";
            this.labelLB50.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _pbErrorLA50
            // 
            this._pbErrorLA50.Image = ((System.Drawing.Image)(resources.GetObject("_pbErrorLA50.Image")));
            this._pbErrorLA50.Location = new System.Drawing.Point(220, 26);
            this._pbErrorLA50.Name = "_pbErrorLA50";
            this._pbErrorLA50.Size = new System.Drawing.Size(20, 20);
            this._pbErrorLA50.TabIndex = 30;
            this._pbErrorLA50.TabStop = false;
            this._pbErrorLA50.Visible = false;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label36.Location = new System.Drawing.Point(202, 29);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(12, 13);
            this.label36.TabIndex = 29;
            this.label36.Text = "°";
            // 
            // PA50LA
            // 
            this.PA50LA.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PA50LA.Location = new System.Drawing.Point(127, 25);
            this.PA50LA.Name = "PA50LA";
            this.PA50LA.Size = new System.Drawing.Size(73, 23);
            this.PA50LA.TabIndex = 27;
            this.PA50LA.TextChanged += new System.EventHandler(this.TextBoxTextChanged);
            // 
            // labelLA50
            // 
            this.labelLA50.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelLA50.Location = new System.Drawing.Point(48, 25);
            this.labelLA50.Name = "labelLA50";
            this.labelLA50.Size = new System.Drawing.Size(70, 23);
            this.labelLA50.TabIndex = 28;
            this.labelLA50.Text = "linker Arm";
            this.labelLA50.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _gbPhaseAngles250kHz
            // 
            this._gbPhaseAngles250kHz.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._gbPhaseAngles250kHz.Collapsible = false;
            this._gbPhaseAngles250kHz.Controls.Add(this._pbErrorRLLL250);
            this._gbPhaseAngles250kHz.Controls.Add(this.label38);
            this._gbPhaseAngles250kHz.Controls.Add(this.PA250RLLL);
            this._gbPhaseAngles250kHz.Controls.Add(this.labelRLLL250);
            this._gbPhaseAngles250kHz.Controls.Add(this._pbErrorLLLA250);
            this._gbPhaseAngles250kHz.Controls.Add(this.label40);
            this._gbPhaseAngles250kHz.Controls.Add(this.PA250LLLA);
            this._gbPhaseAngles250kHz.Controls.Add(this.labelLLLA250);
            this._gbPhaseAngles250kHz.Controls.Add(this._pbErrorTR250);
            this._gbPhaseAngles250kHz.Controls.Add(this.label42);
            this._gbPhaseAngles250kHz.Controls.Add(this.PA250TR);
            this._gbPhaseAngles250kHz.Controls.Add(this.labelTR250);
            this._gbPhaseAngles250kHz.Controls.Add(this.pbScalePA250);
            this._gbPhaseAngles250kHz.Controls.Add(this._pbErrorRA250);
            this._gbPhaseAngles250kHz.Controls.Add(this.label44);
            this._gbPhaseAngles250kHz.Controls.Add(this.PA250RA);
            this._gbPhaseAngles250kHz.Controls.Add(this.labelRA250);
            this._gbPhaseAngles250kHz.Controls.Add(this._pbErrorRB250);
            this._gbPhaseAngles250kHz.Controls.Add(this.label46);
            this._gbPhaseAngles250kHz.Controls.Add(this.PA250RB);
            this._gbPhaseAngles250kHz.Controls.Add(this.labelRB250);
            this._gbPhaseAngles250kHz.Controls.Add(this._pbErrorLB250);
            this._gbPhaseAngles250kHz.Controls.Add(this.label48);
            this._gbPhaseAngles250kHz.Controls.Add(this.PA250LB);
            this._gbPhaseAngles250kHz.Controls.Add(this.labelLB250);
            this._gbPhaseAngles250kHz.Controls.Add(this._pbErrorLA250);
            this._gbPhaseAngles250kHz.Controls.Add(this.label50);
            this._gbPhaseAngles250kHz.Controls.Add(this.PA250LA);
            this._gbPhaseAngles250kHz.Controls.Add(this.labelLA250);
            this._gbPhaseAngles250kHz.FillWidth = -1;
            this._gbPhaseAngles250kHz.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this._gbPhaseAngles250kHz.GroupBackColor = System.Drawing.Color.White;
            this._gbPhaseAngles250kHz.GroupBackColorLight = System.Drawing.Color.White;
            this._gbPhaseAngles250kHz.GroupBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(179)))), ((int)(((byte)(189)))));
            this._gbPhaseAngles250kHz.IsCollapsed = false;
            this._gbPhaseAngles250kHz.Location = new System.Drawing.Point(350, 1335);
            this._gbPhaseAngles250kHz.MinimumSize = new System.Drawing.Size(270, 260);
            this._gbPhaseAngles250kHz.Name = "_gbPhaseAngles250kHz";
            this._gbPhaseAngles250kHz.NotCollapsedHeight = 0;
            this._gbPhaseAngles250kHz.Size = new System.Drawing.Size(280, 260);
            this._gbPhaseAngles250kHz.TabIndex = 58;
            this._gbPhaseAngles250kHz.TabStop = false;
            this._gbPhaseAngles250kHz.Text = "Phasenwinkel 250 kHz";
            // 
            // _pbErrorRLLL250
            // 
            this._pbErrorRLLL250.Image = ((System.Drawing.Image)(resources.GetObject("_pbErrorRLLL250.Image")));
            this._pbErrorRLLL250.Location = new System.Drawing.Point(220, 208);
            this._pbErrorRLLL250.Name = "_pbErrorRLLL250";
            this._pbErrorRLLL250.Size = new System.Drawing.Size(20, 20);
            this._pbErrorRLLL250.TabIndex = 56;
            this._pbErrorRLLL250.TabStop = false;
            this._pbErrorRLLL250.Visible = false;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label38.Location = new System.Drawing.Point(202, 211);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(12, 13);
            this.label38.TabIndex = 55;
            this.label38.Text = "°";
            // 
            // PA250RLLL
            // 
            this.PA250RLLL.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PA250RLLL.Location = new System.Drawing.Point(127, 206);
            this.PA250RLLL.Name = "PA250RLLL";
            this.PA250RLLL.Size = new System.Drawing.Size(73, 23);
            this.PA250RLLL.TabIndex = 53;
            this.PA250RLLL.TextChanged += new System.EventHandler(this.TextBoxTextChanged);
            // 
            // labelRLLL250
            // 
            this.labelRLLL250.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelRLLL250.Location = new System.Drawing.Point(48, 206);
            this.labelRLLL250.Name = "labelRLLL250";
            this.labelRLLL250.Size = new System.Drawing.Size(70, 23);
            this.labelRLLL250.TabIndex = 54;
            this.labelRLLL250.Text = "RL-LL";
            this.labelRLLL250.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _pbErrorLLLA250
            // 
            this._pbErrorLLLA250.Image = ((System.Drawing.Image)(resources.GetObject("_pbErrorLLLA250.Image")));
            this._pbErrorLLLA250.Location = new System.Drawing.Point(220, 177);
            this._pbErrorLLLA250.Name = "_pbErrorLLLA250";
            this._pbErrorLLLA250.Size = new System.Drawing.Size(20, 20);
            this._pbErrorLLLA250.TabIndex = 52;
            this._pbErrorLLLA250.TabStop = false;
            this._pbErrorLLLA250.Visible = false;
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label40.Location = new System.Drawing.Point(202, 180);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(12, 13);
            this.label40.TabIndex = 51;
            this.label40.Text = "°";
            // 
            // PA250LLLA
            // 
            this.PA250LLLA.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PA250LLLA.Location = new System.Drawing.Point(127, 176);
            this.PA250LLLA.Name = "PA250LLLA";
            this.PA250LLLA.Size = new System.Drawing.Size(73, 23);
            this.PA250LLLA.TabIndex = 49;
            this.PA250LLLA.TextChanged += new System.EventHandler(this.TextBoxTextChanged);
            // 
            // labelLLLA250
            // 
            this.labelLLLA250.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelLLLA250.Location = new System.Drawing.Point(48, 176);
            this.labelLLLA250.Name = "labelLLLA250";
            this.labelLLLA250.Size = new System.Drawing.Size(70, 23);
            this.labelLLLA250.TabIndex = 50;
            this.labelLLLA250.Text = "LL-LA";
            this.labelLLLA250.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _pbErrorTR250
            // 
            this._pbErrorTR250.Image = ((System.Drawing.Image)(resources.GetObject("_pbErrorTR250.Image")));
            this._pbErrorTR250.Location = new System.Drawing.Point(220, 147);
            this._pbErrorTR250.Name = "_pbErrorTR250";
            this._pbErrorTR250.Size = new System.Drawing.Size(20, 20);
            this._pbErrorTR250.TabIndex = 48;
            this._pbErrorTR250.TabStop = false;
            this._pbErrorTR250.Visible = false;
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label42.Location = new System.Drawing.Point(202, 150);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(12, 13);
            this.label42.TabIndex = 47;
            this.label42.Text = "°";
            // 
            // PA250TR
            // 
            this.PA250TR.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PA250TR.Location = new System.Drawing.Point(127, 145);
            this.PA250TR.Name = "PA250TR";
            this.PA250TR.Size = new System.Drawing.Size(73, 23);
            this.PA250TR.TabIndex = 45;
            this.PA250TR.TextChanged += new System.EventHandler(this.TextBoxTextChanged);
            // 
            // labelTR250
            // 
            this.labelTR250.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTR250.Location = new System.Drawing.Point(48, 145);
            this.labelTR250.Name = "labelTR250";
            this.labelTR250.Size = new System.Drawing.Size(70, 23);
            this.labelTR250.TabIndex = 46;
            this.labelTR250.Text = "Rumpf";
            this.labelTR250.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pbScalePA250
            // 
            this.pbScalePA250.Location = new System.Drawing.Point(14, 235);
            this.pbScalePA250.Margin = new System.Windows.Forms.Padding(0);
            this.pbScalePA250.Name = "pbScalePA250";
            this.pbScalePA250.Size = new System.Drawing.Size(256, 20);
            this.pbScalePA250.TabIndex = 44;
            this.pbScalePA250.TabStop = false;
            // 
            // _pbErrorRA250
            // 
            this._pbErrorRA250.Image = ((System.Drawing.Image)(resources.GetObject("_pbErrorRA250.Image")));
            this._pbErrorRA250.Location = new System.Drawing.Point(220, 56);
            this._pbErrorRA250.Name = "_pbErrorRA250";
            this._pbErrorRA250.Size = new System.Drawing.Size(20, 20);
            this._pbErrorRA250.TabIndex = 42;
            this._pbErrorRA250.TabStop = false;
            this._pbErrorRA250.Visible = false;
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label44.Location = new System.Drawing.Point(202, 59);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(12, 13);
            this.label44.TabIndex = 41;
            this.label44.Text = "°";
            // 
            // PA250RA
            // 
            this.PA250RA.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PA250RA.Location = new System.Drawing.Point(127, 55);
            this.PA250RA.Name = "PA250RA";
            this.PA250RA.Size = new System.Drawing.Size(73, 23);
            this.PA250RA.TabIndex = 28;
            this.PA250RA.TextChanged += new System.EventHandler(this.TextBoxTextChanged);
            // 
            // labelRA250
            // 
            this.labelRA250.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelRA250.Location = new System.Drawing.Point(48, 55);
            this.labelRA250.Name = "labelRA250";
            this.labelRA250.Size = new System.Drawing.Size(70, 23);
            this.labelRA250.TabIndex = 40;
            this.labelRA250.Text = "rechter Arm";
            this.labelRA250.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _pbErrorRB250
            // 
            this._pbErrorRB250.Image = ((System.Drawing.Image)(resources.GetObject("_pbErrorRB250.Image")));
            this._pbErrorRB250.Location = new System.Drawing.Point(220, 116);
            this._pbErrorRB250.Name = "_pbErrorRB250";
            this._pbErrorRB250.Size = new System.Drawing.Size(20, 20);
            this._pbErrorRB250.TabIndex = 38;
            this._pbErrorRB250.TabStop = false;
            this._pbErrorRB250.Visible = false;
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label46.Location = new System.Drawing.Point(202, 119);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(12, 13);
            this.label46.TabIndex = 37;
            this.label46.Text = "°";
            // 
            // PA250RB
            // 
            this.PA250RB.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PA250RB.Location = new System.Drawing.Point(127, 115);
            this.PA250RB.Name = "PA250RB";
            this.PA250RB.Size = new System.Drawing.Size(73, 23);
            this.PA250RB.TabIndex = 35;
            this.PA250RB.TextChanged += new System.EventHandler(this.TextBoxTextChanged);
            // 
            // labelRB250
            // 
            this.labelRB250.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelRB250.Location = new System.Drawing.Point(48, 115);
            this.labelRB250.Name = "labelRB250";
            this.labelRB250.Size = new System.Drawing.Size(70, 23);
            this.labelRB250.TabIndex = 36;
            this.labelRB250.Text = "rechtes Bein";
            this.labelRB250.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _pbErrorLB250
            // 
            this._pbErrorLB250.Image = ((System.Drawing.Image)(resources.GetObject("_pbErrorLB250.Image")));
            this._pbErrorLB250.Location = new System.Drawing.Point(220, 86);
            this._pbErrorLB250.Name = "_pbErrorLB250";
            this._pbErrorLB250.Size = new System.Drawing.Size(20, 20);
            this._pbErrorLB250.TabIndex = 34;
            this._pbErrorLB250.TabStop = false;
            this._pbErrorLB250.Visible = false;
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label48.Location = new System.Drawing.Point(202, 89);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(12, 13);
            this.label48.TabIndex = 33;
            this.label48.Text = "°";
            // 
            // PA250LB
            // 
            this.PA250LB.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PA250LB.Location = new System.Drawing.Point(127, 85);
            this.PA250LB.Name = "PA250LB";
            this.PA250LB.Size = new System.Drawing.Size(73, 23);
            this.PA250LB.TabIndex = 31;
            this.PA250LB.TextChanged += new System.EventHandler(this.TextBoxTextChanged);
            // 
            // labelLB250
            // 
            this.labelLB250.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelLB250.Location = new System.Drawing.Point(48, 85);
            this.labelLB250.Name = "labelLB250";
            this.labelLB250.Size = new System.Drawing.Size(70, 23);
            this.labelLB250.TabIndex = 32;
            this.labelLB250.Text = "linkes Bein";
            this.labelLB250.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _pbErrorLA250
            // 
            this._pbErrorLA250.Image = ((System.Drawing.Image)(resources.GetObject("_pbErrorLA250.Image")));
            this._pbErrorLA250.Location = new System.Drawing.Point(220, 26);
            this._pbErrorLA250.Name = "_pbErrorLA250";
            this._pbErrorLA250.Size = new System.Drawing.Size(20, 20);
            this._pbErrorLA250.TabIndex = 30;
            this._pbErrorLA250.TabStop = false;
            this._pbErrorLA250.Visible = false;
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label50.Location = new System.Drawing.Point(202, 29);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(12, 13);
            this.label50.TabIndex = 29;
            this.label50.Text = "°";
            // 
            // PA250LA
            // 
            this.PA250LA.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PA250LA.Location = new System.Drawing.Point(127, 25);
            this.PA250LA.Name = "PA250LA";
            this.PA250LA.Size = new System.Drawing.Size(73, 23);
            this.PA250LA.TabIndex = 27;
            this.PA250LA.TextChanged += new System.EventHandler(this.TextBoxTextChanged);
            // 
            // labelLA250
            // 
            this.labelLA250.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelLA250.Location = new System.Drawing.Point(48, 25);
            this.labelLA250.Name = "labelLA250";
            this.labelLA250.Size = new System.Drawing.Size(70, 23);
            this.labelLA250.TabIndex = 28;
            this.labelLA250.Text = "linker Arm";
            this.labelLA250.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ModuleUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this._gbPhaseAngles250kHz);
            this.Controls.Add(this._gbPhaseAngles50kHz);
            this.Controls.Add(this._gbPhaseAngles5kHz);
            this.Controls.Add(this._labelPercentHint);
            this.Controls.Add(this.filledGroupBox1);
            this.Controls.Add(this._gbLeftLeg);
            this.Controls.Add(this._gbLeftArm);
            this.Controls.Add(this._gbRightLeg);
            this.Controls.Add(this._gbRightArm);
            this.Controls.Add(this._gbTrunk);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "ModuleUI";
            this.Size = new System.Drawing.Size(691, 1600);
            this.Controls.SetChildIndex(this._gbTrunk, 0);
            this.Controls.SetChildIndex(this._gbRightArm, 0);
            this.Controls.SetChildIndex(this._gbRightLeg, 0);
            this.Controls.SetChildIndex(this._gbLeftArm, 0);
            this.Controls.SetChildIndex(this._gbLeftLeg, 0);
            this.Controls.SetChildIndex(this.filledGroupBox1, 0);
            this.Controls.SetChildIndex(this._labelPercentHint, 0);
            this.Controls.SetChildIndex(this._gbPhaseAngles5kHz, 0);
            this.Controls.SetChildIndex(this._gbPhaseAngles50kHz, 0);
            this.Controls.SetChildIndex(this._gbPhaseAngles250kHz, 0);
            ((System.ComponentModel.ISupportInitialize)(this._pbErrorVF)).EndInit();
            this._gbTrunk.ResumeLayout(false);
            this._gbTrunk.PerformLayout();
            this._radionPanelProcessDocument.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._pbCompTR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbErrTRFP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbErrTRMM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbErrTRFFM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbErrTRFM)).EndInit();
            this._gbRightArm.ResumeLayout(false);
            this._gbRightArm.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._pbCompRA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbErrorRAFP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbErrorRAMM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbErrorRAFFM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbErrorRAFM)).EndInit();
            this._gbLeftArm.ResumeLayout(false);
            this._gbLeftArm.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._pbCompLA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._prErrorLAFP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._prErrorLAMM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._prErrorLAFFM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._prErrorLAFM)).EndInit();
            this._gbLeftLeg.ResumeLayout(false);
            this._gbLeftLeg.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._pbCompLL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbErrorLLFP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbErrorLLMM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbErrorLLFFM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbErrorLLFM)).EndInit();
            this._gbRightLeg.ResumeLayout(false);
            this._gbRightLeg.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._pbCompRL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbErrorRLFP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbErrorRLMM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbErrorRLFFM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbErrorRLFM)).EndInit();
            this.filledGroupBox1.ResumeLayout(false);
            this.filledGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._pbPTTBW)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbBMMM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbFMFFMScale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbECWICW)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbErrorTBICW)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbErrorTBECW)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbErrorTBTBW)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbErrorTBPT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbErrorTBFFM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbErrorTBMM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbErrorTBBM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbErrorTBFM)).EndInit();
            this._gbPhaseAngles5kHz.ResumeLayout(false);
            this._gbPhaseAngles5kHz.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._pbErrorRLLL5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbErrorLLLA5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbErrorTR5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbScalePA5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbErrorRA5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbErrorRB5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbErrorLB5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbErrorLA5)).EndInit();
            this._gbPhaseAngles50kHz.ResumeLayout(false);
            this._gbPhaseAngles50kHz.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._pbErrorRLRA50)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbErrorRLLL50)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbErrorLLLA50)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbErrorTR50)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbScalePA50)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbErrorRA50)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbErrorRB50)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbErrorLB50)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbErrorLA50)).EndInit();
            this._gbPhaseAngles250kHz.ResumeLayout(false);
            this._gbPhaseAngles250kHz.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._pbErrorRLLL250)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbErrorLLLA250)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbErrorTR250)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbScalePA250)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbErrorRA250)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbErrorRB250)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbErrorLB250)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbErrorLA250)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
