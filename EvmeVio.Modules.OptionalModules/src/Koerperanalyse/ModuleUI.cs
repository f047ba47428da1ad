/*
 * Holds and prepares a body composition input view: whole-body values, visceral fat, four values
 * for each arm, leg and the trunk, and phase angles at 5, 50 and 250 kHz. Each value is shown as a
 * text box with a name label, a unit label and an error picture. The constructor lets
 * InitializeComponent build the controls, then fills the labels from localization resources, often
 * one resource per chained assignment. Reset sets _weight, _handleEvent and _externalDataReceived
 * in a fixed order around emptying every text box and calling RenderCompositionBars, and ends with
 * the base reset.
 */
#region

using System;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Interfaces.Tanita;
using EvmeVio.Application.Modules;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.GUI.Controls.Modules;
using EvmeVio.GUI.Controls.TouchControls;
using EvmeVio.GUI.Style.Controls;

#endregion

namespace EvmeVio.Modules.OptionalModules.Koerperanalyse
{
    using Application = EvmeVio.Localization.Application;
    using Common = EvmeVio.Localization.Common;

    /// <summary>
    /// User control for body composition analysis.
    /// </summary>
    public partial class ModuleUI : ModuleUIBase
    {
        #region Member Variables

        /// <summary>
        /// The currently cached weight value.
        /// </summary>
        private double _weight = -1.0;

        /// <summary>
        /// <b>True</b> if control events are handled.
        /// </summary>
        private bool _handleEvent = true;

        #endregion


        #region Member Variables

        /// <summary>
        /// <b>True</b> if the module data were cached and are not refreshed.
        /// </summary>
        private bool _externalDataReceived;

        /// <summary>
        /// The currently selected visceral fat provider.
        /// </summary>
        private VisceralFatProvider _visceralFatType;

        #endregion


        #region Controls

        /// <summary>
        /// The control fields below are created and laid out in InitializeComponent. Each value has
        /// an OskTextBox, a name label, a unit label and an error PictureBox. The code-behind
        /// relies on that naming when it assigns texts.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Visceral fat row: _tbVF is emptied by Reset, and _labelVisceralFat and
        /// _labelVisceralFatUnit get their localized texts in the constructor. Neither method sets
        /// anything on _pbErrorVF.
        /// </summary>
        private PictureBox _pbErrorVF;
        private Label _labelVisceralFatUnit;
        private OskTextBox _tbVF;
        private Label _labelVisceralFat;
        /// <summary>
        /// Trunk muscle mass row. The trunk error pictures use the prefix _pbErrTR, while the other
        /// regions use _pbError or _prError, so a search by prefix has to cover all three
        /// spellings. labelkg9 and labelMM3 are filled by the kilogram and muscle mass chains in
        /// the constructor.
        /// </summary>
        private PictureBox _pbErrTRMM;
        private Label labelkg9;
        private OskTextBox _tbTRMM;
        private Label labelMM3;
        /// <summary>
        /// Trunk lean mass row. labelFFM3 has index 3 in the lean mass chain, and index 3 is the
        /// trunk in every region chain.
        /// </summary>
        private PictureBox _pbErrTRFFM;
        private Label labelkg8;
        private OskTextBox _tbTRFFM;
        private Label labelFFM3;
        /// <summary>
        /// Trunk fat mass row. Its unit label is labelkg7, so the kg labels are not numbered by
        /// region: the trunk holds kg7 to kg9, while labelFM3 carries the region index 3.
        /// </summary>
        private PictureBox _pbErrTRFM;
        private Label labelkg7;
        private OskTextBox _tbTRFM;
        private Label labelFM3;
        /// <summary>
        /// Trunk body fat percent row. labelPerc3 shows the shared percent symbol instead of a
        /// kilogram unit.
        /// </summary>
        private PictureBox _pbErrTRFP;
        private Label labelPerc3;
        private OskTextBox _tbTRFP;
        private Label labelFP3;
        /// <summary>
        /// Right arm rows, declared in the order percent, muscle mass, lean mass, fat mass. The
        /// right arm uses region index 2 and kilogram labels kg4 to kg6.
        /// </summary>
        private PictureBox _pbErrorRAFP;
        private Label labelPerc2;
        private OskTextBox _tbRAFP;
        private Label labelFP2;
        /// <summary>
        /// Right arm muscle mass row. _tbRAMM is the last right arm box in the Reset chain,
        /// directly before the left leg boxes.
        /// </summary>
        private PictureBox _pbErrorRAMM;
        private Label labelkg6;
        private OskTextBox _tbRAMM;
        private Label labelMM2;
        /// <summary>
        /// Right arm lean mass row, with labelkg5 as its unit label.
        /// </summary>
        private PictureBox _pbErrorRAFFM;
        private Label labelkg5;
        private OskTextBox _tbRAFFM;
        private Label labelFFM2;
        /// <summary>
        /// Right arm fat mass row. labelFM2 gets the fat mass resource text.
        /// </summary>
        private PictureBox _pbErrorRAFM;
        private Label labelkg4;
        private OskTextBox _tbRAFM;
        private Label labelFM2;
        /// <summary>
        /// Left arm group box. Its Text is assigned in one chain with labelLA5, labelLA50 and
        /// labelLA250, so after construction the arm caption and those phase angle row names show
        /// the same string.
        /// </summary>
        private FilledGroupBox _gbLeftArm;
        /// <summary>
        /// The left arm error pictures use the prefix _prError, unlike the _pbError pictures of the
        /// other limbs. The left arm rows use region index 1 and kilogram labels kg1 to kg3.
        /// </summary>
        private PictureBox _prErrorLAFP;
        private Label labelPerc1;
        private OskTextBox _tbLAFP;
        private Label labelFP1;
        /// <summary>
        /// Left arm muscle mass row. labelMM1 and labelkg3 get the muscle mass and kilogram texts
        /// from their chains.
        /// </summary>
        private PictureBox _prErrorLAMM;
        private Label labelkg3;
        private OskTextBox _tbLAMM;
        private Label labelMM1;
        /// <summary>
        /// Left arm lean mass row. _tbLAFFM is the first limb box in the Reset chain, right after
        /// _tbVF.
        /// </summary>
        private PictureBox _prErrorLAFFM;
        private Label labelkg2;
        private OskTextBox _tbLAFFM;
        private Label labelFFM1;
        /// <summary>
        /// Left arm fat mass row, with labelkg1 as its unit label and labelFM1 as its name label.
        /// </summary>
        private PictureBox _prErrorLAFM;
        private Label labelkg1;
        private OskTextBox _tbLAFM;
        private Label labelFM1;
        /// <summary>
        /// Left leg group box. It shares the left leg resource with the labels named LB in the
        /// three phase angle groups, so those LB rows carry the left leg text.
        /// </summary>
        private FilledGroupBox _gbLeftLeg;
        /// <summary>
        /// Left leg rows use region index 4 and kilogram labels kg10 to kg12.
        /// </summary>
        private PictureBox _pbErrorLLFP;
        private Label labelPerc4;
        private OskTextBox _tbLLFP;
        private Label labelFP4;
        /// <summary>
        /// Left leg muscle mass row. labelMM4 is index 4 of the muscle mass chain.
        /// </summary>
        private PictureBox _pbErrorLLMM;
        private Label labelkg12;
        private OskTextBox _tbLLMM;
        private Label labelMM4;
        /// <summary>
        /// Left leg lean mass row, with labelkg11 as its unit label.
        /// </summary>
        private PictureBox _pbErrorLLFFM;
        private Label labelkg11;
        private OskTextBox _tbLLFFM;
        private Label labelFFM4;
        /// <summary>
        /// Left leg fat mass row. Its unit label is labelkg10, the lowest kg number of the leg.
        /// </summary>
        private PictureBox _pbErrorLLFM;
        private Label labelkg10;
        private OskTextBox _tbLLFM;
        private Label labelFM4;
        /// <summary>
        /// Right leg group box. Its caption is also given to the labels named RB in the phase angle
        /// groups.
        /// </summary>
        private FilledGroupBox _gbRightLeg;
        /// <summary>
        /// Right leg rows use region index 5 and kilogram labels kg13 to kg15. _tbRLMM is the last
        /// leg box in the Reset chain, just before the trunk boxes.
        /// </summary>
        private PictureBox _pbErrorRLFP;
        private Label labelPerc5;
        private OskTextBox _tbRLFP;
        private Label labelFP5;
        private PictureBox _pbErrorRLMM;
        private Label labelkg15;
        private OskTextBox _tbRLMM;
        private Label labelMM5;
        /// <summary>
        /// Right leg lean mass row. labelFFM5 is the last label in the lean mass chain.
        /// </summary>
        private PictureBox _pbErrorRLFFM;
        private Label labelkg14;
        private OskTextBox _tbRLFFM;
        private Label labelFFM5;
        /// <summary>
        /// Right leg fat mass row, with labelkg13 as its unit label.
        /// </summary>
        private PictureBox _pbErrorRLFM;
        private Label labelkg13;
        private OskTextBox _tbRLFM;
        private Label labelFM5;
        /// <summary>
        /// Five composition pictures, one for each of trunk, right arm, left arm, left leg and
        /// right leg. Neither the constructor nor Reset sets a property on them directly.
        /// </summary>
        private PictureBox _pbCompTR;
        private PictureBox _pbCompRA;
        private PictureBox _pbCompLA;
        private PictureBox _pbCompLL;
        private PictureBox _pbCompRL;
        /// <summary>
        /// _gbTrunk and _gbRightArm get their captions in the constructor from the trunk and right
        /// arm resources. They share these with the TR and RA phase angle labels.
        /// </summary>
        private FilledGroupBox _gbTrunk;
        private FilledGroupBox _gbRightArm;
        private FilledGroupBox filledGroupBox1;
        /// <summary>
        /// Four further pictures for the whole-body section. The constructor and Reset set nothing
        /// on them.
        /// </summary>
        private PictureBox _pbPTTBW;
        private PictureBox _pbBMMM;
        private PictureBox _pbFMFFMScale;
        private PictureBox _pbECWICW;
        /// <summary>
        /// Whole-body ICW row. label13 is its unit label and gets no text in the constructor, so
        /// its text is whatever InitializeComponent sets. The same holds for the other whole-body
        /// unit labels label15, label11, label9, label1, label3, label5 and label7.
        /// </summary>
        private PictureBox _pbErrorTBICW;
        private Label label13;
        private OskTextBox _tbTBICW;
        private Label labelICW0;
        /// <summary>
        /// Whole-body ECW row. labelECW0 gets its resource in a plain assignment, because only the
        /// whole-body section has an ECW label.
        /// </summary>
        private PictureBox _pbErrorTBECW;
        private Label label15;
        private OskTextBox _tbTBECW;
        private Label labelECW0;
        /// <summary>
        /// Whole-body TBW row. _tbTBTBW sits in the Reset chain between the protein and ECW boxes.
        /// </summary>
        private PictureBox _pbErrorTBTBW;
        private Label label11;
        private OskTextBox _tbTBTBW;
        private Label labelTBW0;
        /// <summary>
        /// Whole-body protein row. The name label is labelProteine0, and its text comes from the
        /// protein resource.
        /// </summary>
        private PictureBox _pbErrorTBPT;
        private Label label9;
        private OskTextBox _tbTBPT;
        private Label labelProteine0;
        /// <summary>
        /// Whole-body lean mass row. labelFFM0 is index 0 of the lean mass chain, and _tbTBFFM is
        /// the first box in the Reset chain.
        /// </summary>
        private PictureBox _pbErrorTBFFM;
        private Label label1;
        private OskTextBox _tbTBFFM;
        private Label labelFFM0;
        /// <summary>
        /// Whole-body muscle mass row. labelMM0 opens the muscle mass chain in the constructor.
        /// </summary>
        private PictureBox _pbErrorTBMM;
        private Label label3;
        private OskTextBox _tbTBMM;
        private Label labelMM0;
        /// <summary>
        /// Whole-body bone mass row. labelBM0 gets the bone mass resource in a plain assignment.
        /// </summary>
        private PictureBox _pbErrorTBBM;
        private Label label5;
        private OskTextBox _tbTBBM;
        private Label labelBM0;
        /// <summary>
        /// Whole-body fat mass row. labelFM0 is index 0 of the fat mass chain.
        /// </summary>
        private PictureBox _pbErrorTBFM;
        private Label label7;
        private OskTextBox _tbTBFM;
        private Label labelFM0;
        /// <summary>
        /// Visceral fat scale. The constructor turns on Animate and sets Value to -1, and Reset
        /// does not touch the scale directly.
        /// </summary>
        private ScaleControl _pictureScaleVisceralFat;
        /// <summary>
        /// label2 gets no text in the constructor.
        /// </summary>
        private Label label2;
        /// <summary>
        /// Radio panel holding _rbActiveTanita and _rbActiveInbody. The constructor and Reset set
        /// neither button's checked state, so the starting selection comes from
        /// InitializeComponent.
        /// </summary>
        private EvmeVioRadioButtonPanel _radionPanelProcessDocument;
        private EvmeVioRadioButton _rbActiveTanita;
        private EvmeVioRadioButton _rbActiveInbody;
        /// <summary>
        /// Percent hint label, filled from its own resource in the constructor.
        /// </summary>
        private Label _labelPercentHint;
        /// <summary>
        /// There are three phase angle groups, for 5, 50 and 250 kHz. Their text boxes are named PA
        /// plus the frequency plus the body region, and Reset clears all of them.
        /// </summary>
        private FilledGroupBox _gbPhaseAngles5kHz;
        /// <summary>
        /// Scale picture of the 5 kHz group. Each frequency group has one scale picture and rows
        /// for RA, RB, LB, LA, RLLL, LLLA and TR, and only the 50 kHz group adds an RLRA row.
        /// </summary>
        private PictureBox pbScalePA5;
        /// <summary>
        /// 5 kHz RA row. The phase angle unit labels, such as label4, get no text in the
        /// constructor; only the row name labels are localized.
        /// </summary>
        private PictureBox _pbErrorRA5;
        private Label label4;
        private OskTextBox PA5RA;
        private Label labelRA5;
        /// <summary>
        /// 5 kHz RB row. labelRB5 takes the right leg text.
        /// </summary>
        private PictureBox _pbErrorRB5;
        private Label label8;
        private OskTextBox PA5RB;
        private Label labelRB5;
        /// <summary>
        /// 5 kHz LB row. labelLB5 takes the left leg text.
        /// </summary>
        private PictureBox _pbErrorLB5;
        private Label label12;
        private OskTextBox PA5LB;
        private Label labelLB5;
        /// <summary>
        /// 5 kHz LA row. labelLA5 takes the left arm text.
        /// </summary>
        private PictureBox _pbErrorLA5;
        private Label label16;
        private OskTextBox PA5LA;
        private Label labelLA5;
        /// <summary>
        /// 5 kHz RLLL row. labelRLLL5 shares one resource with the 50 and 250 kHz RLLL labels.
        /// </summary>
        private PictureBox _pbErrorRLLL5;
        private Label label20;
        private OskTextBox PA5RLLL;
        private Label labelRLLL5;
        /// <summary>
        /// 5 kHz LLLA row, labelled from the LLLA resource.
        /// </summary>
        private PictureBox _pbErrorLLLA5;
        private Label label22;
        private OskTextBox PA5LLLA;
        private Label labelLLLA5;
        /// <summary>
        /// 5 kHz TR row. labelTR5 takes the trunk text.
        /// </summary>
        private PictureBox _pbErrorTR5;
        private Label label19;
        private OskTextBox PA5TR;
        private Label labelTR5;
        /// <summary>
        /// 50 kHz group. Its rows are declared in a different order from the 5 kHz group but cover
        /// the same regions, and its RLRA row is declared after the 250 kHz controls.
        /// </summary>
        private FilledGroupBox _gbPhaseAngles50kHz;
        private PictureBox _pbErrorRLLL50;
        private Label label24;
        private OskTextBox PA50RLLL;
        private Label labelRLLL50;
        private PictureBox _pbErrorLLLA50;
        private Label label26;
        private OskTextBox PA50LLLA;
        private Label labelLLLA50;
        private PictureBox _pbErrorTR50;
        private Label label28;
        private OskTextBox PA50TR;
        private Label labelTR50;
        /// <summary>
        /// Scale picture of the 50 kHz group, declared between its TR and RA rows.
        /// </summary>
        private PictureBox pbScalePA50;
        private PictureBox _pbErrorRA50;
        private Label label30;
        private OskTextBox PA50RA;
        private Label labelRA50;
        private PictureBox _pbErrorRB50;
        private Label label32;
        private OskTextBox PA50RB;
        private Label labelRB50;
        private PictureBox _pbErrorLB50;
        private Label label34;
        private OskTextBox PA50LB;
        private Label labelLB50;
        private PictureBox _pbErrorLA50;
        private Label label36;
        private OskTextBox PA50LA;
        private Label labelLA50;
        /// <summary>
        /// 250 kHz group, with the same seven regions as the 5 kHz group and no RLRA row.
        /// </summary>
        private FilledGroupBox _gbPhaseAngles250kHz;
        private PictureBox _pbErrorRLLL250;
        private Label label38;
        private OskTextBox PA250RLLL;
        private Label labelRLLL250;
        private PictureBox _pbErrorLLLA250;
        private Label label40;
        private OskTextBox PA250LLLA;
        private Label labelLLLA250;
        private PictureBox _pbErrorTR250;
        private Label label42;
        private OskTextBox PA250TR;
        private Label labelTR250;
        /// <summary>
        /// Scale picture of the 250 kHz group.
        /// </summary>
        private PictureBox pbScalePA250;
        private PictureBox _pbErrorRA250;
        private Label label44;
        private OskTextBox PA250RA;
        private Label labelRA250;
        private PictureBox _pbErrorRB250;
        private Label label46;
        private OskTextBox PA250RB;
        private Label labelRB250;
        private PictureBox _pbErrorLB250;
        private Label label48;
        private OskTextBox PA250LB;
        private Label labelLB250;
        private PictureBox _pbErrorLA250;
        private Label label50;
        private OskTextBox PA250LA;
        private Label labelLA250;
        /// <summary>
        /// RLRA row of the 50 kHz group. In the Reset chain PA50RLRA sits between PA250TR and
        /// PA5LLLA.
        /// </summary>
        private PictureBox _pbErrorRLRA50;
        private Label label6;
        private OskTextBox PA50RLRA;
        private Label labelRLRA50;

        #endregion


        #region Construction and Initialization

        /// <summary>
        /// Initializes a new instance of the ModuleUI class.
        /// </summary>
        public ModuleUI()
        {
            // InitializeComponent has to run first, because every control used below is created
            // there. Setting any property before this call would hit a null field.
            InitializeComponent();

            // The scale is given -1 as its starting value, the same value _weight uses for nothing
            // cached yet.
            _pictureScaleVisceralFat.Animate = true;
            _pictureScaleVisceralFat.Value = -1;

            //
            // Set the texts in the generated module user control
            //
            _labelVisceralFatUnit.Text = Application.Koerperanalyse_VisceralFatUnit;
            // The visible texts come from the localization resources rather than the designer, so
            // they follow the application language. Application and Common here are the
            // localization aliases declared above, not the application namespace.
            _labelVisceralFat.Text = Application.Koerperanalyse_VisceralFat;
            // ICW, ECW, protein, bone mass and TBW labels exist only in the whole-body section, so
            // each gets a single assignment rather than a chain.
            labelICW0.Text = Application.Koerperanalyse_ICW;
            labelECW0.Text = Application.Koerperanalyse_ECW;
            labelProteine0.Text = Application.Koerperanalyse_Protein;
            labelBM0.Text = Application.Koerperanalyse_Bonemass;
            labelTBW0.Text = Application.Koerperanalyse_TBW;
            // The percent hint has its own resource, separate from the percent symbol that the
            // unit labels below use.
            _labelPercentHint.Text = Application.Koerperanalyse_PercentHint;
            // One percent symbol is shared by the five body fat percent unit labels: the four
            // limbs and the trunk.
            labelPerc1.Text = labelPerc2.Text = labelPerc3.Text = labelPerc4.Text = labelPerc5.Text
                = Common.PercentSymbol;
            // All fifteen kilogram unit labels, three for each limb and three for the trunk, get
            // the same unit text.
            labelkg1.Text = labelkg2.Text = labelkg3.Text = labelkg4.Text = labelkg5.Text = labelkg6.Text =
                labelkg7.Text = labelkg8.Text = labelkg9.Text = labelkg10.Text =
                    labelkg11.Text =
                        labelkg12.Text =
                            labelkg13.Text = labelkg14.Text = labelkg15.Text = Common.Unit_kg;
            // Index 0 is the whole-body label and indices 1 to 5 are the limbs and trunk. The same
            // numbering is used for the FFM and FM labels below. Body fat percent has no index 0
            // label, so its chain starts at 1.
            labelMM0.Text = labelMM1.Text = labelMM2.Text = labelMM3.Text = labelMM4.Text = labelMM5.Text =
                Application.Koerperanalyse_MuscleMass;
            // In a chained assignment the resource property on the right is read once, and that
            // same string is stored in every label of the chain.
            labelFP1.Text = labelFP2.Text = labelFP3.Text = labelFP4.Text = labelFP5.Text =
                Application.Koerperanalyse_BodyFatPercent;
            // Lean mass labels are indexed like the muscle mass ones: 0 whole body, 1 left arm, 2
            // right arm, 3 trunk, 4 left leg, 5 right leg.
            labelFFM0.Text = labelFFM1.Text = labelFFM2.Text = labelFFM3.Text = labelFFM4.Text = labelFFM5.Text =
                Application.Koerperanalyse_LeanMass;
            // Fat mass uses Koerperanalyse_Fatmass, a resource separate from body fat percent, so
            // the kilogram and percent fat labels can be worded differently.
            labelFM0.Text = labelFM1.Text = labelFM2.Text = labelFM3.Text = labelFM4.Text = labelFM5.Text =
                Application.Koerperanalyse_Fatmass;
            // Each body part text is shared by its group box and its label in all three phase
            // angle groups. Renaming a body part here therefore changes four places at once.
            _gbLeftArm.Text = labelLA5.Text = labelLA50.Text = labelLA250.Text = Application.Koerperanalyse_LeftArm;
            // Right arm: _gbRightArm plus the RA labels at 5, 50 and 250 kHz.
            _gbRightArm.Text = labelRA5.Text = labelRA50.Text = labelRA250.Text = Application.Koerperanalyse_RightArm;
            // Trunk: _gbTrunk plus the TR labels of all three phase angle groups.
            _gbTrunk.Text = labelTR5.Text = labelTR50.Text = labelTR250.Text = Application.Koerperanalyse_Trunk;
            // Left leg: _gbLeftLeg shares its text with the LB phase angle labels.
            _gbLeftLeg.Text = labelLB5.Text = labelLB50.Text = labelLB250.Text = Application.Koerperanalyse_LeftLeg;
            // Right leg: _gbRightLeg shares its text with the RB phase angle labels.
            _gbRightLeg.Text = labelRB5.Text = labelRB50.Text = labelRB250.Text = Application.Koerperanalyse_RightLeg;
            // LLLA and RLLL labels exist in all three frequency groups and get one shared text
            // each.
            labelLLLA5.Text = labelLLLA50.Text = labelLLLA250.Text = Application.Koerperanalyse_LLLA;
            // RLLL follows the same three-label pattern as LLLA. Neither has a group box, so their
            // texts appear only in the phase angle groups.
            labelRLLL5.Text = labelRLLL50.Text = labelRLLL250.Text = Application.Koerperanalyse_RLLL;
            // RLRA appears only in the 50 kHz group, so it has a single label.
            labelRLRA50.Text = Application.Koerperanalyse_RLRA;
            // filledGroupBox1 holds the headline of the whole-body section.
            filledGroupBox1.Text = Application.Koerperanalyse_Headline;
        }

        /// <summary>
        /// Reset the module.<br />
        /// Only use after loading data from XML, e.g. do not use after editing a document.
        /// </summary>
        /// <param name="id">Module's ID.</param>
        /// <param name="info">The module's information.</param>
        /// <returns>The result of the base class reset.</returns>
        public override bool Reset(string id, ModuleInfo info)
        {
            // -1.0 matches the field's initial value, so after Reset the cached weight is in the
            // same state as on a newly built control. This is also the value the visceral fat
            // scale gets in the constructor.
            _weight = -1.0;
            // Clearing _externalDataReceived here keeps the flag false while the text boxes are
            // emptied. It becomes true only around the render call below.
            _externalDataReceived = false;
            // Handling is turned off before the text boxes are cleared. From here until it is set
            // back to true, changes to the inputs are not treated as user edits.
            _handleEvent = false;

            // Every input is set to "" in one chained assignment. This covers whole-body values,
            // visceral fat, the four fields of each limb and the trunk, and all phase angle boxes
            // at 5, 50 and 250 kHz. A text box added to the form has to be added to this chain
            // too, or it keeps its old value after Reset. The chain evaluates right to left, so
            // all boxes end up with the same empty string.
            _tbTBFFM.Text =
                _tbTBFM.Text =
                    _tbTBMM.Text =
                        _tbTBBM.Text =
                            _tbTBPT.Text =
                                _tbTBTBW.Text =
                                    _tbTBECW.Text =
                                        _tbTBICW.Text =
                                            _tbVF.Text =
                                                _tbLAFFM.Text =
                                                    _tbLAFM.Text =
                                                        _tbLAFP.Text =
                                                            _tbLAMM.Text =
                                                                _tbRAFFM.Text =
                                                                    _tbRAFM.Text =
                                                                        _tbRAFP.Text =
                                                                            _tbRAMM.Text =
                                                                                _tbLLFFM.Text =
                                                                                    _tbLLFM.Text =
                                                                                        _tbLLFP.Text =
                                                                                            _tbLLMM.Text =
                                                                                                _tbRLFFM.Text =
                                                                                                    _tbRLFM.Text =
                                                                                                        _tbRLFP.Text =
                                                                                                            _tbRLMM.
                                                                                                                Text =
                                                                                                                    _tbTRFFM
                                                                                                                        .
                                                                                                                        Text
                                                                                                                        =
                                                                                                                        _tbTRFM
                                                                                                                            .
                                                                                                                            Text
                                                                                                                            =
                                                                                                                            _tbTRFP
                                                                                                                                .
                                                                                                                                Text
                                                                                                                                =
                                                                                                                                _tbTRMM
                                                                                                                                    .
                                                                                                                                    Text
                                                                                                                                    =
                                                                                                                                    PA5LA.Text =
                                                                                                                                            PA50LA.Text =
                                                                                                                                                PA250LA.
                                                                                                                                                    Text
                                                                                                                                                    =
                                                                                                                                                    PA5RA
                                                                                                                                                        .
                                                                                                                                                        Text
                                                                                                                                                        =
                                                                                                                                                        PA50RA
                                                                                                                                                            .
                                                                                                                                                            Text
                                                                                                                                                            =
                                                                                                                                                            PA250RA
                                                                                                                                                                .
                                                                                                                                                                Text
                                                                                                                                                                =
                                                                                                                                                                PA5LB.
                                                                                                                                                                    Text
                                                                                                                                                                    =
                                                                                                                                                                    PA50LB
                                                                                                                                                                        .
                                                                                                                                                                        Text
                                                                                                                                                                        =
                                                                                                                                                                        PA250LB
                                                                                                                                                                            .
                                                                                                                                                                            Text
                                                                                                                                                                            =
                                                                                                                                                                            PA5RB
                                                                                                                                                                                .
                                                                                                                                                                                Text
                                                                                                                                                                                =
                                                                                                                                                                                PA50RB
                                                                                                                                                                                    .
                                                                                                                                                                                    Text
                                                                                                                                                                                    =
                                                                                                                                                                                    PA250RB
                                                                                                                                                                                        .
                                                                                                                                                                                        Text
                                                                                                                                                                                        =
                                                                                                                                                                                        PA5TR
                                                                                                                                                                                            .
                                                                                                                                                                                            Text
                                                                                                                                                                                            =
                                                                                                                                                                                            PA50TR
                                                                                                                                                                                                .
                                                                                                                                                                                                Text
                                                                                                                                                                                                =
                                                                                                                                                                                                PA250TR
                                                                                                                                                                                                    .
                                                                                                                                                                                                    Text
                                                                                                                                                                                                    =
                                                                                                                                                                                                    PA50RLRA
                                                                                                                                                                                                        .
                                                                                                                                                                                                        Text
                                                                                                                                                                                                        =
                                                                                                                                                                                                        PA5LLLA
                                                                                                                                                                                                            .
                                                                                                                                                                                                            Text
                                                                                                                                                                                                            =
                                                                                                                                                                                                            PA50LLLA
                                                                                                                                                                                                                .
                                                                                                                                                                                                                Text
                                                                                                                                                                                                                =
                                                                                                                                                                                                                PA250LLLA
                                                                                                                                                                                                                    .
                                                                                                                                                                                                                    Text
                                                                                                                                                                                                                    =
                                                                                                                                                                                                                    PA5RLLL
                                                                                                                                                                                                                        .
                                                                                                                                                                                                                        Text
                                                                                                                                                                                                                        =
                                                                                                                                                                                                                        PA50RLLL
                                                                                                                                                                                                                            .
                                                                                                                                                                                                                            Text
                                                                                                                                                                                                                            =
                                                                                                                                                                                                                            PA250RLLL
                                                                                                                                                                                                                                .
                                                                                                                                                                                                                                Text
                                                                                                                                                                                                                                =
                                                                                                                                                                                                                                    "";

            // Event handling is switched back on before the bars are redrawn, so the redraw runs
            // with handlers active. Only the text assignments above run with _handleEvent false,
            // which keeps the many Text changes from each raising their own handling.
            _handleEvent = true;
            // _externalDataReceived is set to true only for the single RenderCompositionBars call
            // and cleared right after it. After Reset it is therefore always false, the same as
            // the value set at the start of this method.
            _externalDataReceived = true;
            // Reset redraws the composition bars itself, because the inputs were emptied while
            // events were not handled. Without this call the bars would keep showing the values
            // from before the reset.
            RenderCompositionBars();
            _externalDataReceived = false;

            // The base reset runs last, after every field and text box has been cleared and the
            // bars redrawn. Its result is passed back unchanged.
            return base.Reset(id, info);
        }

        #endregion


        #region Events

        #region Module overrides

        /// <summary>
        /// Raised when the module is selected.
        /// </summary>
        public event ModuleSelectedEventHandler ModuleSelected;

        /// <summary>
        /// Raised when the module user control is resized.
        /// </summary>
        public event EventHandler ModuleResized;

        #endregion

        #endregion
    }
}
