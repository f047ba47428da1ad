/*
 * Scores one clearing test from a left and a right input control and shows both sides on a
 * two-value scale. Each input change goes through FmsInputControl_ValueChanged, which combines the
 * sides into _value, notifies the watcher and sends the body view the worst score across observed
 * modules. CollectData writes _value, both sides and the notes into the first dataset, and
 * FillData loads them back. While FillData and the Reset override set control values, _processData
 * is cleared so the change handler does not recompute the scale or _value. Configure sets
 * single-sided mode and the description, then RefreshHeight stacks the controls beneath the
 * measured description.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.Application.Modules;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.Common.PopupControls;
using EvmeVio.GUI.Controls.Modules;
using EvmeVio.Modules.FunctionalMovementScreen.Summary;

namespace EvmeVio.Modules.FunctionalMovementScreen.FMSHipFlexorClearing
{
    public partial class ModuleUI : ModuleUIBase
    {
        /// <summary>
        /// Combined score from GetCombinedValue, where -1 means no score. CollectData stores it as
        /// Points, and RefreshSummary sends it to the body view.
        /// </summary>
        private int _value = -1;
        /// <summary>
        /// Placeholder for the notes box. The constructor replaces it with localized text. It is
        /// compared by value to tell the placeholder apart from real notes.
        /// </summary>
        private string _notesInitialText = "Klicken Sie, um Notizen hinzuzufügen";
        /// <summary>
        /// Gate for FmsInputControl_ValueChanged. It is false while stored or cleared values are
        /// pushed into the input controls.
        /// </summary>
        private bool _processData = true;
        private bool _singleSided;
        /// <summary>
        /// Set by Configure and handed to FMSDocuControl when the documentation popup opens.
        /// </summary>
        private FMSConfiguration _configuration;
        private ToolTip ToolTip = new ToolTip();

        public ModuleUI()
        {
            InitializeComponent();
            InitScale();

            _labelOnePoint.Text = Localization.Application.FMSClearingTest_OnePointLabel;
            _labelTwoPoints.Text = Localization.Application.FMSClearingTest_TwoPointsLabel;
            _labelThreePoints.Text = Localization.Application.FMSClearingTest_ThreePointsLabel;
            _notesInitialText = Localization.Application.FMSClearingTest_NotesInitialText;
            _labelNotes.Text = Localization.Application.LabelNotes;
            _textBoxNotes.Text = _notesInitialText;

            // Lines the documentation button up with the top of the notes box. RefreshHeight
            // repeats this after it moves the box.
            documentationPickButton.Location = new Point(documentationPickButton.Location.X, _textBoxNotes.Location.Y);
            ToolTip.SetToolTip(documentationPickButton, Localization.Application.FMSModule_DocuButtonTooltip);

            // tbSum stays hidden, but FillData still writes to it, and its TextChanged handler
            // calls RefreshSummary.
            tbSum.Visible = false;
        }

        private void InitScale()
        {
            _pictureScale.CustomStructure = FMSPrintDefinition.GetClearingScaleStructure();
        }
        internal DataChangedWatcher DataChangedWatcher { get; set; }
        /// <summary>
        /// Must be assigned before data, focus or change calls, since they dereference it.
        /// </summary>
        internal FMSModule Module { get; set; }


        internal bool SingleSided
        {
            get
            {
                return _singleSided;
            }
            set
            {
                _singleSided = value;
                // In single-sided mode the right input and both side labels are hidden, so only
                // the left input scores.
                fmsInputControlRight.Visible = labelLinks.Visible = labelRechts.Visible = !_singleSided;
            }
        }



        /// <summary>
        /// -1 means a side has no input. If one side is missing, the other side is returned;
        /// otherwise the lower value wins. For example, (-1, 2) gives 2, (3, 1) gives 1, and (-1,
        /// -1) gives -1.
        /// </summary>
        public int GetCombinedValue(int leftValue, int rightValue)
        {
            if (leftValue == -1)
            {
                return rightValue;
            }
            if (rightValue == -1)
            {
                return leftValue;
            }
            if (leftValue > rightValue)
            {
                return rightValue;
            }
            else
            {
                return leftValue;
            }
        }

        /// <summary>
        /// Clears scores, inputs, sum and scale with _processData and animation switched off, then
        /// restores both. The notes box is emptied to string.Empty rather than set to the
        /// placeholder.
        /// </summary>
        public override bool Reset(string id, EvmeVio.Application.Modules.ModuleInfo info)
        {
            _processData = false;
            _pictureScale.Animate = false;
            _value = -1;
            _textBoxNotes.Text = string.Empty;
            fmsInputControlLeft.Value = -1;
            fmsInputControlRight.Value = -1;
            tbSum.Text = string.Empty;
            _pictureScale.Render1stValue = false;
            _pictureScale.Render2ndValue = false;
            _pictureScale.Value1st = -1;
            _pictureScale.Value2nd = -1;
            _processData = true;
            _pictureScale.Animate = true;
            return base.Reset(id, info);
        }

        /// <summary>
        /// Used by FillData when there is no stored item. It clears only the inputs and the scale,
        /// leaving _value, the notes and tbSum unchanged, and it does not clear _processData.
        /// </summary>
        private void Reset()
        {
            fmsInputControlLeft.Value = -1;
            fmsInputControlRight.Value = -1;
            _pictureScale.Render1stValue = false;
            _pictureScale.Render2ndValue = false;
            _pictureScale.Value1st = -1;
            _pictureScale.Value2nd = -1;
        }

        /// <summary>
        /// Only datasets[0] is used, and a data object is created if it is empty. A null list
        /// returns true without writing anything.
        /// </summary>
        public override bool CollectData(List<ModuleDataSet> datasets)
        {
            if (datasets != null)
            {
                var datasetLeft = datasets[0];
                if (datasetLeft.DataSet.Count == 0)
                {
                    datasetLeft.DataSet.Add(Module.CreateDataObject(datasetLeft.DataType));
                }
                var dataLeft = (FMSModuleData)datasetLeft.DataSet[0];
                dataLeft.Points = _value;
                dataLeft.PointsLeft = fmsInputControlLeft.Value;
                dataLeft.PointsRight = fmsInputControlRight.Value;
                // The placeholder text is saved as an empty note, so it is never persisted.
                if (_textBoxNotes.Text != _notesInitialText)
                {
                    dataLeft.Note = _textBoxNotes.Text;
                }
                else
                {
                    dataLeft.Note = string.Empty;
                }
            }
            return true;
        }

        public override bool PrepareData(List<ModuleDataSet> datasets)
        {
            if (datasets != null)
            {
                var dataset = datasets[0];
                if (dataset.DataSet != null && dataset.DataSet.Count > 0)
                {
                    var dataItem = (FMSModuleData)dataset.DataSet[0];
                    if (dataItem != null)
                    {
                        // -1 from the observed modules means no worst score. The stored Points
                        // replaces it if Points is lower and non-negative. For example, worst 2
                        // with Points 1 gives 1, and worst 2 with Points -1 stays 2.
                        int worst = Module.GetWorstValueFromObservedModules();
                        if (worst == -1 || (dataItem.Points >= 0 && dataItem.Points < worst)) worst = dataItem.Points;
                        BodyView.SetPoints(Module, worst);
                    }
                }
            }
            return true;
        }

        public override bool FillData(List<ModuleDataSet> datasets)
        {
            _pictureScale.Animate = false;
            if (datasets != null)
            {
                var dataset = datasets[0];
                if (dataset.DataSet != null && dataset.DataSet.Count > 0)
                {
                    var dataItem = (FMSModuleData)dataset.DataSet[0];
                    if (dataItem != null)
                    {
                        _value = dataItem.Points;
                        _processData = false;
                        _pictureScale.Animate = false;
                        // When Points exists but PointsLeft is 0 or below, the left control shows
                        // Points instead. For example, Points 2 with PointsLeft -1 shows 2.
                        if (dataItem.Points >= 0 && dataItem.PointsLeft <= 0)
                        {
                            fmsInputControlLeft.Value = dataItem.Points;
                        }
                        else
                        {
                            fmsInputControlLeft.Value = dataItem.PointsLeft;
                        }
                        // In single-sided mode the right control is set only when PointsRight is
                        // 0; otherwise it keeps its current value.
                        if (SingleSided)
                        {
                            if (dataItem.PointsRight == 0)
                            {
                                fmsInputControlRight.Value = 0;
                            }
                        }
                        else
                        {
                            if (dataItem.Points >= 0 && dataItem.PointsRight <= 0)
                            {
                                fmsInputControlRight.Value = dataItem.Points;
                            }
                            else
                            {
                                fmsInputControlRight.Value = dataItem.PointsRight;
                            }
                        }
                        // tbSum receives the raw Points first, and its TextChanged handler then
                        // rewrites it from _value, which was already set to Points above.
                        tbSum.Text = dataItem.Points.ToString();
                        // An empty stored note leaves the notes box as it was, whether that is the
                        // placeholder or earlier text.
                        if (!string.IsNullOrEmpty(dataItem.Note))
                        {
                            _textBoxNotes.Text = dataItem.Note;
                        }
                        _processData = true;
                        // The stored per-side values go to the scale without TranslateScaleValue.
                        // A side is drawn only when its value is non-negative.
                        _pictureScale.Value1st = dataItem.PointsLeft;
                        _pictureScale.Value2nd = dataItem.PointsRight;
                        _pictureScale.Render1stValue = dataItem.PointsLeft >= 0;
                        _pictureScale.Render2ndValue = dataItem.PointsRight >= 0;
                        _pictureScale.Animate = true;
                    }
                    else
                    {
                        Reset();
                    }
                }
                else
                {
                    Reset();
                }
            }
            // Animation is switched back on in every path, including a null dataset list.
            _pictureScale.Animate = true;
            return true;
        }

        public override bool FocusFirstElement()
        {
            // Marks this module active in the body view before moving focus to the help button,
            // the same as FocusCurrentElement.
            BodyView.ModuleActivated(Module);
            return _buttonShowHelp.Focus();
        }

        public override bool FocusCurrentElement()
        {
            BodyView.ModuleActivated(Module);
            return _buttonShowHelp.Focus();
        }

        protected override void InternalControlFocused(Control c)
        {
            BodyView.ModuleActivated(Module);
            base.InternalControlFocused(c);
        }

        internal void RefreshSummary()
        {
            // Uses the same rule as PrepareData, but with the live _value. For example, worst -1
            // with _value 2 gives 2, and worst 1 with _value 2 stays 1.
            int worst = Module.GetWorstValueFromObservedModules();
            if(worst < 0 || (_value >= 0 && _value < worst)) worst = _value;
            BodyView.SetPoints(Module, worst);
        }

        /// <summary>
        /// Must run before the documentation button is used, because the popup receives
        /// _configuration. The description must be set before RefreshHeight, which measures it.
        /// </summary>
        internal void Configure(FMSConfiguration config)
        {
            _configuration = config;
            SingleSided = config.Input.SingleSided;
            _labelDescription.Text = config.Description.Trim();
            RefreshHeight();
        }

        /// <summary>
        /// Measures the description wrapped to the label's width, then places each row below the
        /// previous one. The order is point labels 10 px under the description, the left input 20
        /// px lower, then the scale and sum, the right input, the notes label and the notes box.
        /// The control's height ends 8 px below the box. The right input is positioned even when
        /// single-sided mode hides it.
        /// </summary>
        private void RefreshHeight()
        {
            int defaultDescriptionHeight;
            int offsetTop;
            SizeF sizeF = CreateGraphics().MeasureString(_labelDescription.Text, _labelDescription.Font, _labelDescription.Width);
            Size labelSize = sizeF.ToSize();
            defaultDescriptionHeight = labelSize.Height;
            _labelDescription.Height = defaultDescriptionHeight;
            offsetTop = _labelDescription.Bottom + 10;
            // The pain icon sits 8 px above the point labels.
            _picSchmerz.Top = offsetTop - 8;
            _labelOnePoint.Top = _labelTwoPoints.Top = _labelThreePoints.Top = _picNA.Top = offsetTop;
            offsetTop += 20;
            fmsInputControlLeft.Top = offsetTop;
            labelLinks.Top = offsetTop + 8;
            offsetTop += fmsInputControlLeft.Height + 5;
            _pictureScale.Top = tbSum.Top = offsetTop;
            offsetTop += _pictureScale.Height;
            fmsInputControlRight.Top = offsetTop;
            labelRechts.Top = offsetTop + 8;
            offsetTop += fmsInputControlRight.Height + 10;
            _labelNotes.Top = offsetTop;
            offsetTop += _labelNotes.Height + 4;
            _textBoxNotes.Top = offsetTop;
            documentationPickButton.Location = new Point(documentationPickButton.Location.X, _textBoxNotes.Location.Y);
            Height = offsetTop + _textBoxNotes.Height + 8;
        }


        private void ButtonShowHelp_Click(object sender, EventArgs e)
        {
            if (EvmeVioUI.Instance.CheckUpController != null) EvmeVioUI.Instance.CheckUpController.ShowHelp();
        }

        private void ButtonShowSummary_Click(object sender, EventArgs e)
        {
            if (EvmeVioUI.Instance.CheckUpController != null) EvmeVioUI.Instance.CheckUpController.ShowSummary();
        }

        /// <summary>
        /// Clears the placeholder on entry so typing starts in an empty box.
        /// </summary>
        private void TextBoxNotes_Enter(object sender, EventArgs e)
        {
            if (_textBoxNotes.Text == _notesInitialText)
            {
                _textBoxNotes.Text = string.Empty;
            }
        }

        /// <summary>
        /// Restores the placeholder when the box is left empty.
        /// </summary>
        private void TextBoxNotes_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(_textBoxNotes.Text))
            {
                _textBoxNotes.Text = _notesInitialText;
            }
        }

        /// <summary>
        /// Shared by both input controls. With _processData false, the scale and _value keep their
        /// values, but the watcher and summary still update using the existing _value.
        /// </summary>
        private void FmsInputControl_ValueChanged(object sender, EventArgs e)
        {
            if (_processData)
            {
                _pictureScale.Value1st = TranslateScaleValue(fmsInputControlLeft.Value);
                _pictureScale.Render1stValue = fmsInputControlLeft.Value >= 0;
                _pictureScale.Value2nd = TranslateScaleValue(fmsInputControlRight.Value);
                _pictureScale.Render2ndValue = fmsInputControlRight.Value >= 0;
                _value = GetCombinedValue(fmsInputControlLeft.Value, fmsInputControlRight.Value);
            }
            if (DataChangedWatcher != null)
            {
                DataChangedWatcher.OnDataChange(Module.ID, _value, fmsInputControlLeft.Value, fmsInputControlRight.Value);
            }
            RefreshSummary();
        }

        /// <summary>
        /// Caps the scale display at 1. For example, 3 gives 1, 1 stays 1, 0 stays 0 and -1 stays
        /// -1.
        /// </summary>
        private int TranslateScaleValue(int value)
        {
            if (value > 1)
            {
                return 1;
            }
            return value;
        }

        private void tbSum_TextChanged(object sender, EventArgs e)
        {
            // Whatever was written is replaced by _value, shown as a single space when _value is
            // -1.
            tbSum.Text = _value == -1 ? " " : _value.ToString();
            RefreshSummary();
        }

        private void documentationPickButton_Click(object sender, EventArgs e)
        {
            // The popup starts from the current notes text, including the placeholder if that is
            // what the box shows.
            var ctrl = new FMSDocuControl(_configuration, _textBoxNotes.Text)
            {
                Dock = DockStyle.Fill
            };
            Popup popup = new Popup(ctrl);
            // The button stays disabled while the popup is open, which prevents a second popup,
            // and the Closed handler enables it again.
            documentationPickButton.Enabled = false;
            ctrl.CloseWindow += (o, args) => popup.Close(ToolStripDropDownCloseReason.CloseCalled);
            popup.Closed += (o, args) => {
                if (documentationPickButton != null) documentationPickButton.Enabled = true;
                // DocuText replaces the notes only when the control's result is OK.
                if (ctrl.Result == DialogResult.OK) _textBoxNotes.Text = ctrl.DocuText;
            };

            if (documentationPickButton != null)
            {
                // Opens the popup one button-width to the left of the button, converted to screen
                // coordinates.
                Point pos = PointToScreen(documentationPickButton.Location) - new Size(documentationPickButton.Width, 0);
                popup.Show(pos);
            }
            else
            {
                popup.Show(new Point(0, 0));
            }
        }
    }
}
