/*
 * Provides the input page for one clearing test: a single FMSClearingInputControl choice, a scale
 * that mirrors it, a hidden sum box, and a notes box with a placeholder and a documentation picker
 * popup. The owning module sets Module and DataChangedWatcher, then calls Configure, which lays
 * the controls out below the measured description. FillData loads the first stored data object
 * into the controls with _processData off, and CollectData writes the chosen value and note back.
 * PrepareData and RefreshSummary push the lower of this value and the observed modules' worst
 * value to the shared body view summary. Each ValueChanged event of the input notifies the
 * watcher, when one is set, and refreshes that summary.
 */
using System;


using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using EvmeVio.Application.Modules;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.BodyView;
using EvmeVio.GUI.Controls.Common.PopupControls;
using EvmeVio.GUI.Controls.Modules;
using EvmeVio.Localization;

namespace EvmeVio.Modules.FunctionalMovementScreen.FMSLWSClearing
{
    /// <summary>
    /// Input page for the clearing test; only fmsInputControlLeft is used, and Points and
    /// PointsLeft are both written from it.
    /// </summary>
    public class ModuleUI : ModuleUIBase
    {
        #region Designer Components

        private System.ComponentModel.IContainer components;
        private Label _labelDescription;
        private GUI.Controls.Common.ScaleControl _pictureScale;
        private Label _labelOnePoint;
        private Label _labelThreePoints;
        private PictureBox _picNA;
        private Button _buttonShowHelp;
        private Button _buttonShowSummary;
        private GUI.Controls.TouchControls.OskTextBox _textBoxNotes;
        private Label _labelNotes;
        private PictureBox _picSchmerz;
        /// <summary>
        /// Hidden and disabled; its TextChanged handler rewrites the text from _value, not from
        /// what was assigned, and refreshes the summary.
        /// </summary>
        private GUI.Controls.TouchControls.OskTextBox tbSum;
        /// <summary>
        /// Value -1 means nothing is chosen; its ValueChanged event drives the scale, _value, the
        /// watcher and the summary.
        /// </summary>
        private FMSClearingInputControl fmsInputControlLeft;
        private Button documentationPickButton;
        private Label _labelTwoPoints;
        #endregion

        /// <summary>
        /// -1 means no value has been chosen.
        /// </summary>
        private int _value = -1;
        private bool _singleSided;
        /// <summary>
        /// Starts equal to the text InitializeComponent puts in the notes box, so the two match
        /// until the constructor replaces both with the localized text.
        /// </summary>
        private string _notesInitialText = "Klicken Sie, um Notizen hinzuzufügen";
        /// <summary>
        /// False while values are set from code, so FmsInputControl_ValueChanged does not update
        /// the scale or _value from them.
        /// </summary>
        private bool _processData = true;
        private ToolTip ToolTip = new ToolTip();

        /// <summary>
        /// Kept from Configure and handed to each FMSDocuControl that the documentation button
        /// opens; null until Configure runs.
        /// </summary>
        private FMSConfiguration _configuration;

        public ModuleUI()
        {
            // The child controls must exist before InitScale and the text assignments below touch
            // them.
            InitializeComponent();
            InitScale();
            
            _labelOnePoint.Text = Localization.Application.FMSClearingTest_OnePointLabel;
            _labelTwoPoints.Text = Localization.Application.FMSClearingTest_TwoPointsLabel;
            _labelThreePoints.Text = Localization.Application.FMSClearingTest_ThreePointsLabel;
            // The designer text is replaced by the localized placeholder; CollectData,
            // TextBoxNotes_Enter and TextBoxNotes_Leave compare against this field, so it must be
            // set before the text box text.
            _notesInitialText = Localization.Application.FMSClearingTest_NotesInitialText;
            this._labelNotes.Text = Localization.Application.LabelNotes;

            _textBoxNotes.Text = _notesInitialText;
			
			// Aligns the button's top with the notes box; RefreshHeight repeats this after it
			// moves the box.
			documentationPickButton.Location = new Point(documentationPickButton.Location.X, _textBoxNotes.Location.Y);
			ToolTip.SetToolTip(this.documentationPickButton, Localization.Application.FMSModule_DocuButtonTooltip);

            tbSum.Visible = false;
        }

        /// <summary>
        /// Replaces the two-block scale structure built in InitializeComponent with the one
        /// FMSPrintDefinition returns.
        /// </summary>
        private void InitScale()
        {
            _pictureScale.CustomStructure = FMSPrintDefinition.GetClearingScaleStructure();
        }
        
        /// <summary>
        /// Set by the owning module; when null, FmsInputControl_ValueChanged skips the notification
        /// but still refreshes the summary.
        /// </summary>
        internal DataChangedWatcher DataChangedWatcher { get; set; }
        /// <summary>
        /// Must be set before any data, focus or summary method runs, since they dereference it
        /// without a null check.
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
            }
        }

        #region Overrides of ModuleUIBase
        /// <summary>
        /// Lower of the two values, ignoring -1. Example: (-1, 2) gives 2, (1, 2) gives 1, (-1, -1)
        /// gives -1.
        /// </summary>
        public int GetCombinedValue(int leftValue, int rightValue)
        {
            if (leftValue == -1)
            {
                return rightValue;
            }
            
            if(rightValue == -1)
            {
                return leftValue;
            }
            
            if (leftValue > rightValue)
            {
                return rightValue ;
            }

            return leftValue ;
        }

        public override bool Reset(string id, ModuleInfo info)
        {
            // Suppresses value-changed processing while fields are cleared; turned back on before
            // base.Reset.
            _processData = false;
            _pictureScale.Animate = false;
            _value = -1;
            // Cleared to empty rather than the placeholder; leaving the box restores the
            // placeholder.
            _textBoxNotes.Text = string.Empty;
            // If this raises ValueChanged, the handler skips the scale and _value because
            // _processData is false, but still notifies the watcher and refreshes the summary with
            // _value already -1.
            fmsInputControlLeft.Value = -1;
           
            tbSum.Text = string.Empty;
            _pictureScale.RenderValue = false;
            _pictureScale.Value = -1;
            _processData = true;
            _pictureScale.Animate = true;
            return base.Reset(id , info);
        }

        /// <summary>
        /// Clears only the input and the scale, keeping _value, the notes and tbSum; FillData uses
        /// it when no stored data object exists. _processData stays true, so a raised ValueChanged
        /// also sets _value to -1.
        /// </summary>
        private void Reset()
        {
            fmsInputControlLeft.Value = -1;
            _pictureScale.RenderValue = false;
            _pictureScale.Value = -1;
        }

        /// <summary>
        /// Assumes a non-empty list; datasets[0] throws on an empty list. A missing data object is
        /// created first.
        /// </summary>
        public override bool CollectData(List<ModuleDataSet> datasets)
        {
            if (datasets != null)
            {
                var set = datasets[0];
                if (set.DataSet.Count == 0)
                {
                    set.DataSet.Add(Module.CreateDataObject(set.DataType));
                }

                var data = (FMSModuleData)set.DataSet[0];

                // Points and PointsLeft always receive the same value here; PointsRight is left
                // untouched.
                data.Points = fmsInputControlLeft.Value;
                data.PointsLeft = fmsInputControlLeft.Value;
                
                // The placeholder is never saved as a note.
                if(_textBoxNotes.Text != _notesInitialText)
                {
                    data.Note = _textBoxNotes.Text;
                }
                else
                {
                    data.Note = string.Empty;
                }
            }
            // Returns true even when datasets is null and nothing was written.
            return true;
        }

        public override bool PrepareData(List<ModuleDataSet> datasets)
        {
            if (datasets != null)
            {
                var set = datasets[0];
                if(set.DataSet != null && set.DataSet.Count > 0)
                {
                    var data = (FMSModuleData)set.DataSet[0];
                    if (data != null)
                    {
                        // The lower value wins; -1 means none, from observed modules or this
                        // module.
                        var otherValue = Module.GetWorstValueFromObservedModules();

                        // An unscored -1 here does not replace an observed value. Example: Points
                        // -1 and observed 2 give 2; Points 0 and observed 2 give 0; observed -1
                        // gives Points as it is.
                        if (otherValue == -1 || (data.Points >= 0 && data.Points < otherValue))
                        {
                            otherValue = data.Points;
                        }

                        Summary.BodyView.SetPoints(Module, otherValue);
                    }
                }
            }
            return true;
        }

        public override bool FillData(List<ModuleDataSet> datasets)
        {
            // Animate is off for the whole load and turned back on at the end, whichever branch
            // runs.
            _pictureScale.Animate = false;

            if (datasets != null)
            {
                var set = datasets[0];
                if (set.DataSet != null && set.DataSet.Count > 0)
                {
                    var data = (FMSModuleData)set.DataSet[0];
                    if (data != null)
                    {
                        // _value is set before the input control, so a ValueChanged raised while
                        // _processData is false reports the stored Points to the watcher.
                        _value = data.Points;
                        _processData = false;
                        _pictureScale.Animate = false ;

                        // Older records may carry the value only in Points; PointsLeft is used
                        // whenever it is positive or Points is unscored.
                        if (data.Points >= 0 && data.PointsLeft <= 0)
                        {
                            // Example: Points 2 and PointsLeft 0 give 2; Points -1 and PointsLeft
                            // 0 give 0; Points 1 and PointsLeft 3 give 3.
                            fmsInputControlLeft.Value = data.Points;
                        }
                        else
                        {
                            fmsInputControlLeft.Value = data.PointsLeft;
                        }

                        // When the text changes, tbSum_TextChanged overwrites it from _value and
                        // refreshes the summary.
                        tbSum.Text = data.Points.ToString();
                        
                        // An empty note keeps whatever text the box already has.
                        if (!string.IsNullOrEmpty(data.Note))
                        {
                            _textBoxNotes.Text = data.Note;
                        }

                        _processData = true;
                        
                        // Unlike FmsInputControl_ValueChanged, Points goes to the scale
                        // untranslated.
                        _pictureScale.Value = data.Points;
                        _pictureScale.RenderValue = data.Points >= 0;

                        _pictureScale.Animate = true ;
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
            _pictureScale.Animate = true ;
            return true;
        }

        /// <summary>
        /// Both focus methods mark this module active in the body view and focus the help button,
        /// not the input control.
        /// </summary>
        public override bool FocusFirstElement()
        {
            Summary.BodyView.ModuleActivated(Module);
            return _buttonShowHelp.Focus();
        }

        public override bool FocusCurrentElement()
        {
            Summary.BodyView.ModuleActivated(Module);
            return _buttonShowHelp.Focus();
        }

        protected override void InternalControlFocused(Control c)
        {
            Summary.BodyView.ModuleActivated(Module);
            base.InternalControlFocused(c);
        }

        /// <summary>
        /// Example: _value 1 and observed 3 give 1; _value -1 and observed 3 give 3; both -1 give
        /// -1. It tests otherValue &lt; 0, where PrepareData tests == -1.
        /// </summary>
        internal void RefreshSummary()
        {
            var otherValue = Module.GetWorstValueFromObservedModules();

            // The current value wins when observed modules give none or it is lower; an unscored
            // -1 does not replace a value of the observed modules.
            if (otherValue < 0 || (_value >= 0 && _value < otherValue))
            {
                otherValue = _value;
            }

            Summary.BodyView.SetPoints(Module, otherValue);
        }
		#endregion

		/// <summary>
		/// Called from the module's Configure; the description must be set before RefreshHeight,
		/// which measures that text.
		/// </summary>
		internal void Configure(FMSConfiguration config)
        {
            _configuration = config;
            SingleSided = config.Input.SingleSided;
            _labelDescription.Text = config.Description.Trim();
            RefreshHeight();
        }

        /// <summary>
        /// With the sizes from InitializeComponent, a description bottom of 60 gives the label row
        /// at 70, input at 90, scale at 123, notes label at 146, notes box at 163 and Height 258.
        /// </summary>
        private void RefreshHeight()
        {
            int y;

           // Description height depends on the configured text, so every control below is moved
           // down from it.
           var height = CreateGraphics().MeasureString(_labelDescription.Text, _labelDescription.Font,_labelDescription.Width).ToSize().Height;
            _labelDescription.Height = height;

            y = _labelDescription.Bottom + 10;
            _labelOnePoint.Top = _labelThreePoints.Top = _labelTwoPoints.Top = _picNA.Top = y;
            // The pain icon sits 8 pixels above the row labels.
            _picSchmerz.Top = y - 8;
            y += 20;
            fmsInputControlLeft.Top = y;
            y += fmsInputControlLeft.Height + 5;
            _pictureScale.Top = tbSum.Top = y;
            y += _pictureScale.Height;
            _labelNotes.Top = y;
            y += _labelNotes.Height + 4;
            _textBoxNotes.Top = y;
            documentationPickButton.Location = new Point(documentationPickButton.Location.X, _textBoxNotes.Location.Y);
            
            Height = y + _textBoxNotes.Height + 8 ;
        }

        /// <summary>
        /// Both button handlers forward to the check-up controller and do nothing when it is null.
        /// </summary>
        private void ButtonShowHelp_Click(object sender, EventArgs e)
        {
            if (EvmeVioUI.Instance.CheckUpController != null)
            {
                EvmeVioUI.Instance.CheckUpController.ShowHelp();
            }
        }

        private void ButtonShowSummary_Click(object sender, EventArgs e)
        {
            if (EvmeVioUI.Instance.CheckUpController != null)
            {
                EvmeVioUI.Instance.CheckUpController.ShowSummary();
            }
        }

        /// <summary>
        /// Clears the placeholder so typing starts in an empty box; a note whose text equals the
        /// placeholder is cleared as well.
        /// </summary>
        private void TextBoxNotes_Enter(object sender, EventArgs e)
        {
            if (_textBoxNotes.Text == _notesInitialText)
            {
                _textBoxNotes.Text = string.Empty;
            }
        }

        private void TextBoxNotes_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(_textBoxNotes.Text))
            {
                _textBoxNotes.Text = _notesInitialText;
            }
        }

        private void FmsInputControl_ValueChanged(object sender, EventArgs e)
        {
            if (_processData)
            {
                // Values above 1 are shown on the scale as 1.
                _pictureScale.Value = TranslateScaleValue(fmsInputControlLeft.Value);
                _pictureScale.RenderValue = fmsInputControlLeft.Value >= 0;
                // _value follows the control only while _processData is true; during FillData it
                // keeps the stored Points.
                _value = fmsInputControlLeft.Value;
            }

            if (DataChangedWatcher != null)
            {
                // Raised even when _processData is false, so loading stored data also notifies the
                // watcher.
                DataChangedWatcher.OnDataChange(Module.ID, _value, fmsInputControlLeft.Value, -1);
            }

            // Runs in both cases and uses _value, not the control's value.
            RefreshSummary();
        }

        /// <summary>
        /// Example: 2 gives 1, 1 gives 1, 0 gives 0, -1 gives -1.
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
            // Setting Text here raises TextChanged again; the second time the text is unchanged,
            // so no further event follows.
            tbSum.Text = (_value == -1 ? " " : _value.ToString());

            // Also runs for the nested TextChanged raised by the assignment above, so one change
            // can refresh the summary twice.
            RefreshSummary();
        }

        private void documentationPickButton_Click(object sender, EventArgs e)
        {
            // The picker starts from the current notes text, which can be the placeholder.
            var control = new FMSDocuControl(_configuration, this._textBoxNotes.Text)
            {
                Dock = DockStyle.Fill
            };
            var popup = new Popup(control);

            // Disabled while the popup is open to prevent a second popup; re-enabled when it
            // closes.
            documentationPickButton.Enabled = false;

            // Closing from the control goes through popup.Close, so the Closed handler below also
            // runs on that path.
            control.CloseWindow += (o, args) => popup.Close(ToolStripDropDownCloseReason.CloseCalled);
            popup.Closed += (o, args) =>
            {
                if (documentationPickButton != null)
                {
                    documentationPickButton.Enabled = true;
                }
                // Notes are replaced only when the picker closes with OK.
                if (control.Result == DialogResult.OK)
                {
                    _textBoxNotes.Text = control.DocuText;
                }
            }; 
            
            if (documentationPickButton != null)
            {
                // The popup opens one button width to the left of the button.
                var point = PointToScreen(documentationPickButton.Location) -
                            new Size(documentationPickButton.Width, 0);
                popup.Show(point);
            }
            else
            {
                popup.Show(new Point(0, 0));
            }
        }

        #region Designer Code
        /// <summary>
        /// Disposes components only on an explicit dispose, then calls the base implementation.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the child controls at fixed positions; RefreshHeight later moves them
        /// vertically, and the constructor replaces several texts with localized ones. Each
        /// SetChildIndex call with 0 moves a control to the front, so documentationPickButton,
        /// moved last, ends on top.
        /// </summary>
        private void InitializeComponent()
        {
            var scaleStructure1 = new ScaleStructure();
            var defaultScaleBlock1 = new DefaultScaleBlock();
            var defaultScaleBlock2 = new DefaultScaleBlock();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(ModuleUI));
            this._labelDescription = new System.Windows.Forms.Label();
            this._pictureScale = new GUI.Controls.Common.ScaleControl();
            this._labelOnePoint = new System.Windows.Forms.Label();
            this._labelThreePoints = new System.Windows.Forms.Label();
            this._textBoxNotes = new GUI.Controls.TouchControls.OskTextBox();
            this._labelNotes = new System.Windows.Forms.Label();
            this.tbSum = new GUI.Controls.TouchControls.OskTextBox();
            this.fmsInputControlLeft = new FMSClearingInputControl();
            this.documentationPickButton = new System.Windows.Forms.Button();
            this._picSchmerz = new System.Windows.Forms.PictureBox();
            this._buttonShowSummary = new System.Windows.Forms.Button();
            this._buttonShowHelp = new System.Windows.Forms.Button();
            this._picNA = new System.Windows.Forms.PictureBox();
            this._labelTwoPoints = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this._picSchmerz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._picNA)).BeginInit();
            this.SuspendLayout();
            // 
            // _labelDescription
            // 
            this._labelDescription.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._labelDescription.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._labelDescription.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(179)))), ((int)(((byte)(189)))));
            this._labelDescription.Location = new System.Drawing.Point(61, 40);
            this._labelDescription.Name = "_labelDescription";
            this._labelDescription.Size = new System.Drawing.Size(456, 13);
            this._labelDescription.TabIndex = 5;
            this._labelDescription.Text = "label1";
            // 
            // _pictureScale
            // 
            this._pictureScale.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._pictureScale.Animate = true;
            scaleStructure1.Blocks = new GUI.Controls.ScaleBlock[] {
        defaultScaleBlock1,
        defaultScaleBlock2};
            scaleStructure1.Id = "Clearing";
            this._pictureScale.CustomStructure = scaleStructure1;
            this._pictureScale.Location = new System.Drawing.Point(216, 156);
            this._pictureScale.Name = "_pictureScale";
            this._pictureScale.RenderValue = true;
            this._pictureScale.ScaleStructureType = Application.Statistics.ScaleType.Custom;
            this._pictureScale.Size = new System.Drawing.Size(156, 23);
            this._pictureScale.TabIndex = 4;
            this._pictureScale.TabStop = false;
            this._pictureScale.Text = "scaleControl1";
            this._pictureScale.Value = -1;
            // 
            // _labelOnePoint
            // 
            this._labelOnePoint.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._labelOnePoint.Location = new System.Drawing.Point(218, 108);
            this._labelOnePoint.Name = "_labelOnePoint";
            this._labelOnePoint.Size = new System.Drawing.Size(78, 16);
            this._labelOnePoint.TabIndex = 6;
            this._labelOnePoint.Text = "Rot";
            this._labelOnePoint.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this._labelOnePoint.Visible = false;
            // 
            // _labelThreePoints
            // 
            this._labelThreePoints.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._labelThreePoints.Location = new System.Drawing.Point(294, 108);
            this._labelThreePoints.Name = "_labelThreePoints";
            this._labelThreePoints.Size = new System.Drawing.Size(78, 16);
            this._labelThreePoints.TabIndex = 8;
            this._labelThreePoints.Text = "Grün";
            this._labelThreePoints.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // _textBoxNotes
            // 
            this._textBoxNotes.AcceptsReturn = true;
            this._textBoxNotes.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._textBoxNotes.Location = new System.Drawing.Point(125, 262);
            this._textBoxNotes.MaxLength = 512;
            this._textBoxNotes.Multiline = true;
            this._textBoxNotes.Name = "_textBoxNotes";
            this._textBoxNotes.Size = new System.Drawing.Size(314, 87);
            this._textBoxNotes.TabIndex = 25;
            this._textBoxNotes.Text = "Klicken Sie, um Notizen hinzuzufügen";
            this._textBoxNotes.Enter += new System.EventHandler(this.TextBoxNotes_Enter);
            this._textBoxNotes.Leave += new System.EventHandler(this.TextBoxNotes_Leave);
            // 
            // _labelNotes
            // 
            this._labelNotes.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._labelNotes.AutoSize = true;
            this._labelNotes.Location = new System.Drawing.Point(125, 247);
            this._labelNotes.Name = "_labelNotes";
            this._labelNotes.Size = new System.Drawing.Size(43, 13);
            this._labelNotes.TabIndex = 26;
            this._labelNotes.Text = "Notizen";
            // 
            // tbSum
            // 
            this.tbSum.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.tbSum.Enabled = false;
            this.tbSum.Location = new System.Drawing.Point(458, 156);
            this.tbSum.Name = "tbSum";
            this.tbSum.Size = new System.Drawing.Size(38, 20);
            this.tbSum.TabIndex = 29;
            this.tbSum.Visible = false;
            this.tbSum.TextChanged += new System.EventHandler(this.tbSum_TextChanged);
            // 
            // fmsInputControlLeft
            // 
            this.fmsInputControlLeft.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.fmsInputControlLeft.Location = new System.Drawing.Point(42, 128);
            this.fmsInputControlLeft.Name = "fmsInputControlLeft";
            this.fmsInputControlLeft.OptionGreenEnabled = true;
            this.fmsInputControlLeft.OptionPainEnabled = true;
            this.fmsInputControlLeft.Size = new System.Drawing.Size(406, 28);
            this.fmsInputControlLeft.TabIndex = 35;
            this.fmsInputControlLeft.Value = -1;
            this.fmsInputControlLeft.ValueChanged += new System.EventHandler(this.FmsInputControl_ValueChanged);
            // 
            // documentationPickButton
            // 
            this.documentationPickButton.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.documentationPickButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.documentationPickButton.Image = global::EvmeVio.Modules.FunctionalMovementScreen.Properties.Resources.icon_anamnese_ppt;
            this.documentationPickButton.Location = new System.Drawing.Point(445, 262);
            this.documentationPickButton.Name = "documentationPickButton";
            this.documentationPickButton.Size = new System.Drawing.Size(41, 41);
            this.documentationPickButton.TabIndex = 37;
            this.documentationPickButton.UseVisualStyleBackColor = true;
            this.documentationPickButton.Click += new System.EventHandler(this.documentationPickButton_Click);
            // 
            // _picSchmerz
            // 
            this._picSchmerz.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._picSchmerz.Image = ((System.Drawing.Image)(resources.GetObject("_picSchmerz.Image")));
            this._picSchmerz.Location = new System.Drawing.Point(246, 103);
            this._picSchmerz.Name = "_picSchmerz";
            this._picSchmerz.Size = new System.Drawing.Size(28, 24);
            this._picSchmerz.TabIndex = 28;
            this._picSchmerz.TabStop = false;
            // 
            // _buttonShowSummary
            // 
            this._buttonShowSummary.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._buttonShowSummary.Cursor = System.Windows.Forms.Cursors.Hand;
            this._buttonShowSummary.Image = global::EvmeVio.Modules.FunctionalMovementScreen.Properties.Resources.summaryicon;
            this._buttonShowSummary.Location = new System.Drawing.Point(555, 128);
            this._buttonShowSummary.Name = "_buttonShowSummary";
            this._buttonShowSummary.Size = new System.Drawing.Size(41, 41);
            this._buttonShowSummary.TabIndex = 6;
            this._buttonShowSummary.UseVisualStyleBackColor = true;
            this._buttonShowSummary.Click += new System.EventHandler(this.ButtonShowSummary_Click);
            // 
            // _buttonShowHelp
            // 
            this._buttonShowHelp.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._buttonShowHelp.Cursor = System.Windows.Forms.Cursors.Hand;
            this._buttonShowHelp.Image = global::EvmeVio.Modules.FunctionalMovementScreen.Properties.Resources.help;
            this._buttonShowHelp.Location = new System.Drawing.Point(555, 81);
            this._buttonShowHelp.Name = "_buttonShowHelp";
            this._buttonShowHelp.Size = new System.Drawing.Size(41, 41);
            this._buttonShowHelp.TabIndex = 5;
            this._buttonShowHelp.UseVisualStyleBackColor = true;
            this._buttonShowHelp.Click += new System.EventHandler(this.ButtonShowHelp_Click);
            // 
            // _picNA
            // 
            this._picNA.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._picNA.Image = ((System.Drawing.Image)(resources.GetObject("_picNA.Image")));
            this._picNA.Location = new System.Drawing.Point(143, 107);
            this._picNA.Name = "_picNA";
            this._picNA.Size = new System.Drawing.Size(28, 17);
            this._picNA.TabIndex = 24;
            this._picNA.TabStop = false;
            // 
            // _labelTwoPoints
            // 
            this._labelTwoPoints.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._labelTwoPoints.Location = new System.Drawing.Point(294, 108);
            this._labelTwoPoints.Name = "_labelTwoPoints";
            this._labelTwoPoints.Size = new System.Drawing.Size(78, 16);
            this._labelTwoPoints.TabIndex = 7;
            this._labelTwoPoints.Text = "Gelb";
            this._labelTwoPoints.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this._labelTwoPoints.Visible = false;
            // 
            // ModuleUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.documentationPickButton);
            this.Controls.Add(this.fmsInputControlLeft);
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
            this.Name = "ModuleUI";
            this.Size = new System.Drawing.Size(648, 383);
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
            this.Controls.SetChildIndex(this.fmsInputControlLeft, 0);
            this.Controls.SetChildIndex(this.documentationPickButton, 0);
            ((System.ComponentModel.ISupportInitialize)(this._picSchmerz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._picNA)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
