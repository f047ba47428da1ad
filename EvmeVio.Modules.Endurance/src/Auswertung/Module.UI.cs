/*
 * Shows the evaluation of an endurance step test: a step-test diagram, a tab holding a result
 * image, and a PWC box with value, colour scale and recommendation text. ObtainStufensetData
 * receives a step-test dataset and keeps it in _stufentestData, then runs DoCreateDiagram on the
 * UI thread. DoCreateDiagram hands the dataset to DiagrammCreator, computes PWC through
 * PWCCalculator, places the controls and sets the control's height. FillData restores saved PWC
 * values into the fields and controls, CollectData writes those fields back into ModuleData, and
 * SetSummaryData mirrors the value to the summary controller. _pwcPerKilogramm and _pwcType are
 * the state these paths share.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Extensions;
using EvmeVio.Application.Interfaces.PWCi;
using EvmeVio.Application.Modules;
using EvmeVio.Application.Globalization;
using EvmeVio.Application.Statistics;
using EvmeVio.Application.Broker;
using EvmeVio.GUI.Controls.Modules;
using EvmeVio.GUI.Controls;
using EvmeVio.Modules.Endurance.Auswertung.Controls;
using EvmeVio.Modules.Endurance.Pulsgrenzen;
using EvmeVio.Modules.Endurance.Stufentest;
using EvmeVio.Modules.Endurance.Properties;

namespace EvmeVio.Modules.Endurance.Auswertung
{
	public partial class ModuleUI : ModuleUIBase
	{
		#region ResetDelegate
		private delegate bool ResetDelegate(string id, ModuleInfo info);
		/// <summary>
		/// When called from another thread, it calls itself again through Invoke on the UI thread.
		/// It then clears the PWC text, selects the first tab and disables the image tab before the
		/// base reset.
		/// </summary>
		public override bool Reset(string id, ModuleInfo info)
		{
			if (InvokeRequired)
			{
				return (bool)Invoke(new ResetDelegate(Reset), id, info);
			}
			_tbPWC.Text = "";
			_tDiagrams.SelectedIndex = 0;
			_tbAerolutionDiagram.Enabled = false;
			return base.Reset(id, info);
		}
		#endregion		

		/// <summary>
		/// -1 marks "no PWC value": FillData shows it as an empty text box, and SetSummaryData
		/// clears the summary entries because the value is not above 0.
		/// </summary>
		private double _pwcPerKilogramm = -1;
		private int _pwcType = -1;
		private PulsgrenzenWatcher _watcher = new PulsgrenzenWatcher();

		public ModuleUI()
		{
			InitializeComponent();

			if (EvmeVioApplication.Instance != null)
			{
				_lPWCOutput.Text = GlobalizationManager.Instance.GetUIString(GetType(), "lPWCOutput");
				_lPWCUnit.Text = GlobalizationManager.Instance.GetUIString(GetType(), "lPWCUnit");
				_lPWCEmpfehlung.Text = GlobalizationManager.Instance.GetUIString(GetType(), "lPWCEmpfehlung");
				_gbPWC.Text = GlobalizationManager.Instance.GetUIString(GetType(), "gbpwc");
			}
		}


		/// <summary>
		/// Each ModuleData item overwrites the same fields and controls, so with several items the
		/// last one wins. PWCi is copied into the step-test dataset only if one has already been
		/// received.
		/// </summary>
		public override bool FillData(List<ModuleDataSet> datasets)
		{
			foreach (ModuleDataSet set in datasets)
			{
				if (set.DataType != typeof (ModuleData) || set.DataSet == null)
					continue;

				foreach (ModuleData data in set.DataSet)
				{
					_pwcPerKilogramm = data.PWCPerKilogramm;
					_tbPWC.Text = _pwcPerKilogramm == -1 ? "" : _pwcPerKilogramm.ToString();
					_pwcType = data.PWCType;

					if (_stufentestData != null)
						_stufentestData.PWCi = data.PWCi;

					// The label is built from the stored type, for example type 150 gives "PWC
					// 150:".
					_lPWCOutput.Text = "PWC " + _pwcType + ":";
					_textEmpfehlung.Text = data.Empfehlung;
					_pictureScale.Value = data.ScaleValue;

					SetSummaryData(data.PWCType, data.PWCPerKilogramm, data.PWCi);
				}
			}

			return base.FillData(datasets);
		}

		/// <summary>
		/// Only pushes each stored PWC value to the summary and leaves the controls untouched.
		/// </summary>
		public override bool PrepareData(List<ModuleDataSet> datasets)
		{
			foreach (ModuleDataSet set in datasets)
			{
				if (set.DataType != typeof (ModuleData) || set.DataSet == null)
					continue;

				foreach (ModuleData data in set.DataSet)
				{
					SetSummaryData(data.PWCType, data.PWCPerKilogramm, data.PWCi);
				}
			}

			return base.FillData(datasets);
		}

		/// <summary>
		/// An empty list gets one new ModuleData so the current state is always written somewhere.
		/// PWCi keeps its earlier value when no step-test dataset exists.
		/// </summary>
		public override bool CollectData(List<ModuleDataSet> datasets)
		{
			foreach (ModuleDataSet set in datasets)
			{
				if (set.DataType != typeof (ModuleData) || set.DataSet == null)
					continue;

				if (set.DataSet.Count == 0)
				{
					set.DataSet.Add(new ModuleData());
				}

				foreach (ModuleData data in set.DataSet)
				{
					data.PWCType = _pwcType;
					if (_stufentestData != null)
						data.PWCi = _stufentestData.PWCi;
					data.PWCPerKilogramm = _pwcPerKilogramm;
					data.ScaleValue = _pictureScale.Value;
					data.Empfehlung = _textEmpfehlung.Text;
				}
			}

			return base.CollectData(datasets);
		}

		/// <summary>
		/// Replaces the watcher that receives limits from an external evaluation and passes the
		/// same watcher to the diagram.
		/// </summary>
		internal void Watcher(PulsgrenzenWatcher watcher)
		{
			_watcher = watcher;
			_diagramm.Watcher(watcher);
		}

		private StufentestDataset _stufentestData;
		private Diagramm _vSlopeDiagramm;

		/// <summary>
		/// The pulse/power points are cleared first, even when args is not a StufentestEventArgs;
		/// in that case the method returns without redrawing. The image tab is enabled only when
		/// the workout data carries a result image.
		/// </summary>
		internal void ObtainStufensetData(object sender, DataChangeEventArgs args)
		{
			_diagramm.ClearPulsePowerPoints();
			var stufensetArgs = args as StufentestEventArgs;
			if (stufensetArgs != null)
			{
				_stufentestData = stufensetArgs.Dataset;
			}
			else
			{
				return;
			}

			if (_stufentestData.AerolutionWorkoutData != null &&_stufentestData.AerolutionWorkoutData.ResultImage != null)
			{
				_tbAerolutionDiagram.Enabled = true;
				_pictureAerolution.Image = _stufentestData.AerolutionWorkoutData.ResultImage;	
			}	
			else 
			{
				_tbAerolutionDiagram.Enabled = false;
				_pictureAerolution.Image = null;
			}

			// The label and logo are shown only for the two aerolution data sources.
			_labelSender.Visible = _senderLogo.Visible = (_stufentestData.MeasureDataSource == DataSource.aerolution || 
			                                              _stufentestData.MeasureDataSource == DataSource.aerolutionPro);

			CreateDiagram();
		}

		private delegate void CreateDiagramDelegate();
		/// <summary>
		/// Runs DoCreateDiagram directly on the UI thread and otherwise hands it over through
		/// InvokeSafe, because it changes controls.
		/// </summary>
		private void CreateDiagram()
		{
			if (InvokeRequired)
			{
				this.InvokeSafe(DoCreateDiagram);
				return;
			}

			DoCreateDiagram();
		}

		private void DoCreateDiagram()
		{
			SuspendLayout();

			DiagrammCreator.CreateDiagram(_diagramm, _stufentestData);
			int top = _diagramm.Bottom + 2;
			// The single & evaluates both operands. The secondary diagram is removed and disposed
			// when spiro data is not to be shown.
			if (!_stufentestData.ShowSpiro & _vSlopeDiagramm != null)
			{
				Controls.Remove(_vSlopeDiagramm);
				_vSlopeDiagramm.Dispose();
				_vSlopeDiagramm = null;
			}

			ResumeLayout(true);

			// Layout restarts at 40 whatever was computed above. Height starts at 130 and grows by
			// each shown block plus a 2-pixel gap; for example, a 485-high diagram and the
			// 144-high PWC box give 130 + 487 + 146 = 763.
			top = 40;

			int height = 130;

			if (_diagramm != null)
			{
				_diagramm.Top = top;
				top = _diagramm.Bottom + 2;
				height += _diagramm.Height + 2;
			}

			if (_vSlopeDiagramm != null)
			{
				_vSlopeDiagramm.Top = top;
				top = _vSlopeDiagramm.Bottom + 2;
				height += _vSlopeDiagramm.Height + 2;
			}

			if (_stufentestData.ShowPWC)
			{
				_gbPWC.Top = 575;
				top = _gbPWC.Bottom + 2;
				height += _gbPWC.Height + 2;

				PWCInfo pwcInfo = PWCCalculator.CalcPWC(_stufentestData);

				// Only a positive per-kilogram value counts. The scale, recommendation and summary
				// are derived from it; otherwise all of them are cleared to empty text and -1.
				if (pwcInfo.PWCperKilogramm > 0)
				{
					_tbPWC.Text = pwcInfo.PWCperKilogramm.ToString();
					var currentCustomer = ModuleBroker.Instance.CurrentCustomer;

					int scaleValue = PWCCalculator.CalcPWCScaleValue(pwcInfo.PWCperKilogramm, pwcInfo.PWCType, pwcInfo.PWCType,
					                                                 currentCustomer.Gender);
					// If the calculator kept an external evaluation, heart-rate limits built from
					// it are sent to the watcher.
					if (PWCCalculator.LastPWCEvaluation != null)
					{
						SendPulsgrenzenFromExternalEvaluation(PWCCalculator.LastPWCEvaluation);
					}
					_pictureScale.Value = scaleValue;

					PWCCalculator.PWCEmpfehlung empfehlung = PWCCalculator.GetEmpfehlung(scaleValue, currentCustomer.Gender,
					                                                                      currentCustomer.GetAge());

					_textEmpfehlung.Text = empfehlung.ToString();

					SetSummaryData(pwcInfo.PWCType, pwcInfo.PWCperKilogramm, _stufentestData.PWCi);
				}
				else
				{
					_tbPWC.Text = "";
					 _textEmpfehlung.Text = "";
					_pictureScale.Value = -1;
					SetSummaryData(_pwcType, -1, false);
				}

				_lPWCOutput.Text = "PWC " + pwcInfo.PWCType + ":";
				_lPWCUnit.Text = "W/kg";
				_gbPWC.Visible = true;

				// Type and value are stored even when the value is not positive, so that
				// CollectData saves them.
				_pwcType = pwcInfo.PWCType;

				_pwcPerKilogramm = pwcInfo.PWCperKilogramm;
			}
			else
			{
				_gbPWC.Visible = false;
			}

			
		
			// Height is assigned only when it changed.
			if (Height != height)
				Height = height;
		}

		private void SendPulsgrenzenFromExternalEvaluation(PWCiExternalEvaluationResult lastPWCEvaluation)
		{
			// setze den Puls und somit die Pulsgrenzen nochmal, wenn der Eval_extern-Trainingsbereich genommen wird
			PulsgrenzenSet psg = PWCCalculator.CreatePulsgrenzenFromExternalEvaluation(lastPWCEvaluation);
			if (_watcher != null)
			{
				_watcher.OnDataChange(psg);
			}
		}

		/// <summary>
		/// A positive value sets one summary key: "pwci" when pwci is true, and otherwise pwc130,
		/// pwc150 or pwc170 by type, with any other type setting nothing. For example, (150, 2.5,
		/// false) sets pwc150 to "2.5W / Kg". A value at or below 0 clears all four keys.
		/// </summary>
		private void SetSummaryData(int pwctype, double value, bool pwci)
		{
			if (value > 0)
			{
				if (EvmeVioUI.Instance.SummaryController != null)
				{
					if (pwci)
					{
						EvmeVioUI.Instance.SummaryController.SetValue("pwci", "PWCi " + pwctype + " " + value + "W / Kg");
					}
					else
					{
						switch (pwctype)
						{
							case 130:
								EvmeVioUI.Instance.SummaryController.SetValue("pwc130", value + "W / Kg");
								break;
							case 150:
								EvmeVioUI.Instance.SummaryController.SetValue("pwc150", value + "W / Kg");
								break;
							case 170:
								EvmeVioUI.Instance.SummaryController.SetValue("pwc170", value + "W / Kg");
								break;
						}
					}
				}
			}
			else if (EvmeVioUI.Instance.SummaryController != null)
			{
				EvmeVioUI.Instance.SummaryController.SetValue("pwc130", null);
				EvmeVioUI.Instance.SummaryController.SetValue("pwc150", null);
				EvmeVioUI.Instance.SummaryController.SetValue("pwc170", null);
				EvmeVioUI.Instance.SummaryController.SetValue("pwci", null);
			}
		}


		internal void Watcher(IModuleDataWatcher pulsgrenzenWatcher)
		{
			// not needed at the moment
		}
		private void DiagrammEnter(Object sender, EventArgs e)
		{
			OnGotFocus(e);
		}
		private void DiagrammLeave(Object sender, EventArgs e)
		{
			OnGotFocus(e);
		}

		/// <summary>
		/// Enter and Leave on the PWC controls and the diagram raise this control's own focus
		/// events.
		/// </summary>
		private void LpwcOutputEnter(object sender, EventArgs e)
		{
			OnGotFocus(e);
		}
		private void LpwcOutputLeave(object sender, EventArgs e)
		{
			OnLostFocus(e);
		}

		private void _pictureAerolution_Click(object sender, EventArgs e)
		{
		}

	}
}
