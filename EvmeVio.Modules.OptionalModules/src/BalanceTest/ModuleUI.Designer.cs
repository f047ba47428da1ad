using System;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Statistics;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.GUI.Controls.Modules;
using EvmeVio.GUI.Controls.TouchControls;
using System.Drawing;

namespace EvmeVio.Modules.OptionalModules.BalanceTest
{
    public partial class ModuleUI
    {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModuleUI));
            EvmeVio.GUI.Controls.ScaleStructure scaleStructure1 = new EvmeVio.GUI.Controls.ScaleStructure();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock1 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock2 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock3 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock4 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock5 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock6 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.ScaleStructure scaleStructure2 = new EvmeVio.GUI.Controls.ScaleStructure();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock7 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock8 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock9 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock10 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock11 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock12 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.ScaleStructure scaleStructure3 = new EvmeVio.GUI.Controls.ScaleStructure();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock13 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock14 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock15 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock16 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock17 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock18 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.ScaleStructure scaleStructure4 = new EvmeVio.GUI.Controls.ScaleStructure();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock19 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock20 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock21 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock22 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock23 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock24 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.ScaleStructure scaleStructure5 = new EvmeVio.GUI.Controls.ScaleStructure();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock25 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock26 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock27 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock28 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock29 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock30 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.ScaleStructure scaleStructure6 = new EvmeVio.GUI.Controls.ScaleStructure();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock31 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock32 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock33 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock34 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock35 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock36 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.ScaleStructure scaleStructure7 = new EvmeVio.GUI.Controls.ScaleStructure();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock37 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock38 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock39 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock40 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock41 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock42 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.ScaleStructure scaleStructure8 = new EvmeVio.GUI.Controls.ScaleStructure();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock43 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock44 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock45 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock46 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock47 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock48 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            _headlinePanel = new EvmeVio.GUI.Controls.Modules.ModuleHeadline();
            this._untergruppe = new EvmeVio.GUI.Controls.Common.FilledGroupBox();
            this.badSideIndicatorSLr = new System.Windows.Forms.TextBox();
            this.badSideIndicatorSLl = new System.Windows.Forms.TextBox();
            this.textBoxLeftSL1 = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._labelSuperiorLateral = new System.Windows.Forms.Label();
            this.textBoxLeftSL2 = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.tbDifferenzSuperiorLateral = new System.Windows.Forms.TextBox();
            this.textBoxLeftSL3 = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.textBoxRightSL6 = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.textBoxLeftSL4 = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.textBoxRightSL5 = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.textBoxLeftSL5 = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.textBoxRightSL4 = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.textBoxLeftSL6 = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.textBoxRightSL3 = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.textBoxRightSL1 = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.textBoxRightSL2 = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._pbErrorArmL = new System.Windows.Forms.PictureBox();
            this._pbErrorArmR = new System.Windows.Forms.PictureBox();
            this.badSideIndicatorILr = new System.Windows.Forms.TextBox();
            this.badSideIndicatorALl = new System.Windows.Forms.TextBox();
            this.badSideIndicatorALr = new System.Windows.Forms.TextBox();
            this.badSideIndicatorMEr = new System.Windows.Forms.TextBox();
            this.tbCompositeScoreUpperRight = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.textBoxArmLengthRight = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.textBoxArmLengthLeft = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.badSideIndicatorILl = new System.Windows.Forms.TextBox();
            this.labelArmLength = new System.Windows.Forms.Label();
            this._labelCompositeScoreUpper = new System.Windows.Forms.Label();
            this.badSideIndicatorMEl = new System.Windows.Forms.TextBox();
            this.tbCompositeScoreUpperLeft = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.labelDifferenzO = new System.Windows.Forms.Label();
            this.labelRechtsO = new System.Windows.Forms.Label();
            this.labelLinksO = new System.Windows.Forms.Label();
            this._labelMedial = new System.Windows.Forms.Label();
            this.textBoxLeftM1 = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.textBoxLeftIL1 = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._labelInferiorLateral = new System.Windows.Forms.Label();
            this.textBoxLeftM2 = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.textBoxLeftIL2 = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.tbDifferenzInferiorLateral = new System.Windows.Forms.TextBox();
            this.textBoxLeftM3 = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.tbDifferenzMedial = new System.Windows.Forms.TextBox();
            this.textBoxLeftIL3 = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.textBoxLeftM4 = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.textBoxLeftIL4 = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.textBoxRightIL6 = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.textBoxLeftM5 = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.textBoxRightM6 = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.textBoxLeftIL5 = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.textBoxRightIL5 = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.textBoxLeftM6 = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.textBoxRightM5 = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.textBoxLeftIL6 = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.textBoxRightIL4 = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.textBoxRightM1 = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.textBoxRightM4 = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.textBoxRightIL1 = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.textBoxRightIL3 = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.textBoxRightM2 = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.textBoxRightM3 = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.textBoxRightIL2 = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.filledGroupBox1 = new EvmeVio.GUI.Controls.Common.FilledGroupBox();
            this.badSideIndicatorPMr = new System.Windows.Forms.TextBox();
            this.badSideIndicatorPMl = new System.Windows.Forms.TextBox();
            this.tbDifferenzPosteroMedial = new System.Windows.Forms.TextBox();
            this.textBoxRightPM6 = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.textBoxRightPM5 = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.textBoxRightPM4 = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.textBoxRightPM3 = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.textBoxRightPM2 = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.textBoxRightPM1 = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.textBoxLeftPM6 = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.textBoxLeftPM5 = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.textBoxLeftPM4 = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.textBoxLeftPM3 = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.textBoxLeftPM2 = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._labelPosteroMedial = new System.Windows.Forms.Label();
            this.textBoxLeftPM1 = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.badSideIndicatorANr = new System.Windows.Forms.TextBox();
            this.badSideIndicatorPLr = new System.Windows.Forms.TextBox();
            this.badSideIndicatorANl = new System.Windows.Forms.TextBox();
            this.badSideIndicatorPLl = new System.Windows.Forms.TextBox();
            this.tbDifferenzPosteroLateral = new System.Windows.Forms.TextBox();
            this.tbDifferenzAnterior = new System.Windows.Forms.TextBox();
            this.textBoxRightA6 = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.textBoxRightPL6 = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.textBoxRightA5 = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.textBoxRightPL5 = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.textBoxRightA4 = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.textBoxRightPL4 = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.textBoxRightA3 = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.textBoxRightPL3 = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.textBoxRightA2 = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.textBoxRightPL2 = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.textBoxRightA1 = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.textBoxRightPL1 = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.textBoxLeftA6 = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.textBoxLeftPL6 = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.textBoxLeftA5 = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.textBoxLeftPL5 = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.textBoxLeftA4 = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.textBoxLeftPL4 = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.textBoxLeftA3 = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.textBoxLeftPL3 = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.textBoxLeftA2 = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.textBoxLeftPL2 = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._labelPosteroLateral = new System.Windows.Forms.Label();
            this._labelAnterior = new System.Windows.Forms.Label();
            this.textBoxLeftA1 = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.textBoxLeftPL1 = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._pbErrorLegR = new System.Windows.Forms.PictureBox();
            this._pbErrorLegL = new System.Windows.Forms.PictureBox();
            this.badSideIndicatorBLr = new System.Windows.Forms.TextBox();
            this.badSideIndicatorBLl = new System.Windows.Forms.TextBox();
            this.tbCompositeScoreLowerRight = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.textBoxLegLengthRigth = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.textBoxLegLengthLeft = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.tbCompositeScoreLowerLeft = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.labelLegLength = new System.Windows.Forms.Label();
            this.labelCompositeScoreLower = new System.Windows.Forms.Label();
            this.labelDifferenzU = new System.Windows.Forms.Label();
            this.labelRechtsU = new System.Windows.Forms.Label();
            this.labelLinksU = new System.Windows.Forms.Label();
            this.filledGroupBoxMethod = new EvmeVio.GUI.Controls.Common.FilledGroupBox();
            this.radioButtonMaxlAusSechs = new System.Windows.Forms.RadioButton();
            this.radioButtonMittelwertDerLetztenDrei = new System.Windows.Forms.RadioButton();
            this.filledGroupBox_ResultScales = new EvmeVio.GUI.Controls.Common.FilledGroupBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.tbLSISuperiorLateral = new System.Windows.Forms.TextBox();
            this._tbSDPSuperiorLateral = new System.Windows.Forms.TextBox();
            this._labelSDPSuperiorLateral = new System.Windows.Forms.Label();
            this._scaleControlSuperiorLateral = new EvmeVio.GUI.Controls.Common.ScaleControl2();
            this.label16 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tbLSIPosteroMedial = new System.Windows.Forms.TextBox();
            this._tbSDPPosteroMedial = new System.Windows.Forms.TextBox();
            this._labelSdPPosteroMedial = new System.Windows.Forms.Label();
            this._scaleControlPosteroMedial = new EvmeVio.GUI.Controls.Common.ScaleControl2();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tbLSIPosteroLateral = new System.Windows.Forms.TextBox();
            this.tbLSIAnterior = new System.Windows.Forms.TextBox();
            this._tbSDPPosteroLateral = new System.Windows.Forms.TextBox();
            this._labelSdPPosteroLateral = new System.Windows.Forms.Label();
            this._scaleControlPosteroLateral = new EvmeVio.GUI.Controls.Common.ScaleControl2();
            this._tbSDPAnterior = new System.Windows.Forms.TextBox();
            this._labelSdPAnterior = new System.Windows.Forms.Label();
            this._scaleControlAnterior = new EvmeVio.GUI.Controls.Common.ScaleControl2();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tbLSIBeinlaenge = new System.Windows.Forms.TextBox();
            this.tbLSIArmlaenge = new System.Windows.Forms.TextBox();
            this.tbLSIInferiorLateral = new System.Windows.Forms.TextBox();
            this._tbSDPBeinlaenge = new System.Windows.Forms.TextBox();
            this.tbLSIMedial = new System.Windows.Forms.TextBox();
            this._labelSDPBeinlaenge = new System.Windows.Forms.Label();
            this.labelLSI = new System.Windows.Forms.Label();
            this._scaleControlBeinlange = new EvmeVio.GUI.Controls.Common.ScaleControl2();
            this._tbSDPInferiorLateral = new System.Windows.Forms.TextBox();
            this._labelSDPInferiorLateral = new System.Windows.Forms.Label();
            this._scaleControlInferiorLateral = new EvmeVio.GUI.Controls.Common.ScaleControl2();
            this._tbSDPMedial = new System.Windows.Forms.TextBox();
            this._labelSDPMedial = new System.Windows.Forms.Label();
            this._scaleControlMedial = new EvmeVio.GUI.Controls.Common.ScaleControl2();
            this._tbSDPArmlaenge = new System.Windows.Forms.TextBox();
            this._labelSdPArmlaenge = new System.Windows.Forms.Label();
            this._scaleControlArmlaenge = new EvmeVio.GUI.Controls.Common.ScaleControl2();
            this._buttonClearFields = new System.Windows.Forms.Button();
            this._untergruppe.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._pbErrorArmL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbErrorArmR)).BeginInit();
            this.filledGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._pbErrorLegR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbErrorLegL)).BeginInit();
            this.filledGroupBoxMethod.SuspendLayout();
            this.filledGroupBox_ResultScales.SuspendLayout();
            this.SuspendLayout();
            // 
            // _headlinePanel
            // 
            this._headlinePanel.Headline = "";
            this._headlinePanel.IsActive = false;
            this._headlinePanel.Location = new System.Drawing.Point(0, 0);
            this._headlinePanel.Name = "_headlinePanel";
            this._headlinePanel.Size = new System.Drawing.Size(763, 20);
            this._headlinePanel.TabIndex = 0;
            // 
            // _untergruppe
            // 
            this._untergruppe.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._untergruppe.BackColor = System.Drawing.Color.White;
            this._untergruppe.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this._untergruppe.Collapsible = false;
            this._untergruppe.Controls.Add(this.badSideIndicatorSLr);
            this._untergruppe.Controls.Add(this.badSideIndicatorSLl);
            this._untergruppe.Controls.Add(this.textBoxLeftSL1);
            this._untergruppe.Controls.Add(this._labelSuperiorLateral);
            this._untergruppe.Controls.Add(this.textBoxLeftSL2);
            this._untergruppe.Controls.Add(this.tbDifferenzSuperiorLateral);
            this._untergruppe.Controls.Add(this.textBoxLeftSL3);
            this._untergruppe.Controls.Add(this.textBoxRightSL6);
            this._untergruppe.Controls.Add(this.textBoxLeftSL4);
            this._untergruppe.Controls.Add(this.textBoxRightSL5);
            this._untergruppe.Controls.Add(this.textBoxLeftSL5);
            this._untergruppe.Controls.Add(this.textBoxRightSL4);
            this._untergruppe.Controls.Add(this.textBoxLeftSL6);
            this._untergruppe.Controls.Add(this.textBoxRightSL3);
            this._untergruppe.Controls.Add(this.textBoxRightSL1);
            this._untergruppe.Controls.Add(this.textBoxRightSL2);
            this._untergruppe.Controls.Add(this._pbErrorArmL);
            this._untergruppe.Controls.Add(this._pbErrorArmR);
            this._untergruppe.Controls.Add(this.badSideIndicatorILr);
            this._untergruppe.Controls.Add(this.badSideIndicatorALl);
            this._untergruppe.Controls.Add(this.badSideIndicatorALr);
            this._untergruppe.Controls.Add(this.badSideIndicatorMEr);
            this._untergruppe.Controls.Add(this.tbCompositeScoreUpperRight);
            this._untergruppe.Controls.Add(this.textBoxArmLengthRight);
            this._untergruppe.Controls.Add(this.textBoxArmLengthLeft);
            this._untergruppe.Controls.Add(this.badSideIndicatorILl);
            this._untergruppe.Controls.Add(this.labelArmLength);
            this._untergruppe.Controls.Add(this._labelCompositeScoreUpper);
            this._untergruppe.Controls.Add(this.badSideIndicatorMEl);
            this._untergruppe.Controls.Add(this.tbCompositeScoreUpperLeft);
            this._untergruppe.Controls.Add(this.labelDifferenzO);
            this._untergruppe.Controls.Add(this.labelRechtsO);
            this._untergruppe.Controls.Add(this.labelLinksO);
            this._untergruppe.Controls.Add(this._labelMedial);
            this._untergruppe.Controls.Add(this.textBoxLeftM1);
            this._untergruppe.Controls.Add(this.textBoxLeftIL1);
            this._untergruppe.Controls.Add(this._labelInferiorLateral);
            this._untergruppe.Controls.Add(this.textBoxLeftM2);
            this._untergruppe.Controls.Add(this.textBoxLeftIL2);
            this._untergruppe.Controls.Add(this.tbDifferenzInferiorLateral);
            this._untergruppe.Controls.Add(this.textBoxLeftM3);
            this._untergruppe.Controls.Add(this.tbDifferenzMedial);
            this._untergruppe.Controls.Add(this.textBoxLeftIL3);
            this._untergruppe.Controls.Add(this.textBoxLeftM4);
            this._untergruppe.Controls.Add(this.textBoxLeftIL4);
            this._untergruppe.Controls.Add(this.textBoxRightIL6);
            this._untergruppe.Controls.Add(this.textBoxLeftM5);
            this._untergruppe.Controls.Add(this.textBoxRightM6);
            this._untergruppe.Controls.Add(this.textBoxLeftIL5);
            this._untergruppe.Controls.Add(this.textBoxRightIL5);
            this._untergruppe.Controls.Add(this.textBoxLeftM6);
            this._untergruppe.Controls.Add(this.textBoxRightM5);
            this._untergruppe.Controls.Add(this.textBoxLeftIL6);
            this._untergruppe.Controls.Add(this.textBoxRightIL4);
            this._untergruppe.Controls.Add(this.textBoxRightM1);
            this._untergruppe.Controls.Add(this.textBoxRightM4);
            this._untergruppe.Controls.Add(this.textBoxRightIL1);
            this._untergruppe.Controls.Add(this.textBoxRightIL3);
            this._untergruppe.Controls.Add(this.textBoxRightM2);
            this._untergruppe.Controls.Add(this.textBoxRightM3);
            this._untergruppe.Controls.Add(this.textBoxRightIL2);
            this._untergruppe.FillWidth = -1;
            this._untergruppe.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._untergruppe.GroupBackColor = System.Drawing.Color.White;
            this._untergruppe.GroupBackColorLight = System.Drawing.Color.White;
            this._untergruppe.GroupBorderColor = System.Drawing.Color.FromArgb(169, 179, 189);
            this._untergruppe.IsCollapsed = false;
            this._untergruppe.Location = new System.Drawing.Point(2, 86);
            this._untergruppe.Name = "_untergruppe";
            this._untergruppe.NotCollapsedHeight = 0;
            this._untergruppe.Size = new System.Drawing.Size(761, 203);
            this._untergruppe.TabIndex = 46;
            this._untergruppe.TabStop = false;
            this._untergruppe.Text = "Obere Extremitäten";
            // 
            // badSideIndicatorSLr
            // 
            this.badSideIndicatorSLr.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.badSideIndicatorSLr.Font = new System.Drawing.Font("Wingdings", 13F);
            this.badSideIndicatorSLr.ForeColor = System.Drawing.Color.Red;
            this.badSideIndicatorSLr.Location = new System.Drawing.Point(617, 102);
            this.badSideIndicatorSLr.Name = "badSideIndicatorSLr";
            this.badSideIndicatorSLr.Size = new System.Drawing.Size(22, 20);
            this.badSideIndicatorSLr.TabIndex = 102;
            this.badSideIndicatorSLr.TabStop = false;
            this.badSideIndicatorSLr.Text = "L";
            this.badSideIndicatorSLr.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.badSideIndicatorSLr.Visible = false;
            // 
            // badSideIndicatorSLl
            // 
            this.badSideIndicatorSLl.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.badSideIndicatorSLl.Font = new System.Drawing.Font("Wingdings", 13F);
            this.badSideIndicatorSLl.ForeColor = System.Drawing.Color.Red;
            this.badSideIndicatorSLl.Location = new System.Drawing.Point(370, 102);
            this.badSideIndicatorSLl.Name = "badSideIndicatorSLl";
            this.badSideIndicatorSLl.Size = new System.Drawing.Size(22, 20);
            this.badSideIndicatorSLl.TabIndex = 103;
            this.badSideIndicatorSLl.TabStop = false;
            this.badSideIndicatorSLl.Text = "L";
            this.badSideIndicatorSLl.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.badSideIndicatorSLl.Visible = false;
            // 
            // textBoxLeftSL1
            // 
            this.textBoxLeftSL1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxLeftSL1.Location = new System.Drawing.Point(176, 100);
            this.textBoxLeftSL1.MaxLength = 3;
            this.textBoxLeftSL1.Name = "textBoxLeftSL1";
            this.textBoxLeftSL1.Size = new System.Drawing.Size(27, 21);
            this.textBoxLeftSL1.TabIndex = 5;
            this.textBoxLeftSL1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxLeftSL1.TextChanged += new System.EventHandler(this.ValueChangedUpperLeft);
            // 
            // _labelSuperiorLateral
            // 
            this._labelSuperiorLateral.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._labelSuperiorLateral.AutoSize = true;
            this._labelSuperiorLateral.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelSuperiorLateral.Location = new System.Drawing.Point(77, 106);
            this._labelSuperiorLateral.Name = "_labelSuperiorLateral";
            this._labelSuperiorLateral.Size = new System.Drawing.Size(80, 13);
            this._labelSuperiorLateral.TabIndex = 117;
            this._labelSuperiorLateral.Text = "superior-lateral";
            // 
            // textBoxLeftSL2
            // 
            this.textBoxLeftSL2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxLeftSL2.Location = new System.Drawing.Point(209, 100);
            this.textBoxLeftSL2.MaxLength = 3;
            this.textBoxLeftSL2.Name = "textBoxLeftSL2";
            this.textBoxLeftSL2.Size = new System.Drawing.Size(27, 21);
            this.textBoxLeftSL2.TabIndex = 11;
            this.textBoxLeftSL2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxLeftSL2.TextChanged += new System.EventHandler(this.ValueChangedUpperLeft);
            // 
            // tbDifferenzSuperiorLateral
            // 
            this.tbDifferenzSuperiorLateral.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.tbDifferenzSuperiorLateral.Location = new System.Drawing.Point(656, 100);
            this.tbDifferenzSuperiorLateral.Name = "tbDifferenzSuperiorLateral";
            this.tbDifferenzSuperiorLateral.ReadOnly = true;
            this.tbDifferenzSuperiorLateral.Size = new System.Drawing.Size(40, 21);
            this.tbDifferenzSuperiorLateral.TabIndex = 0;
            this.tbDifferenzSuperiorLateral.TabStop = false;
            this.tbDifferenzSuperiorLateral.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBoxLeftSL3
            // 
            this.textBoxLeftSL3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxLeftSL3.Location = new System.Drawing.Point(242, 100);
            this.textBoxLeftSL3.MaxLength = 3;
            this.textBoxLeftSL3.Name = "textBoxLeftSL3";
            this.textBoxLeftSL3.Size = new System.Drawing.Size(27, 21);
            this.textBoxLeftSL3.TabIndex = 17;
            this.textBoxLeftSL3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxLeftSL3.TextChanged += new System.EventHandler(this.ValueChangedUpperLeft);
            // 
            // textBoxRightSL6
            // 
            this.textBoxRightSL6.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxRightSL6.Location = new System.Drawing.Point(588, 100);
            this.textBoxRightSL6.MaxLength = 3;
            this.textBoxRightSL6.Name = "textBoxRightSL6";
            this.textBoxRightSL6.Size = new System.Drawing.Size(27, 21);
            this.textBoxRightSL6.TabIndex = 38;
            this.textBoxRightSL6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxRightSL6.TextChanged += new System.EventHandler(this.ValueChangedUpperRight);
            // 
            // textBoxLeftSL4
            // 
            this.textBoxLeftSL4.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxLeftSL4.Location = new System.Drawing.Point(275, 100);
            this.textBoxLeftSL4.MaxLength = 3;
            this.textBoxLeftSL4.Name = "textBoxLeftSL4";
            this.textBoxLeftSL4.Size = new System.Drawing.Size(27, 21);
            this.textBoxLeftSL4.TabIndex = 23;
            this.textBoxLeftSL4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxLeftSL4.TextChanged += new System.EventHandler(this.ValueChangedUpperLeft);
            // 
            // textBoxRightSL5
            // 
            this.textBoxRightSL5.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxRightSL5.Location = new System.Drawing.Point(555, 100);
            this.textBoxRightSL5.MaxLength = 3;
            this.textBoxRightSL5.Name = "textBoxRightSL5";
            this.textBoxRightSL5.Size = new System.Drawing.Size(27, 21);
            this.textBoxRightSL5.TabIndex = 32;
            this.textBoxRightSL5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxRightSL5.TextChanged += new System.EventHandler(this.ValueChangedUpperRight);
            // 
            // textBoxLeftSL5
            // 
            this.textBoxLeftSL5.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxLeftSL5.Location = new System.Drawing.Point(308, 100);
            this.textBoxLeftSL5.MaxLength = 3;
            this.textBoxLeftSL5.Name = "textBoxLeftSL5";
            this.textBoxLeftSL5.Size = new System.Drawing.Size(27, 21);
            this.textBoxLeftSL5.TabIndex = 29;
            this.textBoxLeftSL5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxLeftSL5.TextChanged += new System.EventHandler(this.ValueChangedUpperLeft);
            // 
            // textBoxRightSL4
            // 
            this.textBoxRightSL4.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxRightSL4.Location = new System.Drawing.Point(522, 100);
            this.textBoxRightSL4.MaxLength = 3;
            this.textBoxRightSL4.Name = "textBoxRightSL4";
            this.textBoxRightSL4.Size = new System.Drawing.Size(27, 21);
            this.textBoxRightSL4.TabIndex = 26;
            this.textBoxRightSL4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxRightSL4.TextChanged += new System.EventHandler(this.ValueChangedUpperRight);
            // 
            // textBoxLeftSL6
            // 
            this.textBoxLeftSL6.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxLeftSL6.Location = new System.Drawing.Point(341, 100);
            this.textBoxLeftSL6.MaxLength = 3;
            this.textBoxLeftSL6.Name = "textBoxLeftSL6";
            this.textBoxLeftSL6.Size = new System.Drawing.Size(27, 21);
            this.textBoxLeftSL6.TabIndex = 35;
            this.textBoxLeftSL6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxLeftSL6.TextChanged += new System.EventHandler(this.ValueChangedUpperLeft);
            // 
            // textBoxRightSL3
            // 
            this.textBoxRightSL3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxRightSL3.Location = new System.Drawing.Point(489, 100);
            this.textBoxRightSL3.MaxLength = 3;
            this.textBoxRightSL3.Name = "textBoxRightSL3";
            this.textBoxRightSL3.Size = new System.Drawing.Size(27, 21);
            this.textBoxRightSL3.TabIndex = 20;
            this.textBoxRightSL3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxRightSL3.TextChanged += new System.EventHandler(this.ValueChangedUpperRight);
            // 
            // textBoxRightSL1
            // 
            this.textBoxRightSL1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxRightSL1.Location = new System.Drawing.Point(423, 100);
            this.textBoxRightSL1.MaxLength = 3;
            this.textBoxRightSL1.Name = "textBoxRightSL1";
            this.textBoxRightSL1.Size = new System.Drawing.Size(27, 21);
            this.textBoxRightSL1.TabIndex = 8;
            this.textBoxRightSL1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxRightSL1.TextChanged += new System.EventHandler(this.ValueChangedUpperRight);
            // 
            // textBoxRightSL2
            // 
            this.textBoxRightSL2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxRightSL2.Location = new System.Drawing.Point(456, 100);
            this.textBoxRightSL2.MaxLength = 3;
            this.textBoxRightSL2.Name = "textBoxRightSL2";
            this.textBoxRightSL2.Size = new System.Drawing.Size(27, 21);
            this.textBoxRightSL2.TabIndex = 14;
            this.textBoxRightSL2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxRightSL2.TextChanged += new System.EventHandler(this.ValueChangedUpperRight);
            // 
            // _pbErrorArmL
            // 
            this._pbErrorArmL.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this._pbErrorArmL.Image = ((System.Drawing.Image)(resources.GetObject("_pbErrorArmL.Image")));
            this._pbErrorArmL.Location = new System.Drawing.Point(243, 133);
            this._pbErrorArmL.Name = "_pbErrorArmL";
            this._pbErrorArmL.Size = new System.Drawing.Size(20, 20);
            this._pbErrorArmL.TabIndex = 100;
            this._pbErrorArmL.TabStop = false;
            this._pbErrorArmL.Visible = false;
            // 
            // _pbErrorArmR
            // 
            this._pbErrorArmR.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this._pbErrorArmR.Image = ((System.Drawing.Image)(resources.GetObject("_pbErrorArmR.Image")));
            this._pbErrorArmR.Location = new System.Drawing.Point(491, 133);
            this._pbErrorArmR.Name = "_pbErrorArmR";
            this._pbErrorArmR.Size = new System.Drawing.Size(20, 20);
            this._pbErrorArmR.TabIndex = 101;
            this._pbErrorArmR.TabStop = false;
            this._pbErrorArmR.Visible = false;
            // 
            // badSideIndicatorILr
            // 
            this.badSideIndicatorILr.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.badSideIndicatorILr.Font = new System.Drawing.Font("Wingdings", 13F);
            this.badSideIndicatorILr.ForeColor = System.Drawing.Color.Red;
            this.badSideIndicatorILr.Location = new System.Drawing.Point(617, 76);
            this.badSideIndicatorILr.Name = "badSideIndicatorILr";
            this.badSideIndicatorILr.Size = new System.Drawing.Size(22, 20);
            this.badSideIndicatorILr.TabIndex = 0;
            this.badSideIndicatorILr.TabStop = false;
            this.badSideIndicatorILr.Text = "L";
            this.badSideIndicatorILr.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.badSideIndicatorILr.Visible = false;
            // 
            // badSideIndicatorALl
            // 
            this.badSideIndicatorALl.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.badSideIndicatorALl.Font = new System.Drawing.Font("Wingdings", 13F);
            this.badSideIndicatorALl.ForeColor = System.Drawing.Color.Red;
            this.badSideIndicatorALl.Location = new System.Drawing.Point(239, 134);
            this.badSideIndicatorALl.Name = "badSideIndicatorALl";
            this.badSideIndicatorALl.Size = new System.Drawing.Size(22, 20);
            this.badSideIndicatorALl.TabIndex = 0;
            this.badSideIndicatorALl.TabStop = false;
            this.badSideIndicatorALl.Text = "L";
            this.badSideIndicatorALl.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.badSideIndicatorALl.Visible = false;
            // 
            // badSideIndicatorALr
            // 
            this.badSideIndicatorALr.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.badSideIndicatorALr.Font = new System.Drawing.Font("Wingdings", 13F);
            this.badSideIndicatorALr.ForeColor = System.Drawing.Color.Red;
            this.badSideIndicatorALr.Location = new System.Drawing.Point(486, 134);
            this.badSideIndicatorALr.Name = "badSideIndicatorALr";
            this.badSideIndicatorALr.Size = new System.Drawing.Size(22, 20);
            this.badSideIndicatorALr.TabIndex = 0;
            this.badSideIndicatorALr.TabStop = false;
            this.badSideIndicatorALr.Text = "L";
            this.badSideIndicatorALr.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.badSideIndicatorALr.Visible = false;
            // 
            // badSideIndicatorMEr
            // 
            this.badSideIndicatorMEr.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.badSideIndicatorMEr.Font = new System.Drawing.Font("Wingdings", 13F);
            this.badSideIndicatorMEr.ForeColor = System.Drawing.Color.Red;
            this.badSideIndicatorMEr.Location = new System.Drawing.Point(617, 50);
            this.badSideIndicatorMEr.Name = "badSideIndicatorMEr";
            this.badSideIndicatorMEr.Size = new System.Drawing.Size(22, 20);
            this.badSideIndicatorMEr.TabIndex = 0;
            this.badSideIndicatorMEr.TabStop = false;
            this.badSideIndicatorMEr.Text = "L";
            this.badSideIndicatorMEr.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.badSideIndicatorMEr.Visible = false;
            // 
            // tbCompositeScoreUpperRight
            // 
            this.tbCompositeScoreUpperRight.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.tbCompositeScoreUpperRight.Location = new System.Drawing.Point(424, 172);
            this.tbCompositeScoreUpperRight.Name = "tbCompositeScoreUpperRight";
            this.tbCompositeScoreUpperRight.ReadOnly = true;
            this.tbCompositeScoreUpperRight.Size = new System.Drawing.Size(96, 21);
            this.tbCompositeScoreUpperRight.TabIndex = 0;
            this.tbCompositeScoreUpperRight.TabStop = false;
            this.tbCompositeScoreUpperRight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBoxArmLengthRight
            // 
            this.textBoxArmLengthRight.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxArmLengthRight.Location = new System.Drawing.Point(423, 132);
            this.textBoxArmLengthRight.MaxLength = 3;
            this.textBoxArmLengthRight.Name = "textBoxArmLengthRight";
            this.textBoxArmLengthRight.Size = new System.Drawing.Size(59, 21);
            this.textBoxArmLengthRight.TabIndex = 40;
            this.textBoxArmLengthRight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxArmLengthRight.TextChanged += new System.EventHandler(this.OtherParameterChanged);
            // 
            // textBoxArmLengthLeft
            // 
            this.textBoxArmLengthLeft.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxArmLengthLeft.Location = new System.Drawing.Point(176, 132);
            this.textBoxArmLengthLeft.MaxLength = 3;
            this.textBoxArmLengthLeft.Name = "textBoxArmLengthLeft";
            this.textBoxArmLengthLeft.Size = new System.Drawing.Size(60, 21);
            this.textBoxArmLengthLeft.TabIndex = 39;
            this.textBoxArmLengthLeft.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxArmLengthLeft.TextChanged += new System.EventHandler(this.OtherParameterChanged);
            // 
            // badSideIndicatorILl
            // 
            this.badSideIndicatorILl.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.badSideIndicatorILl.Font = new System.Drawing.Font("Wingdings", 13F);
            this.badSideIndicatorILl.ForeColor = System.Drawing.Color.Red;
            this.badSideIndicatorILl.Location = new System.Drawing.Point(370, 76);
            this.badSideIndicatorILl.Name = "badSideIndicatorILl";
            this.badSideIndicatorILl.Size = new System.Drawing.Size(22, 20);
            this.badSideIndicatorILl.TabIndex = 0;
            this.badSideIndicatorILl.TabStop = false;
            this.badSideIndicatorILl.Text = "L";
            this.badSideIndicatorILl.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.badSideIndicatorILl.Visible = false;
            // 
            // labelArmLength
            // 
            this.labelArmLength.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelArmLength.AutoSize = true;
            this.labelArmLength.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelArmLength.Location = new System.Drawing.Point(77, 135);
            this.labelArmLength.Name = "labelArmLength";
            this.labelArmLength.Size = new System.Drawing.Size(52, 13);
            this.labelArmLength.TabIndex = 96;
            this.labelArmLength.Text = "Armlänge";
            // 
            // _labelCompositeScoreUpper
            // 
            this._labelCompositeScoreUpper.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._labelCompositeScoreUpper.AutoSize = true;
            this._labelCompositeScoreUpper.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelCompositeScoreUpper.Location = new System.Drawing.Point(77, 175);
            this._labelCompositeScoreUpper.Name = "_labelCompositeScoreUpper";
            this._labelCompositeScoreUpper.Size = new System.Drawing.Size(91, 13);
            this._labelCompositeScoreUpper.TabIndex = 95;
            this._labelCompositeScoreUpper.Text = "Composite Score:";
            // 
            // badSideIndicatorMEl
            // 
            this.badSideIndicatorMEl.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.badSideIndicatorMEl.Font = new System.Drawing.Font("Wingdings", 13F);
            this.badSideIndicatorMEl.ForeColor = System.Drawing.Color.Red;
            this.badSideIndicatorMEl.Location = new System.Drawing.Point(370, 50);
            this.badSideIndicatorMEl.Name = "badSideIndicatorMEl";
            this.badSideIndicatorMEl.Size = new System.Drawing.Size(22, 20);
            this.badSideIndicatorMEl.TabIndex = 0;
            this.badSideIndicatorMEl.TabStop = false;
            this.badSideIndicatorMEl.Text = "L";
            this.badSideIndicatorMEl.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.badSideIndicatorMEl.Visible = false;
            // 
            // tbCompositeScoreUpperLeft
            // 
            this.tbCompositeScoreUpperLeft.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.tbCompositeScoreUpperLeft.Location = new System.Drawing.Point(177, 172);
            this.tbCompositeScoreUpperLeft.Name = "tbCompositeScoreUpperLeft";
            this.tbCompositeScoreUpperLeft.ReadOnly = true;
            this.tbCompositeScoreUpperLeft.Size = new System.Drawing.Size(96, 21);
            this.tbCompositeScoreUpperLeft.TabIndex = 0;
            this.tbCompositeScoreUpperLeft.TabStop = false;
            this.tbCompositeScoreUpperLeft.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelDifferenzO
            // 
            this.labelDifferenzO.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelDifferenzO.BackColor = System.Drawing.Color.Transparent;
            this.labelDifferenzO.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDifferenzO.ForeColor = System.Drawing.Color.FromArgb(169, 179, 189);
            this.labelDifferenzO.Location = new System.Drawing.Point(640, 21);
            this.labelDifferenzO.Name = "labelDifferenzO";
            this.labelDifferenzO.Size = new System.Drawing.Size(75, 27);
            this.labelDifferenzO.TabIndex = 90;
            this.labelDifferenzO.Text = "Differenz";
            this.labelDifferenzO.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelRechtsO
            // 
            this.labelRechtsO.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelRechtsO.BackColor = System.Drawing.Color.Transparent;
            this.labelRechtsO.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelRechtsO.ForeColor = System.Drawing.Color.FromArgb(169, 179, 189);
            this.labelRechtsO.Location = new System.Drawing.Point(476, 21);
            this.labelRechtsO.Name = "labelRechtsO";
            this.labelRechtsO.Size = new System.Drawing.Size(75, 27);
            this.labelRechtsO.TabIndex = 89;
            this.labelRechtsO.Text = "Rechts";
            this.labelRechtsO.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelLinksO
            // 
            this.labelLinksO.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelLinksO.BackColor = System.Drawing.Color.Transparent;
            this.labelLinksO.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelLinksO.ForeColor = System.Drawing.Color.FromArgb(169, 179, 189);
            this.labelLinksO.Location = new System.Drawing.Point(228, 21);
            this.labelLinksO.Name = "labelLinksO";
            this.labelLinksO.Size = new System.Drawing.Size(75, 27);
            this.labelLinksO.TabIndex = 88;
            this.labelLinksO.Text = "Links";
            this.labelLinksO.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _labelMedial
            // 
            this._labelMedial.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._labelMedial.AutoSize = true;
            this._labelMedial.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelMedial.Location = new System.Drawing.Point(77, 54);
            this._labelMedial.Name = "_labelMedial";
            this._labelMedial.Size = new System.Drawing.Size(37, 13);
            this._labelMedial.TabIndex = 97;
            this._labelMedial.Text = "medial";
            // 
            // textBoxLeftM1
            // 
            this.textBoxLeftM1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxLeftM1.Location = new System.Drawing.Point(176, 48);
            this.textBoxLeftM1.MaxLength = 3;
            this.textBoxLeftM1.Name = "textBoxLeftM1";
            this.textBoxLeftM1.Size = new System.Drawing.Size(27, 21);
            this.textBoxLeftM1.TabIndex = 3;
            this.textBoxLeftM1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxLeftM1.TextChanged += new System.EventHandler(this.ValueChangedUpperLeft);
            // 
            // textBoxLeftIL1
            // 
            this.textBoxLeftIL1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxLeftIL1.Location = new System.Drawing.Point(176, 74);
            this.textBoxLeftIL1.MaxLength = 3;
            this.textBoxLeftIL1.Name = "textBoxLeftIL1";
            this.textBoxLeftIL1.Size = new System.Drawing.Size(27, 21);
            this.textBoxLeftIL1.TabIndex = 4;
            this.textBoxLeftIL1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxLeftIL1.TextChanged += new System.EventHandler(this.ValueChangedUpperLeft);
            // 
            // _labelInferiorLateral
            // 
            this._labelInferiorLateral.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._labelInferiorLateral.AutoSize = true;
            this._labelInferiorLateral.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelInferiorLateral.Location = new System.Drawing.Point(77, 80);
            this._labelInferiorLateral.Name = "_labelInferiorLateral";
            this._labelInferiorLateral.Size = new System.Drawing.Size(75, 13);
            this._labelInferiorLateral.TabIndex = 99;
            this._labelInferiorLateral.Text = "inferior-lateral";
            // 
            // textBoxLeftM2
            // 
            this.textBoxLeftM2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxLeftM2.Location = new System.Drawing.Point(209, 48);
            this.textBoxLeftM2.MaxLength = 3;
            this.textBoxLeftM2.Name = "textBoxLeftM2";
            this.textBoxLeftM2.Size = new System.Drawing.Size(27, 21);
            this.textBoxLeftM2.TabIndex = 9;
            this.textBoxLeftM2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxLeftM2.TextChanged += new System.EventHandler(this.ValueChangedUpperLeft);
            // 
            // textBoxLeftIL2
            // 
            this.textBoxLeftIL2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxLeftIL2.Location = new System.Drawing.Point(209, 74);
            this.textBoxLeftIL2.MaxLength = 3;
            this.textBoxLeftIL2.Name = "textBoxLeftIL2";
            this.textBoxLeftIL2.Size = new System.Drawing.Size(27, 21);
            this.textBoxLeftIL2.TabIndex = 10;
            this.textBoxLeftIL2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxLeftIL2.TextChanged += new System.EventHandler(this.ValueChangedUpperLeft);
            // 
            // tbDifferenzInferiorLateral
            // 
            this.tbDifferenzInferiorLateral.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.tbDifferenzInferiorLateral.Location = new System.Drawing.Point(656, 74);
            this.tbDifferenzInferiorLateral.Name = "tbDifferenzInferiorLateral";
            this.tbDifferenzInferiorLateral.ReadOnly = true;
            this.tbDifferenzInferiorLateral.Size = new System.Drawing.Size(40, 21);
            this.tbDifferenzInferiorLateral.TabIndex = 0;
            this.tbDifferenzInferiorLateral.TabStop = false;
            this.tbDifferenzInferiorLateral.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBoxLeftM3
            // 
            this.textBoxLeftM3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxLeftM3.Location = new System.Drawing.Point(242, 48);
            this.textBoxLeftM3.MaxLength = 3;
            this.textBoxLeftM3.Name = "textBoxLeftM3";
            this.textBoxLeftM3.Size = new System.Drawing.Size(27, 21);
            this.textBoxLeftM3.TabIndex = 15;
            this.textBoxLeftM3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxLeftM3.TextChanged += new System.EventHandler(this.ValueChangedUpperLeft);
            // 
            // tbDifferenzMedial
            // 
            this.tbDifferenzMedial.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.tbDifferenzMedial.Location = new System.Drawing.Point(656, 48);
            this.tbDifferenzMedial.Name = "tbDifferenzMedial";
            this.tbDifferenzMedial.ReadOnly = true;
            this.tbDifferenzMedial.Size = new System.Drawing.Size(40, 21);
            this.tbDifferenzMedial.TabIndex = 0;
            this.tbDifferenzMedial.TabStop = false;
            this.tbDifferenzMedial.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBoxLeftIL3
            // 
            this.textBoxLeftIL3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxLeftIL3.Location = new System.Drawing.Point(242, 74);
            this.textBoxLeftIL3.MaxLength = 3;
            this.textBoxLeftIL3.Name = "textBoxLeftIL3";
            this.textBoxLeftIL3.Size = new System.Drawing.Size(27, 21);
            this.textBoxLeftIL3.TabIndex = 16;
            this.textBoxLeftIL3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxLeftIL3.TextChanged += new System.EventHandler(this.ValueChangedUpperLeft);
            // 
            // textBoxLeftM4
            // 
            this.textBoxLeftM4.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxLeftM4.Location = new System.Drawing.Point(275, 48);
            this.textBoxLeftM4.MaxLength = 3;
            this.textBoxLeftM4.Name = "textBoxLeftM4";
            this.textBoxLeftM4.Size = new System.Drawing.Size(27, 21);
            this.textBoxLeftM4.TabIndex = 21;
            this.textBoxLeftM4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxLeftM4.TextChanged += new System.EventHandler(this.ValueChangedUpperLeft);
            // 
            // textBoxLeftIL4
            // 
            this.textBoxLeftIL4.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxLeftIL4.Location = new System.Drawing.Point(275, 74);
            this.textBoxLeftIL4.MaxLength = 3;
            this.textBoxLeftIL4.Name = "textBoxLeftIL4";
            this.textBoxLeftIL4.Size = new System.Drawing.Size(27, 21);
            this.textBoxLeftIL4.TabIndex = 22;
            this.textBoxLeftIL4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxLeftIL4.TextChanged += new System.EventHandler(this.ValueChangedUpperLeft);
            // 
            // textBoxRightIL6
            // 
            this.textBoxRightIL6.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxRightIL6.Location = new System.Drawing.Point(588, 74);
            this.textBoxRightIL6.MaxLength = 3;
            this.textBoxRightIL6.Name = "textBoxRightIL6";
            this.textBoxRightIL6.Size = new System.Drawing.Size(27, 21);
            this.textBoxRightIL6.TabIndex = 37;
            this.textBoxRightIL6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxRightIL6.TextChanged += new System.EventHandler(this.ValueChangedUpperRight);
            // 
            // textBoxLeftM5
            // 
            this.textBoxLeftM5.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxLeftM5.Location = new System.Drawing.Point(308, 48);
            this.textBoxLeftM5.MaxLength = 3;
            this.textBoxLeftM5.Name = "textBoxLeftM5";
            this.textBoxLeftM5.Size = new System.Drawing.Size(27, 21);
            this.textBoxLeftM5.TabIndex = 27;
            this.textBoxLeftM5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxLeftM5.TextChanged += new System.EventHandler(this.ValueChangedUpperLeft);
            // 
            // textBoxRightM6
            // 
            this.textBoxRightM6.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxRightM6.Location = new System.Drawing.Point(588, 48);
            this.textBoxRightM6.MaxLength = 3;
            this.textBoxRightM6.Name = "textBoxRightM6";
            this.textBoxRightM6.Size = new System.Drawing.Size(27, 21);
            this.textBoxRightM6.TabIndex = 36;
            this.textBoxRightM6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxRightM6.TextChanged += new System.EventHandler(this.ValueChangedUpperRight);
            // 
            // textBoxLeftIL5
            // 
            this.textBoxLeftIL5.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxLeftIL5.Location = new System.Drawing.Point(308, 74);
            this.textBoxLeftIL5.MaxLength = 3;
            this.textBoxLeftIL5.Name = "textBoxLeftIL5";
            this.textBoxLeftIL5.Size = new System.Drawing.Size(27, 21);
            this.textBoxLeftIL5.TabIndex = 28;
            this.textBoxLeftIL5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxLeftIL5.TextChanged += new System.EventHandler(this.ValueChangedUpperLeft);
            // 
            // textBoxRightIL5
            // 
            this.textBoxRightIL5.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxRightIL5.Location = new System.Drawing.Point(555, 74);
            this.textBoxRightIL5.MaxLength = 3;
            this.textBoxRightIL5.Name = "textBoxRightIL5";
            this.textBoxRightIL5.Size = new System.Drawing.Size(27, 21);
            this.textBoxRightIL5.TabIndex = 31;
            this.textBoxRightIL5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxRightIL5.TextChanged += new System.EventHandler(this.ValueChangedUpperRight);
            // 
            // textBoxLeftM6
            // 
            this.textBoxLeftM6.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxLeftM6.Location = new System.Drawing.Point(341, 48);
            this.textBoxLeftM6.MaxLength = 3;
            this.textBoxLeftM6.Name = "textBoxLeftM6";
            this.textBoxLeftM6.Size = new System.Drawing.Size(27, 21);
            this.textBoxLeftM6.TabIndex = 33;
            this.textBoxLeftM6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxLeftM6.TextChanged += new System.EventHandler(this.ValueChangedUpperLeft);
            // 
            // textBoxRightM5
            // 
            this.textBoxRightM5.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxRightM5.Location = new System.Drawing.Point(555, 48);
            this.textBoxRightM5.MaxLength = 3;
            this.textBoxRightM5.Name = "textBoxRightM5";
            this.textBoxRightM5.Size = new System.Drawing.Size(27, 21);
            this.textBoxRightM5.TabIndex = 30;
            this.textBoxRightM5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxRightM5.TextChanged += new System.EventHandler(this.ValueChangedUpperRight);
            // 
            // textBoxLeftIL6
            // 
            this.textBoxLeftIL6.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxLeftIL6.Location = new System.Drawing.Point(341, 74);
            this.textBoxLeftIL6.MaxLength = 3;
            this.textBoxLeftIL6.Name = "textBoxLeftIL6";
            this.textBoxLeftIL6.Size = new System.Drawing.Size(27, 21);
            this.textBoxLeftIL6.TabIndex = 34;
            this.textBoxLeftIL6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxLeftIL6.TextChanged += new System.EventHandler(this.ValueChangedUpperLeft);
            // 
            // textBoxRightIL4
            // 
            this.textBoxRightIL4.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxRightIL4.Location = new System.Drawing.Point(522, 74);
            this.textBoxRightIL4.MaxLength = 3;
            this.textBoxRightIL4.Name = "textBoxRightIL4";
            this.textBoxRightIL4.Size = new System.Drawing.Size(27, 21);
            this.textBoxRightIL4.TabIndex = 25;
            this.textBoxRightIL4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxRightIL4.TextChanged += new System.EventHandler(this.ValueChangedUpperRight);
            // 
            // textBoxRightM1
            // 
            this.textBoxRightM1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxRightM1.Location = new System.Drawing.Point(423, 48);
            this.textBoxRightM1.MaxLength = 3;
            this.textBoxRightM1.Name = "textBoxRightM1";
            this.textBoxRightM1.Size = new System.Drawing.Size(27, 21);
            this.textBoxRightM1.TabIndex = 6;
            this.textBoxRightM1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxRightM1.TextChanged += new System.EventHandler(this.ValueChangedUpperRight);
            // 
            // textBoxRightM4
            // 
            this.textBoxRightM4.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxRightM4.Location = new System.Drawing.Point(522, 48);
            this.textBoxRightM4.MaxLength = 3;
            this.textBoxRightM4.Name = "textBoxRightM4";
            this.textBoxRightM4.Size = new System.Drawing.Size(27, 21);
            this.textBoxRightM4.TabIndex = 24;
            this.textBoxRightM4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxRightM4.TextChanged += new System.EventHandler(this.ValueChangedUpperRight);
            // 
            // textBoxRightIL1
            // 
            this.textBoxRightIL1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxRightIL1.Location = new System.Drawing.Point(423, 74);
            this.textBoxRightIL1.MaxLength = 3;
            this.textBoxRightIL1.Name = "textBoxRightIL1";
            this.textBoxRightIL1.Size = new System.Drawing.Size(27, 21);
            this.textBoxRightIL1.TabIndex = 7;
            this.textBoxRightIL1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxRightIL1.TextChanged += new System.EventHandler(this.ValueChangedUpperRight);
            // 
            // textBoxRightIL3
            // 
            this.textBoxRightIL3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxRightIL3.Location = new System.Drawing.Point(489, 74);
            this.textBoxRightIL3.MaxLength = 3;
            this.textBoxRightIL3.Name = "textBoxRightIL3";
            this.textBoxRightIL3.Size = new System.Drawing.Size(27, 21);
            this.textBoxRightIL3.TabIndex = 19;
            this.textBoxRightIL3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxRightIL3.TextChanged += new System.EventHandler(this.ValueChangedUpperRight);
            // 
            // textBoxRightM2
            // 
            this.textBoxRightM2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxRightM2.Location = new System.Drawing.Point(456, 48);
            this.textBoxRightM2.MaxLength = 3;
            this.textBoxRightM2.Name = "textBoxRightM2";
            this.textBoxRightM2.Size = new System.Drawing.Size(27, 21);
            this.textBoxRightM2.TabIndex = 12;
            this.textBoxRightM2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxRightM2.TextChanged += new System.EventHandler(this.ValueChangedUpperRight);
            // 
            // textBoxRightM3
            // 
            this.textBoxRightM3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxRightM3.Location = new System.Drawing.Point(489, 48);
            this.textBoxRightM3.MaxLength = 3;
            this.textBoxRightM3.Name = "textBoxRightM3";
            this.textBoxRightM3.Size = new System.Drawing.Size(27, 21);
            this.textBoxRightM3.TabIndex = 18;
            this.textBoxRightM3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxRightM3.TextChanged += new System.EventHandler(this.ValueChangedUpperRight);
            // 
            // textBoxRightIL2
            // 
            this.textBoxRightIL2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxRightIL2.Location = new System.Drawing.Point(456, 74);
            this.textBoxRightIL2.MaxLength = 3;
            this.textBoxRightIL2.Name = "textBoxRightIL2";
            this.textBoxRightIL2.Size = new System.Drawing.Size(27, 21);
            this.textBoxRightIL2.TabIndex = 13;
            this.textBoxRightIL2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxRightIL2.TextChanged += new System.EventHandler(this.ValueChangedUpperRight);
            // 
            // filledGroupBox1
            // 
            this.filledGroupBox1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.filledGroupBox1.BackColor = System.Drawing.Color.White;
            this.filledGroupBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.filledGroupBox1.Collapsible = false;
            this.filledGroupBox1.Controls.Add(this.badSideIndicatorPMr);
            this.filledGroupBox1.Controls.Add(this.badSideIndicatorPMl);
            this.filledGroupBox1.Controls.Add(this.tbDifferenzPosteroMedial);
            this.filledGroupBox1.Controls.Add(this.textBoxRightPM6);
            this.filledGroupBox1.Controls.Add(this.textBoxRightPM5);
            this.filledGroupBox1.Controls.Add(this.textBoxRightPM4);
            this.filledGroupBox1.Controls.Add(this.textBoxRightPM3);
            this.filledGroupBox1.Controls.Add(this.textBoxRightPM2);
            this.filledGroupBox1.Controls.Add(this.textBoxRightPM1);
            this.filledGroupBox1.Controls.Add(this.textBoxLeftPM6);
            this.filledGroupBox1.Controls.Add(this.textBoxLeftPM5);
            this.filledGroupBox1.Controls.Add(this.textBoxLeftPM4);
            this.filledGroupBox1.Controls.Add(this.textBoxLeftPM3);
            this.filledGroupBox1.Controls.Add(this.textBoxLeftPM2);
            this.filledGroupBox1.Controls.Add(this._labelPosteroMedial);
            this.filledGroupBox1.Controls.Add(this.textBoxLeftPM1);
            this.filledGroupBox1.Controls.Add(this.badSideIndicatorANr);
            this.filledGroupBox1.Controls.Add(this.badSideIndicatorPLr);
            this.filledGroupBox1.Controls.Add(this.badSideIndicatorANl);
            this.filledGroupBox1.Controls.Add(this.badSideIndicatorPLl);
            this.filledGroupBox1.Controls.Add(this.tbDifferenzPosteroLateral);
            this.filledGroupBox1.Controls.Add(this.tbDifferenzAnterior);
            this.filledGroupBox1.Controls.Add(this.textBoxRightA6);
            this.filledGroupBox1.Controls.Add(this.textBoxRightPL6);
            this.filledGroupBox1.Controls.Add(this.textBoxRightA5);
            this.filledGroupBox1.Controls.Add(this.textBoxRightPL5);
            this.filledGroupBox1.Controls.Add(this.textBoxRightA4);
            this.filledGroupBox1.Controls.Add(this.textBoxRightPL4);
            this.filledGroupBox1.Controls.Add(this.textBoxRightA3);
            this.filledGroupBox1.Controls.Add(this.textBoxRightPL3);
            this.filledGroupBox1.Controls.Add(this.textBoxRightA2);
            this.filledGroupBox1.Controls.Add(this.textBoxRightPL2);
            this.filledGroupBox1.Controls.Add(this.textBoxRightA1);
            this.filledGroupBox1.Controls.Add(this.textBoxRightPL1);
            this.filledGroupBox1.Controls.Add(this.textBoxLeftA6);
            this.filledGroupBox1.Controls.Add(this.textBoxLeftPL6);
            this.filledGroupBox1.Controls.Add(this.textBoxLeftA5);
            this.filledGroupBox1.Controls.Add(this.textBoxLeftPL5);
            this.filledGroupBox1.Controls.Add(this.textBoxLeftA4);
            this.filledGroupBox1.Controls.Add(this.textBoxLeftPL4);
            this.filledGroupBox1.Controls.Add(this.textBoxLeftA3);
            this.filledGroupBox1.Controls.Add(this.textBoxLeftPL3);
            this.filledGroupBox1.Controls.Add(this.textBoxLeftA2);
            this.filledGroupBox1.Controls.Add(this.textBoxLeftPL2);
            this.filledGroupBox1.Controls.Add(this._labelPosteroLateral);
            this.filledGroupBox1.Controls.Add(this._labelAnterior);
            this.filledGroupBox1.Controls.Add(this.textBoxLeftA1);
            this.filledGroupBox1.Controls.Add(this.textBoxLeftPL1);
            this.filledGroupBox1.Controls.Add(this._pbErrorLegR);
            this.filledGroupBox1.Controls.Add(this._pbErrorLegL);
            this.filledGroupBox1.Controls.Add(this.badSideIndicatorBLr);
            this.filledGroupBox1.Controls.Add(this.badSideIndicatorBLl);
            this.filledGroupBox1.Controls.Add(this.tbCompositeScoreLowerRight);
            this.filledGroupBox1.Controls.Add(this.textBoxLegLengthRigth);
            this.filledGroupBox1.Controls.Add(this.textBoxLegLengthLeft);
            this.filledGroupBox1.Controls.Add(this.tbCompositeScoreLowerLeft);
            this.filledGroupBox1.Controls.Add(this.labelLegLength);
            this.filledGroupBox1.Controls.Add(this.labelCompositeScoreLower);
            this.filledGroupBox1.Controls.Add(this.labelDifferenzU);
            this.filledGroupBox1.Controls.Add(this.labelRechtsU);
            this.filledGroupBox1.Controls.Add(this.labelLinksU);
            this.filledGroupBox1.FillWidth = -1;
            this.filledGroupBox1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.filledGroupBox1.GroupBackColor = System.Drawing.Color.White;
            this.filledGroupBox1.GroupBackColorLight = System.Drawing.Color.White;
            this.filledGroupBox1.GroupBorderColor = System.Drawing.Color.FromArgb(169, 179, 189);
            this.filledGroupBox1.IsCollapsed = false;
            this.filledGroupBox1.Location = new System.Drawing.Point(1, 295);
            this.filledGroupBox1.Name = "filledGroupBox1";
            this.filledGroupBox1.NotCollapsedHeight = 0;
            this.filledGroupBox1.Size = new System.Drawing.Size(761, 203);
            this.filledGroupBox1.TabIndex = 47;
            this.filledGroupBox1.TabStop = false;
            this.filledGroupBox1.Text = "Untere Extremitäten";
            // 
            // badSideIndicatorPMr
            // 
            this.badSideIndicatorPMr.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.badSideIndicatorPMr.Font = new System.Drawing.Font("Wingdings", 13F);
            this.badSideIndicatorPMr.ForeColor = System.Drawing.Color.Red;
            this.badSideIndicatorPMr.Location = new System.Drawing.Point(617, 79);
            this.badSideIndicatorPMr.Name = "badSideIndicatorPMr";
            this.badSideIndicatorPMr.Size = new System.Drawing.Size(22, 20);
            this.badSideIndicatorPMr.TabIndex = 153;
            this.badSideIndicatorPMr.TabStop = false;
            this.badSideIndicatorPMr.Text = "L";
            this.badSideIndicatorPMr.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.badSideIndicatorPMr.Visible = false;
            // 
            // badSideIndicatorPMl
            // 
            this.badSideIndicatorPMl.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.badSideIndicatorPMl.Font = new System.Drawing.Font("Wingdings", 13F);
            this.badSideIndicatorPMl.ForeColor = System.Drawing.Color.Red;
            this.badSideIndicatorPMl.Location = new System.Drawing.Point(370, 79);
            this.badSideIndicatorPMl.Name = "badSideIndicatorPMl";
            this.badSideIndicatorPMl.Size = new System.Drawing.Size(22, 20);
            this.badSideIndicatorPMl.TabIndex = 154;
            this.badSideIndicatorPMl.TabStop = false;
            this.badSideIndicatorPMl.Text = "L";
            this.badSideIndicatorPMl.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.badSideIndicatorPMl.Visible = false;
            // 
            // tbDifferenzPosteroMedial
            // 
            this.tbDifferenzPosteroMedial.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.tbDifferenzPosteroMedial.Location = new System.Drawing.Point(658, 77);
            this.tbDifferenzPosteroMedial.Name = "tbDifferenzPosteroMedial";
            this.tbDifferenzPosteroMedial.ReadOnly = true;
            this.tbDifferenzPosteroMedial.Size = new System.Drawing.Size(39, 21);
            this.tbDifferenzPosteroMedial.TabIndex = 155;
            this.tbDifferenzPosteroMedial.TabStop = false;
            this.tbDifferenzPosteroMedial.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBoxRightPM6
            // 
            this.textBoxRightPM6.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxRightPM6.Location = new System.Drawing.Point(588, 77);
            this.textBoxRightPM6.MaxLength = 3;
            this.textBoxRightPM6.Name = "textBoxRightPM6";
            this.textBoxRightPM6.Size = new System.Drawing.Size(27, 21);
            this.textBoxRightPM6.TabIndex = 75;
            this.textBoxRightPM6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxRightPM6.TextChanged += new System.EventHandler(this.ValueChangedLowerRight);
            // 
            // textBoxRightPM5
            // 
            this.textBoxRightPM5.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxRightPM5.Location = new System.Drawing.Point(555, 77);
            this.textBoxRightPM5.MaxLength = 3;
            this.textBoxRightPM5.Name = "textBoxRightPM5";
            this.textBoxRightPM5.Size = new System.Drawing.Size(27, 21);
            this.textBoxRightPM5.TabIndex = 69;
            this.textBoxRightPM5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxRightPM5.TextChanged += new System.EventHandler(this.ValueChangedLowerRight);
            // 
            // textBoxRightPM4
            // 
            this.textBoxRightPM4.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxRightPM4.Location = new System.Drawing.Point(522, 77);
            this.textBoxRightPM4.MaxLength = 3;
            this.textBoxRightPM4.Name = "textBoxRightPM4";
            this.textBoxRightPM4.Size = new System.Drawing.Size(27, 21);
            this.textBoxRightPM4.TabIndex = 63;
            this.textBoxRightPM4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxRightPM4.TextChanged += new System.EventHandler(this.ValueChangedLowerRight);
            // 
            // textBoxRightPM3
            // 
            this.textBoxRightPM3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxRightPM3.Location = new System.Drawing.Point(489, 77);
            this.textBoxRightPM3.MaxLength = 3;
            this.textBoxRightPM3.Name = "textBoxRightPM3";
            this.textBoxRightPM3.Size = new System.Drawing.Size(27, 21);
            this.textBoxRightPM3.TabIndex = 57;
            this.textBoxRightPM3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxRightPM3.TextChanged += new System.EventHandler(this.ValueChangedLowerRight);
            // 
            // textBoxRightPM2
            // 
            this.textBoxRightPM2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxRightPM2.Location = new System.Drawing.Point(456, 77);
            this.textBoxRightPM2.MaxLength = 3;
            this.textBoxRightPM2.Name = "textBoxRightPM2";
            this.textBoxRightPM2.Size = new System.Drawing.Size(27, 21);
            this.textBoxRightPM2.TabIndex = 51;
            this.textBoxRightPM2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxRightPM2.TextChanged += new System.EventHandler(this.ValueChangedLowerRight);
            // 
            // textBoxRightPM1
            // 
            this.textBoxRightPM1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxRightPM1.Location = new System.Drawing.Point(423, 77);
            this.textBoxRightPM1.MaxLength = 3;
            this.textBoxRightPM1.Name = "textBoxRightPM1";
            this.textBoxRightPM1.Size = new System.Drawing.Size(27, 21);
            this.textBoxRightPM1.TabIndex = 45;
            this.textBoxRightPM1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxRightPM1.TextChanged += new System.EventHandler(this.ValueChangedLowerRight);
            // 
            // textBoxLeftPM6
            // 
            this.textBoxLeftPM6.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxLeftPM6.Location = new System.Drawing.Point(341, 77);
            this.textBoxLeftPM6.MaxLength = 3;
            this.textBoxLeftPM6.Name = "textBoxLeftPM6";
            this.textBoxLeftPM6.Size = new System.Drawing.Size(27, 21);
            this.textBoxLeftPM6.TabIndex = 72;
            this.textBoxLeftPM6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxLeftPM6.TextChanged += new System.EventHandler(this.ValueChangedLowerLeft);
            // 
            // textBoxLeftPM5
            // 
            this.textBoxLeftPM5.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxLeftPM5.Location = new System.Drawing.Point(308, 77);
            this.textBoxLeftPM5.MaxLength = 3;
            this.textBoxLeftPM5.Name = "textBoxLeftPM5";
            this.textBoxLeftPM5.Size = new System.Drawing.Size(27, 21);
            this.textBoxLeftPM5.TabIndex = 66;
            this.textBoxLeftPM5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxLeftPM5.TextChanged += new System.EventHandler(this.ValueChangedLowerLeft);
            // 
            // textBoxLeftPM4
            // 
            this.textBoxLeftPM4.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxLeftPM4.Location = new System.Drawing.Point(275, 77);
            this.textBoxLeftPM4.MaxLength = 3;
            this.textBoxLeftPM4.Name = "textBoxLeftPM4";
            this.textBoxLeftPM4.Size = new System.Drawing.Size(27, 21);
            this.textBoxLeftPM4.TabIndex = 60;
            this.textBoxLeftPM4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxLeftPM4.TextChanged += new System.EventHandler(this.ValueChangedLowerLeft);
            // 
            // textBoxLeftPM3
            // 
            this.textBoxLeftPM3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxLeftPM3.Location = new System.Drawing.Point(242, 77);
            this.textBoxLeftPM3.MaxLength = 3;
            this.textBoxLeftPM3.Name = "textBoxLeftPM3";
            this.textBoxLeftPM3.Size = new System.Drawing.Size(27, 21);
            this.textBoxLeftPM3.TabIndex = 54;
            this.textBoxLeftPM3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxLeftPM3.TextChanged += new System.EventHandler(this.ValueChangedLowerLeft);
            // 
            // textBoxLeftPM2
            // 
            this.textBoxLeftPM2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxLeftPM2.Location = new System.Drawing.Point(209, 77);
            this.textBoxLeftPM2.MaxLength = 3;
            this.textBoxLeftPM2.Name = "textBoxLeftPM2";
            this.textBoxLeftPM2.Size = new System.Drawing.Size(27, 21);
            this.textBoxLeftPM2.TabIndex = 48;
            this.textBoxLeftPM2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxLeftPM2.TextChanged += new System.EventHandler(this.ValueChangedLowerLeft);
            // 
            // _labelPosteroMedial
            // 
            this._labelPosteroMedial.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._labelPosteroMedial.AutoSize = true;
            this._labelPosteroMedial.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelPosteroMedial.Location = new System.Drawing.Point(77, 80);
            this._labelPosteroMedial.Name = "_labelPosteroMedial";
            this._labelPosteroMedial.Size = new System.Drawing.Size(78, 13);
            this._labelPosteroMedial.TabIndex = 168;
            this._labelPosteroMedial.Text = "postero-medial";
            // 
            // textBoxLeftPM1
            // 
            this.textBoxLeftPM1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxLeftPM1.Location = new System.Drawing.Point(176, 77);
            this.textBoxLeftPM1.MaxLength = 3;
            this.textBoxLeftPM1.Name = "textBoxLeftPM1";
            this.textBoxLeftPM1.Size = new System.Drawing.Size(27, 21);
            this.textBoxLeftPM1.TabIndex = 42;
            this.textBoxLeftPM1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxLeftPM1.TextChanged += new System.EventHandler(this.ValueChangedLowerLeft);
            // 
            // badSideIndicatorANr
            // 
            this.badSideIndicatorANr.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.badSideIndicatorANr.Font = new System.Drawing.Font("Wingdings", 13F);
            this.badSideIndicatorANr.ForeColor = System.Drawing.Color.Red;
            this.badSideIndicatorANr.Location = new System.Drawing.Point(617, 53);
            this.badSideIndicatorANr.Name = "badSideIndicatorANr";
            this.badSideIndicatorANr.Size = new System.Drawing.Size(22, 20);
            this.badSideIndicatorANr.TabIndex = 106;
            this.badSideIndicatorANr.TabStop = false;
            this.badSideIndicatorANr.Text = "L";
            this.badSideIndicatorANr.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.badSideIndicatorANr.Visible = false;
            // 
            // badSideIndicatorPLr
            // 
            this.badSideIndicatorPLr.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.badSideIndicatorPLr.Font = new System.Drawing.Font("Wingdings", 13F);
            this.badSideIndicatorPLr.ForeColor = System.Drawing.Color.Red;
            this.badSideIndicatorPLr.Location = new System.Drawing.Point(617, 105);
            this.badSideIndicatorPLr.Name = "badSideIndicatorPLr";
            this.badSideIndicatorPLr.Size = new System.Drawing.Size(22, 20);
            this.badSideIndicatorPLr.TabIndex = 107;
            this.badSideIndicatorPLr.TabStop = false;
            this.badSideIndicatorPLr.Text = "L";
            this.badSideIndicatorPLr.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.badSideIndicatorPLr.Visible = false;
            // 
            // badSideIndicatorANl
            // 
            this.badSideIndicatorANl.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.badSideIndicatorANl.Font = new System.Drawing.Font("Wingdings", 13F);
            this.badSideIndicatorANl.ForeColor = System.Drawing.Color.Red;
            this.badSideIndicatorANl.Location = new System.Drawing.Point(370, 53);
            this.badSideIndicatorANl.Name = "badSideIndicatorANl";
            this.badSideIndicatorANl.Size = new System.Drawing.Size(22, 20);
            this.badSideIndicatorANl.TabIndex = 109;
            this.badSideIndicatorANl.TabStop = false;
            this.badSideIndicatorANl.Text = "L";
            this.badSideIndicatorANl.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.badSideIndicatorANl.Visible = false;
            // 
            // badSideIndicatorPLl
            // 
            this.badSideIndicatorPLl.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.badSideIndicatorPLl.Font = new System.Drawing.Font("Wingdings", 13F);
            this.badSideIndicatorPLl.ForeColor = System.Drawing.Color.Red;
            this.badSideIndicatorPLl.Location = new System.Drawing.Point(370, 105);
            this.badSideIndicatorPLl.Name = "badSideIndicatorPLl";
            this.badSideIndicatorPLl.Size = new System.Drawing.Size(22, 20);
            this.badSideIndicatorPLl.TabIndex = 110;
            this.badSideIndicatorPLl.TabStop = false;
            this.badSideIndicatorPLl.Text = "L";
            this.badSideIndicatorPLl.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.badSideIndicatorPLl.Visible = false;
            // 
            // tbDifferenzPosteroLateral
            // 
            this.tbDifferenzPosteroLateral.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.tbDifferenzPosteroLateral.Location = new System.Drawing.Point(658, 103);
            this.tbDifferenzPosteroLateral.Name = "tbDifferenzPosteroLateral";
            this.tbDifferenzPosteroLateral.ReadOnly = true;
            this.tbDifferenzPosteroLateral.Size = new System.Drawing.Size(39, 21);
            this.tbDifferenzPosteroLateral.TabIndex = 111;
            this.tbDifferenzPosteroLateral.TabStop = false;
            this.tbDifferenzPosteroLateral.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tbDifferenzAnterior
            // 
            this.tbDifferenzAnterior.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.tbDifferenzAnterior.Location = new System.Drawing.Point(658, 51);
            this.tbDifferenzAnterior.Name = "tbDifferenzAnterior";
            this.tbDifferenzAnterior.ReadOnly = true;
            this.tbDifferenzAnterior.Size = new System.Drawing.Size(39, 21);
            this.tbDifferenzAnterior.TabIndex = 112;
            this.tbDifferenzAnterior.TabStop = false;
            this.tbDifferenzAnterior.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBoxRightA6
            // 
            this.textBoxRightA6.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxRightA6.Location = new System.Drawing.Point(588, 51);
            this.textBoxRightA6.MaxLength = 3;
            this.textBoxRightA6.Name = "textBoxRightA6";
            this.textBoxRightA6.Size = new System.Drawing.Size(27, 21);
            this.textBoxRightA6.TabIndex = 74;
            this.textBoxRightA6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxRightA6.TextChanged += new System.EventHandler(this.ValueChangedLowerRight);
            // 
            // textBoxRightPL6
            // 
            this.textBoxRightPL6.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxRightPL6.Location = new System.Drawing.Point(588, 103);
            this.textBoxRightPL6.MaxLength = 3;
            this.textBoxRightPL6.Name = "textBoxRightPL6";
            this.textBoxRightPL6.Size = new System.Drawing.Size(27, 21);
            this.textBoxRightPL6.TabIndex = 76;
            this.textBoxRightPL6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxRightPL6.TextChanged += new System.EventHandler(this.ValueChangedLowerRight);
            // 
            // textBoxRightA5
            // 
            this.textBoxRightA5.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxRightA5.Location = new System.Drawing.Point(555, 51);
            this.textBoxRightA5.MaxLength = 3;
            this.textBoxRightA5.Name = "textBoxRightA5";
            this.textBoxRightA5.Size = new System.Drawing.Size(27, 21);
            this.textBoxRightA5.TabIndex = 68;
            this.textBoxRightA5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxRightA5.TextChanged += new System.EventHandler(this.ValueChangedLowerRight);
            // 
            // textBoxRightPL5
            // 
            this.textBoxRightPL5.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxRightPL5.Location = new System.Drawing.Point(555, 103);
            this.textBoxRightPL5.MaxLength = 3;
            this.textBoxRightPL5.Name = "textBoxRightPL5";
            this.textBoxRightPL5.Size = new System.Drawing.Size(27, 21);
            this.textBoxRightPL5.TabIndex = 70;
            this.textBoxRightPL5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxRightPL5.TextChanged += new System.EventHandler(this.ValueChangedLowerRight);
            // 
            // textBoxRightA4
            // 
            this.textBoxRightA4.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxRightA4.Location = new System.Drawing.Point(522, 51);
            this.textBoxRightA4.MaxLength = 3;
            this.textBoxRightA4.Name = "textBoxRightA4";
            this.textBoxRightA4.Size = new System.Drawing.Size(27, 21);
            this.textBoxRightA4.TabIndex = 62;
            this.textBoxRightA4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxRightA4.TextChanged += new System.EventHandler(this.ValueChangedLowerRight);
            // 
            // textBoxRightPL4
            // 
            this.textBoxRightPL4.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxRightPL4.Location = new System.Drawing.Point(522, 103);
            this.textBoxRightPL4.MaxLength = 3;
            this.textBoxRightPL4.Name = "textBoxRightPL4";
            this.textBoxRightPL4.Size = new System.Drawing.Size(27, 21);
            this.textBoxRightPL4.TabIndex = 64;
            this.textBoxRightPL4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxRightPL4.TextChanged += new System.EventHandler(this.ValueChangedLowerRight);
            // 
            // textBoxRightA3
            // 
            this.textBoxRightA3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxRightA3.Location = new System.Drawing.Point(489, 51);
            this.textBoxRightA3.MaxLength = 3;
            this.textBoxRightA3.Name = "textBoxRightA3";
            this.textBoxRightA3.Size = new System.Drawing.Size(27, 21);
            this.textBoxRightA3.TabIndex = 56;
            this.textBoxRightA3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxRightA3.TextChanged += new System.EventHandler(this.ValueChangedLowerRight);
            // 
            // textBoxRightPL3
            // 
            this.textBoxRightPL3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxRightPL3.Location = new System.Drawing.Point(489, 103);
            this.textBoxRightPL3.MaxLength = 3;
            this.textBoxRightPL3.Name = "textBoxRightPL3";
            this.textBoxRightPL3.Size = new System.Drawing.Size(27, 21);
            this.textBoxRightPL3.TabIndex = 58;
            this.textBoxRightPL3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxRightPL3.TextChanged += new System.EventHandler(this.ValueChangedLowerRight);
            // 
            // textBoxRightA2
            // 
            this.textBoxRightA2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxRightA2.Location = new System.Drawing.Point(456, 51);
            this.textBoxRightA2.MaxLength = 3;
            this.textBoxRightA2.Name = "textBoxRightA2";
            this.textBoxRightA2.Size = new System.Drawing.Size(27, 21);
            this.textBoxRightA2.TabIndex = 50;
            this.textBoxRightA2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxRightA2.TextChanged += new System.EventHandler(this.ValueChangedLowerRight);
            // 
            // textBoxRightPL2
            // 
            this.textBoxRightPL2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxRightPL2.Location = new System.Drawing.Point(456, 103);
            this.textBoxRightPL2.MaxLength = 3;
            this.textBoxRightPL2.Name = "textBoxRightPL2";
            this.textBoxRightPL2.Size = new System.Drawing.Size(27, 21);
            this.textBoxRightPL2.TabIndex = 52;
            this.textBoxRightPL2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxRightPL2.TextChanged += new System.EventHandler(this.ValueChangedLowerRight);
            // 
            // textBoxRightA1
            // 
            this.textBoxRightA1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxRightA1.Location = new System.Drawing.Point(423, 51);
            this.textBoxRightA1.MaxLength = 3;
            this.textBoxRightA1.Name = "textBoxRightA1";
            this.textBoxRightA1.Size = new System.Drawing.Size(27, 21);
            this.textBoxRightA1.TabIndex = 44;
            this.textBoxRightA1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxRightA1.TextChanged += new System.EventHandler(this.ValueChangedLowerRight);
            // 
            // textBoxRightPL1
            // 
            this.textBoxRightPL1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxRightPL1.Location = new System.Drawing.Point(423, 103);
            this.textBoxRightPL1.MaxLength = 3;
            this.textBoxRightPL1.Name = "textBoxRightPL1";
            this.textBoxRightPL1.Size = new System.Drawing.Size(27, 21);
            this.textBoxRightPL1.TabIndex = 46;
            this.textBoxRightPL1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxRightPL1.TextChanged += new System.EventHandler(this.ValueChangedLowerRight);
            // 
            // textBoxLeftA6
            // 
            this.textBoxLeftA6.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxLeftA6.Location = new System.Drawing.Point(341, 51);
            this.textBoxLeftA6.MaxLength = 3;
            this.textBoxLeftA6.Name = "textBoxLeftA6";
            this.textBoxLeftA6.Size = new System.Drawing.Size(27, 21);
            this.textBoxLeftA6.TabIndex = 71;
            this.textBoxLeftA6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxLeftA6.TextChanged += new System.EventHandler(this.ValueChangedLowerLeft);
            // 
            // textBoxLeftPL6
            // 
            this.textBoxLeftPL6.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxLeftPL6.Location = new System.Drawing.Point(341, 103);
            this.textBoxLeftPL6.MaxLength = 3;
            this.textBoxLeftPL6.Name = "textBoxLeftPL6";
            this.textBoxLeftPL6.Size = new System.Drawing.Size(27, 21);
            this.textBoxLeftPL6.TabIndex = 73;
            this.textBoxLeftPL6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxLeftPL6.TextChanged += new System.EventHandler(this.ValueChangedLowerLeft);
            // 
            // textBoxLeftA5
            // 
            this.textBoxLeftA5.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxLeftA5.Location = new System.Drawing.Point(308, 51);
            this.textBoxLeftA5.MaxLength = 3;
            this.textBoxLeftA5.Name = "textBoxLeftA5";
            this.textBoxLeftA5.Size = new System.Drawing.Size(27, 21);
            this.textBoxLeftA5.TabIndex = 65;
            this.textBoxLeftA5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxLeftA5.TextChanged += new System.EventHandler(this.ValueChangedLowerLeft);
            // 
            // textBoxLeftPL5
            // 
            this.textBoxLeftPL5.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxLeftPL5.Location = new System.Drawing.Point(308, 103);
            this.textBoxLeftPL5.MaxLength = 3;
            this.textBoxLeftPL5.Name = "textBoxLeftPL5";
            this.textBoxLeftPL5.Size = new System.Drawing.Size(27, 21);
            this.textBoxLeftPL5.TabIndex = 67;
            this.textBoxLeftPL5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxLeftPL5.TextChanged += new System.EventHandler(this.ValueChangedLowerLeft);
            // 
            // textBoxLeftA4
            // 
            this.textBoxLeftA4.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxLeftA4.Location = new System.Drawing.Point(275, 51);
            this.textBoxLeftA4.MaxLength = 3;
            this.textBoxLeftA4.Name = "textBoxLeftA4";
            this.textBoxLeftA4.Size = new System.Drawing.Size(27, 21);
            this.textBoxLeftA4.TabIndex = 59;
            this.textBoxLeftA4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxLeftA4.TextChanged += new System.EventHandler(this.ValueChangedLowerLeft);
            // 
            // textBoxLeftPL4
            // 
            this.textBoxLeftPL4.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxLeftPL4.Location = new System.Drawing.Point(275, 103);
            this.textBoxLeftPL4.MaxLength = 3;
            this.textBoxLeftPL4.Name = "textBoxLeftPL4";
            this.textBoxLeftPL4.Size = new System.Drawing.Size(27, 21);
            this.textBoxLeftPL4.TabIndex = 61;
            this.textBoxLeftPL4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxLeftPL4.TextChanged += new System.EventHandler(this.ValueChangedLowerLeft);
            // 
            // textBoxLeftA3
            // 
            this.textBoxLeftA3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxLeftA3.Location = new System.Drawing.Point(242, 51);
            this.textBoxLeftA3.MaxLength = 3;
            this.textBoxLeftA3.Name = "textBoxLeftA3";
            this.textBoxLeftA3.Size = new System.Drawing.Size(27, 21);
            this.textBoxLeftA3.TabIndex = 53;
            this.textBoxLeftA3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxLeftA3.TextChanged += new System.EventHandler(this.ValueChangedLowerLeft);
            // 
            // textBoxLeftPL3
            // 
            this.textBoxLeftPL3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxLeftPL3.Location = new System.Drawing.Point(242, 103);
            this.textBoxLeftPL3.MaxLength = 3;
            this.textBoxLeftPL3.Name = "textBoxLeftPL3";
            this.textBoxLeftPL3.Size = new System.Drawing.Size(27, 21);
            this.textBoxLeftPL3.TabIndex = 55;
            this.textBoxLeftPL3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxLeftPL3.TextChanged += new System.EventHandler(this.ValueChangedLowerLeft);
            // 
            // textBoxLeftA2
            // 
            this.textBoxLeftA2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxLeftA2.Location = new System.Drawing.Point(209, 51);
            this.textBoxLeftA2.MaxLength = 3;
            this.textBoxLeftA2.Name = "textBoxLeftA2";
            this.textBoxLeftA2.Size = new System.Drawing.Size(27, 21);
            this.textBoxLeftA2.TabIndex = 47;
            this.textBoxLeftA2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxLeftA2.TextChanged += new System.EventHandler(this.ValueChangedLowerLeft);
            // 
            // textBoxLeftPL2
            // 
            this.textBoxLeftPL2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxLeftPL2.Location = new System.Drawing.Point(209, 103);
            this.textBoxLeftPL2.MaxLength = 3;
            this.textBoxLeftPL2.Name = "textBoxLeftPL2";
            this.textBoxLeftPL2.Size = new System.Drawing.Size(27, 21);
            this.textBoxLeftPL2.TabIndex = 49;
            this.textBoxLeftPL2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxLeftPL2.TextChanged += new System.EventHandler(this.ValueChangedLowerLeft);
            // 
            // _labelPosteroLateral
            // 
            this._labelPosteroLateral.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._labelPosteroLateral.AutoSize = true;
            this._labelPosteroLateral.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelPosteroLateral.Location = new System.Drawing.Point(77, 106);
            this._labelPosteroLateral.Name = "_labelPosteroLateral";
            this._labelPosteroLateral.Size = new System.Drawing.Size(78, 13);
            this._labelPosteroLateral.TabIndex = 152;
            this._labelPosteroLateral.Text = "postero-lateral";
            // 
            // _labelAnterior
            // 
            this._labelAnterior.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._labelAnterior.AutoSize = true;
            this._labelAnterior.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelAnterior.Location = new System.Drawing.Point(77, 54);
            this._labelAnterior.Name = "_labelAnterior";
            this._labelAnterior.Size = new System.Drawing.Size(45, 13);
            this._labelAnterior.TabIndex = 151;
            this._labelAnterior.Text = "anterior";
            // 
            // textBoxLeftA1
            // 
            this.textBoxLeftA1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxLeftA1.Location = new System.Drawing.Point(176, 51);
            this.textBoxLeftA1.MaxLength = 3;
            this.textBoxLeftA1.Name = "textBoxLeftA1";
            this.textBoxLeftA1.Size = new System.Drawing.Size(27, 21);
            this.textBoxLeftA1.TabIndex = 41;
            this.textBoxLeftA1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxLeftA1.TextChanged += new System.EventHandler(this.ValueChangedLowerLeft);
            // 
            // textBoxLeftPL1
            // 
            this.textBoxLeftPL1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxLeftPL1.Location = new System.Drawing.Point(176, 103);
            this.textBoxLeftPL1.MaxLength = 3;
            this.textBoxLeftPL1.Name = "textBoxLeftPL1";
            this.textBoxLeftPL1.Size = new System.Drawing.Size(27, 21);
            this.textBoxLeftPL1.TabIndex = 43;
            this.textBoxLeftPL1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxLeftPL1.TextChanged += new System.EventHandler(this.ValueChangedLowerLeft);
            // 
            // _pbErrorLegR
            // 
            this._pbErrorLegR.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this._pbErrorLegR.Image = ((System.Drawing.Image)(resources.GetObject("_pbErrorLegR.Image")));
            this._pbErrorLegR.Location = new System.Drawing.Point(491, 133);
            this._pbErrorLegR.Name = "_pbErrorLegR";
            this._pbErrorLegR.Size = new System.Drawing.Size(20, 20);
            this._pbErrorLegR.TabIndex = 104;
            this._pbErrorLegR.TabStop = false;
            this._pbErrorLegR.Visible = false;
            // 
            // _pbErrorLegL
            // 
            this._pbErrorLegL.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this._pbErrorLegL.Image = ((System.Drawing.Image)(resources.GetObject("_pbErrorLegL.Image")));
            this._pbErrorLegL.Location = new System.Drawing.Point(243, 133);
            this._pbErrorLegL.Name = "_pbErrorLegL";
            this._pbErrorLegL.Size = new System.Drawing.Size(20, 20);
            this._pbErrorLegL.TabIndex = 103;
            this._pbErrorLegL.TabStop = false;
            this._pbErrorLegL.Visible = false;
            // 
            // badSideIndicatorBLr
            // 
            this.badSideIndicatorBLr.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.badSideIndicatorBLr.Font = new System.Drawing.Font("Wingdings", 13F);
            this.badSideIndicatorBLr.ForeColor = System.Drawing.Color.Red;
            this.badSideIndicatorBLr.Location = new System.Drawing.Point(484, 134);
            this.badSideIndicatorBLr.Name = "badSideIndicatorBLr";
            this.badSideIndicatorBLr.Size = new System.Drawing.Size(22, 20);
            this.badSideIndicatorBLr.TabIndex = 0;
            this.badSideIndicatorBLr.TabStop = false;
            this.badSideIndicatorBLr.Text = "L";
            this.badSideIndicatorBLr.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.badSideIndicatorBLr.Visible = false;
            // 
            // badSideIndicatorBLl
            // 
            this.badSideIndicatorBLl.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.badSideIndicatorBLl.Font = new System.Drawing.Font("Wingdings", 13F);
            this.badSideIndicatorBLl.ForeColor = System.Drawing.Color.Red;
            this.badSideIndicatorBLl.Location = new System.Drawing.Point(238, 134);
            this.badSideIndicatorBLl.Name = "badSideIndicatorBLl";
            this.badSideIndicatorBLl.Size = new System.Drawing.Size(22, 20);
            this.badSideIndicatorBLl.TabIndex = 0;
            this.badSideIndicatorBLl.TabStop = false;
            this.badSideIndicatorBLl.Text = "L";
            this.badSideIndicatorBLl.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.badSideIndicatorBLl.Visible = false;
            // 
            // tbCompositeScoreLowerRight
            // 
            this.tbCompositeScoreLowerRight.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.tbCompositeScoreLowerRight.Location = new System.Drawing.Point(422, 172);
            this.tbCompositeScoreLowerRight.Name = "tbCompositeScoreLowerRight";
            this.tbCompositeScoreLowerRight.ReadOnly = true;
            this.tbCompositeScoreLowerRight.Size = new System.Drawing.Size(93, 21);
            this.tbCompositeScoreLowerRight.TabIndex = 0;
            this.tbCompositeScoreLowerRight.TabStop = false;
            this.tbCompositeScoreLowerRight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBoxLegLengthRigth
            // 
            this.textBoxLegLengthRigth.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxLegLengthRigth.Location = new System.Drawing.Point(423, 133);
            this.textBoxLegLengthRigth.MaxLength = 3;
            this.textBoxLegLengthRigth.Name = "textBoxLegLengthRigth";
            this.textBoxLegLengthRigth.Size = new System.Drawing.Size(59, 21);
            this.textBoxLegLengthRigth.TabIndex = 78;
            this.textBoxLegLengthRigth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxLegLengthRigth.TextChanged += new System.EventHandler(this.OtherParameterChanged);
            // 
            // textBoxLegLengthLeft
            // 
            this.textBoxLegLengthLeft.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxLegLengthLeft.Location = new System.Drawing.Point(176, 132);
            this.textBoxLegLengthLeft.MaxLength = 3;
            this.textBoxLegLengthLeft.Name = "textBoxLegLengthLeft";
            this.textBoxLegLengthLeft.Size = new System.Drawing.Size(60, 21);
            this.textBoxLegLengthLeft.TabIndex = 77;
            this.textBoxLegLengthLeft.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxLegLengthLeft.TextChanged += new System.EventHandler(this.OtherParameterChanged);
            // 
            // tbCompositeScoreLowerLeft
            // 
            this.tbCompositeScoreLowerLeft.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.tbCompositeScoreLowerLeft.Location = new System.Drawing.Point(176, 172);
            this.tbCompositeScoreLowerLeft.Name = "tbCompositeScoreLowerLeft";
            this.tbCompositeScoreLowerLeft.ReadOnly = true;
            this.tbCompositeScoreLowerLeft.Size = new System.Drawing.Size(93, 21);
            this.tbCompositeScoreLowerLeft.TabIndex = 0;
            this.tbCompositeScoreLowerLeft.TabStop = false;
            this.tbCompositeScoreLowerLeft.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelLegLength
            // 
            this.labelLegLength.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelLegLength.AutoSize = true;
            this.labelLegLength.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelLegLength.Location = new System.Drawing.Point(77, 135);
            this.labelLegLength.Name = "labelLegLength";
            this.labelLegLength.Size = new System.Drawing.Size(53, 13);
            this.labelLegLength.TabIndex = 99;
            this.labelLegLength.Text = "Beinlänge";
            // 
            // labelCompositeScoreLower
            // 
            this.labelCompositeScoreLower.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelCompositeScoreLower.AutoSize = true;
            this.labelCompositeScoreLower.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCompositeScoreLower.Location = new System.Drawing.Point(77, 175);
            this.labelCompositeScoreLower.Name = "labelCompositeScoreLower";
            this.labelCompositeScoreLower.Size = new System.Drawing.Size(91, 13);
            this.labelCompositeScoreLower.TabIndex = 100;
            this.labelCompositeScoreLower.Text = "Composite Score:";
            // 
            // labelDifferenzU
            // 
            this.labelDifferenzU.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelDifferenzU.BackColor = System.Drawing.Color.Transparent;
            this.labelDifferenzU.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDifferenzU.ForeColor = System.Drawing.Color.FromArgb(169, 179, 189);
            this.labelDifferenzU.Location = new System.Drawing.Point(639, 21);
            this.labelDifferenzU.Name = "labelDifferenzU";
            this.labelDifferenzU.Size = new System.Drawing.Size(75, 27);
            this.labelDifferenzU.TabIndex = 90;
            this.labelDifferenzU.Text = "Differenz";
            this.labelDifferenzU.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelRechtsU
            // 
            this.labelRechtsU.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelRechtsU.BackColor = System.Drawing.Color.Transparent;
            this.labelRechtsU.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelRechtsU.ForeColor = System.Drawing.Color.FromArgb(169, 179, 189);
            this.labelRechtsU.Location = new System.Drawing.Point(474, 21);
            this.labelRechtsU.Name = "labelRechtsU";
            this.labelRechtsU.Size = new System.Drawing.Size(75, 27);
            this.labelRechtsU.TabIndex = 89;
            this.labelRechtsU.Text = "Rechts";
            this.labelRechtsU.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelLinksU
            // 
            this.labelLinksU.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelLinksU.BackColor = System.Drawing.Color.Transparent;
            this.labelLinksU.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelLinksU.ForeColor = System.Drawing.Color.FromArgb(169, 179, 189);
            this.labelLinksU.Location = new System.Drawing.Point(227, 21);
            this.labelLinksU.Name = "labelLinksU";
            this.labelLinksU.Size = new System.Drawing.Size(75, 27);
            this.labelLinksU.TabIndex = 88;
            this.labelLinksU.Text = "Links";
            this.labelLinksU.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // filledGroupBoxMethod
            // 
            this.filledGroupBoxMethod.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.filledGroupBoxMethod.Collapsible = false;
            this.filledGroupBoxMethod.Controls.Add(this._buttonClearFields);
            this.filledGroupBoxMethod.Controls.Add(this.radioButtonMaxlAusSechs);
            this.filledGroupBoxMethod.Controls.Add(this.radioButtonMittelwertDerLetztenDrei);
            this.filledGroupBoxMethod.FillWidth = -1;
            this.filledGroupBoxMethod.GroupBackColor = System.Drawing.Color.White;
            this.filledGroupBoxMethod.GroupBackColorLight = System.Drawing.Color.White;
            this.filledGroupBoxMethod.GroupBorderColor = System.Drawing.Color.FromArgb(169, 179, 189);
            this.filledGroupBoxMethod.IsCollapsed = false;
            this.filledGroupBoxMethod.Location = new System.Drawing.Point(3, 22);
            this.filledGroupBoxMethod.Name = "filledGroupBoxMethod";
            this.filledGroupBoxMethod.NotCollapsedHeight = 0;
            this.filledGroupBoxMethod.Size = new System.Drawing.Size(757, 58);
            this.filledGroupBoxMethod.TabIndex = 48;
            this.filledGroupBoxMethod.TabStop = false;
            this.filledGroupBoxMethod.Text = "Berechnungsmethode";
            // 
            // radioButtonMaxlAusSechs
            // 
            this.radioButtonMaxlAusSechs.Location = new System.Drawing.Point(421, 26);
            this.radioButtonMaxlAusSechs.Name = "radioButtonMaxlAusSechs";
            this.radioButtonMaxlAusSechs.Size = new System.Drawing.Size(177, 17);
            this.radioButtonMaxlAusSechs.TabIndex = 2;
            this.radioButtonMaxlAusSechs.TabStop = true;
            this.radioButtonMaxlAusSechs.Text = "Bester aus sechs";
            this.radioButtonMaxlAusSechs.UseVisualStyleBackColor = true;
            // 
            // radioButtonMittelwertDerLetztenDrei
            // 
            this.radioButtonMittelwertDerLetztenDrei.Location = new System.Drawing.Point(76, 26);
            this.radioButtonMittelwertDerLetztenDrei.Name = "radioButtonMittelwertDerLetztenDrei";
            this.radioButtonMittelwertDerLetztenDrei.Size = new System.Drawing.Size(300, 17);
            this.radioButtonMittelwertDerLetztenDrei.TabIndex = 1;
            this.radioButtonMittelwertDerLetztenDrei.TabStop = true;
            this.radioButtonMittelwertDerLetztenDrei.Text = "Mittelwert der letzten drei";
            this.radioButtonMittelwertDerLetztenDrei.UseVisualStyleBackColor = true;
            this.radioButtonMittelwertDerLetztenDrei.CheckedChanged += new System.EventHandler(this.OtherParameterChanged);
            // 
            // filledGroupBox_ResultScales
            // 
            this.filledGroupBox_ResultScales.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.filledGroupBox_ResultScales.BackColor = System.Drawing.Color.White;
            this.filledGroupBox_ResultScales.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.filledGroupBox_ResultScales.Collapsible = false;
            this.filledGroupBox_ResultScales.Controls.Add(this.label11);
            this.filledGroupBox_ResultScales.Controls.Add(this.label6);
            this.filledGroupBox_ResultScales.Controls.Add(this.tbLSISuperiorLateral);
            this.filledGroupBox_ResultScales.Controls.Add(this._tbSDPSuperiorLateral);
            this.filledGroupBox_ResultScales.Controls.Add(this._labelSDPSuperiorLateral);
            this.filledGroupBox_ResultScales.Controls.Add(this._scaleControlSuperiorLateral);
            this.filledGroupBox_ResultScales.Controls.Add(this.label16);
            this.filledGroupBox_ResultScales.Controls.Add(this.label1);
            this.filledGroupBox_ResultScales.Controls.Add(this.tbLSIPosteroMedial);
            this.filledGroupBox_ResultScales.Controls.Add(this._tbSDPPosteroMedial);
            this.filledGroupBox_ResultScales.Controls.Add(this._labelSdPPosteroMedial);
            this.filledGroupBox_ResultScales.Controls.Add(this._scaleControlPosteroMedial);
            this.filledGroupBox_ResultScales.Controls.Add(this.label14);
            this.filledGroupBox_ResultScales.Controls.Add(this.label15);
            this.filledGroupBox_ResultScales.Controls.Add(this.label3);
            this.filledGroupBox_ResultScales.Controls.Add(this.label2);
            this.filledGroupBox_ResultScales.Controls.Add(this.tbLSIPosteroLateral);
            this.filledGroupBox_ResultScales.Controls.Add(this.tbLSIAnterior);
            this.filledGroupBox_ResultScales.Controls.Add(this._tbSDPPosteroLateral);
            this.filledGroupBox_ResultScales.Controls.Add(this._labelSdPPosteroLateral);
            this.filledGroupBox_ResultScales.Controls.Add(this._scaleControlPosteroLateral);
            this.filledGroupBox_ResultScales.Controls.Add(this._tbSDPAnterior);
            this.filledGroupBox_ResultScales.Controls.Add(this._labelSdPAnterior);
            this.filledGroupBox_ResultScales.Controls.Add(this._scaleControlAnterior);
            this.filledGroupBox_ResultScales.Controls.Add(this.label9);
            this.filledGroupBox_ResultScales.Controls.Add(this.label10);
            this.filledGroupBox_ResultScales.Controls.Add(this.label12);
            this.filledGroupBox_ResultScales.Controls.Add(this.label13);
            this.filledGroupBox_ResultScales.Controls.Add(this.label8);
            this.filledGroupBox_ResultScales.Controls.Add(this.label7);
            this.filledGroupBox_ResultScales.Controls.Add(this.label5);
            this.filledGroupBox_ResultScales.Controls.Add(this.label4);
            this.filledGroupBox_ResultScales.Controls.Add(this.tbLSIBeinlaenge);
            this.filledGroupBox_ResultScales.Controls.Add(this.tbLSIArmlaenge);
            this.filledGroupBox_ResultScales.Controls.Add(this.tbLSIInferiorLateral);
            this.filledGroupBox_ResultScales.Controls.Add(this._tbSDPBeinlaenge);
            this.filledGroupBox_ResultScales.Controls.Add(this.tbLSIMedial);
            this.filledGroupBox_ResultScales.Controls.Add(this._labelSDPBeinlaenge);
            this.filledGroupBox_ResultScales.Controls.Add(this.labelLSI);
            this.filledGroupBox_ResultScales.Controls.Add(this._scaleControlBeinlange);
            this.filledGroupBox_ResultScales.Controls.Add(this._tbSDPInferiorLateral);
            this.filledGroupBox_ResultScales.Controls.Add(this._labelSDPInferiorLateral);
            this.filledGroupBox_ResultScales.Controls.Add(this._scaleControlInferiorLateral);
            this.filledGroupBox_ResultScales.Controls.Add(this._tbSDPMedial);
            this.filledGroupBox_ResultScales.Controls.Add(this._labelSDPMedial);
            this.filledGroupBox_ResultScales.Controls.Add(this._scaleControlMedial);
            this.filledGroupBox_ResultScales.Controls.Add(this._tbSDPArmlaenge);
            this.filledGroupBox_ResultScales.Controls.Add(this._labelSdPArmlaenge);
            this.filledGroupBox_ResultScales.Controls.Add(this._scaleControlArmlaenge);
            this.filledGroupBox_ResultScales.FillWidth = -1;
            this.filledGroupBox_ResultScales.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.filledGroupBox_ResultScales.GroupBackColor = System.Drawing.Color.White;
            this.filledGroupBox_ResultScales.GroupBackColorLight = System.Drawing.Color.White;
            this.filledGroupBox_ResultScales.GroupBorderColor = System.Drawing.Color.FromArgb(169, 179, 189);
            this.filledGroupBox_ResultScales.IsCollapsed = false;
            this.filledGroupBox_ResultScales.Location = new System.Drawing.Point(1, 505);
            this.filledGroupBox_ResultScales.Name = "filledGroupBox_ResultScales";
            this.filledGroupBox_ResultScales.NotCollapsedHeight = 0;
            this.filledGroupBox_ResultScales.Size = new System.Drawing.Size(761, 319);
            this.filledGroupBox_ResultScales.TabIndex = 49;
            this.filledGroupBox_ResultScales.TabStop = false;
            this.filledGroupBox_ResultScales.Text = "Auswertung (Seitendifferenzen)";
            // 
            // label11
            // 
            this.label11.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label11.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(271, 104);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(18, 20);
            this.label11.TabIndex = 165;
            this.label11.Text = "%";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label6
            // 
            this.label6.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label6.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(708, 104);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(18, 20);
            this.label6.TabIndex = 164;
            this.label6.Text = "%";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbLSISuperiorLateral
            // 
            this.tbLSISuperiorLateral.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.tbLSISuperiorLateral.Location = new System.Drawing.Point(656, 104);
            this.tbLSISuperiorLateral.Name = "tbLSISuperiorLateral";
            this.tbLSISuperiorLateral.ReadOnly = true;
            this.tbLSISuperiorLateral.Size = new System.Drawing.Size(48, 21);
            this.tbLSISuperiorLateral.TabIndex = 160;
            this.tbLSISuperiorLateral.TabStop = false;
            this.tbLSISuperiorLateral.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // _tbSDPSuperiorLateral
            // 
            this._tbSDPSuperiorLateral.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._tbSDPSuperiorLateral.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbSDPSuperiorLateral.Location = new System.Drawing.Point(219, 104);
            this._tbSDPSuperiorLateral.Name = "_tbSDPSuperiorLateral";
            this._tbSDPSuperiorLateral.ReadOnly = true;
            this._tbSDPSuperiorLateral.Size = new System.Drawing.Size(50, 23);
            this._tbSDPSuperiorLateral.TabIndex = 161;
            this._tbSDPSuperiorLateral.TabStop = false;
            this._tbSDPSuperiorLateral.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // _labelSDPSuperiorLateral
            // 
            this._labelSDPSuperiorLateral.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._labelSDPSuperiorLateral.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelSDPSuperiorLateral.Location = new System.Drawing.Point(22, 104);
            this._labelSDPSuperiorLateral.Name = "_labelSDPSuperiorLateral";
            this._labelSDPSuperiorLateral.Size = new System.Drawing.Size(187, 20);
            this._labelSDPSuperiorLateral.TabIndex = 163;
            this._labelSDPSuperiorLateral.Text = "superior-lateral";
            this._labelSDPSuperiorLateral.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _scaleControlSuperiorLateral
            // 
            this._scaleControlSuperiorLateral.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._scaleControlSuperiorLateral.Animate = true;
            scaleStructure1.Blocks = new EvmeVio.GUI.Controls.ScaleBlock[] {
                defaultScaleBlock1,
                defaultScaleBlock2,
                defaultScaleBlock3,
                defaultScaleBlock4,
                defaultScaleBlock5,
                defaultScaleBlock6};
            scaleStructure1.Id = null;
            this._scaleControlSuperiorLateral.CustomStructure = scaleStructure1;
            this._scaleControlSuperiorLateral.Location = new System.Drawing.Point(320, 104);
            this._scaleControlSuperiorLateral.Name = "_scaleControlSuperiorLateral";
            this._scaleControlSuperiorLateral.Render1stValue = true;
            this._scaleControlSuperiorLateral.Render2ndValue = false;
            this._scaleControlSuperiorLateral.ScaleStructureType = EvmeVio.Application.Statistics.ScaleType.RedYellowGreenYellowRed;
            this._scaleControlSuperiorLateral.Size = new System.Drawing.Size(303, 21);
            this._scaleControlSuperiorLateral.TabIndex = 162;
            this._scaleControlSuperiorLateral.Value1st = -1;
            this._scaleControlSuperiorLateral.Value2nd = -1;
            // 
            // label16
            // 
            this.label16.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label16.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.Location = new System.Drawing.Point(273, 215);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(18, 20);
            this.label16.TabIndex = 159;
            this.label16.Text = "%";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(707, 215);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(18, 20);
            this.label1.TabIndex = 158;
            this.label1.Text = "%";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbLSIPosteroMedial
            // 
            this.tbLSIPosteroMedial.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.tbLSIPosteroMedial.Location = new System.Drawing.Point(657, 216);
            this.tbLSIPosteroMedial.Name = "tbLSIPosteroMedial";
            this.tbLSIPosteroMedial.ReadOnly = true;
            this.tbLSIPosteroMedial.Size = new System.Drawing.Size(48, 21);
            this.tbLSIPosteroMedial.TabIndex = 154;
            this.tbLSIPosteroMedial.TabStop = false;
            this.tbLSIPosteroMedial.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // _tbSDPPosteroMedial
            // 
            this._tbSDPPosteroMedial.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._tbSDPPosteroMedial.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbSDPPosteroMedial.Location = new System.Drawing.Point(220, 216);
            this._tbSDPPosteroMedial.Name = "_tbSDPPosteroMedial";
            this._tbSDPPosteroMedial.ReadOnly = true;
            this._tbSDPPosteroMedial.Size = new System.Drawing.Size(50, 23);
            this._tbSDPPosteroMedial.TabIndex = 155;
            this._tbSDPPosteroMedial.TabStop = false;
            this._tbSDPPosteroMedial.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // _labelSdPPosteroMedial
            // 
            this._labelSdPPosteroMedial.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._labelSdPPosteroMedial.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelSdPPosteroMedial.Location = new System.Drawing.Point(23, 216);
            this._labelSdPPosteroMedial.Name = "_labelSdPPosteroMedial";
            this._labelSdPPosteroMedial.Size = new System.Drawing.Size(187, 20);
            this._labelSdPPosteroMedial.TabIndex = 157;
            this._labelSdPPosteroMedial.Text = "postero-medial";
            this._labelSdPPosteroMedial.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _scaleControlPosteroMedial
            // 
            this._scaleControlPosteroMedial.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._scaleControlPosteroMedial.Animate = true;
            scaleStructure2.Blocks = new EvmeVio.GUI.Controls.ScaleBlock[] {
                defaultScaleBlock7,
                defaultScaleBlock8,
                defaultScaleBlock9,
                defaultScaleBlock10,
                defaultScaleBlock11,
                defaultScaleBlock12};
            scaleStructure2.Id = null;
            this._scaleControlPosteroMedial.CustomStructure = scaleStructure2;
            this._scaleControlPosteroMedial.Location = new System.Drawing.Point(320, 216);
            this._scaleControlPosteroMedial.Name = "_scaleControlPosteroMedial";
            this._scaleControlPosteroMedial.Render1stValue = true;
            this._scaleControlPosteroMedial.Render2ndValue = false;
            this._scaleControlPosteroMedial.ScaleStructureType = EvmeVio.Application.Statistics.ScaleType.RedYellowGreenYellowRed;
            this._scaleControlPosteroMedial.Size = new System.Drawing.Size(303, 21);
            this._scaleControlPosteroMedial.TabIndex = 156;
            this._scaleControlPosteroMedial.Value1st = -1;
            this._scaleControlPosteroMedial.Value2nd = -1;
            // 
            // label14
            // 
            this.label14.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label14.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(273, 245);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(18, 20);
            this.label14.TabIndex = 153;
            this.label14.Text = "%";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label15
            // 
            this.label15.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label15.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new System.Drawing.Point(273, 187);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(18, 20);
            this.label15.TabIndex = 152;
            this.label15.Text = "%";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(709, 245);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(18, 20);
            this.label3.TabIndex = 150;
            this.label3.Text = "%";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(709, 187);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(18, 20);
            this.label2.TabIndex = 149;
            this.label2.Text = "%";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbLSIPosteroLateral
            // 
            this.tbLSIPosteroLateral.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.tbLSIPosteroLateral.Location = new System.Drawing.Point(657, 245);
            this.tbLSIPosteroLateral.Name = "tbLSIPosteroLateral";
            this.tbLSIPosteroLateral.ReadOnly = true;
            this.tbLSIPosteroLateral.Size = new System.Drawing.Size(48, 21);
            this.tbLSIPosteroLateral.TabIndex = 141;
            this.tbLSIPosteroLateral.TabStop = false;
            this.tbLSIPosteroLateral.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tbLSIAnterior
            // 
            this.tbLSIAnterior.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.tbLSIAnterior.Location = new System.Drawing.Point(657, 187);
            this.tbLSIAnterior.Name = "tbLSIAnterior";
            this.tbLSIAnterior.ReadOnly = true;
            this.tbLSIAnterior.Size = new System.Drawing.Size(48, 21);
            this.tbLSIAnterior.TabIndex = 140;
            this.tbLSIAnterior.TabStop = false;
            this.tbLSIAnterior.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // _tbSDPPosteroLateral
            // 
            this._tbSDPPosteroLateral.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._tbSDPPosteroLateral.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbSDPPosteroLateral.Location = new System.Drawing.Point(220, 245);
            this._tbSDPPosteroLateral.Name = "_tbSDPPosteroLateral";
            this._tbSDPPosteroLateral.ReadOnly = true;
            this._tbSDPPosteroLateral.Size = new System.Drawing.Size(50, 23);
            this._tbSDPPosteroLateral.TabIndex = 139;
            this._tbSDPPosteroLateral.TabStop = false;
            this._tbSDPPosteroLateral.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // _labelSdPPosteroLateral
            // 
            this._labelSdPPosteroLateral.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._labelSdPPosteroLateral.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelSdPPosteroLateral.Location = new System.Drawing.Point(23, 245);
            this._labelSdPPosteroLateral.Name = "_labelSdPPosteroLateral";
            this._labelSdPPosteroLateral.Size = new System.Drawing.Size(187, 20);
            this._labelSdPPosteroLateral.TabIndex = 147;
            this._labelSdPPosteroLateral.Text = "postero-lateral";
            this._labelSdPPosteroLateral.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _scaleControlPosteroLateral
            // 
            this._scaleControlPosteroLateral.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._scaleControlPosteroLateral.Animate = true;
            scaleStructure3.Blocks = new EvmeVio.GUI.Controls.ScaleBlock[] {
                defaultScaleBlock13,
                defaultScaleBlock14,
                defaultScaleBlock15,
                defaultScaleBlock16,
                defaultScaleBlock17,
                defaultScaleBlock18};
            scaleStructure3.Id = null;
            this._scaleControlPosteroLateral.CustomStructure = scaleStructure3;
            this._scaleControlPosteroLateral.Location = new System.Drawing.Point(320, 245);
            this._scaleControlPosteroLateral.Name = "_scaleControlPosteroLateral";
            this._scaleControlPosteroLateral.Render1stValue = true;
            this._scaleControlPosteroLateral.Render2ndValue = false;
            this._scaleControlPosteroLateral.ScaleStructureType = EvmeVio.Application.Statistics.ScaleType.RedYellowGreenYellowRed;
            this._scaleControlPosteroLateral.Size = new System.Drawing.Size(303, 21);
            this._scaleControlPosteroLateral.TabIndex = 146;
            this._scaleControlPosteroLateral.Value1st = -1;
            this._scaleControlPosteroLateral.Value2nd = -1;
            // 
            // _tbSDPAnterior
            // 
            this._tbSDPAnterior.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._tbSDPAnterior.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbSDPAnterior.Location = new System.Drawing.Point(220, 187);
            this._tbSDPAnterior.Name = "_tbSDPAnterior";
            this._tbSDPAnterior.ReadOnly = true;
            this._tbSDPAnterior.Size = new System.Drawing.Size(50, 23);
            this._tbSDPAnterior.TabIndex = 138;
            this._tbSDPAnterior.TabStop = false;
            this._tbSDPAnterior.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // _labelSdPAnterior
            // 
            this._labelSdPAnterior.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._labelSdPAnterior.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelSdPAnterior.Location = new System.Drawing.Point(23, 187);
            this._labelSdPAnterior.Name = "_labelSdPAnterior";
            this._labelSdPAnterior.Size = new System.Drawing.Size(187, 20);
            this._labelSdPAnterior.TabIndex = 145;
            this._labelSdPAnterior.Text = "anterior";
            this._labelSdPAnterior.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _scaleControlAnterior
            // 
            this._scaleControlAnterior.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._scaleControlAnterior.Animate = true;
            scaleStructure4.Blocks = new EvmeVio.GUI.Controls.ScaleBlock[] {
                defaultScaleBlock19,
                defaultScaleBlock20,
                defaultScaleBlock21,
                defaultScaleBlock22,
                defaultScaleBlock23,
                defaultScaleBlock24};
            scaleStructure4.Id = null;
            this._scaleControlAnterior.CustomStructure = scaleStructure4;
            this._scaleControlAnterior.Location = new System.Drawing.Point(320, 187);
            this._scaleControlAnterior.Name = "_scaleControlAnterior";
            this._scaleControlAnterior.Render1stValue = true;
            this._scaleControlAnterior.Render2ndValue = false;
            this._scaleControlAnterior.ScaleStructureType = EvmeVio.Application.Statistics.ScaleType.RedYellowGreenYellowRed;
            this._scaleControlAnterior.Size = new System.Drawing.Size(303, 21);
            this._scaleControlAnterior.TabIndex = 144;
            this._scaleControlAnterior.Value1st = -1;
            this._scaleControlAnterior.Value2nd = -1;
            // 
            // label9
            // 
            this.label9.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label9.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(273, 281);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(18, 20);
            this.label9.TabIndex = 135;
            this.label9.Text = "%";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label10
            // 
            this.label10.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label10.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(271, 76);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(18, 20);
            this.label10.TabIndex = 134;
            this.label10.Text = "%";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label12
            // 
            this.label12.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label12.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(271, 47);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(18, 20);
            this.label12.TabIndex = 132;
            this.label12.Text = "%";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label13
            // 
            this.label13.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label13.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(271, 141);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(18, 20);
            this.label13.TabIndex = 131;
            this.label13.Text = "%";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label8
            // 
            this.label8.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label8.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(709, 281);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(18, 20);
            this.label8.TabIndex = 127;
            this.label8.Text = "%";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label7
            // 
            this.label7.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label7.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(708, 76);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(18, 20);
            this.label7.TabIndex = 126;
            this.label7.Text = "%";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(708, 47);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(18, 20);
            this.label5.TabIndex = 124;
            this.label5.Text = "%";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(708, 141);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(18, 20);
            this.label4.TabIndex = 123;
            this.label4.Text = "%";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbLSIBeinlaenge
            // 
            this.tbLSIBeinlaenge.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.tbLSIBeinlaenge.Location = new System.Drawing.Point(657, 281);
            this.tbLSIBeinlaenge.Name = "tbLSIBeinlaenge";
            this.tbLSIBeinlaenge.ReadOnly = true;
            this.tbLSIBeinlaenge.Size = new System.Drawing.Size(48, 21);
            this.tbLSIBeinlaenge.TabIndex = 0;
            this.tbLSIBeinlaenge.TabStop = false;
            this.tbLSIBeinlaenge.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tbLSIArmlaenge
            // 
            this.tbLSIArmlaenge.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.tbLSIArmlaenge.Location = new System.Drawing.Point(656, 140);
            this.tbLSIArmlaenge.Name = "tbLSIArmlaenge";
            this.tbLSIArmlaenge.ReadOnly = true;
            this.tbLSIArmlaenge.Size = new System.Drawing.Size(48, 21);
            this.tbLSIArmlaenge.TabIndex = 0;
            this.tbLSIArmlaenge.TabStop = false;
            this.tbLSIArmlaenge.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tbLSIInferiorLateral
            // 
            this.tbLSIInferiorLateral.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.tbLSIInferiorLateral.Location = new System.Drawing.Point(656, 75);
            this.tbLSIInferiorLateral.Name = "tbLSIInferiorLateral";
            this.tbLSIInferiorLateral.ReadOnly = true;
            this.tbLSIInferiorLateral.Size = new System.Drawing.Size(48, 21);
            this.tbLSIInferiorLateral.TabIndex = 0;
            this.tbLSIInferiorLateral.TabStop = false;
            this.tbLSIInferiorLateral.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // _tbSDPBeinlaenge
            // 
            this._tbSDPBeinlaenge.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._tbSDPBeinlaenge.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbSDPBeinlaenge.Location = new System.Drawing.Point(220, 281);
            this._tbSDPBeinlaenge.Name = "_tbSDPBeinlaenge";
            this._tbSDPBeinlaenge.ReadOnly = true;
            this._tbSDPBeinlaenge.Size = new System.Drawing.Size(50, 23);
            this._tbSDPBeinlaenge.TabIndex = 0;
            this._tbSDPBeinlaenge.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tbLSIMedial
            // 
            this.tbLSIMedial.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.tbLSIMedial.Location = new System.Drawing.Point(656, 46);
            this.tbLSIMedial.Name = "tbLSIMedial";
            this.tbLSIMedial.ReadOnly = true;
            this.tbLSIMedial.Size = new System.Drawing.Size(48, 21);
            this.tbLSIMedial.TabIndex = 0;
            this.tbLSIMedial.TabStop = false;
            this.tbLSIMedial.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // _labelSDPBeinlaenge
            // 
            this._labelSDPBeinlaenge.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._labelSDPBeinlaenge.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelSDPBeinlaenge.Location = new System.Drawing.Point(23, 281);
            this._labelSDPBeinlaenge.Name = "_labelSDPBeinlaenge";
            this._labelSDPBeinlaenge.Size = new System.Drawing.Size(187, 20);
            this._labelSDPBeinlaenge.TabIndex = 42;
            this._labelSDPBeinlaenge.Text = "Beinlänge";
            this._labelSDPBeinlaenge.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelLSI
            // 
            this.labelLSI.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelLSI.BackColor = System.Drawing.Color.Transparent;
            this.labelLSI.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelLSI.ForeColor = System.Drawing.Color.FromArgb(169, 179, 189);
            this.labelLSI.Location = new System.Drawing.Point(641, 16);
            this.labelLSI.Name = "labelLSI";
            this.labelLSI.Size = new System.Drawing.Size(75, 27);
            this.labelLSI.TabIndex = 110;
            this.labelLSI.Text = "LSI";
            this.labelLSI.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _scaleControlBeinlange
            // 
            this._scaleControlBeinlange.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._scaleControlBeinlange.Animate = true;
            scaleStructure5.Blocks = new EvmeVio.GUI.Controls.ScaleBlock[] {
                defaultScaleBlock25,
                defaultScaleBlock26,
                defaultScaleBlock27,
                defaultScaleBlock28,
                defaultScaleBlock29,
                defaultScaleBlock30};
            scaleStructure5.Id = null;
            this._scaleControlBeinlange.CustomStructure = scaleStructure5;
            this._scaleControlBeinlange.Location = new System.Drawing.Point(320, 281);
            this._scaleControlBeinlange.Name = "_scaleControlBeinlange";
            this._scaleControlBeinlange.Render1stValue = true;
            this._scaleControlBeinlange.Render2ndValue = false;
            this._scaleControlBeinlange.ScaleStructureType = EvmeVio.Application.Statistics.ScaleType.RedYellowGreenYellowRed;
            this._scaleControlBeinlange.Size = new System.Drawing.Size(303, 21);
            this._scaleControlBeinlange.TabIndex = 41;
            this._scaleControlBeinlange.Value1st = -1;
            this._scaleControlBeinlange.Value2nd = -1;
            this._scaleControlBeinlange.Visible = false;
            // 
            // _tbSDPInferiorLateral
            // 
            this._tbSDPInferiorLateral.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._tbSDPInferiorLateral.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbSDPInferiorLateral.Location = new System.Drawing.Point(219, 75);
            this._tbSDPInferiorLateral.Name = "_tbSDPInferiorLateral";
            this._tbSDPInferiorLateral.ReadOnly = true;
            this._tbSDPInferiorLateral.Size = new System.Drawing.Size(50, 23);
            this._tbSDPInferiorLateral.TabIndex = 0;
            this._tbSDPInferiorLateral.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // _labelSDPInferiorLateral
            // 
            this._labelSDPInferiorLateral.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._labelSDPInferiorLateral.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelSDPInferiorLateral.Location = new System.Drawing.Point(22, 75);
            this._labelSDPInferiorLateral.Name = "_labelSDPInferiorLateral";
            this._labelSDPInferiorLateral.Size = new System.Drawing.Size(187, 20);
            this._labelSDPInferiorLateral.TabIndex = 39;
            this._labelSDPInferiorLateral.Text = "inferior-lateral";
            this._labelSDPInferiorLateral.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _scaleControlInferiorLateral
            // 
            this._scaleControlInferiorLateral.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._scaleControlInferiorLateral.Animate = true;
            scaleStructure6.Blocks = new EvmeVio.GUI.Controls.ScaleBlock[] {
                defaultScaleBlock31,
                defaultScaleBlock32,
                defaultScaleBlock33,
                defaultScaleBlock34,
                defaultScaleBlock35,
                defaultScaleBlock36};
            scaleStructure6.Id = null;
            this._scaleControlInferiorLateral.CustomStructure = scaleStructure6;
            this._scaleControlInferiorLateral.Location = new System.Drawing.Point(320, 75);
            this._scaleControlInferiorLateral.Name = "_scaleControlInferiorLateral";
            this._scaleControlInferiorLateral.Render1stValue = true;
            this._scaleControlInferiorLateral.Render2ndValue = false;
            this._scaleControlInferiorLateral.ScaleStructureType = EvmeVio.Application.Statistics.ScaleType.RedYellowGreenYellowRed;
            this._scaleControlInferiorLateral.Size = new System.Drawing.Size(303, 21);
            this._scaleControlInferiorLateral.TabIndex = 38;
            this._scaleControlInferiorLateral.Value1st = -1;
            this._scaleControlInferiorLateral.Value2nd = -1;
            // 
            // _tbSDPMedial
            // 
            this._tbSDPMedial.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._tbSDPMedial.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbSDPMedial.Location = new System.Drawing.Point(219, 46);
            this._tbSDPMedial.Name = "_tbSDPMedial";
            this._tbSDPMedial.ReadOnly = true;
            this._tbSDPMedial.Size = new System.Drawing.Size(50, 23);
            this._tbSDPMedial.TabIndex = 0;
            this._tbSDPMedial.TabStop = false;
            this._tbSDPMedial.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // _labelSDPMedial
            // 
            this._labelSDPMedial.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._labelSDPMedial.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelSDPMedial.Location = new System.Drawing.Point(22, 46);
            this._labelSDPMedial.Name = "_labelSDPMedial";
            this._labelSDPMedial.Size = new System.Drawing.Size(187, 20);
            this._labelSDPMedial.TabIndex = 33;
            this._labelSDPMedial.Text = "medial";
            this._labelSDPMedial.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _scaleControlMedial
            // 
            this._scaleControlMedial.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._scaleControlMedial.Animate = true;
            scaleStructure7.Blocks = new EvmeVio.GUI.Controls.ScaleBlock[] {
                defaultScaleBlock37,
                defaultScaleBlock38,
                defaultScaleBlock39,
                defaultScaleBlock40,
                defaultScaleBlock41,
                defaultScaleBlock42};
            scaleStructure7.Id = null;
            this._scaleControlMedial.CustomStructure = scaleStructure7;
            this._scaleControlMedial.Location = new System.Drawing.Point(320, 46);
            this._scaleControlMedial.Name = "_scaleControlMedial";
            this._scaleControlMedial.Render1stValue = true;
            this._scaleControlMedial.Render2ndValue = false;
            this._scaleControlMedial.ScaleStructureType = EvmeVio.Application.Statistics.ScaleType.RedYellowGreenYellowRed;
            this._scaleControlMedial.Size = new System.Drawing.Size(303, 21);
            this._scaleControlMedial.TabIndex = 32;
            this._scaleControlMedial.Value1st = -1;
            this._scaleControlMedial.Value2nd = -1;
            // 
            // _tbSDPArmlaenge
            // 
            this._tbSDPArmlaenge.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._tbSDPArmlaenge.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbSDPArmlaenge.Location = new System.Drawing.Point(219, 140);
            this._tbSDPArmlaenge.Name = "_tbSDPArmlaenge";
            this._tbSDPArmlaenge.ReadOnly = true;
            this._tbSDPArmlaenge.Size = new System.Drawing.Size(50, 23);
            this._tbSDPArmlaenge.TabIndex = 0;
            this._tbSDPArmlaenge.TabStop = false;
            this._tbSDPArmlaenge.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // _labelSdPArmlaenge
            // 
            this._labelSdPArmlaenge.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._labelSdPArmlaenge.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelSdPArmlaenge.Location = new System.Drawing.Point(22, 140);
            this._labelSdPArmlaenge.Name = "_labelSdPArmlaenge";
            this._labelSdPArmlaenge.Size = new System.Drawing.Size(187, 20);
            this._labelSdPArmlaenge.TabIndex = 30;
            this._labelSdPArmlaenge.Text = "Armlänge";
            this._labelSdPArmlaenge.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _scaleControlArmlaenge
            // 
            this._scaleControlArmlaenge.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._scaleControlArmlaenge.Animate = true;
            scaleStructure8.Blocks = new EvmeVio.GUI.Controls.ScaleBlock[] {
                defaultScaleBlock43,
                defaultScaleBlock44,
                defaultScaleBlock45,
                defaultScaleBlock46,
                defaultScaleBlock47,
                defaultScaleBlock48};
            scaleStructure8.Id = null;
            this._scaleControlArmlaenge.CustomStructure = scaleStructure8;
            this._scaleControlArmlaenge.Location = new System.Drawing.Point(320, 140);
            this._scaleControlArmlaenge.Name = "_scaleControlArmlaenge";
            this._scaleControlArmlaenge.Render1stValue = true;
            this._scaleControlArmlaenge.Render2ndValue = false;
            this._scaleControlArmlaenge.ScaleStructureType = EvmeVio.Application.Statistics.ScaleType.RedYellowGreenYellowRed;
            this._scaleControlArmlaenge.Size = new System.Drawing.Size(303, 21);
            this._scaleControlArmlaenge.TabIndex = 29;
            this._scaleControlArmlaenge.Value1st = -1;
            this._scaleControlArmlaenge.Value2nd = -1;
            this._scaleControlArmlaenge.Visible = false;
            // 
            // _buttonClearFields
            // 
            this._buttonClearFields.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._buttonClearFields.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._buttonClearFields.Location = new System.Drawing.Point(604, 21);
            this._buttonClearFields.Name = "_buttonClearFields";
            this._buttonClearFields.Size = new System.Drawing.Size(147, 31);
            this._buttonClearFields.TabIndex = 118;
            this._buttonClearFields.Text = "Eingabefelder löschen";
            this._buttonClearFields.UseVisualStyleBackColor = true;
            this._buttonClearFields.Click += new System.EventHandler(this._buttonClearFields_Click);
            // 
            // ModuleUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.filledGroupBox_ResultScales);
            this.Controls.Add(this.filledGroupBoxMethod);
            this.Controls.Add(this.filledGroupBox1);
            this.Controls.Add(this._untergruppe);
            this.Name = "ModuleUI";
            this.Size = new System.Drawing.Size(763, 830);
            this.Enter += new System.EventHandler(this.ModuleUI_Enter);
            this.Controls.SetChildIndex(this._untergruppe, 0);
            this.Controls.SetChildIndex(this.filledGroupBox1, 0);
            this.Controls.SetChildIndex(this.filledGroupBoxMethod, 0);
            this.Controls.SetChildIndex(this.filledGroupBox_ResultScales, 0);
            this._untergruppe.ResumeLayout(false);
            this._untergruppe.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._pbErrorArmL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbErrorArmR)).EndInit();
            this.filledGroupBox1.ResumeLayout(false);
            this.filledGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._pbErrorLegR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbErrorLegL)).EndInit();
            this.filledGroupBoxMethod.ResumeLayout(false);
            this.filledGroupBox_ResultScales.ResumeLayout(false);
            this.filledGroupBox_ResultScales.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
