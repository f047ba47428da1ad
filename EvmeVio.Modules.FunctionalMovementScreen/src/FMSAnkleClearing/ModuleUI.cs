/*
 * Panel that records a left and a right score, combines them into one value, and shows that value
 * in a sum box, a two-value scale and the body view. FillData loads stored values into the
 * controls while _processData is false, so the input handler does not recompute from half-set
 * controls. After that, each input change combines the two sides, updates the display, notifies
 * DataChangedWatcher and refreshes the body view. CollectData writes the state back to the first
 * dataset, and PrepareData pushes points to the body view. Configure sets the side mode, the
 * description and the layout, and stores the configuration the documentation popup needs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using EvmeVio.Application.Modules;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.Modules;
using EvmeVio.GUI.Controls.Common.PopupControls;
using EvmeVio.Localization;
using EvmeVio.Modules.FunctionalMovementScreen.Summary;

namespace EvmeVio.Modules.FunctionalMovementScreen.FMSAnkleClearing
{
    public partial class ModuleUI : ModuleUIBase
    {
        /// <summary>
        /// Combined score; -1 means no score and is written to Points.
        /// </summary>
        private int _value = -1;
        private int _valueLeft;
        private int _valueRight;
        private bool _singleSided;
        private FMSConfiguration _configuration;
        /// <summary>
        /// Placeholder text that the constructor replaces with a localized string; CollectData and
        /// the notes Enter/Leave handlers compare against it to tell real notes from the
        /// placeholder.
        /// </summary>
        private string _notesInitialText = "Klicken Sie, um Notizen hinzuzufügen";
        /// <summary>
        /// While false, input ValueChanged events leave _value, tbSum and the scale untouched; the
        /// watcher notification and the summary refresh still run.
        /// </summary>
        private bool _processData = true;
        private ToolTip ToolTip = new ToolTip();

        public ModuleUI()
        {
            InitializeComponent();

            _labelOnePoint.Text   = Localization.Application.FMSClearingTest_AnkleRed;
            _labelTwoPoints.Text = Localization.Application.FMSClearingTest_AnkleYellow;
            _labelThreePoints.Text = Localization.Application.FMSClearingTest_AnkleGreen;
            _notesInitialText = Localization.Application.FMSClearingTest_NotesInitialText;
            _labelNotes.Text = Localization.Application.LabelNotes;
            _textBoxNotes.Text = _notesInitialText;

            documentationPickButton.Location = new Point(documentationPickButton.Location.X, _textBoxNotes.Location.Y);
            ToolTip.SetToolTip(documentationPickButton, Localization.Application.FMSModule_DocuButtonTooltip);

            _pictureScale.ScaleStructureType = EvmeVio.Application.Statistics.ScaleType.RedYellowGreen;
        }

        internal DataChangedWatcher DataChangedWatcher { get; set; }

        internal FMSModule Module { get; set; }

        /// <summary>
        /// Hides the right input and both side labels. The right control's value still feeds
        /// GetCombinedValue, where -1 counts as missing.
        /// </summary>
        internal bool SingleSided
        {
            get { return _singleSided; }

            set
            {
                _singleSided = value;
                fmsInputControlRight.Visible = labelLinks.Visible = labelRechts.Visible = !_singleSided;
            }
        }

        /// <summary>
        /// -1 marks a missing side, so the other side is returned; otherwise the lower score wins.
        /// Examples: (2, 3) gives 2, (-1, 3) gives 3, and (-1, -1) gives -1.
        /// </summary>
        public int GetCombinedValue(int leftValue, int rightValue)
        {
            if (leftValue == -1)
                return rightValue;

            if (rightValue == -1)
                return leftValue;

            return leftValue < rightValue ? leftValue : rightValue;
        }

        public override bool Reset(string id, ModuleInfo info)
        {
            // Suppresses recomputation while the controls are cleared one by one.
            _processData = false;

            _pictureScale.Animate = false;
            _value = -1;
            _valueLeft = -1;
            _valueRight = -1;
            _textBoxNotes.Text = string.Empty;
            fmsInputControlLeft.Value = -1;
            fmsInputControlRight.Value = -1;
            tbSum.Text = string.Empty;
            _pictureScale.Value1st = -1;
            _pictureScale.Value2nd = -1;

            _processData = true;
            _pictureScale.Animate = true;

            return base.Reset(id, info);
        }

        /// <summary>
        /// Clears only the controls and the scale. With _processData true, the input handler then
        /// recomputes _value and tbSum from the cleared controls.
        /// </summary>
        private void Reset()
        {
            fmsInputControlLeft.Value = -1;
            fmsInputControlRight.Value = -1;
            _pictureScale.Value1st = -1;
            _pictureScale.Value2nd = -1;
        }

        /// <summary>
        /// Only datasets[0] is used, so an empty list throws. If the set is empty, a new data
        /// object is created first.
        /// </summary>
        public override bool CollectData(List<ModuleDataSet> datasets)
        {
            if (datasets != null)
            {
                ModuleDataSet set = datasets[0];

                if (set.DataSet.Count == 0)
                    set.DataSet.Add(Module.CreateDataObject(set.DataType));

                FMSModuleData dataSet = (FMSModuleData)set.DataSet[0];

                dataSet.Points = _value;
                // Side points are read from the controls, while Points comes from the stored
                // combined _value.
                dataSet.PointsLeft = fmsInputControlLeft.Value;
                dataSet.PointsRight = fmsInputControlRight.Value;
                // The placeholder is stored as an empty note.
                dataSet.Note =  _textBoxNotes.Text != _notesInitialText ? _textBoxNotes.Text : string.Empty;
            }

            return true;
        }

        /// <summary>
        /// Shows the lower of this module's stored Points and the worst observed value. Examples:
        /// worst 2 and own 1 gives 1, worst 2 and own -1 gives 2, worst -1 gives own.
        /// </summary>
        public override bool PrepareData(List<ModuleDataSet> datasets)
        {
            if (datasets != null)
            {
                ModuleDataSet set = datasets[0];

                if (set.DataSet != null && set.DataSet.Count > 0)
                {
                    FMSModuleData dataSet = (FMSModuleData) set.DataSet[0];

                    if (dataSet != null)
                    {
                        int points = Module.GetWorstValueFromObservedModules();

                        if (points == -1 || (dataSet.Points >= 0 && dataSet.Points < points))
                            points = dataSet.Points;

                        BodyView.SetPoints(Module, points);
                    }
                }
            }

            return true;
        }
        
        /// <summary>
        /// A null list changes nothing; a missing or empty dataset clears the inputs through the
        /// private Reset.
        /// </summary>
        public override bool FillData(List<ModuleDataSet> datasets)
        {
            _pictureScale.Animate = false;

            if (datasets != null)
            {
                ModuleDataSet set = datasets[0];

                if (set.DataSet != null && set.DataSet.Count > 0)
                {
                    FMSModuleData dataSet = (FMSModuleData) set.DataSet[0];

                    if (dataSet != null)
                    {
                        _value = dataSet.Points;
                        _valueLeft = dataSet.PointsLeft;
                        _valueRight = dataSet.PointsRight;

                        _processData = false;

                        _pictureScale.Animate = false;
                        fmsInputControlLeft.Value = dataSet.PointsLeft;
                        fmsInputControlRight.Value = dataSet.PointsRight;
                        tbSum.Text = dataSet.Points.ToString();
                        // An empty stored note keeps whatever text the notes box already holds.
                        if (!string.IsNullOrEmpty(dataSet.Note)) 
                            _textBoxNotes.Text = dataSet.Note;

                        _processData = true;
                 
                        // The scale is set after _processData is restored, using the shifted
                        // values from GetScaleValue.
                        _pictureScale.Value1st = GetScaleValue(_valueLeft);
                        _pictureScale.Value2nd = GetScaleValue(_valueRight);
                        _pictureScale.Animate = true;
                    }
                    else 
                        Reset();
                }
                else
                    Reset();
            }

            _pictureScale.Animate = true;
            return true;
        }

        /// <summary>
        /// Shifts a score down by one for the scale and keeps -1 as empty; for example, 3 becomes 2
        /// and 1 becomes 0.
        /// </summary>
        private int GetScaleValue(int value)
        {
            if (value == -1)
                return value;

            return value - 1;
        }

        public override bool FocusFirstElement()
        {
            // Marks this module as active in the body view before focus moves to the help button.
            BodyView.ModuleActivated(Module);
            return this._buttonShowHelp.Focus();
        }

        public override bool FocusCurrentElement()
        {
            BodyView.ModuleActivated(Module);
            return this._buttonShowHelp.Focus();
        }

        protected override void InternalControlFocused(Control c)
        {
            BodyView.ModuleActivated(Module);

            base.InternalControlFocused(c);
        }

        /// <summary>
        /// Same rule as PrepareData, but uses the live _value and treats any negative worst value
        /// as absent.
        /// </summary>
        internal void RefreshSummary()
        {
            int value = Module.GetWorstValueFromObservedModules();

            if (value < 0 || (_value >= 0 && _value < value))
                value = _value;

            BodyView.SetPoints(Module, value);
        }

        /// <summary>
        /// Must run before the documentation button is used, because _configuration is passed to
        /// the popup. RefreshHeight comes last because it measures the description text just set.
        /// </summary>
        internal void Configure(FMSConfiguration config)
        {
            _configuration = config;
            SingleSided = config.Input.SingleSided;
            _labelDescription.Text = config.Description.Trim();
            RefreshHeight();
        }

        /// <summary>
        /// Stacks the rows below the measured description and resizes the panel. With designer
        /// sizes, a description at top 40 measuring 26 px gives: labels at 76, left input at 96,
        /// scale at 129, right input at 152, notes label at 190, notes box at 207, and Height 302.
        /// </summary>
        private void RefreshHeight()
        {
            using (Graphics g = this.CreateGraphics())
            {
                // Measuring at the label's width wraps the text, so the height grows with the line
                // count.
                SizeF sizeF = g.MeasureString(_labelDescription.Text, _labelDescription.Font, _labelDescription.Width);
                Size size = sizeF.ToSize();
                int h = size.Height;
                _labelDescription.Height = h;

                int top = _labelDescription.Bottom + 10;

                _labelOnePoint.Top =
                    _labelTwoPoints.Top =
                        _labelThreePoints.Top = _picNA.Top = top;

                // The pain icon sits 8 px above the label row.
                _picSchmerz.Top = top - 8;

                top += 20;
                fmsInputControlLeft.Top = top;
                labelLinks.Top = top + 8;

                top += fmsInputControlLeft.Height + 5;
                _pictureScale.Top = tbSum.Top = top;

                top += _pictureScale.Height;
                fmsInputControlRight.Top = top;
                labelRechts.Top = top + 8;

                top += fmsInputControlRight.Height + 10;
                _labelNotes.Top = top;

                top += _labelNotes.Height + 4;
                _textBoxNotes.Top = top;
                documentationPickButton.Location = new Point(documentationPickButton.Location.X, _textBoxNotes.Location.Y);

                Height = top + _textBoxNotes.Height + 8;
            }
        }

        private void ButtonShowHelp_Click(object sender, EventArgs e)
        {
            if (EvmeVioUI.Instance.CheckUpController != null)
                EvmeVioUI.Instance.CheckUpController.ShowHelp();
        }

        private void ButtonShowSummary_Click(object sender, EventArgs e)
        {
            if (EvmeVioUI.Instance.CheckUpController != null)
                EvmeVioUI.Instance.CheckUpController.ShowSummary();
        }

        /// <summary>
        /// Clears the placeholder on entry so typing starts in an empty box; Leave puts the
        /// placeholder back if nothing was typed.
        /// </summary>
        private void TextBoxNotes_Enter(object sender, EventArgs e)
        {
            if (_textBoxNotes.Text == _notesInitialText)
                _textBoxNotes.Text = string.Empty;
        }

        private void TextBoxNotes_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(_textBoxNotes.Text))
                _textBoxNotes.Text = _notesInitialText;
        }

        private void FmsInputControl_ValueChanged(object sender, EventArgs e)
        { 
            if (_processData)
            {
                _value = GetCombinedValue(fmsInputControlLeft.Value, fmsInputControlRight.Value);
                _valueLeft = fmsInputControlLeft.Value;
                _valueRight = fmsInputControlRight.Value;

                tbSum.Text = _value.ToString();
                _pictureScale.Value1st = GetScaleValue(_valueLeft);
                _pictureScale.Value2nd = GetScaleValue(_valueRight);
            }

            // Passes the stored fields, which during programmatic changes may not yet match the
            // controls.
            if (DataChangedWatcher != null)
                DataChangedWatcher.OnDataChange(Module.ID, _value, _valueLeft, _valueRight);

            RefreshSummary();
        }

        private void tbSum_TextChanged(object sender, EventArgs e)
        {
            // Overwrites whatever was written so the box always mirrors _value, showing a space
            // for -1.
            tbSum.Text = _value == -1 ? " " : _value.ToString();
            RefreshSummary();
        }

        private void documentationPickButton_Click(object sender, EventArgs e)
        {
            // The popup starts from the configuration and the current notes text, which may still
            // be the placeholder.
            FMSDocuControl control = new FMSDocuControl(_configuration, _textBoxNotes.Text) { Dock = DockStyle.Fill };

            Popup prop = new Popup(control);

            // The button stays disabled until the popup closes, so only one popup is open at a
            // time.
            documentationPickButton.Enabled = false;

            control.CloseWindow += (o, args) =>
            {
                prop.Close(ToolStripDropDownCloseReason.CloseCalled);
            };

            prop.Closed += (o, args) =>
            {
                if (documentationPickButton != null)
                    documentationPickButton.Enabled = true;

                // Notes are replaced only when the popup ends with OK.
                if (control.Result == DialogResult.OK)
                    _textBoxNotes.Text = control.DocuText;
                
            };

            if (documentationPickButton != null)
            {
                // Converts the button's position to screen coordinates and shifts it left by one
                // button width.
                Point documentationPickButtonLocation = this.PointToScreen(documentationPickButton.Location) - new Size(documentationPickButton.Width, 0);
                prop.Show(documentationPickButtonLocation);
            }
            else
            {
                prop.Show(new Point(0, 0));
            }
        }
    }
}
