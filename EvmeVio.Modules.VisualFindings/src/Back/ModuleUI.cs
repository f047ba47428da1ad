/*
 * Records a back-posture finding. Five radio options map to stored codes 0 to 4, and each one
 * shows its own picture; a free-text remark sits beside them. _currentValue holds the code of the
 * last checked option, and every change is reported through ValueChanged unless processData is
 * false. FillData loads the first dataset entry into the controls, and CollectData writes the code
 * and the remark back into it. PrepareData, SetSummaryData and SetBodyViewPrintData turn a code
 * and a remark into one "ruecken" summary entry, either on a body view controller or on print
 * data.
 */
using System;
using System.Windows.Forms;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.BodyView;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.GUI.Controls.TouchControls;
using EvmeVio.GUI.Style;
using EvmeVio.Application;
using EvmeVio.Application.Globalization;
using EvmeVio.Application.Modules;
using EvmeVio.Modules.VisualFindings.Main;

namespace EvmeVio.Modules.VisualFindings.Back
{
    /// <summary>
    /// Builds its layout in its own InitializeComponent instead of a designer partial file, and
    /// hooks into GUIBase through ValueChanged, OnGotFocus and the overridden GetOverlay and
    /// SetSummaryData.
    /// </summary>
    public class ModuleUI : GUIBase
    {
        /// <summary>
        /// Code of the checked option, later stored as SelectedIndex. Its default of 0 matches the
        /// ideal option that the layout code checks initially.
        /// </summary>
        private int _currentValue;
        private System.ComponentModel.IContainer components;
        private ContentGroupBox _groupSelection;
        private RadioButton _radioRundruecken;
        private RadioButton _radioFlachruecken;
        private RadioButton _radioNormal;
        private OskTextBox _textRemarks;
        private PictureBox _picture;
        private ContentGroupBox _groupText;
        private RadioButton _radioRuecklage;
        private RadioButton _rbHohlrundruecken;
        /// <summary>
        /// When false, selection and text changes still update the picture and _currentValue but do
        /// not call ValueChanged. FillData and Reset use this so that loading values counts as no
        /// edit.
        /// </summary>
        private bool processData = true;

        public ModuleUI()
            : base()
        {
            // Must come first, because the styling below assigns colours to controls that are
            // created here.
            InitializeComponent();
            // The style and the instance are only used at runtime, so the designer can still open
            // this control.
            if (EvmeVioApplication.Instance != null && !DesignMode)
            {
                BackColor = GUITools.GetColor(EvmeVioColors.Background);

                _groupSelection.ForeColor = _groupText.ForeColor
                    = GUITools.GetColor(EvmeVioColors.EvmeVioCI);
                _groupSelection.BackColor = _groupText.BackColor
                    = GUITools.GetColor(EvmeVioColors.Background);

                _radioRundruecken.ForeColor = _radioNormal.ForeColor = _radioFlachruecken.ForeColor
                    = _rbHohlrundruecken.ForeColor = _radioRuecklage.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
            }
        }

        /// <summary>
        /// Localized captions replace the designer's fixed captions before the base load runs.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // Only the application instance is checked here, not DesignMode as in the constructor.
            if (EvmeVioApplication.Instance != null)
            {
                // The keys are looked up under GetType(), so the strings belong to the runtime
                // type of the control.
                _groupSelection.Text = GlobalizationManager.Instance.GetUIString(GetType(), "selection");
                _radioNormal.Text = GlobalizationManager.Instance.GetUIString(GetType(), "normal");
                _radioRundruecken.Text = GlobalizationManager.Instance.GetUIString(GetType(), "rundruecken");
                _rbHohlrundruecken.Text = GlobalizationManager.Instance.GetUIString(GetType(), "hohlrundruecken");
                _radioFlachruecken.Text = GlobalizationManager.Instance.GetUIString(GetType(), "flachruecken");
                _radioRuecklage.Text = GlobalizationManager.Instance.GetUIString(GetType(), "ruecklage");


                _groupText.Text =
                GlobalizationManager.Instance.GetUIString(this.GetType(), "text");
            }

            // Runs after the captions are set, so the base load step already sees the localized
            // texts.
            base.OnLoad(e);
        }

        /// <summary>
        /// A selection change raises CheckedChanged on both the option being unchecked and the one
        /// being checked. The Checked test makes only the newly checked option act.
        /// </summary>
        private void _radioNormal_CheckedChanged(object sender, EventArgs e)
        {
            if (_radioNormal.Checked)
            {
                _picture.Image = EvmeVio.Modules.VisualFindings.Properties.Resources.gui_rücken_normal;
                // These codes are what CollectData stores as SelectedIndex and what the summary
                // switches read.
                _currentValue = 0;
                if (processData)
                {
                    ValueChanged(_currentValue);
                }
            }
        }

        private void _radioFlachruecken_CheckedChanged(object sender, EventArgs e)
        {
            if (_radioFlachruecken.Checked)
            {
                _picture.Image = EvmeVio.Modules.VisualFindings.Properties.Resources.gui_rücken_flachrücken;
                _currentValue = 1;
                if (processData)
                {
                    ValueChanged(_currentValue);
                }
            }
        }

        private void _radioRundruecken_CheckedChanged(object sender, EventArgs e)
        {
            if (_radioRundruecken.Checked)
            {
                _picture.Image = EvmeVio.Modules.VisualFindings.Properties.Resources.gui_rücken_rundrücken;
                _currentValue = 2;
                if (processData)
                {
                    ValueChanged(_currentValue);
                }
            }
        }

        private void _rbHohlrundruecken_CheckedChanged(object sender, EventArgs e)
        {
            if (_rbHohlrundruecken.Checked)
            {
                // The hollow-round option reuses the round-back picture; it has no picture of its
                // own.
                _picture.Image = EvmeVio.Modules.VisualFindings.Properties.Resources.gui_rücken_rundrücken;
                // The codes follow the handler order, not the on-screen order, so hollow-round is
                // 4 while leaning back is 3.
                _currentValue = 4;
                if (processData)
                {
                    ValueChanged(_currentValue);
                }
            }
        }

        private void _radioRuecklage_CheckedChanged(object sender, EventArgs e)
        {
            if (_radioRuecklage.Checked)
            {
                _picture.Image = EvmeVio.Modules.VisualFindings.Properties.Resources.gui_rücken_rücklage;
                _currentValue = 3;
                if (processData)
                {
                    ValueChanged(_currentValue);
                }
            }
        }

        /// <summary>
        /// No overlay picture is drawn on the body view for this finding.
        /// </summary>
        protected override System.Drawing.Image GetOverlay(int value)
        {
            return null;
        }

        public override bool SetBodyViewPrintData(ModuleDataSet dataset, BodyViewData data)
        {
            const bool print = true;
            // Stays false for code 0, a missing entry or an unknown code, so those cases ask for
            // no printing.
            bool returnValue = false;

            int value = -1;
            string text = "";
            string srcDataTag = "ruecken";

            // A missing or non-ModuleData entry leaves value at -1, so the default branch removes
            // the "ruecken" summary entry.
            if (dataset.DataSet != null && dataset.DataSet.Count > 0)
            {
                ModuleData set = dataset.DataSet[0] as ModuleData;

                if (set != null)
                {
                    value = set.SelectedIndex;
                    text = set.Zusatz;
                }
            }

            // An empty remark is passed on as null, the same as RefreshSummary does.
            text = (text == string.Empty) ? null : text;

            // Stored codes are 0 ideal, 1 flat, 2 round, 3 leaning, 4 hollow-round. Code 4 uses
            // the "sicht3" text and code 3 uses "sicht4", so the text keys do not follow the
            // numeric order.
            switch (value)
            {
                // The ideal posture writes no finding text, only the remark, and does not request
                // printing.
                case 0:
                    data.SetSummaryData(srcDataTag, RemarkRegion.WS, null, text);
                    break;
                case 1:
                    data.SetSummaryData(srcDataTag, RemarkRegion.WS, GlobalizationManager.Instance.GetUIString(GetType(), "sicht1"), text);
                    // The method returns true only for codes 1 to 4.
                    returnValue |= print;
                    break;
                case 2:
                    data.SetSummaryData(srcDataTag, RemarkRegion.WS, GlobalizationManager.Instance.GetUIString(GetType(), "sicht2"), text);
                    returnValue |= print;
                    break;
                case 4:
                    data.SetSummaryData(srcDataTag, RemarkRegion.WS, GlobalizationManager.Instance.GetUIString(GetType(), "sicht3"), text);
                    returnValue |= print;
                    break;
                case 3:
                    data.SetSummaryData(srcDataTag, RemarkRegion.WS, GlobalizationManager.Instance.GetUIString(GetType(), "sicht4"), text);
                    returnValue |= print;
                    break;
                default:
                    // Reached for -1 and for any code outside 0 to 4. For example, a stored 7
                    // deletes the "ruecken" entry and the method returns false.
                    data.DeleteSummaryData(srcDataTag);
                    break;
            }

            return returnValue;
        }

        /// <summary>
        /// This switch must stay in step with the one in SetBodyViewPrintData so the screen summary
        /// and the printout show the same thing.
        /// </summary>
        protected void RefreshSummary(int value, string remark, BodyViewController controller)
        {
            // The same tag as in SetBodyViewPrintData, so both read and write one summary entry.
            string srcDataTag = "ruecken";

            // An empty remark is stored as null.
            remark = (remark == string.Empty) ? null : remark;

            switch (value)
            {
                case 0:
                    controller.SetSummaryData(srcDataTag, RemarkRegion.WS, null, remark);
                    break;
                case 1:
                    controller.SetSummaryData(srcDataTag, RemarkRegion.WS, GlobalizationManager.Instance.GetUIString(GetType(), "sicht1"), remark);
                    break;
                case 2:
                    controller.SetSummaryData(srcDataTag, RemarkRegion.WS, GlobalizationManager.Instance.GetUIString(GetType(), "sicht2"), remark);
                    break;
                case 4:
                    controller.SetSummaryData(srcDataTag, RemarkRegion.WS, GlobalizationManager.Instance.GetUIString(GetType(), "sicht3"), remark);
                    break;
                case 3:
                    controller.SetSummaryData(srcDataTag, RemarkRegion.WS, GlobalizationManager.Instance.GetUIString(GetType(), "sicht4"), remark);
                    break;
                default:
                    controller.DeleteSummaryData(srcDataTag);
                    break;
            }

        }

        /// <summary>
        /// Takes the remark live from the text box, so the summary shows unsaved text together with
        /// the value passed in.
        /// </summary>
        protected override void SetSummaryData(EvmeVio.GUI.Controls.BodyView.BodyViewController controller, int value)
        {
            RefreshSummary(value, _textRemarks.Text, controller);
        }

        /// <summary>
        /// A remark edit sends the current selection again so the summary picks up the new text.
        /// </summary>
        private void _textRemarks_TextChanged(object sender, EventArgs e)
        {
            if (processData)
            {
                // Resends the unchanged code; only the remark has changed.
                ValueChanged(_currentValue);
            }
        }

        internal void Reset()
        {
            // Setting Checked here still runs the radio handler, which resets the picture and
            // _currentValue to 0 without reporting a change.
            processData = false;

            _radioNormal.Checked = true;
            // Clearing the remark raises TextChanged, which the false processData flag silences.
            _textRemarks.Text = "";



            // Restored last, so later user edits are reported again.
            processData = true;
        }

        /// <summary>
        /// Writes through the shared BodyViewController.Instance rather than through a controller
        /// passed in by the caller.
        /// </summary>
        internal void PrepareData(ModuleDataSet dataset)
        {
            // Only the first entry of the set is used.
            if (dataset.DataSet != null && dataset.DataSet.Count > 0)
            {
                ModuleData set = dataset.DataSet[0] as ModuleData;

                // An entry that is not a ModuleData gives a null set here, because no null check
                // is made before use.
                RefreshSummary(set.SelectedIndex, set.Zusatz, BodyViewController.Instance);
            }
        }

        /// <summary>
        /// A null or empty DataSet leaves every control and _currentValue as they were.
        /// </summary>
        internal void FillData(ModuleDataSet dataset)
        {
            if (dataset.DataSet != null && dataset.DataSet.Count > 0)
            {
                processData = false;

                ModuleData set = dataset.DataSet[0] as ModuleData;

                // The remark is set first while processData is false, so its TextChanged does not
                // report an edit.
                _textRemarks.Text = set.Zusatz;

                // An index outside 0 to 4 leaves every option unchecked and the picture unchanged.
                _radioNormal.Checked = set.SelectedIndex == 0;
                // Each assignment unchecks the options that do not match, and the one that matches
                // runs its handler. For example, SelectedIndex 2 checks the round-back option; its
                // handler sets the picture and _currentValue to 2, and no ValueChanged follows.
                _radioFlachruecken.Checked = set.SelectedIndex == 1;
                _radioRundruecken.Checked = set.SelectedIndex == 2;
                _radioRuecklage.Checked = set.SelectedIndex == 3;
                _rbHohlrundruecken.Checked = set.SelectedIndex == 4;
                // This is set explicitly because the handlers only run for the option that becomes
                // checked. The raw stored index is kept even if it is out of range.
                _currentValue = set.SelectedIndex;
                // Loading therefore reports no change; a ValueChanged is sent only on the next
                // user edit.
                processData = true;
            }
        }

        internal void CollectData(ModuleDataSet dataset)
        {
            if (dataset.DataSet != null)
            {
                if (dataset.DataSet.Count == 0)
                {
                    // An empty set receives one new entry, so index 0 exists below. A null DataSet
                    // means nothing is written.
                    dataset.DataSet.Add(new ModuleData());
                }

                ModuleData set = dataset.DataSet[0] as ModuleData;

                set.Zusatz = _textRemarks.Text;
                // A loaded index outside 0 to 4 is written back unchanged until the user picks an
                // option.
                set.SelectedIndex = _currentValue;
                // The free-text form is always stored as empty for this finding.
                set.TextForm = "";
            }
        }

        /// <summary>
        /// Wired to the Enter event of the remark box and of the radio buttons that subscribe to
        /// it, and passes the focus on to the base class through OnGotFocus.
        /// </summary>
        private void _element_Enter(object sender, EventArgs e)
        {
            OnGotFocus();
        }

        private void _groupSelection_Enter(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the container only if it has been assigned; the base disposal still runs in
            // every case.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// _radioNormal.Checked is set before its CheckedChanged handler is attached, so no handler
        /// runs during construction. For the same reason _picture gets the ideal-posture image
        /// directly.
        /// </summary>
        private void InitializeComponent()
        {
            this._groupSelection = new ContentGroupBox();
            this._rbHohlrundruecken = new RadioButton();
            this._radioRuecklage = new RadioButton();
            this._radioRundruecken = new RadioButton();
            this._radioFlachruecken = new RadioButton();
            this._radioNormal = new RadioButton();
            this._textRemarks = new OskTextBox();
            this._groupText = new ContentGroupBox();
            this._picture = new PictureBox();
            this._groupSelection.SuspendLayout();
            this._groupText.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._picture)).BeginInit();
            this.SuspendLayout();
            // 
            // _groupSelection
            // 
            this._groupSelection.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this._groupSelection.Clickable = true;
            this._groupSelection.Controls.Add(this._rbHohlrundruecken);
            this._groupSelection.Controls.Add(this._radioRuecklage);
            this._groupSelection.Controls.Add(this._radioRundruecken);
            this._groupSelection.Controls.Add(this._radioFlachruecken);
            this._groupSelection.Controls.Add(this._radioNormal);
            this._groupSelection.HeadlineFont = new System.Drawing.Font("Tahoma", 8.25F);
            this._groupSelection.Location = new System.Drawing.Point(3, 33);
            this._groupSelection.Name = "_groupSelection";
            this._groupSelection.Size = new System.Drawing.Size(500, 146);
            this._groupSelection.TabIndex = 11;
            this._groupSelection.TabStop = false;
            this._groupSelection.Text = "Haltungen";
            this._groupSelection.Enter += new EventHandler(this._groupSelection_Enter);
            // 
            // _rbHohlrundruecken
            // 
            this._rbHohlrundruecken.AutoSize = true;
            this._rbHohlrundruecken.Location = new System.Drawing.Point(62, 70);
            this._rbHohlrundruecken.Name = "_rbHohlrundruecken";
            this._rbHohlrundruecken.Size = new System.Drawing.Size(181, 17);
            this._rbHohlrundruecken.TabIndex = 2;
            this._rbHohlrundruecken.Text = "Hohlrundrücken (Kypho-Lordose)";
            this._rbHohlrundruecken.UseVisualStyleBackColor = true;
            this._rbHohlrundruecken.CheckedChanged += new EventHandler(this._rbHohlrundruecken_CheckedChanged);
            // 
            // _radioRuecklage
            // 
            this._radioRuecklage.AutoSize = true;
            this._radioRuecklage.Location = new System.Drawing.Point(62, 116);
            this._radioRuecklage.Name = "_radioRuecklage";
            this._radioRuecklage.Size = new System.Drawing.Size(71, 17);
            this._radioRuecklage.TabIndex = 4;
            this._radioRuecklage.Text = "Rücklage";
            this._radioRuecklage.UseVisualStyleBackColor = true;
            this._radioRuecklage.Enter += new EventHandler(this._element_Enter);
            this._radioRuecklage.CheckedChanged += new EventHandler(this._radioRuecklage_CheckedChanged);
            // 
            // _radioRundruecken
            // 
            this._radioRundruecken.AutoSize = true;
            this._radioRundruecken.Location = new System.Drawing.Point(62, 47);
            this._radioRundruecken.Name = "_radioRundruecken";
            this._radioRundruecken.Size = new System.Drawing.Size(84, 17);
            this._radioRundruecken.TabIndex = 1;
            this._radioRundruecken.Text = "Rundrücken";
            this._radioRundruecken.UseVisualStyleBackColor = true;
            this._radioRundruecken.Enter += new EventHandler(this._element_Enter);
            this._radioRundruecken.CheckedChanged += new EventHandler(this._radioRundruecken_CheckedChanged);
            // 
            // _radioFlachruecken
            // 
            this._radioFlachruecken.AutoSize = true;
            this._radioFlachruecken.Location = new System.Drawing.Point(62, 93);
            this._radioFlachruecken.Name = "_radioFlachruecken";
            this._radioFlachruecken.Size = new System.Drawing.Size(84, 17);
            this._radioFlachruecken.TabIndex = 3;
            this._radioFlachruecken.Text = "Flachrücken";
            this._radioFlachruecken.UseVisualStyleBackColor = true;
            this._radioFlachruecken.Enter += new EventHandler(this._element_Enter);
            this._radioFlachruecken.CheckedChanged += new EventHandler(this._radioFlachruecken_CheckedChanged);
            // 
            // _radioNormal
            // 
            this._radioNormal.AutoSize = true;
            this._radioNormal.Checked = true;
            this._radioNormal.Location = new System.Drawing.Point(62, 24);
            this._radioNormal.Name = "_radioNormal";
            this._radioNormal.Size = new System.Drawing.Size(83, 17);
            this._radioNormal.TabIndex = 0;
            this._radioNormal.TabStop = true;
            this._radioNormal.Text = "Idealhaltung";
            this._radioNormal.UseVisualStyleBackColor = true;
            this._radioNormal.Enter += new EventHandler(this._element_Enter);
            this._radioNormal.CheckedChanged += new EventHandler(this._radioNormal_CheckedChanged);
            // 
            // _textRemarks
            // 
            this._textRemarks.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this._textRemarks.Location = new System.Drawing.Point(6, 19);
            this._textRemarks.Multiline = true;
            this._textRemarks.Name = "_textRemarks";
            this._textRemarks.ScrollBars = ScrollBars.Vertical;
            this._textRemarks.Size = new System.Drawing.Size(488, 147);
            this._textRemarks.TabIndex = 0;
            this._textRemarks.TextChanged += new EventHandler(this._textRemarks_TextChanged);
            this._textRemarks.Enter += new EventHandler(this._element_Enter);
            // 
            // _groupText
            // 
            this._groupText.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this._groupText.Clickable = true;
            this._groupText.Controls.Add(this._textRemarks);
            this._groupText.HeadlineFont = new System.Drawing.Font("Tahoma", 8.25F);
            this._groupText.Location = new System.Drawing.Point(3, 185);
            this._groupText.Name = "_groupText";
            this._groupText.Size = new System.Drawing.Size(500, 146);
            this._groupText.TabIndex = 12;
            this._groupText.TabStop = false;
            this._groupText.Text = "Sonstige Auffälligkeiten / Bemerkungen";
            // 
            // _picture
            // 
            this._picture.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this._picture.Image = EvmeVio.Modules.VisualFindings.Properties.Resources.gui_rücken_normal;
            this._picture.Location = new System.Drawing.Point(509, 33);
            this._picture.Name = "_picture";
            this._picture.Size = new System.Drawing.Size(179, 298);
            this._picture.SizeMode = PictureBoxSizeMode.CenterImage;
            this._picture.TabIndex = 10;
            this._picture.TabStop = false;
            // 
            // ModuleUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this._groupSelection);
            this.Controls.Add(this._picture);
            this.Controls.Add(this._groupText);
            this.Name = "ModuleUI";
            this.Size = new System.Drawing.Size(691, 338);
            this._groupSelection.ResumeLayout(false);
            this._groupSelection.PerformLayout();
            this._groupText.ResumeLayout(false);
            this._groupText.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._picture)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
