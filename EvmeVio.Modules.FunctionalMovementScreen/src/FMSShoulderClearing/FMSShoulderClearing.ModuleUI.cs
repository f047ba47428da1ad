/*
 * Lets the user score a clearing test for a left and a right side with two input controls, shows
 * both scores on a custom scale and keeps free-text notes. Each input change updates the scale,
 * stores the lower of the set side scores as the combined value, reports it to the
 * DataChangedWatcher and pushes the worst score among observed modules to the BodyView. FillData
 * loads stored FMSModuleData into the controls, CollectData writes them back to the first dataset,
 * and PrepareData updates the body view from stored data. Configure sets single- or two-sided mode
 * and the description, then restacks the layout to fit the description's height.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using EvmeVio.Application.Modules;
using EvmeVio.Application.Statistics;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.Common.PopupControls;
using EvmeVio.GUI.Controls.Modules;
using EvmeVio.GUI.Controls.TouchControls;
using EvmeVio.Localization;
using EvmeVio.Modules.FunctionalMovementScreen.Summary;

namespace EvmeVio.Modules.FunctionalMovementScreen.FMSShoulderClearing
{
	public partial class ModuleUI : ModuleUIBase
	{
		#region CTORS
		public ModuleUI()
		{
			InitializeComponent();
			InitScale();
			_labelOnePoint.Text = EvmeVio.Localization.Application.FMSClearingTest_OnePointLabel;
			_labelTwoPoints.Text = EvmeVio.Localization.Application.FMSClearingTest_TwoPointsLabel;
			_labelThreePoints.Text = EvmeVio.Localization.Application.FMSClearingTest_ThreePointsLabel;
			// The localized placeholder is kept in a field because the notes handlers and
			// CollectData compare against it to tell placeholder from real notes.
			_notesInitialText = EvmeVio.Localization.Application.FMSClearingTest_NotesInitialText;
			_labelNotes.Text = EvmeVio.Localization.Application.LabelNotes;
			_textBoxNotes.Text = _notesInitialText;

			// Lines the documentation button up vertically with the notes box.
			documentationPickButton.Location = new Point(documentationPickButton.Location.X, _textBoxNotes.Location.Y);
			ToolTip.SetToolTip(documentationPickButton, Localization.Application.FMSModule_DocuButtonTooltip);
			tbSum.Visible = false;
		}
		#endregion

		private void InitScale()
		{
			_pictureScale.CustomStructure = FMSPrintDefinition.GetClearingScaleStructure();
			
		}
		#region Properties
		internal DataChangedWatcher DataChangedWatcher { get; set; }
		internal FMSModule Module { get; set; }
		/// <summary>
		/// In single-sided mode the side labels and the right input are hidden, so only the left
		/// input is used.
		/// </summary>
		internal bool SingleSided
		{
			get { return _singleSided; }

			set
			{
				_singleSided = value;
				bool visible = labelLinks.Visible = labelRechts.Visible = !_singleSided;
				fmsInputControlRight.Visible = visible;
			}
		}
		#endregion

		private bool _singleSided = false;
		private int _value = -1;
		private string _notesInitialText = "Klicken Sie, um Notizen hinzuzufügen";
		private bool _processData = true;
		private ToolTip ToolTip = new ToolTip();

		/// <summary>
		/// -1 means "not scored": with one side unset the other side is returned, otherwise the
		/// lower score; e.g. (2,3) gives 2, (-1,1) gives 1 and (-1,-1) gives -1.
		/// </summary>
		public int GetCombinedValue(int leftValue, int rightValue)
		{
			if (leftValue == -1) return rightValue;
			if (rightValue == -1) return leftValue;
			return leftValue > rightValue ? rightValue : leftValue;
		}


		#region Overrides

		public override bool Reset(string id, ModuleInfo info)
		{
			// Input-driven processing is switched off while the controls are cleared, so the
			// value-changed handler does not recompute the scale or _value from half-cleared
			// inputs.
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
		/// Clears the inputs and the scale but leaves _value, the notes and tbSum as they are;
		/// FillData calls it when there is no stored data.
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

		public override bool CollectData(List<ModuleDataSet> datasets)
		{
			if (datasets != null)
			{
				// Only the first dataset is used; an empty one gets a fresh data object so there
				// is always something to write into.
				ModuleDataSet ds = datasets[0];
				if (ds.DataSet.Count == 0)
				{
					ds.DataSet.Add(Module.CreateDataObject(ds.DataType));
				}
				FMSModuleData data = (FMSModuleData)ds.DataSet[0];

				data.Points = _value;
				data.PointsLeft = fmsInputControlLeft.Value;
				data.PointsRight = fmsInputControlRight.Value;
				// The placeholder is never stored as a note; it is saved as an empty string
				// instead.
				if (_textBoxNotes.Text != _notesInitialText)
				{
					data.Note = _textBoxNotes.Text;
				}

				else data.Note = string.Empty;
			}
			return true;
		}

		/// <summary>
		/// Update the Summary View
		/// </summary>
		/// <param name="datasets"></param>
		/// <returns></returns>
		public override bool PrepareData(List<ModuleDataSet> datasets)
		{

			if (datasets != null)
			{
				ModuleDataSet ds = datasets[0];
				if (ds.DataSet != null && ds.DataSet.Count > 0)
				{
					FMSModuleData data = (FMSModuleData)ds.DataSet[0];
					if (data != null)
					{
						int minPoints = Module.GetWorstValueFromObservedModules();
						// Takes the worst score of the observed modules unless it is unset (-1) or
						// this module's stored score is lower and set; e.g. worst 2 and stored 1
						// give 1.
						if (minPoints == -1 || (data.Points >= 0 && data.Points < minPoints)) minPoints = data.Points;

						BodyView.SetPoints(Module, minPoints);
					}
				}
			}

			return true;
		}

		/// <summary>
		/// Restore a former instance with the values from a dataobject
		/// </summary>
		/// <param name="datasets"></param>
		/// <returns></returns>
		public override bool FillData(List<ModuleDataSet> datasets)
		{
			_pictureScale.Animate = false;

			if (datasets != null)
			{
				ModuleDataSet ds = datasets[0];
				if (ds.DataSet != null && ds.DataSet.Count > 0)
				{
					FMSModuleData data = (FMSModuleData)ds.DataSet[0];
					if (data != null)
					{
						_value = data.Points;
						_processData = false;
						_pictureScale.Animate = false;
						
						// A stored side score of 0 or below is replaced by the combined Points
						// when Points is set, so data that only carries Points still fills both
						// inputs.
						if (data.Points >= 0 && data.PointsLeft <= 0)
						{
							fmsInputControlLeft.Value = data.Points;
						}
						else
						{
							fmsInputControlLeft.Value = data.PointsLeft;
						}

						if (SingleSided)
						{
							// In single-sided mode the right input is set only when the stored
							// right score is exactly 0; otherwise it keeps its current value.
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

						tbSum.Text = data.Points.ToString();

						if (!String.IsNullOrEmpty(data.Note))
						{
							_textBoxNotes.Text = data.Note;
						}
						// This is turned back on before the scale is set; the scale below takes
						// the side values from the input controls, passed through
						// TranslateScaleValue.
						_processData = true;

						// The side scores are clamped by TranslateScaleValue, and a marker is
						// drawn only for a side with a score of 0 or more.
						_pictureScale.Value1st = TranslateScaleValue(fmsInputControlLeft.Value);
						_pictureScale.Value2nd = TranslateScaleValue(fmsInputControlRight.Value);
						_pictureScale.Render1stValue = fmsInputControlLeft.Value >= 0;
						_pictureScale.Render2ndValue = fmsInputControlRight.Value >= 0;
						_pictureScale.Animate = true;
					}
					else Reset();
				}
				else Reset();
			}
			_pictureScale.Animate = true;
			return true;
		}

		public override bool FocusFirstElement()
		{
			// Both focus methods first tell the body view that this module is active, then put
			// focus on the help button.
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

		#endregion

		internal void RefreshSummary()
		{
			int points = Module.GetWorstValueFromObservedModules();
			// Same choice as in PrepareData but with the live combined value; e.g. worst -1 and
			// _value 2 give 2.
			if (points < 0 || (_value >= 0 && _value < points)) points = _value;
			BodyView.SetPoints(Module, points);
		}

		#region eventer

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

		private void TextBoxNotes_Enter(object sender, EventArgs e)
		{
			if (_textBoxNotes.Text == _notesInitialText) _textBoxNotes.Text = String.Empty;
		}

		private void TextBoxNotes_Leave(object sender, EventArgs e)
		{
			if (String.IsNullOrEmpty(_textBoxNotes.Text)) _textBoxNotes.Text = _notesInitialText;
		}

		private void FmsInputControl_ValueChanged(object sender, EventArgs e)
		{
			// While _processData is false the scale and _value stay untouched, but the watcher is
			// still notified and the summary still refreshed.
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
				DataChangedWatcher.OnDataChange(Module.ID,_value, fmsInputControlLeft.Value, fmsInputControlRight.Value);
			}
			RefreshSummary();
		}

		private int TranslateScaleValue(int value)
		{
			// Scores above 1 are drawn as 1 on the scale; e.g. 3 becomes 1, while 0 and -1 pass
			// through unchanged.
			if (value > 1) return 1;
			return value;
		}

		private void tbSum_TextChanged(object sender, EventArgs e)
		{
			// The box always shows the combined value, or a single space when no score is set.
			tbSum.Text = _value == -1 ? " " : _value.ToString();
			RefreshSummary();
		}

		private FMSConfiguration _configuration;
		private void documentationPickButton_Click(object sender, EventArgs e)
		{
			// _configuration is set only by Configure, so the documentation control gets whatever
			// configuration was last passed there.
			var docu = new FMSDocuControl(_configuration, _textBoxNotes.Text) { Dock = DockStyle.Fill };
			Popup p = new Popup(docu);
			// The button stays disabled while the popup is open and is enabled again in the Closed
			// handler; only an OK result replaces the notes.
			documentationPickButton.Enabled = false;

			docu.CloseWindow += (o, args) =>
			{
				p.Close();
			};
			p.Closed += (o, args) =>
			{
				if (documentationPickButton != null) documentationPickButton.Enabled = true;
				if (docu.Result == DialogResult.OK)
				{
					_textBoxNotes.Text = docu.DocuText;
				}
			};
			if (documentationPickButton != null)
			{
				// The popup is placed one button width to the left of the button's position.
				Point dropDownLocation = PointToScreen(documentationPickButton.Location) - new Size(documentationPickButton.Width, 0);
				p.Show(dropDownLocation);
			}
			else
			{
				p.Show(new Point(0, 0));
			}
		}


		#endregion

		internal void Configure(FMSConfiguration config)
		{
			_configuration = config;
			SingleSided = config.Input.SingleSided;
			_labelDescription.Text = config.Description.Trim();
			
			// Must follow setting the description text, since the layout depends on its measured
			// height.
			RefreshHeight();
		}

		private void RefreshHeight()
		{
			
			int h;
			int top = _labelDescription.Bottom;
			// The description is measured wrapped at the label width; with a label top of 40 and a
			// measured height of 26, the rating labels land at 76, the left input at 96, the scale
			// at 129, the right input at 152, the notes label at 190, the notes box at 207, and
			// the control height becomes 302 with the designer sizes.
			var texteig = CreateGraphics().MeasureString(_labelDescription.Text, _labelDescription.Font, _labelDescription.Width);
			h = texteig.ToSize().Height;
			_labelDescription.Height = h;
			top = _labelDescription.Bottom +10;
			_labelOnePoint.Top = _labelTwoPoints.Top = _labelThreePoints.Top = _picNA.Top = top;
			// The pain icon sits 8 pixels above the rating labels, and each side label is 8 pixels
			// below the top of its input.
			_picSchmerz.Top = top - 8;
			top = top + 20;
			fmsInputControlLeft.Top = top;
			labelLinks.Top = top + 8;
			top = top + fmsInputControlLeft.Height+5;
			_pictureScale.Top = tbSum.Top = top;
			top = top + _pictureScale.Height;
			fmsInputControlRight.Top = top;
			labelRechts.Top = top+8;
			top = top + fmsInputControlRight.Height +10;
			_labelNotes.Top = top;
			top = top + _labelNotes.Height + 4;
			_textBoxNotes.Top = top;
			documentationPickButton.Location = new Point(documentationPickButton.Location.X, _textBoxNotes.Location.Y);
			Height= top + _textBoxNotes.Height + 8;
		}
	}
}
