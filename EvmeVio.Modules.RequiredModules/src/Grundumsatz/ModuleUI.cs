/*
 * Shows and edits a customer's basal metabolic rate and derives the total turnover as that rate
 * times the factor chosen in the VolumeFactors control. The rate can come from five sources:
 * nothing, a Harris-Benedict calculation from body data, a scale or device, an Aerolution
 * measurement, or typing it in. Each source has a rank in _sourceConfidence, and a source may only
 * overwrite a value whose rank is at or below its own. Most entry points store a new rate in
 * _minimumVolume and then call ProcessData, which recomputes the total and refreshes the text
 * boxes, the scales and the summary. A value of -1 means unset for the rate, the total, the
 * evaluation, size and weight.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using EvmeVio.Application;
using EvmeVio.Application.Broker;
using EvmeVio.Application.Extensions;
using EvmeVio.Application.Globalization;
using EvmeVio.Application.Interfaces.Aerolution;
using EvmeVio.Application.Modules;
using EvmeVio.Application.Statistics;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.Modules;
using EvmeVio.Modules.RequiredModules.Koerperdaten;

namespace EvmeVio.Modules.RequiredModules.Grundumsatz
{
    /// <summary>
    /// UserControl for BasalMetabolicRateModule
    /// </summary>
    public partial class ModuleUI : ModuleUIBase, IAerolutionMeasureListener, IWaitingCanceledListener
    {
		/// <summary>
		/// Ranks the source of the current rate; a higher number wins, so manual entry (10)
		/// outranks everything and a weight-based calculation (1) is replaced by any measured
		/// value.
		/// </summary>
		private enum SourceConfidence
		{
			NotSet			 = -1,
			CalculatedFromWeight = 1,
			FromScaleOrDevice = 2,
			Aerolution = 3,
			ManualEntry = 10
		}

		#region Private Fields

		private AerolutionResult _currentAerolutionResult;
		
		/// <summary>
		/// Cached body data, filled by SetKoerperdaten or on demand from the body-data service
		/// before an Aerolution measurement.
		/// </summary>
		private double _currentSize = -1;
		private double _currentWeight = -1;

		/// <summary>
		/// Basal metabolic rate in kcal per day; -1 makes SetVolumes clear both text boxes and
		/// RefreshSummary clear the summary entries.
		/// </summary>
		private double _minimumVolume = -1;
        private int _evaluation = -1;

        private string _currentSender = "";

        private int _sourceConfidence = -1;

        private double _volume = -1;

		#endregion

		#region Public Constructor

		public ModuleUI()
		{
			// Returning without an application instance leaves the designer texts and skips
			// ProcessData, whose summary step needs the running UI.
			InitializeComponent();

			if (EvmeVioApplication.Instance == null)
			{
				return;
			}

			_labelGesamtumsatz.Text = GlobalizationManager.Instance.GetUIString(GetType(), "labelGesamtumsatz");
			_labelMinimumVolume.Text = GlobalizationManager.Instance.GetUIString(GetType(), "labelGrundumsatz");
			_labelGesamtumsatzUnit.Text = _labelMinimumVolumeUnit.Text = GlobalizationManager.Instance.GetUIString(GetType(), "labelGrundumsatzEinheit");
			_groupInterfaces.Text = GlobalizationManager.Instance.GetUIString(GetType(), "groupInterfaces");

			ProcessData();
		}

		#endregion

		#region Public Properties

		public Module Module { private get; set; }

		#endregion Public Properties

		#region Internal Methods

		/// <summary>
		/// Receives body data and recalculates the rate only while the current value ranks no
		/// higher than CalculatedFromWeight, so a measured or typed rate is kept. If any input is
		/// -1, the rate is cleared under the same rank rule.
		/// </summary>
		internal void SetKoerperdaten(double size, double weight, double bmi)
		{
			_pictureScale.Animate = false;
			_currentWeight = weight;
			_currentSize = size;

			if (size == -1 || weight == -1 || bmi == -1)
			{
				if(_sourceConfidence <= (int)SourceConfidence.CalculatedFromWeight)					
					_minimumVolume = -1;
			}
			else
			{
                int gender = ModuleBroker.Instance.CurrentCustomer.Gender;
                int age = ModuleBroker.Instance.CurrentCustomer.GetAge();

                if (_sourceConfidence <= (int)SourceConfidence.CalculatedFromWeight)
                {
                    _minimumVolume = Functions.BMRHarrisBenedictBrocaKCal((EvmeVio.Application.DataObjects.Customer.GenderType)gender, weight, size, age);
                    _tbBasalMetabolicRate.Text = Math.Round(_minimumVolume, 2).ToString();
                    _sourceConfidence = (int)SourceConfidence.CalculatedFromWeight;
                }
			}

			// Set in both branches, so the Aerolution logo and evaluation scale are hidden even
			// when a higher-ranked rate was kept.
			CurrentSender = "koerperdaten";

			ProcessData();

			_pictureScale.Animate = true;
		}

		/// <summary>
		/// Writes a rate from a scale, a device or Aerolution straight into the stored ModuleData,
		/// not into the fields shown by this control. Calls from another thread are re-invoked on
		/// the UI thread first.
		/// </summary>
		internal void SetGrundumsatz(string sender, double value, int evaluation)
		{
			if (InvokeRequired)
			{
				Invoke(new SetGrundumsatzDelegate(SetGrundumsatz), sender, value, evaluation);
				return;
			}

			if (!Module.InUse)
			{
				return;
			}

			var datasets = Module.Controller.GetModuleData(ModuleBroker.Instance.CurrentCustomer.Internal.InternalId);
			foreach (ModuleDataSet dataset in datasets)
			{
				if (dataset.DataType == typeof (ModuleData))
				{
					if (dataset.DataSet.Count == 0)
					{
						dataset.DataSet.Add(Module.CreateDataObject());
					}

					var mod = (ModuleData) dataset.DataSet[0];
				    // Senders other than "aerolution" get rank 2; a stored manual rate (10) is
				    // therefore never replaced here.
				    int mySourceConfidence = (int)SourceConfidence.FromScaleOrDevice;
                    if (sender == "aerolution") mySourceConfidence = (int)SourceConfidence.Aerolution;

                    if (mod.SourceConfidence <= mySourceConfidence)
					{
						mod.Grundumsatz = Math.Round(value);
						mod.Evaluation = evaluation;

						_volumeFactors.Value = mod.FactorValue;

						// The rate is rounded to whole kcal first. For example, 1650.4 becomes
						// 1650, and with a factor of 1.4 the total becomes 2310.
						mod.Leistungsumsatz = mod.Gesamtumsatz = Math.Round(mod.Grundumsatz * _volumeFactors.CurrentFactor, 2);
						mod.SourceConfidence = mySourceConfidence;

						RefreshSummary(mod.Grundumsatz, mod.Gesamtumsatz);

						mod.DataSourceId = sender;
					}
				}
			}
		}
		
		#endregion

		#region Private Methods

		/// <summary>
		/// Computes the total as the rate times the current factor, rounded to two decimals; 1500
		/// with a factor of 1.5 gives 2250. It also rewrites the rate text box with the rate
		/// rounded to two decimals.
		/// </summary>
		private void SetVolumes()
		{
			if (_minimumVolume == -1)
			{
				_tbBasalMetabolicRate.Text = "";
				_textVolume.Text = "";
				_volume = -1;
				return;
			}
			
			_tbBasalMetabolicRate.Text = Math.Round(_minimumVolume, 2).ToString();
		    _volume = Math.Round(_minimumVolume*_volumeFactors.CurrentFactor, 2);
            _textVolume.Text = _volume.ToString();
		}

		private void RefreshScale()
		{
			if (_minimumVolume == -1)
			{
                _pictureScale.Value = -1;
			}
			else
			{				
                // The scale shows the selected factor step, not a kcal value; -1 leaves it empty.
                _pictureScale.Value = _volumeFactors.Value;
			}
		}

		private void VolumeFactorsFactorChanged(object sender, EventArgs e)
		{
			ProcessData();
		}
		
		private void ProcessData()
		{
			// Animation is switched off so the scales jump to the new values instead of animating
			// every intermediate update.
			_pictureScale.Animate = false;

			// SetVolumes must run before RefreshSummary because it produces the _volume that the
			// summary shows.
			SetVolumes();
			_pictureEvaluation.Value = _evaluation;

			RefreshScale();			
			RefreshSummary(_minimumVolume, _volume);

			_pictureScale.Animate = true;
		}

		/// <summary>
		/// Does nothing without a summary controller or while the module is not in use; otherwise
		/// posts both values as "x kcal / Tag", or clears both when the rate is -1.
		/// </summary>
		private void RefreshSummary(double minimumValue, double volume)
		{
			if (EvmeVioUI.Instance == null || EvmeVioUI.Instance.SummaryController == null)
			{
				return;
			}
			if (!Module.InUse)
			{
				return;
			}

			if (minimumValue != -1)
			{
				EvmeVioUI.Instance.SummaryController.SetValue("grundumsatz", minimumValue + " kcal / Tag");
                EvmeVioUI.Instance.SummaryController.SetValue("gesamtumsatz", volume + " kcal / Tag");
			}
			else
			{
                EvmeVioUI.Instance.SummaryController.SetValue("grundumsatz", (string)null);
                EvmeVioUI.Instance.SummaryController.SetValue("gesamtumsatz", (string)null);
			}
		}

		#endregion

		#region Interface Implementation

		#region IModuleUI

		/// <summary>
		/// Copies the current state into the first data set, creating its ModuleData if the list is
		/// empty, and then clears the customer's temp store so a pending value is not applied again
		/// by FillData.
		/// </summary>
		public override bool CollectData(System.Collections.Generic.List<ModuleDataSet> datasets)
		{
			if (datasets != null)
			{
				var mds = datasets[0];
				if (mds.DataSet.Count == 0)
					mds.DataSet.Add(new ModuleData());

				var md = mds.DataSet[0] as ModuleData;
                md.Grundumsatz = _minimumVolume;
                md.Gesamtumsatz = _volume;
			    md.Factor = _volumeFactors.CurrentFactor;
			    md.FactorValue = _volumeFactors.Value;
			    md.SourceConfidence = _sourceConfidence;
                md.Evaluation = _evaluation;
                md.DataSourceId = _currentSender;
			}

            Module.DataController.SetTempStore(ModuleBroker.Instance.CurrentCustomer, null);

			return true;
		}

		/// <summary>
		/// Restores state in three steps whose order matters: the stored data set (or defaults),
		/// then a body-data calculation when the rate is unset or only weight-based, then the temp
		/// store, which overrides both. ProcessData then redraws everything from the result.
		/// </summary>
		public override bool FillData(System.Collections.Generic.List<ModuleDataSet> datasets)
		{            
            _pictureScale.Animate = false;
            _pictureEvaluation.Animate = false;

			if (datasets != null)
			{
				var mds = datasets[0];
				if (mds.DataSet != null && mds.DataSet.Count > 0)
				{
					var md = mds.DataSet[0] as ModuleData;
					_volumeFactors.Value = md.FactorValue;
					_minimumVolume = md.Grundumsatz;
					_volume = md.Gesamtumsatz;
				    _evaluation = md.Evaluation;

					_tbBasalMetabolicRate.Text = _minimumVolume == -1 ? "" : _minimumVolume.ToString();
					_textVolume.Text = _volume == -1 ? "" : _volume.ToString();
					_sourceConfidence = md.SourceConfidence;
                    CurrentSender = md.DataSourceId;
				}
				else
				{
                    CurrentSender = string.Empty;

					// Default factor step for a customer without stored data; it matches the
					// designer value.
					_volumeFactors.Value = 2;
				    _minimumVolume = -1;
                    _volume = -1;
				    _evaluation = -1;

                    _tbBasalMetabolicRate.Text = "";
                    _textVolume.Text = "";

					_sourceConfidence = (int) SourceConfidence.NotSet;
				}
			}

			if (ModuleBroker.Instance != null && ModuleBroker.Instance.GetModuleService("Koerperdaten") != null)
			{
				var result = ((KoerperdatenService) ModuleBroker.Instance.GetModuleService("Koerperdaten")).Invoke();

				double weight = result.Weight;
				double height = result.Height;

                int gender = ModuleBroker.Instance.CurrentCustomer.Gender;
                int age = ModuleBroker.Instance.CurrentCustomer.GetAge();

                if (_minimumVolume == -1 || _sourceConfidence <= (int)SourceConfidence.CalculatedFromWeight)
                {
                    if (weight != -1 && height != -1)
                    {
                        _minimumVolume = Functions.BMRHarrisBenedictBrocaKCal((EvmeVio.Application.DataObjects.Customer.GenderType)gender, weight, height, age);
                        _tbBasalMetabolicRate.Text = Math.Round(_minimumVolume, 2).ToString();
                        _sourceConfidence = (int)SourceConfidence.CalculatedFromWeight;
                    }
                }
			}

			// The temp store holds a double array of the rate followed by its rank; it is cleared
			// after use.
			if (Module.DataController.GetTempStore(ModuleBroker.Instance.CurrentCustomer) != null)
			{
				double[] val = (double[])Module.DataController.GetTempStore(ModuleBroker.Instance.CurrentCustomer);
				_minimumVolume = val[0];
				_sourceConfidence = (int) val[1];
				Module.DataController.SetTempStore(ModuleBroker.Instance.CurrentCustomer, null);
			}

            ProcessData();

			_pictureEvaluation.Animate = true;
			_pictureScale.Animate = true;

			return true;
		}

		/// <summary>
		/// Pushes the stored values to the summary before the base class runs, without touching the
		/// controls.
		/// </summary>
		public override bool PrepareData(List<ModuleDataSet> datasets)
		{
			if (datasets != null)
			{
				var mds = datasets[0];
				if (mds.DataSet != null && mds.DataSet.Count > 0)
				{
					var md = mds.DataSet[0] as ModuleData;

					RefreshSummary(md.Grundumsatz, md.Gesamtumsatz);
				}
			}

			return base.PrepareData(datasets);
		}

		/// <summary>
		/// Clears the rate, total, evaluation and rank and sets factor step 3. It does not call
		/// ProcessData, so only the evaluation scale is updated here.
		/// </summary>
		public override bool Reset(string id, ModuleInfo info)
		{
			_pictureScale.Animate = false;
			_pictureEvaluation.Animate = false;

			_volumeFactors.Value = 3;
            _tbBasalMetabolicRate.Text = "";
            _textVolume.Text = "";
            CurrentSender = string.Empty;
            _evaluation = -1;
            _minimumVolume = _volume = -1;
            _sourceConfidence = (int) SourceConfidence.NotSet;

            _pictureEvaluation.Value = _evaluation;
			_pictureEvaluation.Animate = true;
		
			_pictureScale.Animate = true;

			return base.Reset(id, info);
		}

		#endregion

		/// <summary>
		/// Takes a rate from a scale, rounded to one decimal, and ranks it FromScaleOrDevice
		/// without comparing it to the current rank, so it also replaces a typed or Aerolution
		/// value.
		/// </summary>
		public void SetBMR(double bmr)
		{
			_minimumVolume = Math.Round(bmr, 1);
			_tbBasalMetabolicRate.Text = _minimumVolume.ToString();
			_sourceConfidence = (int)SourceConfidence.FromScaleOrDevice;
            CurrentSender = "scale";
            
			ProcessData();
		}

		#endregion

		#region Handlers

		/// <summary>
		/// Setting "aerolution" shows the logo, the "ermittelt durch" label and the evaluation
		/// scale; any other value hides all three.
		/// </summary>
		protected string CurrentSender
		{
            get
            {
                return _currentSender;
            }
		    set
		    {
                _currentSender = value;
                if (_currentSender == "aerolution")
                {
                    _senderLogo.Visible= _labelSender.Visible = _pictureEvaluation.Visible = true;
                    _senderLogo.Image = Properties.Resources.aerolution_Logo103;
                }
                else
                {
                    _senderLogo.Visible = _labelSender.Visible = _pictureEvaluation.Visible = false;
                    _senderLogo.Image = null;
                }
		    }
		}

		/// <summary>
		/// Accepts typed text only when it parses to a number above 100. For example, "1800"
		/// becomes a manual rate and is shown at once, while "85" shows the error icon and resets
		/// the rank to NotSet but keeps the previous rate. Because ProcessData rewrites the text
		/// box, a valid entry is shown again rounded to two decimals.
		/// </summary>
		private void TbBasalMetabolicRateKeyUp(object sender, KeyEventArgs e)
		{
			double val;

			if (double.TryParse(_tbBasalMetabolicRate.Text, out val) && val != -1 && val>100)
			{
				_minimumVolume = val;
				_sourceConfidence = (int)SourceConfidence.ManualEntry;
				ProcessData();

                _pictureErrorBMR.Visible = false;
			    CurrentSender = "manual";
			}
			else
			{
                _pictureErrorBMR.Visible = true;
				_sourceConfidence = -1;
			}
		}
        
		#region Aerolution Mode

		private void ButtonAerolutionModeClick(object sender, EventArgs e)
		{
			StartAerolutionMeasurement((Control) sender);
		}
		
		private void StartAerolutionMeasurement(Control sender)
		{		
			// The help page is always shown; the teaser id is used when the interface is missing
			// or inactive, and only then does the method stop.
			IAerolution aerolution = (IAerolution) EvmeVioApplication.Instance.Interfaces.GetInterface("aerolution");

			EvmeVioUI.Instance.CheckUpController.ShowHelpId(aerolution != null && aerolution.AerolutionIsActive ? "Aerolution" : "Aerolution_Teaser", sender);

			if(aerolution == null)
				return;

            if (!aerolution.AerolutionIsActive)
                return;

			try
			{
				StartAerolutionRestMeasurement(aerolution);
			}
			catch (Exception ex)
			{
				EvmeVioUI.Instance.ShowWarning(this, ex.Message, ex.ToString(), true);
			}
		}

		/// <summary>
		/// Size and weight are taken from the body-data service when they are not yet known;
		/// without both, a warning is shown and no measurement starts.
		/// </summary>
		private void StartAerolutionRestMeasurement(IAerolution aerolution)
		{
			if (_currentSize == -1)
			{
				_currentSize = KoerperdatenServiceTools.GetSizeFromService();
			}
			if (_currentWeight == -1)
			{
				_currentWeight = KoerperdatenServiceTools.GetWeightFromService();
			}

			if (_currentSize == -1 || _currentWeight == -1)
			{
				EvmeVioUI.Instance.ShowWarning(this, GlobalizationManager.Instance.GetUIString(GetType(), "missingValuesForAerolution"), GlobalizationManager.Instance.GetUIString(GetType(), "missingValuesForAerolutionDetails"), true);
				return;
			}

			aerolution.AerolutionRestMeasurement(this, EvmeVioApplication.Instance.UserManager.GetCurrentUser(),
												ModuleBroker.Instance.CurrentCustomer, _currentSize, _currentWeight);
		}

		public void AerolutionMeasurementStarted()
		{
			EvmeVioUI.Instance.CheckUpController.ShowWaitingMode(this, Properties.Resources.aerolution_waitBG, "aerolution Messung ist aktiv", string.Empty);
		}

		/// <summary>
		/// The result is kept in a field so that FinishAerolution, which takes no arguments, can
		/// read it after being marshalled to the UI thread.
		/// </summary>
		public void AerolutionMeasurementFinished(AerolutionResult result)
		{
			_currentAerolutionResult = result;

			EvmeVioUI.Instance.CheckUpController.ResetWaitingMode();

			FinishAerolution();
		}

		/// <summary>
		/// The summary is shown even when there is no result or no rate could be calculated from
		/// it.
		/// </summary>
		private void FinishAerolution()
		{
			if (InvokeRequired)
			{
				ControlExtensions.InvokeSafe(this, new System.Action(FinishAerolution));
				return;
			}

			if (_currentAerolutionResult != null)
			{
				var bmrData = AerolutionHelper.CalculateBaseMetabolicRate(_currentAerolutionResult);

				if (bmrData != null)
				{
					_pictureScale.Animate = false;
					_minimumVolume = bmrData.BasalMetabolicRate;
					_evaluation = bmrData.Evalutation;
					// Aerolution results are kept here with the Aerolution rank, so a later scale
					// value cannot replace them in this control.
					_sourceConfidence = (int) SourceConfidence.Aerolution;

					CurrentSender = "aerolution";

					_pictureErrorBMR.Visible = false;

					ProcessData();

					_pictureScale.Animate = true;
				}
			}

			EvmeVioUI.Instance.CheckUpController.ShowSummary();
		}

		/// <summary>
		/// Called when the user cancels the waiting screen; it ends the running measurement for the
		/// current customer when the interface is available.
		/// </summary>
		public void WaitingCanceled()
		{
			if (!EvmeVioApplication.Instance.Interfaces.IsInterfaceAvailable("aerolution"))
			{
				return;
			}

			var aerolutionInstance = (IAerolution) EvmeVioApplication.Instance.Interfaces.GetInterface("aerolution");
			aerolutionInstance.FinishMeasurement(ModuleBroker.Instance.CurrentCustomer.Internal.InternalId);
		}

		#endregion

		#endregion

        /// <summary>
        /// Signature used by SetGrundumsatz to re-invoke itself on the UI thread.
        /// </summary>
        private delegate void SetGrundumsatzDelegate(string sender, double value, int evaluation);
	}
}
