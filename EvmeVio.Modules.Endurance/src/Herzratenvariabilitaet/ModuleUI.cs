/*
 * Edits the RSA value of a check. Typed text is parsed, turned into a percentage and a scale
 * position by HerzratenvariabilitaetCalculator, and shown on the scale and in the summary. The
 * Stresspilot button instead deletes the module's previous report files, runs a device measurement
 * and takes its RSA, percentage and PDF report. FillData loads the first stored record into the
 * controls, and CollectData writes them back to it. Two fields are shared by these paths:
 * _processData stops recomputation while code sets the controls, and _measuredPercent keeps a
 * percentage that was not derived from age.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Broker;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.DocumentManagement;
using EvmeVio.Application.Globalization;
using EvmeVio.Application.Interfaces.TallaNex.Stresspilot;
using EvmeVio.Application.Modules;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.Dialogs;
using EvmeVio.GUI.Controls.Modules;
using EvmeVio.Modules.Endurance.Properties;

namespace EvmeVio.Modules.Endurance.Herzratenvariabilitaet
{
	/// <summary>
	/// Represents the UI of a module for heart rate variance
	/// </summary>
	public partial class ModuleUI : ModuleUIBase
	{
		#region Member

		/// <summary>
		/// Null when the parameterless constructor is used; ButtonTallanexClick calls
		/// DeletePreviousReports on it.
		/// </summary>
		private readonly Module _module;
		/// <summary>
		/// While false, TextRSATextChanged and ProcessData do nothing, so setting the text box from
		/// code does not recompute the percentage or the scale.
		/// </summary>
		private bool _processData = true;
		/// <summary>
		/// Percentage that belongs to the shown scale value when it was not computed from age,
		/// or -1 if the percentage is computed from age and HRV.
		/// </summary>
		private double _measuredPercent = -1;

		#endregion

		#region Constructors

		/// <summary>
		/// Creates a new instance of ModuleUIBase
		/// </summary>
		public ModuleUI()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Creates a new instance of ModuleUIBase
		/// </summary>
		/// <param name="module">The module which had created this UI</param>
		public ModuleUI(Module module)
		{
			_module = module;
			InitializeComponent();
			// Runs after InitializeComponent because it overwrites the texts of the controls
			// created there.
			Initialize();
		}

		#region Initalize()

		private void Initialize()
		{
			// Without a running application instance, the designer texts stay in place.
			if (EvmeVioApplication.Instance == null)
				return;

			// Globalization
			_labelRSA.Text = GlobalizationManager.Instance.GetUIString(GetType(), "RSA");
			_labelDescription.Text = GlobalizationManager.Instance.GetUIString(GetType(), "Description");
			_labelUnit.Text = GlobalizationManager.Instance.GetUIString(GetType(), "Unit");
			groupBox.Text = GlobalizationManager.Instance.GetUIString(GetType(), "Import");
		}

		#endregion

		#endregion

		#region Methods

		/// <summary>
		/// Overrides from ModuleUIBase.CheckDataValid
		/// </summary>
		/// <returns>true</returns>
		public override bool CheckDataValid()
		{
			// Empty input is valid, and CollectData stores it as -1.
			if (_textRSA.Text == String.Empty)
				return true;

			double rsa;
			return Double.TryParse(_textRSA.Text, out rsa);
		}

		/// <summary>
		/// Overrides from ModuleUIBase.Reset
		/// </summary>
		/// <param name="id">Unsed</param>
		/// <param name="info">Not used</param>
		/// <returns>true</returns>
		public override bool Reset(String id, ModuleInfo info)
		{
			_pictureScale.Animate = false;
			// Clearing the text below must not trigger ProcessData, and with animation off the
			// scale jumps straight to -1.
			_processData = false;
			_measuredPercent = -1;

			_textRSA.Text = "";
			_pictureScale.Value = -1;

			_processData = true;
			// The device button is usable only when the application reports interfaces as
			// available.
			_buttonTallanex.Enabled = EvmeVioApplication.Instance.Interfaces.InterfacesAvailable;
			_pictureScale.Animate = true;
			return base.Reset(id, info);
		}

		/// <summary>
		/// Overrides from ModuleUIBase.PrepareData
		/// </summary>
		/// <param name="datasets">The datasets</param>
		/// <returns>true</returns>
		public override bool PrepareData(System.Collections.Generic.List<ModuleDataSet> datasets)
		{
			if (datasets != null && datasets.Count > 0)
			{
				ModuleDataSet set = datasets[0];
				if (set.DataSet != null && set.DataSet.Count > 0)
				{
					ModuleData data = set.DataSet[0] as ModuleData;
					SetSummaryData(data.HRV, data.Percent);
				}
			}

			return base.PrepareData(datasets);
		}

		/// <summary>
		/// Overrides from ModuleUIBase.CollectData
		/// </summary>
		/// <param name="datasets">The datasets</param>
		/// <returns>true</returns>
		public override bool CollectData(System.Collections.Generic.List<ModuleDataSet> datasets)
		{
			if (datasets != null)
			{
				// Requires a non-empty list; a missing record is created so that there is one to
				// fill.
				ModuleDataSet set = datasets[0];
				if (set.DataSet.Count == 0)
					set.DataSet.Add(new ModuleData());

				ModuleData data = set.DataSet[0] as ModuleData;
				if (_textRSA.Text == String.Empty)
				{
					data.HRV = -1;
					data.Percent = -1;
					data.ScaleValue = -1;
				}
				else
				{
					// The text is non-empty here, and Double.Parse throws on text that
					// CheckDataValid would reject.
					data.HRV = Double.Parse(_textRSA.Text);
					// The scale value is taken from the control, not recomputed. This keeps the
					// device-supplied scale set in ButtonTallanexClick.
					data.ScaleValue = _pictureScale.Value;
					// Percent is recomputed from age and HRV unless a percentage belongs to the
					// shown scale value.
					data.Percent = _measuredPercent != -1 ? _measuredPercent : HerzratenvariabilitaetCalculator.GetPercent(ModuleBroker.Instance.CurrentCustomer.GetAge(), data.HRV);
				}
			}

			return true;
		}

		/// <summary>
		/// Overrides from ModuleUIBase.FillData
		/// </summary>
		/// <param name="datasets">The datasets</param>
		/// <returns>true</returns>
		public override bool FillData(System.Collections.Generic.List<ModuleDataSet> datasets)
		{
			_processData = false;
			// A loaded record's percentage is kept, so CollectData writes it back unchanged
			// instead of recomputing it, until the user edits the text.
			_measuredPercent = -1;
			_pictureScale.Animate = false;
			if (datasets != null && datasets.Count > 0)
			{
				ModuleDataSet set = datasets[0];
				if (set.DataSet != null && set.DataSet.Count > 0)
				{
					ModuleData data = set.DataSet[0] as ModuleData;
					// -1 means no value and is shown as an empty box.
					_textRSA.Text = (data.HRV == -1) ? "" : data.HRV.ToString();
					_pictureScale.Value = data.ScaleValue;
					_measuredPercent = data.Percent;
				}
				else
				{
					_textRSA.Text = "";
					_pictureScale.Value = -1;
				}
			}

			_processData = true;
			_pictureScale.Animate = true;
			return base.FillData(datasets);
		}

		#endregion

		#region Events

		private void TextRSAEnter(Object sender, EventArgs e)
		{
			OnGotFocus(e);
		}

		private void TextRSALeave(Object sender, EventArgs e)
		{
			OnLostFocus(e);
		}

		#region TextRSATextChanged()

		private void TextRSATextChanged(Object sender, EventArgs e)
		{
			if (!_processData)
				return;

			// A typed value replaces any device or stored percentage, so CollectData recomputes it
			// from age.
			_measuredPercent = -1;
			double hrv = -1;
			// Empty or unparsable text gives -1, which still flows into ProcessData and clears the
			// summary entry.
			hrv = ValidateData();
			ProcessData(hrv);
		}

		private double ValidateData()
		{
			double hrv = -1;
			if (_textRSA.Text == String.Empty)
				return hrv;

			bool isRSA = Double.TryParse(_textRSA.Text, out hrv);
			_pictureErrorPuls.Visible = !isRSA;
			_textRSA.ForeColor = GUITools.GetColor(isRSA ? EvmeVioColors.DefaultText : EvmeVioColors.ErrorText);
			return !isRSA ? -1 : hrv;
		}

		private void ProcessData(double d)
		{
			if (!_processData)
				return;

			// For example, age 45 with any HRV gives 5 percent and age 25 with HRV 12 gives 0;
			// both map to scale position 0.
			double percent = HerzratenvariabilitaetCalculator.GetPercent(ModuleBroker.Instance.CurrentCustomer.GetAge(), d);
			int scaleValue = HerzratenvariabilitaetCalculator.GetScaleValue(percent);
			SetScaleValue(scaleValue);
			SetSummaryData(d, percent);
		}

		private void SetScaleValue(int v)
		{
			_pictureScale.Animate = _processData;
			_pictureScale.Value = v;
			_pictureScale.Animate = true;
		}

		#endregion

		private void ButtonTallanexClick(Object sender, EventArgs e)
		{
			// Blocks TextRSATextChanged, which would reset _measuredPercent and recompute the
			// scale when the device RSA is written into the text box.
			_processData = false;
			// Old report files are removed before measuring, even if the measurement then fails.
			_module.DeletePreviousReports();

			HRVResult result = StresspilotCommunication.StartMeasuring(ModuleBroker.Instance.CurrentCustomer);
			if (result != null)
			{
				// Set before the text so that CollectData stores the device percentage; for
				// example, 35 gives scale position 3.
				_measuredPercent = result.Percentage;
				_textRSA.Text = result.RSA.ToString();
				SetScaleValue(HerzratenvariabilitaetCalculator.GetScaleValue(result.Percentage));
				EvmeVioUI.Instance.CheckUpController.AddDocument(result.ReportExt, DocumentType.PDF);
			}
			else
				DialogWarning.Show(
					null, 
					GlobalizationManager.Instance.GetString(typeof(StresspilotInterface), "stresspilotMeasureFailHeadline"),
					GlobalizationManager.Instance.GetString(typeof(StresspilotInterface), "stresspilotMeasureFailText"),
					true);

			_processData = true;
		}

		#region SetSummaryData()

		private static void SetSummaryData(double rsa, double percent)
		{
			// Without the main UI or its summary controller, nothing is shown.
			if(EvmeVioUI.Instance == null || EvmeVioUI.Instance.SummaryController == null)
				return;

			// Either value at -1 clears the entry; otherwise, for example, 42.5 and 5 show as
			// "42.5 bpm (5%)".
			if(rsa == -1 || percent == -1)
				EvmeVioUI.Instance.SummaryController.SetValue("HRV", null);
			else
				EvmeVioUI.Instance.SummaryController.SetValue("HRV",
				                                                rsa + " bpm (" + percent + "%)");
		}
		#endregion

		#endregion

		private void filledGroupBox1_Enter(object sender, EventArgs e)
		{
			OnGotFocus(e);
		}
	}
}
