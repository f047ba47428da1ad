/*
 * Shows one scored movement test with left and right point inputs, folds them into one combined
 * score, and shows that score in a read-only box and a colour scale, plus a notes field with a
 * placeholder. The value -1 means "no score" throughout. FillData loads stored FMSModuleData into
 * the controls and CollectData writes them back. While controls are filled from code,
 * `_processData` is turned off so the input handlers do not recompute the stored score. The score
 * is merged with the worst score of observed modules and passed to BodyView, and Configure applies
 * the configuration and lays the controls out from top to bottom.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using EvmeVio.Application.Modules;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.Modules;
using EvmeVio.Application.Globalization;
using EvmeVio.GUI.Controls.Common.PopupControls;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.Localization;
using EvmeVio.Modules.FunctionalMovementScreen.Summary;

namespace EvmeVio.Modules.FunctionalMovementScreen
{
	public partial class FMSModuleUI : ModuleUIBase
	{
		#region Members

		/// <summary>
		/// Combined score, -1 when unset; written by the input handler and FillData, and read by
		/// CollectData, RefreshSummary and tbSum_TextChanged.
		/// </summary>
		private int _value = -1;
		private bool _singleSided;
		/// <summary>
		/// Placeholder shown in an empty notes box; comparing against it is how the code tells real
		/// notes from the placeholder.
		/// </summary>
		private string _notesInitialText = "Klicken Sie, um Notizen hinzuzufügen";
        /// <summary>
        /// While false, FmsInputControl_ValueChanged leaves `_value`, tbSum and the scale alone,
        /// but still notifies the watcher and refreshes the summary.
        /// </summary>
        private bool _processData = true;
        private ToolTip ToolTip = new ToolTip();

        /// <summary>
        /// Set by Configure and passed to the documentation popup.
        /// </summary>
        private FMSConfiguration _configuration;

		#endregion

		#region Properties
		
		internal DataChangedWatcher DataChangedWatcher
		{
			get;
			set;
		}

		internal FMSModule Module
		{
			get;
			set;
		}

		/// <summary>
		/// When true, the right input and both side labels are hidden, and FillData mostly leaves
		/// the right input untouched.
		/// </summary>
		internal bool SingleSided
		{
			get
			{
				return _singleSided;
			}

			set
			{
				_singleSided = value;
				fmsInputControlRight.Visible = labelLinks.Visible = labelRechts.Visible = !_singleSided;
			}
		}

		#endregion

		#region Constructors

		/// <summary>
		/// InitializeComponent must run first, because the localized texts set here replace the
		/// designer defaults.
		/// </summary>
		public FMSModuleUI()
			: base()
		{
            InitializeComponent();

	        _labelOnePoint.Text = GlobalizationManager.Instance.GetUIString(GetType(), "OnePoint");
	        _labelTwoPoints.Text = GlobalizationManager.Instance.GetUIString(GetType(), "TwoPoints");
	        _labelThreePoints.Text = GlobalizationManager.Instance.GetUIString(GetType(), "ThreePoints");
	        _notesInitialText = GlobalizationManager.Instance.GetUIString(GetType(), "NotesInitialText");

            _labelNotes.Text = Localization.Application.LabelNotes;

	        _textBoxNotes.Text = _notesInitialText;
            documentationPickButton.Location = new Point(documentationPickButton.Location.X, _textBoxNotes.Location.Y);
            ToolTip.SetToolTip(documentationPickButton, Localization.Application.FMSModule_DocuButtonTooltip);
		}

		#endregion
		#region Methods
		#region Public
		
		/// <summary>
		/// Treats -1 as unset and otherwise keeps the lower score: (2,3) gives 2, (-1,3) gives 3,
		/// (-1,-1) gives -1.
		/// </summary>
		public int GetCombinedValue(int leftValue, int rightValue)
		{
			if(leftValue == -1)
			{
				return rightValue;
			}

			if(rightValue == -1)
			{
				return leftValue;
			}

			if(leftValue > rightValue)
			{
				return rightValue;
			}
			else
			{
				return leftValue;
			}
		}

		/// <summary>
		/// Processing and animation are off while the controls are cleared, so programmatic changes
		/// neither recompute `_value` nor animate the scale. The notes end up empty here, not
		/// showing the placeholder.
		/// </summary>
		public override bool Reset(string id, ModuleInfo info)
		{
            _processData = false;

            _pictureScale.Animate = false;
			_value = -1;
			_textBoxNotes.Text = string.Empty;

	        fmsInputControlLeft.Value = -1;
	        fmsInputControlRight.Value = -1;

			tbSum.Text = string.Empty;
			_pictureScale.Value = -1;

            _processData = true;
            _pictureScale.Animate = true;

            return base.Reset(id, info);
		}

	    /// <summary>
	    /// Clears only the inputs and the scale, with `_processData` left on, so any ValueChanged
	    /// raised here is handled normally.
	    /// </summary>
	    void Reset()
	    {
	        fmsInputControlLeft.Value = -1;
	        fmsInputControlRight.Value = -1;
            _pictureScale.Value = -1;
        }


	#region Data methods

		/// <summary>
		/// Reads only the first dataset, so the list must hold at least one element; a data object
		/// is created when the dataset is empty.
		/// </summary>
		public override bool CollectData(List<ModuleDataSet> datasets)
		{
			if(datasets == null)
			{
				return true;
			}

			ModuleDataSet dataset = datasets[0];

			if(dataset.DataSet.Count == 0)
			{
				dataset.DataSet.Add(Module.CreateDataObject(dataset.DataType));
			}

			FMSModuleData data = (FMSModuleData)dataset.DataSet[0];
            data.Points = _value;
            data.PointsLeft = fmsInputControlLeft.Value;
            data.PointsRight = fmsInputControlRight.Value;

		    // Placeholder text is stored as an empty note.
		    if (_textBoxNotes.Text != _notesInitialText)
		    {
		        data.Note = _textBoxNotes.Text;
		    }
		    else
		    {
		        data.Note = string.Empty;
		    }

			return true;
		}

		/// <summary>
		/// Uses the stored Points rather than `_value`, merging them with the observed modules
		/// exactly as RefreshSummary does.
		/// </summary>
		public override bool PrepareData(List<ModuleDataSet> datasets)
		{
			if(datasets == null)
			{
				return true;
			}

			var dataset = datasets[0];

			if(dataset.DataSet == null || dataset.DataSet.Count == 0)
			{
				return true;
			}

			FMSModuleData data = (FMSModuleData)dataset.DataSet[0];

			if(data == null)
			{
				return true;
			}

			int worstResult = Module.GetWorstValueFromObservedModules();

			//no valid other result, 
			if(worstResult == -1 || (data.Points >= 0 && data.Points < worstResult))
			{
				worstResult = data.Points;
			}

			BodyView.SetPoints(Module, worstResult);

			return true;
		}

		/// <summary>
		/// Animation is off so the scale jumps to the loaded value; null or empty data clears the
		/// inputs instead.
		/// </summary>
		public override bool FillData(List<ModuleDataSet> datasets)
		{
		    _pictureScale.Animate = false;

			if(datasets == null)
			{
			    _pictureScale.Animate = true;
				return true;
			}

			ModuleDataSet dataset = datasets[0];

			if(dataset.DataSet == null || dataset.DataSet.Count == 0)
			{
			    Reset();
			    _pictureScale.Animate = true;
				return true;
			}

			FMSModuleData data = (FMSModuleData)dataset.DataSet[0];

			if(data == null)
			{
			    Reset();
			    _pictureScale.Animate = true;
				return true;
			}
			
			// The stored combined score is used as it stands and is not rebuilt from the two
			// sides.
			_value = data.Points;

            _processData = false;

            _pictureScale.Animate = false;

			// A side value of 0 or below counts as missing when Points is set: Points 2 with
			// PointsLeft -1 shows 2 on the left.
			if (data.Points >= 0 && data.PointsLeft <= 0)
			{
			    fmsInputControlLeft.Value = data.Points;
			}
			else
			{
			    fmsInputControlLeft.Value = data.PointsLeft;
			}

            // Single-sided: the right input is only written when the stored right value is 0.
            if (SingleSided)
			{
			    if (data.PointsRight == 0)
			    {
			        fmsInputControlRight.Value = 0;
			    }
			}
			else
			{
                if (data.Points >= 0 && data.PointsRight <= 0)
			    {
			        fmsInputControlRight.Value = data.Points;
			    }
			    else
			    {
			        fmsInputControlRight.Value = data.PointsRight;
			    }
			}

			// This triggers tbSum_TextChanged, which rewrites the text from `_value` (blank for
			// -1) and refreshes the summary.
			tbSum.Text = data.Points.ToString();

			// An empty stored note leaves the notes box as it is.
			if(!string.IsNullOrEmpty(data.Note))
			{
				_textBoxNotes.Text = data.Note;
			}

		    _processData = true;

            _pictureScale.Value = _value;
            _pictureScale.Animate = true;

			return true;
		}

		/// <summary>
		/// Both focus methods mark this module active in BodyView and focus the help button.
		/// </summary>
		public override bool FocusFirstElement()
		{
			BodyView.ModuleActivated(Module);
			return _buttonShowHelp.Focus();
		}

		public override bool FocusCurrentElement()
		{
			BodyView.ModuleActivated(Module);
			return _buttonShowHelp.Focus();
		}

	#endregion

		/// <summary>
		/// Focus on any child control marks this module active.
		/// </summary>
		protected override void InternalControlFocused(Control c)
		{
			BodyView.ModuleActivated(Module);
			base.InternalControlFocused(c);
		}

	#endregion

		/// <summary>
		/// Same merge as PrepareData, but on the live `_value`, and any negative result from the
		/// observed modules counts as none.
		/// </summary>
		internal void RefreshSummary()
		{
			int worstResult = Module.GetWorstValueFromObservedModules();

			//no valid other result, 
			if(worstResult < 0 || (_value >= 0 && _value < worstResult))
			{
				worstResult = _value;
			}

			BodyView.SetPoints(Module, worstResult);
		}
		
		/// <summary>
		/// Call after construction; the layout depends on the description text set here.
		/// </summary>
		internal void Configure(FMSConfiguration config)
		{
		    _configuration = config;
            SingleSided = config.Input.SingleSided;
            _labelDescription.Text = config.Description.Trim();

            RefreshHeight();
		}

		#region Private

		/// <summary>
		/// Sizes the description to its wrapped text, then stacks the rows below it. With the
		/// description ending at 66: point labels at 76, left input at 96, scale and sum at 129,
		/// right input at 152, notes label at 190, notes box at 207, height 302. Space stays
		/// reserved for the right input even when it is hidden.
		/// </summary>
		private void RefreshHeight()
		{
            var size = CreateGraphics().MeasureString(_labelDescription.Text, _labelDescription.Font, _labelDescription.Width);
		    var s = size.ToSize();
            var descriptionHeight = s.Height;
            _labelDescription.Height = descriptionHeight;

		    int top = _labelDescription.Bottom + 10;
		    _labelOnePoint.Top = _labelTwoPoints.Top = _labelThreePoints.Top = _picNA.Top = top;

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

            documentationPickButton.Location = new Point(documentationPickButton.Location.X,_textBoxNotes.Location.Y);
			Height = (top + _textBoxNotes.Height) + 8;
		}

		#endregion

		#endregion

		#region Events

		#region Private

		/// <summary>
		/// Both buttons do nothing when no check-up controller is present.
		/// </summary>
		private void ButtonShowHelp_Click(object sender, EventArgs e)
		{
            if (EvmeVio.GUI.Controls.EvmeVioUI.Instance.CheckUpController == null)
			{
				return;
			}

            EvmeVio.GUI.Controls.EvmeVioUI.Instance.CheckUpController.ShowHelp();
		}

		private void ButtonShowSummary_Click(object sender, EventArgs e)
		{
            if (EvmeVio.GUI.Controls.EvmeVioUI.Instance.CheckUpController == null)
			{
				return;
			}

            EvmeVio.GUI.Controls.EvmeVioUI.Instance.CheckUpController.ShowSummary();
		}

		/// <summary>
		/// Clears the placeholder on entry and restores it on leave if the box is empty, so the
		/// placeholder never mixes with typed text.
		/// </summary>
		private void TextBoxNotes_Enter(object sender, EventArgs e)
		{
			if(_textBoxNotes.Text == _notesInitialText)
			{
				_textBoxNotes.Text = string.Empty;
			}
		}

		private void TextBoxNotes_Leave(object sender, EventArgs e)
		{
			if(string.IsNullOrEmpty(_textBoxNotes.Text))
			{
				_textBoxNotes.Text = _notesInitialText;
			}
		}

		/// <summary>
		/// Shared by both inputs; the combined score is recomputed only while processing is on.
		/// </summary>
		private void FmsInputControl_ValueChanged(object sender, EventArgs e)
		{
            if (_processData)
            {
                _value = GetCombinedValue(fmsInputControlLeft.Value, fmsInputControlRight.Value);
                tbSum.Text = _value.ToString();
                _pictureScale.Value = _value;
            }

            if (DataChangedWatcher != null)
            {
                DataChangedWatcher.OnDataChange(Module.ID, _value, fmsInputControlLeft.Value, fmsInputControlRight.Value);
            }

            RefreshSummary();
		}

        /// <summary>
        /// Any text put into the box is replaced from `_value`, so the box always mirrors the
        /// combined score; -1 shows as a single space.
        /// </summary>
        private void tbSum_TextChanged(object sender, EventArgs e)
        {
            tbSum.Text = _value == -1 ? " " : _value.ToString();
            RefreshSummary();
        }

		/// <summary>
		/// The button is disabled while the popup is open. Only an OK result replaces the notes,
		/// and the current text, placeholder included, is handed to the popup.
		/// </summary>
		private void documentationPickButton_Click(object sender, EventArgs e)
		{
            var docuControl = new FMSDocuControl(_configuration, _textBoxNotes.Text)
            {
                Dock = DockStyle.Fill
            };

		    var popup = new Popup(docuControl);

		    documentationPickButton.Enabled = false;
		    docuControl.CloseWindow += delegate
		    {
		        popup.Close(ToolStripDropDownCloseReason.CloseCalled);
		    };
            
            popup.Closed += delegate {
                if (documentationPickButton != null)
                {
                    documentationPickButton.Enabled = true;
                }

                if (docuControl.Result == DialogResult.OK)
                {
                    _textBoxNotes.Text = docuControl.DocuText;
                }
		    };

		    if (documentationPickButton != null)
		    {
		        // Places the popup one button width to the left of the button, in screen
		        // coordinates.
		        var p = PointToScreen(documentationPickButton.Location) - new Size(documentationPickButton.Width, 0);
                popup.Show(p);
		    }
		    else
		    {
                popup.Show(new Point(0, 0));
		    }
		}
#endregion

		#endregion
    }
}
