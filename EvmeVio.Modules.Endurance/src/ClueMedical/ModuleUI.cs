/*
 * Fetches a ClueMedical measurement and shows five result areas: HRV-CV, VHF, balance, stress and
 * overall rating. Each area gets a value, a description and a colored scale, and the screen raises
 * warnings and saves or restores everything through ModuleData. A button click starts the
 * background worker, which calls GetMeasurement off the UI thread. The completion handler then
 * fills the controls and the five cached result codes on the UI thread. CollectData writes the
 * controls and those codes into the first dataset entry. FillData reads them back and calls
 * ProcessData, which asks the service again for each code's description text, because that text is
 * not stored.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Broker;
using EvmeVio.Application.Interfaces.ClueMedical;
using EvmeVio.Application.Modules;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.BodyView;
using EvmeVio.GUI.Controls.Modules;
using EvmeVio.Modules.Endurance.Properties;

namespace EvmeVio.Modules.Endurance.ClueMedical
{
    public partial class ModuleUI : ModuleUIBase
    {
        /// <summary>
        /// Used only by WorkerDoWork to record exceptions thrown by GetMeasurement.
        /// </summary>
        private static readonly log4net.ILog Logger =
            log4net.LogManager.GetLogger(typeof (ModuleUI));

        /// <summary>
        /// Result codes per area as returned by the service. They appear nowhere on screen but are
        /// persisted by CollectData and turned back into text by ProcessData. They stay 0 until a
        /// measurement or FillData sets them, and ResetFields leaves them unchanged.
        /// </summary>
        private int _hrvResult;
        private int _vhfResult;
        private int _stressResult;
        private int _balanceResult;
        private int _gesamtResult;

        public ModuleUI()
        {
            InitializeComponent();
        }

        /// <summary>
        /// BackgroundWorker.RunWorkerAsync throws InvalidOperationException while the worker is
        /// busy, so a second click is ignored. The disabled button and the wait cursor are undone
        /// only in WorkerRunWorkerCompleted.
        /// </summary>
        private void ButClueMedicalClick(object sender, EventArgs e)
        {
            if (_worker.IsBusy)
            {
                return;
            }
            _butClueMedical.Enabled = false;
            Cursor = Cursors.WaitCursor;
            _worker.RunWorkerAsync();
        }

        public override bool Reset(string id, ModuleInfo info)
        {
            // The fetch button is usable only when the host reports the ClueMedical interface as
            // available; otherwise the screen can only show stored data.
            _butClueMedical.Enabled = EvmeVioApplication.Instance.Interfaces.IsInterfaceAvailable("ClueMedical");
            ResetFields();
            return base.Reset(id, info);
        }

        /// <summary>
        /// -1 on a scale is the empty state, the same value the designer sets initially; empty
        /// strings are the empty state for the text boxes.
        /// </summary>
        private void ResetFields()
        {
            _scaleVhf.Value = -1;
            _scaleStress.Value = -1;
            _scaleHRVCV.Value = -1;
            _scaleBalance.Value = -1;
            _scaleGesamt.Value = -1;
            _textBalance.Text = "";
            _textCV.Text = "";
            _textCVDescription.Text = "";
            _textDatum.Text = "";
            _textNr.Text = "";
            _textGesamt.Text = "";
            _textStress.Text = "";
            _textVHF.Text = "";
            _textVHFDescription.Text = "";
            _pictureMessung.Image = null;
            _textBalanceData.Text = "";
        }

        /// <summary>
        /// Writes into the first entry of the first dataset, adding a new ModuleData when that list
        /// is empty. If datasets is null or empty, or the first DataSet is null, nothing is written
        /// and true is still returned.
        /// </summary>
        public override bool CollectData(List<ModuleDataSet> datasets)
        {
            if (datasets != null && datasets.Count > 0)
            {
                ModuleDataSet dataset = datasets[0];
                if (dataset.DataSet != null)
                {
                    if (dataset.DataSet.Count == 0)
                    {
                        dataset.DataSet.Add(new ModuleData());
                    }
                    // The first entry must be a ModuleData; with any other type the as-cast yields
                    // null and the next assignment throws.
                    ModuleData moduleData = dataset.DataSet[0] as ModuleData;
                    moduleData.VHFScaleValue = _scaleVhf.Value;
                    moduleData.VHFResult = _vhfResult;
                    // Empty text is stored as -1, which FillData turns back into empty text. For
                    // example, "" becomes -1 and "42" becomes 42. Double.Parse uses the current
                    // culture, the same culture ToString used when the text was filled.
                    moduleData.VHFData = _textVHF.Text == "" ? -1 : Double.Parse(_textVHF.Text);
                    moduleData.StressScaleValue = _scaleStress.Value;
                    moduleData.StressResult = _stressResult;
                    moduleData.MeasurementDate = _textDatum.Text;
                    moduleData.JournalNr = _textNr.Text;
                    moduleData.HRVScaleValue = _scaleHRVCV.Value;
                    moduleData.HRVData = _textCV.Text == "" ? -1 : Double.Parse(_textCV.Text);
                    moduleData.HRVResult = _hrvResult;
                    moduleData.GesamtScaleValue = _scaleGesamt.Value;
                    moduleData.GesamtResult = _gesamtResult;
                    moduleData.BalanceData = _textBalanceData.Text == "" ? -1 : Double.Parse(_textBalanceData.Text);
                    moduleData.BalanceScaleValue = _scaleBalance.Value;
                    moduleData.BalanceResult = _balanceResult;
                    // The image is copied only when present, so an image already stored in the
                    // dataset is kept when the picture box is empty.
                    if (_pictureMessung.Image != null)
                    {
                        moduleData.MeasurementImage = _pictureMessung.Image;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Scale animation is switched off so restored values appear at once instead of sweeping
        /// across the scale. A null or empty datasets list leaves every control untouched. A
        /// dataset with no entries clears the screen.
        /// </summary>
        public override bool FillData(List<ModuleDataSet> datasets)
        {
            _scaleVhf.Animate = _scaleStress.Animate = _scaleHRVCV.Animate = _scaleBalance.Animate = _scaleGesamt.Animate = false;
            if (datasets != null && datasets.Count > 0)
            {
                ModuleDataSet dataset = datasets[0];
                if (dataset.DataSet != null && dataset.DataSet.Count > 0)
                {
                    ModuleData moduleData = dataset.DataSet[0] as ModuleData;
                    _vhfResult = moduleData.VHFResult;
                    _scaleVhf.Value = moduleData.VHFScaleValue;
                    // A stored -1 is the empty-text marker written by CollectData; any other value
                    // is shown with ToString.
                    _textVHF.Text = moduleData.VHFData == -1 ? "" : moduleData.VHFData.ToString();
                    _hrvResult = moduleData.HRVResult;
                    _scaleHRVCV.Value = moduleData.HRVScaleValue;
                    _textCV.Text = moduleData.HRVData == -1 ? "" : moduleData.HRVData.ToString();
                    _textBalanceData.Text = moduleData.BalanceData == -1 ? "" : moduleData.BalanceData.ToString();
                    _scaleStress.Value = moduleData.StressScaleValue;
                    _stressResult = moduleData.StressResult;
                    _balanceResult = moduleData.BalanceResult;
                    _scaleBalance.Value = moduleData.BalanceScaleValue;
                    _gesamtResult = moduleData.GesamtResult;
                    _scaleGesamt.Value = moduleData.GesamtScaleValue;
                    _textDatum.Text = moduleData.MeasurementDate;
                    _textNr.Text = moduleData.JournalNr;
                    _pictureMessung.Image = moduleData.MeasurementImage;
                    
                    // Must run after the result fields above are set, since it looks up
                    // description texts by those codes and would otherwise describe stale values.
                    ProcessData();
                }
                else
                {
                    ResetFields();
                }
            }
            _scaleVhf.Animate = _scaleStress.Animate = _scaleHRVCV.Animate = _scaleBalance.Animate = _scaleGesamt.Animate = false;

            return true;
        }

        public override bool PrepareData(List<ModuleDataSet> datasets)
        {
            // Preparing shows exactly what FillData shows, including the warnings raised by
            // ProcessData.
            return FillData(datasets);
        }

        /// <summary>
        /// Returns silently when the service is missing, leaving the description boxes as they
        /// were. For each area it asks for the text belonging to the stored result code and writes
        /// ResultText into the matching description box. When Description is non-empty it raises a
        /// low-level warning under the same key the completion handler uses for that area. A null
        /// result for an area skips that area only.
        /// </summary>
        private void ProcessData()
        {
            IModuleBroker broker = ModuleBroker.Instance;

            if (!broker.ServiceAvailable("ClueMedical"))
            {
                return;
            }
            // The null check covers a service registered without a delegate; a service of another
            // type fails at the cast instead.
            var clueMedicalInterface = (GetClueMedicalInterfaceDelegate)broker.GetModuleService("ClueMedical");
            if (clueMedicalInterface == null)
            {
                return;
            }
            IClueMedical cluemedical = clueMedicalInterface();

            // CV
            ClueMedicalResult result = cluemedical.GetResultDescription(ClueMedicalTypes.HRVCV, _hrvResult);
            if (result != null)
            {
                _textCVDescription.Text = result.ResultText;
                if (!String.IsNullOrEmpty(result.Description))
                {
                    const string stringFormat = "ClueMedical (HRV_CV): {0}";
                    string message = String.Format(stringFormat, result.Description);
                    var warning = new Warning(this, Warning.WarningLevel.Low, message);
                    WarningsController.Instance.SetWarning("clumedical_hrv", warning);
                }
            }

            // VHF
            result = cluemedical.GetResultDescription(ClueMedicalTypes.VHF, _vhfResult);
            if (result != null)
            {
                _textVHFDescription.Text = result.ResultText;
                if (!String.IsNullOrEmpty(result.Description))
                {
                    const string stringFormat = "ClueMedical (VHF): {0}";
                    string message = String.Format(stringFormat, result.Description);
                    var warning = new Warning(this, Warning.WarningLevel.Low, message);
                    WarningsController.Instance.SetWarning("clumedical_vhf", warning);
                }
            }

            // Balance
            result = cluemedical.GetResultDescription(ClueMedicalTypes.Balance, _balanceResult);
            if (result != null)
            {
                _textBalance.Text = result.ResultText;
                if (!String.IsNullOrEmpty(result.Description))
                {
                    const string stringFormat = "ClueMedical (Balance): {0}";
                    string message = String.Format(stringFormat, result.Description);
                    var warning = new Warning(this, Warning.WarningLevel.Low, message);
                    WarningsController.Instance.SetWarning("clumedical_balance", warning);
                }
            }

            // Stress
            result = cluemedical.GetResultDescription(ClueMedicalTypes.Stress, _stressResult);
            if (result != null)
            {
                _textStress.Text = result.ResultText;
                if (!String.IsNullOrEmpty(result.Description))
                {
                    const string stringFormat = "ClueMedical (Stressbelastung): {0}";
                    string message = String.Format(stringFormat, result.Description);
                    var warning = new Warning(this, Warning.WarningLevel.Low, message);
                    WarningsController.Instance.SetWarning("clumedical_stress", warning);
                }
            }

            // Gesamt
            result = cluemedical.GetResultDescription(ClueMedicalTypes.Gesamturteil, _gesamtResult);
            if (result != null)
            {
                _textGesamt.Text = result.ResultText;
                // Only the overall rating is passed to the summary, under the key "cluemedical",
                // so a restored dataset updates the summary just as a fresh measurement does.
                EvmeVioUI.Instance.SummaryController.SetValue("cluemedical", result.ResultText);
                if (!String.IsNullOrEmpty(result.Description))
                {
                    const string stringFormat = "ClueMedical (Gesamturteil): {0}";
                    string message = String.Format(stringFormat, result.Description);
                    var warning = new Warning(this, Warning.WarningLevel.Low, message);
                    WarningsController.Instance.SetWarning("clumedical_gesamt", warning);
                }
            }
        }
        
        /// <summary>
        /// Runs on a thread-pool thread, so it must not touch controls. If the service is missing,
        /// e.Result stays null and the completion handler only restores the button and cursor.
        /// </summary>
        private void WorkerDoWork(object sender, DoWorkEventArgs e)
        {
            IModuleBroker broker = ModuleBroker.Instance;

            if (!broker.ServiceAvailable("ClueMedical"))
            {
                return;
            }
            var clueMedicalInterface = (GetClueMedicalInterfaceDelegate)broker.GetModuleService("ClueMedical");
            if (clueMedicalInterface == null)
            {
                return;
            }
            IClueMedical cluemedical = clueMedicalInterface();
            // Exceptions are logged and turned into a null result rather than reaching
            // RunWorkerCompletedEventArgs.Error, so the completion handler sees them as "no
            // measurement".
            try
            {
                e.Result = cluemedical.GetMeasurement(this, EvmeVio.Application.Broker.ModuleBroker.Instance.CurrentCustomer, true);
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                e.Result = null;
            }
        }

        /// <summary>
        /// Runs on the UI thread once DoWork ends. A null result leaves every display unchanged.
        /// Otherwise each area is filled from the measurement: the value text, the description, the
        /// result code, and a scale position mapped from that code by ClueMedicalScaleValues. A
        /// non-null Warning raises a low-level warning under that area's key. Here the description
        /// boxes get the measurement's Description, while ProcessData fills them with the service's
        /// ResultText.
        /// </summary>
        private void WorkerRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            ClueMedicalMeasurementData data = (ClueMedicalMeasurementData)e.Result;
            if (data != null)
            {
                _pictureMessung.Image = data.Tachometer;
                _textNr.Text = data.JournalNr;
                _textDatum.Text = data.TimeStamp;
                // Formatted with the current culture so that CollectData's Double.Parse can read
                // it back.
                _textCV.Text = data.HRV_CV.MeasurementValue.ToString();
                _textCVDescription.Text = data.HRV_CV.Description;
                _hrvResult = data.HRV_CV.Result;
                _scaleHRVCV.Value = ClueMedicalScaleValues.GetHrvcvScaleValue(data.HRV_CV.Result);
                if (data.HRV_CV.Warning != null)
                {
                    string stringFormat = "ClueMedical (HRV-CV): " + data.HRV_CV.Warning;
                    var warning = new Warning(this, Warning.WarningLevel.Low, stringFormat);
                    WarningsController.Instance.SetWarning("clumedical_hrv", warning);
                }

                // VHF
                _textVHF.Text = data.VHF.MeasurementValue.ToString();
                _textVHFDescription.Text = data.VHF.Description;
                _vhfResult = data.VHF.Result;
                _scaleVhf.Value = ClueMedicalScaleValues.GetVhfScaleValue(data.VHF.Result);
                if (data.VHF.Warning != null)
                {
                    string stringFormat = "ClueMedical (VHF): " + data.VHF.Warning;
                    var warning = new Warning(this, Warning.WarningLevel.Low, stringFormat);
                    WarningsController.Instance.SetWarning("clumedical_vhf", warning);
                }

                // Balance
                _balanceResult = data.Balance.Result;
                _textBalance.Text = data.Balance.Description;
                // Balance keeps its numeric value in a separate box, _textBalanceData, because
                // _textBalance holds the description text.
                _textBalanceData.Text = data.Balance.MeasurementValue.ToString();
                _scaleBalance.Value = ClueMedicalScaleValues.GetBalanceScaleValue(data.Balance.Result);
                if (data.Balance.Warning != null)
                {
                    string stringFormat = "ClueMedical (Balance): " + data.Balance.Warning;
                    var warning = new Warning(this, Warning.WarningLevel.Low, stringFormat);
                    WarningsController.Instance.SetWarning("clumedical_balance", warning);
                }

                // Stress
                _stressResult = data.Stress.Result;
                _textStress.Text = data.Stress.Description;
                _scaleStress.Value = ClueMedicalScaleValues.GetStressScaleValue(data.Stress.Result);
                if (data.Stress.Warning != null)
                {
                    string stringFormat = "ClueMedical (Stressbelastung): " + data.Stress.Warning;
                    var warning = new Warning(this, Warning.WarningLevel.Low, stringFormat);
                    WarningsController.Instance.SetWarning("clumedical_stress", warning);
                }

                // Gesamt
                _gesamtResult = data.Gesamturteil.Result;
                _textGesamt.Text = data.Gesamturteil.Description;
                _scaleGesamt.Value = ClueMedicalScaleValues.GetGesamtScaleValue(data.Gesamturteil.Result);
                if (data.Gesamturteil.Warning != null)
                {
                    string stringFormat = "ClueMedical (Gesamturteil): " + data.Gesamturteil.Warning;
                    var warning = new Warning(this, Warning.WarningLevel.Low, stringFormat);
                    WarningsController.Instance.SetWarning("clumedical_gesamt", warning);
                }
                // Sends the overall description to the summary under the same key ProcessData
                // uses.
                EvmeVioUI.Instance.SummaryController.SetValue("cluemedical", data.Gesamturteil.Description);
            }
            
            // Reached whether or not a measurement arrived, so the button becomes usable again
            // after a failed or empty fetch.
            Cursor = Cursors.Default;
            _butClueMedical.Enabled = true;
        }
    }
}
