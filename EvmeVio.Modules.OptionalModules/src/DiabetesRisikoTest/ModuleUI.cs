/*
 * Shows the result of a diabetes risk questionnaire and lets the user add a blood glucose test
 * value. Per-factor points arrive as RiscFactorEventArgs in SetPoints, which writes them into the
 * customer's ModuleData. RefreshPoints then recomputes total points, percent risk, result index
 * and scale index through DiabetesRisikoCalculator, and FillFields renders them. FillData and
 * PrepareData load stored ModuleData into the controls, Reset clears them, and CollectData writes
 * control state back. The _processValueChange flag stops the glucose and combo handlers from
 * recomputing while fields are set from code. RefreshSummary pushes a short text to the summary
 * controller after each change.
 */
#region Using

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Broker;
using EvmeVio.Application.Modules;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.GUI.Controls.Modules;
using EvmeVio.GUI.Controls.TouchControls;
using EvmeVio.Localization;
using EvmeVio.Modules.RequiredModules.Risikofaktoren;

#endregion

namespace EvmeVio.Modules.OptionalModules.DiabetesRisikoTest
{
    using Application = EvmeVio.Localization.Application;

    public partial class ModuleUI : ModuleUIBase
    {
        /// <summary>
        /// Supplies InUse, Controller and CreateDataObject to SetPoints; only the Module
        /// constructor sets it, so SetPoints needs that constructor.
        /// </summary>
        private readonly Module                           _module;
        /// <summary>
        /// Total points last computed or read from _textPoints; -1 means no total.
        /// </summary>
        private          int                              _points  = -1;
        /// <summary>
        /// Percent risk from points alone; -1 means none. The self-test risk label shows it.
        /// </summary>
        private          int                              _risiko  = -1;
        /// <summary>
        /// Result index as used by the summary and scale: 0 to 3 select the short texts in
        /// RefreshSummary, and -1 means no evaluation.
        /// </summary>
        private          int                              _risikoIndex = -1;
        /// <summary>
        /// Glucose value parsed from _tbGlukose; -1 means empty or unparsable, and that switches
        /// the labels from self-test to clinical-test wording.
        /// </summary>
        private          double _checkedGlukose     = -1;
        /// <summary>
        /// Selected index of _comboMeasureType, cast directly to
        /// DiabetesRisikoCalculator.GlukoseMeasureTye.
        /// </summary>
        private          int    _checkedGlukoseType = 0;
        /// <summary>
        /// Set through the out parameter of GetResultIndex and stored in ModuleData as 1 or 0.
        /// </summary>
        private          bool                             _hasDiabetes;
        /// <summary>
        /// While false, the glucose text and measure-type handlers skip ProcessGlukose, so control
        /// updates made from code don't trigger a recompute halfway through.
        /// </summary>
        private          bool                              _processValueChange = true;

        public ModuleUI()
        {
            InitializeComponent();
            Init();
        }

        public ModuleUI(Module module)
        {
            InitializeComponent();
            _module = module;
            Init();
        }

        private void Init()
        {
            if (EvmeVioApplication.Instance != null)
            {
                // The placeholder in the localized label is filled with an empty string; the label
                // keeps its designer text when no application instance exists.
                _cbNoEvaluation.Text = string.Format(Application.RiscModulesNoEvaluationLabel, "");
            }
        }

        public override bool FillData(List<ModuleDataSet> datasets)
        {
            if (datasets == null)
            {
                return base.FillData(datasets);
            }

            // Takes the first element of every dataset that holds ModuleData and is not empty;
            // other datasets are ignored.
            var moduleDataObjects =
                (from dataset in datasets where dataset.DataSet != null && dataset.DataType == typeof(ModuleData) && dataset.DataSet.Count > 0
                    select dataset.DataSet[0] as ModuleData).ToList();

            foreach (ModuleData md in moduleDataObjects)
            {
                // Sets the guard before touching the controls, so changes made from code don't run
                // ProcessGlukose.
                _processValueChange = false;
                _textPoints.Text = md.Punkte.ToString();
                _pictureScale.Value = md.ScaleIndex;
                _risiko = md.Risiko;
                // RefreshPoints recomputes age points, total, risk and indices from md and
                // overwrites the values just assigned.
                RefreshPoints(md);
                _processValueChange = true;
            }

            return base.FillData(datasets);
        }

        public override bool Reset(string id, ModuleInfo info)
        {
            _processValueChange = false;
            // _points keeps its old value until ProcessGlukose or FillFields reads the points text
            // again.
            _textPoints.Text = "0";

            //ResetIcons
            ResetField(_tbAlter, _pictureAlter);
            ResetField(_tbBewegung, _pictureBewegung);
            ResetField(_tbBluthochdruck, _pictureBluthochdruck);
            ResetField(_tbDiabetesEltern, _pictureDiabetesEltern);
            ResetField(_tbDiabetesGeschwister, _pictureDiabetesGeschwister);
            ResetField(_tbFleischkonsum, _pictureFleischkonsum);
            ResetField(_tbKaffee, _pictureKaffee);
            ResetField(_tbKoerpergroesse, _pictureKoerpergroesse);
            ResetField(_tbRauchen, _pictureRauchen);
            ResetField(_tbTaillenumfang, _pictureTaillenumfang);
            ResetField(_tbVollkorn, _pictureVollkorn);
            _labelRisc.Text = string.Empty;
            _labelRisc.Visible = true;
            _labelResult.Text = string.Empty;
            _labelHints.Text = string.Empty;
            _risiko = -1;
            _risikoIndex = -1;

            _checkedGlukose = -1;
            _checkedGlukoseType = 0;
            _tbGlukose.Text = string.Empty;
            _comboMeasureType.Items.Clear();
            // Enum.GetNames returns the names in the order of their values, so each combo index
            // matches the enum value that ProcessGlukose casts it to.
            _comboMeasureType.Items.AddRange(Enum.GetNames(typeof(DiabetesRisikoCalculator.GlukoseMeasureTye)));
            // Fires SelectedIndexChanged; the guard skips ProcessGlukose, but RefreshSummary still
            // runs with the current values.
            _comboMeasureType.SelectedIndex = 0;

            _processValueChange = true;
            _hasDiabetes = false;
            return base.Reset(id, info);
        }

        /// <summary>
        /// Marks a factor as missing with the cross icon and an empty box.
        /// </summary>
        private void ResetField(TextBox textBox, PictureBox picture)
        {
            picture.Image = Properties.Resources.cross;
            textBox.Text = "";
        }

        public override bool CollectData(List<ModuleDataSet> datasets)
        {
            if (datasets == null)
            {
                return true;
            }

            foreach (var dataset in datasets.Where(dataset => dataset.DataSet != null && dataset.DataType == typeof(ModuleData)))
            {
                ModuleData md;
                // Creates a data object with a new id when the dataset is empty, so the cast below
                // always finds an element.
                if (dataset.DataSet.Count == 0)
                {
                    var module = new ModuleData()
                    {
                        InternalId = ApplicationHelperTools.CreateId()
                    };
                    dataset.DataSet.Add(module);
                }

                md = dataset.DataSet[0] as ModuleData;
                CollectModuleData(ref md);
            }

            return base.CollectData(datasets);
        }

        private void CollectModuleData(ref ModuleData md)
        {
            // An empty box maps to -1. Int32.Parse throws a FormatException on non-integer text,
            // but these boxes are read-only and are filled only from int values.
            md.Punkte = _textPoints.Text == string.Empty ? -1 : Int32.Parse(_textPoints.Text);
            md.Alter = _tbAlter.Text == string.Empty ? -1 : Int32.Parse(_tbAlter.Text);
            md.Bewegung = _tbBewegung.Text == string.Empty ? -1 : Int32.Parse(_tbBewegung.Text);
            md.Bluthochdruck = _tbBluthochdruck.Text == string.Empty ? -1 : Int32.Parse(_tbBluthochdruck.Text);
            md.DiabetesEltern = _tbDiabetesEltern.Text == string.Empty ? -1 : Int32.Parse(_tbDiabetesEltern.Text);
            md.DiabetesGeschwister = _tbDiabetesGeschwister.Text == string.Empty ? -1 : Int32.Parse(_tbDiabetesGeschwister.Text);
            md.Fleischkonsum = _tbFleischkonsum.Text == string.Empty ? -1 : Int32.Parse(_tbFleischkonsum.Text);
            md.Vollkornverzehr = _tbVollkorn.Text == string.Empty ? -1 : Int32.Parse(_tbVollkorn.Text);
            md.Kaffee = _tbKaffee.Text == string.Empty ? -1 : Int32.Parse(_tbKaffee.Text);
            md.Koerpergroesse = _tbKoerpergroesse.Text == string.Empty ? -1 : Int32.Parse(_tbKoerpergroesse.Text);
            md.Rauchen = _tbRauchen.Text == string.Empty ? -1 : Int32.Parse(_tbRauchen.Text);
            md.Taillenumfang = _tbTaillenumfang.Text == string.Empty ? -1 : Int32.Parse(_tbTaillenumfang.Text);
            // Stores the state kept in fields (scale, risk, glucose, diabetes flag) along with the
            // box values.
            md.ScaleIndex = _pictureScale.Value;
            md.Risiko = _risiko;
            md.RisikoIndex = _risikoIndex;
            md.Glukose = _checkedGlukose;
            md.GlukoseType = _checkedGlukoseType;
            md.HasDiabetes = _hasDiabetes ? 1 : 0;
            md.NoEvaluation = _cbNoEvaluation.Checked;
        }

        internal void SetPoints(object sender, DataChangeEventArgs args)
        {
            // Ignores events while the dongle unplug is in progress.
            if (EvmeVioApplication.Instance.UserManager.DongleUnplugInProgress)
            {
                return;
            }

            // Events may come from another thread, so the call is marshalled to the UI thread and
            // runs again there.
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(() => SetPoints(sender, args)));
            }
            else
            {
                if (!_module.InUse)
                {
                    return;
                }

                var rfargs = args as RiscFactorEventArgs;
                if (rfargs == null) return;

                // Only the ten diabetes ids listed in CheckDataBelongingToThisModule pass. An
                // empty id, as sent by NoEvaluation_CheckedChanged, returns here before any data
                // changes.
                if (!CheckDataBelongingToThisModule(rfargs)) return;
                if (ModuleBroker.Instance.CurrentCustomer == null) return;
                // Data is looked up by the event's customer id, but RefreshPoints takes age points
                // from ModuleBroker's current customer, which is why a null current customer stops
                // processing above.
                var modules = _module.Controller.GetModuleData(rfargs.CustomerId).Where(dataset => dataset.DataType == typeof(ModuleData));

                foreach (var dataset in modules)
                {
                    if (dataset.DataSet.Count == 0)
                    {
                        // Adds a fresh data object when the customer has none yet, so First below
                        // does not throw.
                        dataset.DataSet.Add(_module.CreateDataObject());
                    }

                    var localData = (dataset.DataSet).Cast<ModuleData>().First();

                    // Each id writes exactly one factor field; the other factors keep their stored
                    // values.
                    if (rfargs.Id == "diabetes.bewegung")
                    {
                        localData.Bewegung = rfargs.Value;
                    }

                    if (rfargs.Id == "diabetes.bluthochdruck")
                    {
                        localData.Bluthochdruck = rfargs.Value;
                    }

                    if (rfargs.Id == "diabetes.vollkornverzehr")
                    {
                        localData.Vollkornverzehr = rfargs.Value;
                    }

                    if (rfargs.Id == "diabetes.fleischkonsum")
                    {
                        localData.Fleischkonsum = rfargs.Value;
                    }

                    if (rfargs.Id == "diabetes.kaffee")
                    {
                        localData.Kaffee = rfargs.Value;
                    }

                    if (rfargs.Id == "diabetes.rauchen")
                    {
                        localData.Rauchen = rfargs.Value;
                    }

                    if (rfargs.Id == "diabetes.diabeteseltern")
                    {
                        localData.DiabetesEltern = rfargs.Value;
                    }

                    if (rfargs.Id == "diabetes.diabetesgeschwister")
                    {
                        localData.DiabetesGeschwister = rfargs.Value;
                    }

                    if (rfargs.Id == "diabetes.taillenumfang")
                    {
                        localData.Taillenumfang = rfargs.Value;
                    }

                    if (rfargs.Id == "diabetes.koerpergroesse")
                    {
                        localData.Koerpergroesse = rfargs.Value;
                    }

                    // Guards the recompute so the field updates it makes don't run the handlers.
                    _processValueChange = false;
                    RefreshPoints(localData);
                    _processValueChange = true;
                }
            }
        }

        /// <summary>
        /// Lists the event ids that SetPoints maps onto ModuleData fields; any other id returns
        /// false.
        /// </summary>
        private bool CheckDataBelongingToThisModule(RiscFactorEventArgs rfargs)
        {
            if (rfargs.Id == "diabetes.bewegung")
            {
                return true;
            }
            if (rfargs.Id == "diabetes.bluthochdruck")
            {
                return true;
            }
            if (rfargs.Id == "diabetes.vollkornverzehr")
            {
                return true;
            }
            if (rfargs.Id == "diabetes.fleischkonsum")
            {
                return true;
            }
            if (rfargs.Id == "diabetes.kaffee")
            {
                return true;
            }
            if (rfargs.Id == "diabetes.rauchen")
            {
                return true;
            }
            if (rfargs.Id == "diabetes.diabeteseltern")
            {
                return true;
            }
            if (rfargs.Id == "diabetes.diabetesgeschwister")
            {
                return true;
            }
            if (rfargs.Id == "diabetes.taillenumfang")
            {
                return true;
            }
            if (rfargs.Id == "diabetes.koerpergroesse")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Marshals to the UI thread when needed.
        /// </summary>
        private void RefreshPoints(ModuleData data)
        {
            if(InvokeRequired)
            {
                Invoke(new MethodInvoker(() => RefreshPoints(data)));
                return; 
            }
            // Age points always come from the current customer and never from the event.
            data.Alter = DiabetesRisikoCalculator.GetAgePoints(ModuleBroker.Instance.CurrentCustomer);
            data.Punkte = data.SumPoints();
            data.Risiko = DiabetesRisikoCalculator.GetDiabetesRiscInPercent(data.Punkte);
            // Passes -1 as glucose, so data.RisikoIndex is based on points alone. Calling
            // FillFields then runs ProcessGlukose, which sets _risikoIndex again with the entered
            // glucose.
            data.RisikoIndex = DiabetesRisikoCalculator.GetResultIndex(data.Punkte, -1, out _hasDiabetes, (DiabetesRisikoCalculator.GlukoseMeasureTye)_comboMeasureType.SelectedIndex);
            // The scale position is derived from the percent risk, not from the points.
            data.ScaleIndex = DiabetesRisikoCalculator.MapRiscToScaleIndex(data.Risiko);
            // Uses merge mode: factors still at -1 keep their current box text and icon.
            FillFields(data, true);
            _points = data.Punkte;
            // The summary gets the points-only index from data, not _risikoIndex.
            RefreshSummary(data.Punkte, data.RisikoIndex);
        }

        protected override void OnLoad(EventArgs e)
        {
            // The risk scale runs inverted: index 0 shows 3, index 3 shows 0, and -1 gives 4.
            _scaleRiscIndex.Value = 3 - _risikoIndex;
            base.OnLoad(e);
        }

        public override bool PrepareData(List<ModuleDataSet> datasets)
        {
            if (datasets != null)
            {
                foreach (ModuleDataSet mds in datasets)
                {
                    if (mds.DataSet != null && mds.DataType == typeof(ModuleData) && mds.DataSet.Count > 0)
                    {
                        var md = mds.DataSet[0] as ModuleData;
                        
                        // Uses non-merge mode, so every factor at -1 shows an empty box with a
                        // cross.
                        FillFields(md);

                        RefreshSummary(md.Punkte, md.RisikoIndex);
                    }
                }
            }
            return base.PrepareData(datasets);
        }

        //--- SummaryL
        private void RefreshSummary(int punkte, int risikoIndex)
        {
            // Returns when no UI or summary controller exists.
            if (EvmeVioUI.Instance == null || EvmeVioUI.Instance.SummaryController == null)
            {
                return;
            }

            string text = String.Empty;
            //Glukose
            if (_checkedGlukose != -1)
            {
                // Example: glucose 5.5 with type 0 and index 2 gives "<localized type>: 5.5,
                // <Points>: <n>, <moderate text>". The number uses double's default formatting,
                // not LocalizationProperties.CurrentCulture.
                text += Tools.GetLocalizedSystemString(((DiabetesRisikoCalculator.GlukoseMeasureTye)_checkedGlukoseType).ToString(), "DiabetesRisiko_") + ": " + _checkedGlukose + ", ";
            }

            //Risiko
            if (_hasDiabetes)
            {
                text += Application.Diabetes_HasDiabetes;
            }
            else
            {
                //Punkte
                text += Common.Points + ": " + punkte;

                // An index outside 0 to 3 adds nothing after the points.
                if (risikoIndex != -1)
                {
                    switch (risikoIndex)
                    {
                        case 0: text += ", " + Application.Diabetes_ShortRiskLow; break;
                        case 1: text += ", " + Application.Diabetes_ShortRiskStillLow; break;
                        case 2: text += ", " + Application.Diabetes_ShortRiskModerate; break;
                        case 3: text += ", " + Application.Diabetes_ShortRiskHigh; break;
                    }
                }
            }

            var textFinal = text.ToString();
            // An empty text is passed as null under the summary key.
            EvmeVioUI.Instance.SummaryController.SetValue("DeutscherDiabetesRisikoTest", textFinal == string.Empty ? null : textFinal);
            
        }

        /// <summary>
        /// Copies data into every control, then recomputes the glucose-based index. The order
        /// matters because later steps overwrite state set by earlier ones.
        /// </summary>
        private void FillFields(ModuleData data, bool merge = false)
        {
            _processValueChange = false;
            //--- Fields
            FillField(_tbAlter, _pictureAlter, data.Alter, merge);
            FillField(_tbBewegung, _pictureBewegung, data.Bewegung, merge);
            FillField(_tbBluthochdruck, _pictureBluthochdruck, data.Bluthochdruck, merge);
            FillField(_tbKaffee, _pictureKaffee, data.Kaffee, merge);
            FillField(_tbKoerpergroesse, _pictureKoerpergroesse, data.Koerpergroesse, merge);
            FillField(_tbFleischkonsum, _pictureFleischkonsum, data.Fleischkonsum, merge);
            FillField(_tbVollkorn, _pictureVollkorn, data.Vollkornverzehr, merge);
            FillField(_tbTaillenumfang, _pictureTaillenumfang, data.Taillenumfang, merge);
            FillField(_tbRauchen, _pictureRauchen, data.Rauchen, merge);
            FillField(_tbDiabetesEltern, _pictureDiabetesEltern, data.DiabetesEltern, merge);
            FillField(_tbDiabetesGeschwister, _pictureDiabetesGeschwister, data.DiabetesGeschwister, merge);

            // Fires NoEvaluation_CheckedChanged; the guard is false here, so only its SetPoints
            // call and RefreshSummary run.
            _cbNoEvaluation.Checked = data.NoEvaluation;

            //--- Scale
            _pictureScale.Animate = false;
            _pictureScale.Value = data.ScaleIndex;
            _pictureScale.Animate = true;

            _textPoints.Text = data.Punkte == -1 ? string.Empty : data.Punkte.ToString();
            _points = data.Punkte;
            _risiko = data.Risiko;
            _risikoIndex = data.RisikoIndex;
            _scaleRiscIndex.Value = 3 - _risikoIndex;

            //--- Glukose
            _checkedGlukose = data.Glukose;
            _checkedGlukoseType = data.GlukoseType;
            _hasDiabetes = data.HasDiabetes == 1;
            _tbGlukose.Text = _checkedGlukose == -1 ? string.Empty : _checkedGlukose.ToString(LocalizationProperties.CurrentCulture);
            // A stored type of -1 falls back to the first entry. The handler this fires skips
            // ProcessGlukose because of the guard.
            _comboMeasureType.SelectedIndex = _checkedGlukoseType == -1 ? 0 : _checkedGlukoseType;

            //--- Labels
            _labelRisc.Text = _checkedGlukose == -1 ? String.Format(Application.Diabetes_RiskSelftest, data.Risiko) :
                String.Format(Application.Diabetes_RiskClinicalTest, DiabetesRisikoCalculator.GetComplexRiscText(data.RisikoIndex));
            // Recomputes _risikoIndex and _hasDiabetes from the text and combo just set. With
            // no-evaluation checked, the index becomes -1 and the stored index from data is
            // ignored.
            ProcessGlukose();
            _processValueChange = true;
            // Runs after ProcessGlukose, so the labels and scale finally show data.RisikoIndex
            // even when _risikoIndex differs.
            FillRisikoIndexFields(data.RisikoIndex, _hasDiabetes);
        }

        /// <summary>
        /// In merge mode, -1 leaves the box and icon unchanged. Otherwise -1 clears the box and
        /// shows the cross, and any other value shows it with a tick.
        /// </summary>
        private void FillField(TextBox textBox, PictureBox picture, int value, bool merge = false)
        {
            if (merge)
            {
                if (value != -1)
                {
                    textBox.Text = value.ToString();
                    picture.Image = Properties.Resources.tick;
                }
            }
            else
            {
                textBox.Text = value == -1 ? "" : value.ToString();
                picture.Image = value == -1 ? Properties.Resources.cross : Properties.Resources.tick;

            }
        }

        private void _tbGlukose_TextChanged(object sender, EventArgs e)
        {
            // Recomputes only on user edits. Even when the guard skips the recompute, the summary
            // is still refreshed with the current fields.
            if (_processValueChange)
            {
                ProcessGlukose();
            }
            RefreshSummary(_points, _risikoIndex);
        }

        private void ProcessGlukose()
        {
            if (String.IsNullOrEmpty(_tbGlukose.Text))
            {
                _checkedGlukose = -1;
            }

            // TryParse fails on empty or non-numeric text and leaves -1. NumberStyles.Number
            // accepts sign and group separators, and the decimal separator follows the current
            // culture, so "5,6" parses to 5.6 under a comma-decimal culture.
            if (!double.TryParse(_tbGlukose.Text, NumberStyles.Number, LocalizationProperties.CurrentCulture, out _checkedGlukose))
            {
                _checkedGlukose = -1;
            }

            _checkedGlukoseType = _comboMeasureType.SelectedIndex;

            // Reads points from the displayed text, which FillFields sets, so _points follows the
            // last shown total.
            _points = _textPoints.Text == string.Empty ? -1 : Int32.Parse(_textPoints.Text);
            if (_cbNoEvaluation.Checked)
            {
                // With no-evaluation checked, _hasDiabetes is not recomputed and keeps its
                // previous value.
                _risikoIndex = -1;
            }
            else
            {
                // Unlike RefreshPoints, this passes the entered glucose, so a valid value can
                // change the index derived from points.
                _risikoIndex = DiabetesRisikoCalculator.GetResultIndex(_points, _checkedGlukose, out _hasDiabetes, (DiabetesRisikoCalculator.GlukoseMeasureTye)_checkedGlukoseType); 
            }
            FillRisikoIndexFields(_risikoIndex, _hasDiabetes);
        }

        /// <summary>
        /// Renders the result text, the hints and the risk label, and sets the inverted scale. The
        /// hints use the education text when glucose was entered and the plain hint otherwise.
        /// </summary>
        private void FillRisikoIndexFields(int risikoIndex, bool hasDiabetes)
        {

            //Ergebniskurztext
            _labelResult.Text = DiabetesRisikoCalculator.GetResultText(risikoIndex);

            //Ergebnistext
            _labelHints.Text = _checkedGlukose != -1 ? DiabetesRisikoCalculator.GetResultEducation(risikoIndex, hasDiabetes) :
                DiabetesRisikoCalculator.GetResultHint(risikoIndex);

            //Risikolabel
            _labelRisc.Text = _checkedGlukose == -1 ? String.Format(Application.Diabetes_RiskSelftest, _risiko) :
                String.Format(Application.Diabetes_RiskClinicalTest, DiabetesRisikoCalculator.GetComplexRiscText(risikoIndex));

            //Merkskala
            _scaleRiscIndex.Value = 3 - risikoIndex;
        }

        /// <summary>
        /// The new index takes effect through ProcessGlukose, which reads SelectedIndex directly.
        /// </summary>
        private void _comboMeasureType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_processValueChange)
            {
                ProcessGlukose();
            }
            RefreshSummary(_points, _risikoIndex);
        }

        private void NoEvaluation_CheckedChanged(object sender, EventArgs e)
        {
            // The empty id makes SetPoints return at its id check, before any data change.
            var args = new RiscFactorEventArgs("", "", -1);
            SetPoints(sender, args);
            if (_processValueChange)
            {
                // Rerunning ProcessGlukose applies or lifts the -1 no-evaluation index.
                ProcessGlukose();
            }
            RefreshSummary(_points, _risikoIndex);
        }
    }
}
