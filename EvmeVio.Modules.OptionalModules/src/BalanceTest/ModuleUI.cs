/*
 * Displays a balance test's data and results. FillMeasurementFields takes a ModuleData, stores it
 * in _moduleData and writes the combine method, arm and leg lengths and the reach trials into the
 * input boxes. Those trials are six per direction for each of six directions and each side.
 * ProcessData then has Calculator derive the scores in the same object, and FillResultFields shows
 * composite scores, side differences, percentage differences, LSI values, bad-side markers and
 * scale positions. Throughout, a value of -1 means "no value", and FillTextField turns it into an
 * empty box unless told otherwise.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using EvmeVio.Localization;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.GUI.Controls.Modules;
using EvmeVio.GUI.Controls.TouchControls;
using EvmeVio.GUI.Style;

namespace EvmeVio.Modules.OptionalModules.BalanceTest
{
    public partial class ModuleUI : ModuleUIBase
    {
        /// <summary>
        /// True while FillMeasurementFields is writing values into the controls, so other code can
        /// tell programmatic filling apart from user input; it is cleared before ProcessData runs.
        /// </summary>
        private bool _isInitializing;
        /// <summary>
        /// The data object currently shown. FillMeasurementFields replaces it, and FillResultFields
        /// passes this field, not its own parameter, to SetSummaryData.
        /// </summary>
        private ModuleData _moduleData = new ModuleData();
        private const bool longSummary = false;
        /// <summary>
        /// Supplies the hover texts for the four limb-length error pictures; they are assigned in
        /// OnLoad.
        /// </summary>
        private ToolTip _toolTip = new ToolTip(); 

        private IContainer components;
        private ModuleHeadline _headlinePanel;
        private FilledGroupBox _untergruppe;
        private Label labelLinksO;
        private Label labelDifferenzO;
        private Label labelRechtsO;
        private FilledGroupBox filledGroupBox1;
        private TextBox tbDifferenzInferiorLateral;
        private TextBox tbDifferenzMedial;
        private Label labelDifferenzU;
        private Label labelRechtsU;
        private Label labelLinksU;
        /// <summary>
        /// Trial input boxes are named by side (Left/Right), direction code (A, IL, M, PL, PM, SL)
        /// and trial number 1 to 6, and each maps to the ModuleData member with the same side,
        /// direction and number.
        /// </summary>
        private OskTextBox textBoxRightIL6;
        private OskTextBox textBoxRightM6;
        private OskTextBox textBoxRightIL5;
        private OskTextBox textBoxRightM5;
        private OskTextBox textBoxRightIL4;
        private OskTextBox textBoxRightM4;
        private OskTextBox textBoxRightIL3;
        private OskTextBox textBoxRightM3;
        private OskTextBox textBoxRightIL2;
        private OskTextBox textBoxRightM2;
        private OskTextBox textBoxRightIL1;
        private OskTextBox textBoxRightM1;
        private OskTextBox textBoxLeftIL6;
        private OskTextBox textBoxLeftM6;
        private OskTextBox textBoxLeftIL5;
        private OskTextBox textBoxLeftM5;
        private OskTextBox textBoxLeftIL4;
        private OskTextBox textBoxLeftM4;
        private OskTextBox textBoxLeftIL3;
        private OskTextBox textBoxLeftM3;
        private OskTextBox textBoxLeftIL2;
        private OskTextBox textBoxLeftM2;
        private Label _labelInferiorLateral;
        private Label _labelMedial;
        private OskTextBox textBoxLeftIL1;
        private OskTextBox textBoxLeftM1;
        private Label _labelCompositeScoreUpper;
        private OskTextBox tbCompositeScoreUpperLeft;
        private OskTextBox tbCompositeScoreLowerLeft;
        private Label labelCompositeScoreLower;
        private OskTextBox textBoxArmLengthRight;
        private OskTextBox textBoxArmLengthLeft;
        private Label labelArmLength;
        private OskTextBox textBoxLegLengthRigth;
        private OskTextBox textBoxLegLengthLeft;
        private Label labelLegLength;
        private FilledGroupBox filledGroupBoxMethod;
        private RadioButton radioButtonMaxlAusSechs;
        private RadioButton radioButtonMittelwertDerLetztenDrei;
        private OskTextBox tbCompositeScoreUpperRight;
        private OskTextBox tbCompositeScoreLowerRight;
        private FilledGroupBox filledGroupBox_ResultScales;
        private TextBox _tbSDPBeinlaenge;
        private Label _labelSDPBeinlaenge;
        private ScaleControl2 _scaleControlBeinlange;
        private TextBox _tbSDPInferiorLateral;
        private Label _labelSDPInferiorLateral;
        private ScaleControl2 _scaleControlInferiorLateral;
        private TextBox _tbSDPArmlaenge;
        private Label _labelSdPArmlaenge;
        private ScaleControl2 _scaleControlArmlaenge;
        private PictureBox _pbErrorArmR;
        private PictureBox _pbErrorArmL;
        private PictureBox _pbErrorLegR;
        private PictureBox _pbErrorLegL;
        /// <summary>
        /// The badSideIndicator boxes come in left/right pairs per direction or limb (suffix l or
        /// r), and ShowbadSide toggles their visibility and colour.
        /// </summary>
        private TextBox badSideIndicatorALr;
        private TextBox badSideIndicatorALl;
        private TextBox badSideIndicatorILr;
        private TextBox badSideIndicatorMEr;
        private TextBox badSideIndicatorBLr;
        private TextBox badSideIndicatorBLl;
        private TextBox badSideIndicatorILl;
        private TextBox badSideIndicatorMEl;
        private Label labelLSI;
        private TextBox tbLSIInferiorLateral;
        private TextBox tbLSIBeinlaenge;
        private TextBox tbLSIArmlaenge;
        private Label label9;
        private Label label10;
        private Label label13;
        private Label label8;
        private Label label7;
        private Label label4;
        private TextBox badSideIndicatorSLr;
        private TextBox badSideIndicatorSLl;
        private OskTextBox textBoxLeftSL1;
        private Label _labelSuperiorLateral;
        private OskTextBox textBoxLeftSL2;
        private TextBox tbDifferenzSuperiorLateral;
        private OskTextBox textBoxLeftSL3;
        private OskTextBox textBoxRightSL6;
        private OskTextBox textBoxLeftSL4;
        private OskTextBox textBoxRightSL5;
        private OskTextBox textBoxLeftSL5;
        private OskTextBox textBoxRightSL4;
        private OskTextBox textBoxLeftSL6;
        private OskTextBox textBoxRightSL3;
        private OskTextBox textBoxRightSL1;
        private OskTextBox textBoxRightSL2;
        private TextBox badSideIndicatorPMr;
        private TextBox badSideIndicatorPMl;
        private TextBox tbDifferenzPosteroMedial;
        private OskTextBox textBoxRightPM6;
        private OskTextBox textBoxRightPM5;
        private OskTextBox textBoxRightPM4;
        private OskTextBox textBoxRightPM3;
        private OskTextBox textBoxRightPM2;
        private OskTextBox textBoxRightPM1;
        private OskTextBox textBoxLeftPM6;
        private OskTextBox textBoxLeftPM5;
        private OskTextBox textBoxLeftPM4;
        private OskTextBox textBoxLeftPM3;
        private OskTextBox textBoxLeftPM2;
        private Label _labelPosteroMedial;
        private OskTextBox textBoxLeftPM1;
        private TextBox badSideIndicatorANr;
        private TextBox badSideIndicatorPLr;
        private TextBox badSideIndicatorANl;
        private TextBox badSideIndicatorPLl;
        private TextBox tbDifferenzPosteroLateral;
        private TextBox tbDifferenzAnterior;
        private OskTextBox textBoxRightA6;
        private OskTextBox textBoxRightPL6;
        private OskTextBox textBoxRightA5;
        private OskTextBox textBoxRightPL5;
        private OskTextBox textBoxRightA4;
        private OskTextBox textBoxRightPL4;
        private OskTextBox textBoxRightA3;
        private OskTextBox textBoxRightPL3;
        private OskTextBox textBoxRightA2;
        private OskTextBox textBoxRightPL2;
        private OskTextBox textBoxRightA1;
        private OskTextBox textBoxRightPL1;
        private OskTextBox textBoxLeftA6;
        private OskTextBox textBoxLeftPL6;
        private OskTextBox textBoxLeftA5;
        private OskTextBox textBoxLeftPL5;
        private OskTextBox textBoxLeftA4;
        private OskTextBox textBoxLeftPL4;
        private OskTextBox textBoxLeftA3;
        private OskTextBox textBoxLeftPL3;
        private OskTextBox textBoxLeftA2;
        private OskTextBox textBoxLeftPL2;
        private Label _labelPosteroLateral;
        private Label _labelAnterior;
        private OskTextBox textBoxLeftA1;
        private OskTextBox textBoxLeftPL1;
        private Label label11;
        private Label label6;
        private TextBox tbLSISuperiorLateral;
        private TextBox _tbSDPSuperiorLateral;
        private Label _labelSDPSuperiorLateral;
        private ScaleControl2 _scaleControlSuperiorLateral;
        private Label label16;
        private Label label1;
        private TextBox tbLSIPosteroMedial;
        private TextBox _tbSDPPosteroMedial;
        private Label _labelSdPPosteroMedial;
        private ScaleControl2 _scaleControlPosteroMedial;
        private Label label14;
        private Label label15;
        private Label label3;
        private Label label2;
        private TextBox tbLSIPosteroLateral;
        private TextBox tbLSIAnterior;
        private TextBox _tbSDPPosteroLateral;
        private Label _labelSdPPosteroLateral;
        private ScaleControl2 _scaleControlPosteroLateral;
        private TextBox _tbSDPAnterior;
        private Label _labelSdPAnterior;
        private ScaleControl2 _scaleControlAnterior;
        private Label label12;
        private Label label5;
        private TextBox tbLSIMedial;
        private TextBox _tbSDPMedial;
        private Label _labelSDPMedial;
        private ScaleControl2 _scaleControlMedial;
        private Button _buttonClearFields;

        public ModuleUI()
        {
            // Must run before any other member here, because every method below dereferences the
            // control fields without null checks.
            InitializeComponent();
        }

        /// <summary>
        /// Forwards entering this control to OnGotFocus, so the base class's focus handling runs
        /// with the same event arguments.
        /// </summary>
        private void ModuleUI_Enter(object sender, EventArgs e)
        {
            OnGotFocus(e);
        }

        /// <summary>
        /// Replaces the control captions and tooltips with localized texts, then lets the base
        /// class finish loading.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // Without an application instance the localized texts are not read, and the controls
            // keep the captions they already have.
            if (EvmeVio.Application.EvmeVioApplication.Instance != null)
            {
                this._labelAnterior.Text = EvmeVio.Localization.Application.Anterior;
                this._labelInferiorLateral.Text = EvmeVio.Localization.Application.InferiorLateral;
                this._labelMedial.Text = EvmeVio.Localization.Application.Medial;
                this._labelPosteroLateral.Text = EvmeVio.Localization.Application.PosteroLateral;
                this._labelPosteroMedial.Text = EvmeVio.Localization.Application.PosteroMedial;
                this._labelSuperiorLateral.Text = EvmeVio.Localization.Application.SuperiorLateral;

                this.labelLSI.Text = EvmeVio.Localization.Application.Balance_LSI;
                this.labelArmLength.Text = EvmeVio.Localization.Application.Balance_ArmLength;
                // Chained assignment: both composite-score captions receive the same text, and the
                // same pattern gives the upper and lower difference, left and right labels one
                // shared text each.
                this._labelCompositeScoreUpper.Text = this.labelCompositeScoreLower.Text = EvmeVio.Localization.Application.Balance_CompositeScoreLower;
                this.labelDifferenzO.Text = this.labelDifferenzU.Text = EvmeVio.Localization.Application.Balance_Differenz;
                this.labelLinksO.Text = this.labelLinksU.Text = EvmeVio.Localization.Application.Balance_Links;
                this.labelRechtsO.Text = this.labelRechtsU.Text = EvmeVio.Localization.Application.Balance_Rechts;
                this._buttonClearFields.Text = EvmeVio.Localization.Application.Balance_ClearFieldsButton;
                // Both arm pictures share one tooltip and both leg pictures share another;
                // CheckErrorIndicators decides when the pictures themselves are relevant.
                this._toolTip.SetToolTip(this._pbErrorArmL, EvmeVio.Localization.Application.BalanceTest_ArmLengthMissing);
                this._toolTip.SetToolTip(this._pbErrorArmR, EvmeVio.Localization.Application.BalanceTest_ArmLengthMissing);
                this._toolTip.SetToolTip(this._pbErrorLegL, EvmeVio.Localization.Application.BalanceTest_LegLengthMissing);
                this._toolTip.SetToolTip(this._pbErrorLegR, EvmeVio.Localization.Application.BalanceTest_LegLengthMissing);
            }
            // The base OnLoad is called after the captions are set, so anything the base does on
            // load already sees the localized texts.
            base.OnLoad(e);
        }

        /// <summary>
        /// Order matters: GetScores fills the computed members of md in place, and only then can
        /// FillResultFields and RefreshSummary display them.
        /// </summary>
        private void ProcessData(ModuleData md)
        {
            Calculator.GetScores(md);
            this.FillResultFields(md);
            this.RefreshSummary(md);
        }

        // With fillOnlyLimbLengths set, only the limb lengths are filled in.
        private void FillMeasurementFields(ModuleData md, bool fillOnlyLimbLengths)
        {
            // Raised for the whole fill and reset on both exit paths below.
            this._isInitializing = true;

            // Stored before anything else, so that FillResultFields, which hands _moduleData to
            // SetSummaryData, reports the object being loaded.
            this._moduleData = md;
            // Each radio button reflects one combine method; any other value leaves both unchecked
            // at first.
            this.radioButtonMaxlAusSechs.Checked = md.CombineMethod == BTCombineMethod.BestOfSix;
            this.radioButtonMittelwertDerLetztenDrei.Checked = md.CombineMethod == BTCombineMethod.MedianOfLastThree;

            // Falls back to checking BestOfSix in the UI when md names neither method.
            // md.CombineMethod itself is not changed here.
            if (!this.radioButtonMaxlAusSechs.Checked && !this.radioButtonMittelwertDerLetztenDrei.Checked)
            {
                this.radioButtonMaxlAusSechs.Checked = true;
            }

            // Limb lengths are filled on both paths; a stored -1 shows as an empty box.
            this.FillTextField(this.textBoxArmLengthLeft, md.ArmlaengeL);
            this.FillTextField(this.textBoxArmLengthRight, md.ArmlaengeR);
            this.FillTextField(this.textBoxLegLengthLeft, md.BeinlaengeL);
            this.FillTextField(this.textBoxLegLengthRigth, md.BeinlaengeR);

            // The short path shows results without calling Calculator.GetScores, so the result
            // boxes show whatever computed values md already holds.
            if (fillOnlyLimbLengths)
            {
                FillResultFields(md);
                this._isInitializing = false;
                return;
            }


            // Side differences are written with allowNegative, so -1 appears as "-1" for the
            // moment. FillResultFields writes them again without the flag, and a -1 then ends up
            // blank.
            this.FillTextField(this.tbDifferenzAnterior, md.SeitendifferenzAN, true);
            this.FillTextField(this.tbDifferenzInferiorLateral, md.SeitendifferenzIL, true);
            this.FillTextField(this.tbDifferenzMedial, md.SeitendifferenzME, true);
            this.FillTextField(this.tbDifferenzPosteroLateral, md.SeitendifferenzPL, true);
            this.FillTextField(this.tbDifferenzPosteroMedial, md.SeitendifferenzPM, true);
            this.FillTextField(this.tbDifferenzSuperiorLateral, md.SeitendifferenzSL, true);
            
            // Left side: six trials each for the anterior, inferior lateral, medial,
            // postero-lateral, postero-medial and superior lateral directions, 36 boxes in all;
            // any trial stored as -1 is left blank.
            this.FillTextField(this.textBoxLeftA1, md.MeasurementAN1L);
            this.FillTextField(this.textBoxLeftA2, md.MeasurementAN2L);
            this.FillTextField(this.textBoxLeftA3, md.MeasurementAN3L);
            this.FillTextField(this.textBoxLeftA4, md.MeasurementAN4L);
            this.FillTextField(this.textBoxLeftA5, md.MeasurementAN5L);
            this.FillTextField(this.textBoxLeftA6, md.MeasurementAN6L);
            this.FillTextField(this.textBoxLeftIL1, md.MeasurementIL1L);
            this.FillTextField(this.textBoxLeftIL2, md.MeasurementIL2L);
            this.FillTextField(this.textBoxLeftIL3, md.MeasurementIL3L);
            this.FillTextField(this.textBoxLeftIL4, md.MeasurementIL4L);
            this.FillTextField(this.textBoxLeftIL5, md.MeasurementIL5L);
            this.FillTextField(this.textBoxLeftIL6, md.MeasurementIL6L);
            this.FillTextField(this.textBoxLeftM1, md.MeasurementME1L);
            this.FillTextField(this.textBoxLeftM2, md.MeasurementME2L);
            this.FillTextField(this.textBoxLeftM3, md.MeasurementME3L);
            this.FillTextField(this.textBoxLeftM4, md.MeasurementME4L);
            this.FillTextField(this.textBoxLeftM5, md.MeasurementME5L);
            this.FillTextField(this.textBoxLeftM6, md.MeasurementME6L);
            this.FillTextField(this.textBoxLeftPL1, md.MeasurementPL1L);
            this.FillTextField(this.textBoxLeftPL2, md.MeasurementPL2L);
            this.FillTextField(this.textBoxLeftPL3, md.MeasurementPL3L);
            this.FillTextField(this.textBoxLeftPL4, md.MeasurementPL4L);
            this.FillTextField(this.textBoxLeftPL5, md.MeasurementPL5L);
            this.FillTextField(this.textBoxLeftPL6, md.MeasurementPL6L);
            this.FillTextField(this.textBoxLeftPM1, md.MeasurementPM1L);
            this.FillTextField(this.textBoxLeftPM2, md.MeasurementPM2L);
            this.FillTextField(this.textBoxLeftPM3, md.MeasurementPM3L);
            this.FillTextField(this.textBoxLeftPM4, md.MeasurementPM4L);
            this.FillTextField(this.textBoxLeftPM5, md.MeasurementPM5L);
            this.FillTextField(this.textBoxLeftPM6, md.MeasurementPM6L);
            this.FillTextField(this.textBoxLeftSL1, md.MeasurementSL1L);
            this.FillTextField(this.textBoxLeftSL2, md.MeasurementSL2L);
            this.FillTextField(this.textBoxLeftSL3, md.MeasurementSL3L);
            this.FillTextField(this.textBoxLeftSL4, md.MeasurementSL4L);
            this.FillTextField(this.textBoxLeftSL5, md.MeasurementSL5L);
            this.FillTextField(this.textBoxLeftSL6, md.MeasurementSL6L);
            
            // Right side, with the same 36-box layout and -1 handling as the left side.
            this.FillTextField(this.textBoxRightA1, md.MeasurementAN1R);
            this.FillTextField(this.textBoxRightA2, md.MeasurementAN2R);
            this.FillTextField(this.textBoxRightA3, md.MeasurementAN3R);
            this.FillTextField(this.textBoxRightA4, md.MeasurementAN4R);
            this.FillTextField(this.textBoxRightA5, md.MeasurementAN5R);
            this.FillTextField(this.textBoxRightA6, md.MeasurementAN6R);
            this.FillTextField(this.textBoxRightIL1, md.MeasurementIL1R);
            this.FillTextField(this.textBoxRightIL2, md.MeasurementIL2R);
            this.FillTextField(this.textBoxRightIL3, md.MeasurementIL3R);
            this.FillTextField(this.textBoxRightIL4, md.MeasurementIL4R);
            this.FillTextField(this.textBoxRightIL5, md.MeasurementIL5R);
            this.FillTextField(this.textBoxRightIL6, md.MeasurementIL6R);
            this.FillTextField(this.textBoxRightM1, md.MeasurementME1R);
            this.FillTextField(this.textBoxRightM2, md.MeasurementME2R);
            this.FillTextField(this.textBoxRightM3, md.MeasurementME3R);
            this.FillTextField(this.textBoxRightM4, md.MeasurementME4R);
            this.FillTextField(this.textBoxRightM5, md.MeasurementME5R);
            this.FillTextField(this.textBoxRightM6, md.MeasurementME6R);
            this.FillTextField(this.textBoxRightPL1, md.MeasurementPL1R);
            this.FillTextField(this.textBoxRightPL2, md.MeasurementPL2R);
            this.FillTextField(this.textBoxRightPL3, md.MeasurementPL3R);
            this.FillTextField(this.textBoxRightPL4, md.MeasurementPL4R);
            this.FillTextField(this.textBoxRightPL5, md.MeasurementPL5R);
            this.FillTextField(this.textBoxRightPL6, md.MeasurementPL6R);
            this.FillTextField(this.textBoxRightPM1, md.MeasurementPM1R);
            this.FillTextField(this.textBoxRightPM2, md.MeasurementPM2R);
            this.FillTextField(this.textBoxRightPM3, md.MeasurementPM3R);
            this.FillTextField(this.textBoxRightPM4, md.MeasurementPM4R);
            this.FillTextField(this.textBoxRightPM5, md.MeasurementPM5R);
            this.FillTextField(this.textBoxRightPM6, md.MeasurementPM6R);
            this.FillTextField(this.textBoxRightSL1, md.MeasurementSL1R);
            this.FillTextField(this.textBoxRightSL2, md.MeasurementSL2R);
            this.FillTextField(this.textBoxRightSL3, md.MeasurementSL3R);
            this.FillTextField(this.textBoxRightSL4, md.MeasurementSL4R);
            this.FillTextField(this.textBoxRightSL5, md.MeasurementSL5R);
            this.FillTextField(this.textBoxRightSL6, md.MeasurementSL6R);

            // Cleared before ProcessData, so the computation and display that follow are not
            // treated as part of the initial fill.
            this._isInitializing = false;

            // ProcessData already calls FillResultFields once; the call after it repeats that
            // display with the same md.
            this.ProcessData(md);
            this.FillResultFields(md);
        }

        /// <summary>
        /// Writes every computed value of md into the result controls, then updates the error
        /// pictures and the summary. It does not compute anything, so the values must already be in
        /// md (see ProcessData).
        /// </summary>
        private void FillResultFields(ModuleData md)
        {
            // Composite scores for lower and upper, left and right; -1 leaves the box empty.
            this.FillTextField(this.tbCompositeScoreLowerLeft, md.CompositeScoreUntenLinks);
            this.FillTextField(this.tbCompositeScoreLowerRight, md.CompositeScoreUntenRechts);
            this.FillTextField(this.tbCompositeScoreUpperLeft, md.CompositeScoreObenLinks);
            this.FillTextField(this.tbCompositeScoreUpperRight, md.CompositeScoreObenRechts);

            // Absolute side differences per direction, written without allowNegative, so a -1 here
            // blanks any "-1" written earlier by FillMeasurementFields.
            this.FillTextField(this.tbDifferenzAnterior, md.SeitendifferenzAN);
            this.FillTextField(this.tbDifferenzInferiorLateral, md.SeitendifferenzIL);
            this.FillTextField(this.tbDifferenzMedial, md.SeitendifferenzME);
            this.FillTextField(this.tbDifferenzPosteroLateral, md.SeitendifferenzPL);
            this.FillTextField(this.tbDifferenzPosteroMedial, md.SeitendifferenzPM);
            this.FillTextField(this.tbDifferenzSuperiorLateral, md.SeitendifferenzSL);

            // For each of the six directions, the percentage side difference of the left and right
            // reach distances is shown with its LSI and bad-side marker, and the percentage is
            // kept for the scale below.
            double percentPosteroMedial = FillResultBoxes(md.ReachDistancePMLeft, md.ReachDistancePMRight, this._tbSDPPosteroMedial, this.tbLSIPosteroMedial, this.badSideIndicatorPMl, this.badSideIndicatorPMr);
            double percentAnterior = FillResultBoxes(md.ReachDistanceANLeft, md.ReachDistanceANRight, this._tbSDPAnterior, this.tbLSIAnterior, this.badSideIndicatorANl, this.badSideIndicatorANr);
            double percentPosteroLateral = FillResultBoxes(md.ReachDistancePLLeft, md.ReachDistancePLRight, this._tbSDPPosteroLateral, this.tbLSIPosteroLateral, this.badSideIndicatorPLl, this.badSideIndicatorPLr);
            double percentMedial = FillResultBoxes(md.ReachDistanceMELeft, md.ReachDistanceMERight, this._tbSDPMedial, this.tbLSIMedial, this.badSideIndicatorMEl, this.badSideIndicatorMEr);
            double percentSuperiorLateral = FillResultBoxes(md.ReachDistanceSLLeft, md.ReachDistanceSLRight, this._tbSDPSuperiorLateral, this.tbLSISuperiorLateral, this.badSideIndicatorSLl, this.badSideIndicatorSLr);
            double percentInferiorLateral = FillResultBoxes(md.ReachDistanceILLeft, md.ReachDistanceILRight, this._tbSDPInferiorLateral, this.tbLSIInferiorLateral, this.badSideIndicatorILl, this.badSideIndicatorILr);
            // Arm and leg lengths go through the same percentage, LSI and bad-side logic as the
            // reach directions, using the raw lengths.
            double percentArmLength = FillResultBoxes(md.ArmlaengeL, md.ArmlaengeR, this._tbSDPArmlaenge, this.tbLSIArmlaenge, this.badSideIndicatorALl, this.badSideIndicatorALr);
            double percentLegLength = FillResultBoxes(md.BeinlaengeL, md.BeinlaengeR, this._tbSDPBeinlaenge, this.tbLSIBeinlaenge, this.badSideIndicatorBLl, this.badSideIndicatorBLr);

            // Each scale is positioned from the percentage difference via md.GetScaleValue; a
            // percentage of -1 is passed through unchanged for GetScaleValue to handle.
            this._scaleControlAnterior.Value1st = md.GetScaleValue(percentAnterior);
            this._scaleControlInferiorLateral.Value1st = md.GetScaleValue(percentInferiorLateral);
            this._scaleControlMedial.Value1st = md.GetScaleValue(percentMedial);
            this._scaleControlPosteroLateral.Value1st = md.GetScaleValue(percentPosteroLateral);
            this._scaleControlPosteroMedial.Value1st = md.GetScaleValue(percentPosteroMedial);
            this._scaleControlSuperiorLateral.Value1st = md.GetScaleValue(percentSuperiorLateral);
            this._scaleControlArmlaenge.Value1st = md.GetScaleValue(percentArmLength);
            this._scaleControlBeinlange.Value1st = md.GetScaleValue(percentLegLength);

            // Runs after the percentages are shown, using md's limb lengths to decide the error
            // pictures.
            this.CheckErrorIndicators(md);

            // Passes the stored _moduleData rather than md; the two are the same object when
            // called from FillMeasurementFields, which stores md first.
            SetSummaryData(_moduleData);
        }

        /// <summary>
        /// Computes one percentage side difference and fills its percent box, LSI box and bad-side
        /// markers, returning the percentage (or -1) for the caller's scale.
        /// </summary>
        private double FillResultBoxes(double valueLeft, double valueRight, TextBox tbPercent, TextBox tbLSI, TextBox badSideIndicatorL, TextBox badSideIndicatorR)
        {
            BadSide badSide;

            // Calculator decides both the percentage and which side is worse; -1 signals that no
            // percentage is available.
            double percent = Calculator.SeitendifferenzInProzent(valueLeft, valueRight, out badSide);
            FillTextField(tbPercent, percent);
            // LSI is the complement of the percentage difference, e.g. 8 becomes 92 and 0 becomes
            // 100. A -1 percentage passes -1 on, so both boxes end up empty.
            FillTextField(tbLSI, percent != -1 ? 100 - percent : -1.0);

            // Marker state is refreshed on every call, so a previous result never lingers next to
            // a new one.
            ShowbadSide(badSideIndicatorL, badSideIndicatorR, badSide);

            return percent;
        }

        /// <summary>
        /// Shows a red marker only on the worse side, green markers on both sides when they are
        /// equal, and none for any other BadSide value.
        /// </summary>
        private void ShowbadSide(Control badSideIndicatorLeft, Control badSideIndicatorRight, BadSide badSide)
        {
            // Resets both markers to red and the same text first, so a green colour left from an
            // earlier Equal result does not carry over to a Left or Right result.
            badSideIndicatorLeft.ForeColor = badSideIndicatorRight.ForeColor = GUITools.GetColor(EvmeVioColors.ScaleRed);
            badSideIndicatorLeft.Text = badSideIndicatorRight.Text = "l";

            // Only the three listed cases make a marker visible; every other BadSide value falls
            // to default and hides both.
            switch (badSide)
            {
                case BadSide.Left:
                    badSideIndicatorLeft.Visible = true;
                    badSideIndicatorRight.Visible = false;
                    break;
                case BadSide.Right:
                    badSideIndicatorLeft.Visible = false;
                    badSideIndicatorRight.Visible = true;
                    break;
                // Equal is the only case that switches the colour to green and shows both markers
                // at once.
                case BadSide.Equal:
                    badSideIndicatorLeft.Text = badSideIndicatorRight.Text = "l";
                    badSideIndicatorLeft.Visible = badSideIndicatorRight.Visible = true;
                    badSideIndicatorLeft.ForeColor = badSideIndicatorRight.ForeColor = GUITools.GetColor(EvmeVioColors.ScaleGreen);
                    break;
                default:
                    badSideIndicatorLeft.Visible = false;
                    badSideIndicatorRight.Visible = false;
                    break;
            }
        }

        /// <summary>
        /// Writes a number into a box, treating -1 as "no value" unless allowNegative is set. Other
        /// negative numbers are always shown, whatever the flag.
        /// </summary>
        private void FillTextField(TextBox textBox, double value, bool allowNegative = false)
        {
            // Only exactly -1 is blanked; a value such as -0.5 is still written out.
            if (value == -1 && !allowNegative)
            {
                textBox.Text = string.Empty;
                return;
            }

            // Formats with at most two decimals and no trailing zeros, using the current culture's
            // decimal separator, e.g. 7.0 becomes "7", 12.5 becomes "12.5" and 3.14159 becomes
            // "3.14".
            textBox.Text = value.ToString("0.##");
        }
    }
}
