/*
 * Keeps one working ModuleData for the current customer and shows it in a points label, a scale, a
 * "Keine Auswertung" checkbox and a warning control. Watcher callbacks go through SetPoints, which
 * marshals onto the UI thread, stores the changed factor, re-evaluates, then refreshes the
 * controls and the summary and warnings. FillData loads a clone of the stored item into the
 * working data, and CollectData copies the working fields back into the first stored item,
 * creating that item if the set is empty. A flag stops the checkbox handler from running while
 * RefreshControls sets the checkbox itself.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Broker;
using EvmeVio.Application.Modules;
using EvmeVio.Application.Statistics;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.BodyView;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.GUI.Controls.Modules;

namespace EvmeVio.Modules.RequiredModules.Risikofaktoren
{
    /// <summary>
    /// Evaluation of the cardiovascular risk factors. The points arrive from other modules through the
    /// "riscfactor" watchers (movement, smoking, diabetes, cholesterol, family history, women from the risk
    /// anamnesis; BMI from the body data; blood pressure) and the "ailment" watcher of the pre-existing
    /// conditions, which changes the base points. The sum of the points gives the risk index 0-5
    /// (RisikofaktorenCalculator.CalcValue), shown on the scale, in the summary and as a warning.
    /// </summary>
    public class ModuleUI : ModuleUIBase
    {
        /// <summary>
        /// Used only to check InUse before a change is applied.
        /// </summary>
        private readonly Module _module;

        private readonly Label _labelPoints = new Label();
        private readonly ScaleControl _pictureScale = new ScaleControl();
        private readonly CheckBox _checkNoEvaluation = new CheckBox();
        private readonly WarningControl _labelWarning = new WarningControl();

        /// <summary>
        /// Replaced by Reset and FillData; SetPoints, the checkbox and CollectData read or write
        /// this instance.
        /// </summary>
        private ModuleData _data = new ModuleData();
        /// <summary>
        /// Cleared by RefreshControls while it sets the checkbox, so that NoEvaluationChanged
        /// ignores that change.
        /// </summary>
        private bool _startWorkers = true;

        public ModuleUI(Module module)
        {
            _module = module;

            _labelPoints.SetBounds(10, 10, 300, 21);
            _pictureScale.ScaleStructureType = ScaleType.DarkgreenGreenYellowOrangeRedDarkRed;
            _pictureScale.RenderValue = true;
            // -1 is the no-value marker, the same value RefreshControls uses when NoEvaluation is
            // set.
            _pictureScale.Value = -1;
            _pictureScale.SetBounds(320, 10, 300, 21);
            _checkNoEvaluation.Text = "Keine Auswertung";
            _checkNoEvaluation.SetBounds(10, 40, 300, 21);
            _checkNoEvaluation.CheckedChanged += NoEvaluationChanged;
            _labelWarning.SetBounds(10, 70, 610, 40);
            _labelWarning.Visible = false;
            Controls.AddRange(new Control[] { _labelPoints, _pictureScale, _checkNoEvaluation, _labelWarning });
            Height = 120;
            Width = 640;
        }

        /// <summary>
        /// Takes one risk factor or ailment change into the current customer's data and evaluates it again.
        /// </summary>
        internal void SetPoints(object sender, DataChangeEventArgs args)
        {
            // Changes that arrive during a dongle unplug are dropped, not queued.
            if (EvmeVioApplication.Instance.UserManager.DongleUnplugInProgress)
            {
                return;
            }

            if (InvokeRequired)
            {
                // Invoke runs SetPoints again on the UI thread and waits for it, so the controls
                // are only touched from that thread.
                Invoke(new MethodInvoker(() => SetPoints(sender, args)));
                return;
            }

            // With the module not in use or no customer selected, the change is discarded and
            // _data stays as it was.
            if (!_module.InUse || ModuleBroker.Instance.CurrentCustomer == null)
            {
                return;
            }

            var rfargs = args as RiscFactorEventArgs;
            // Other events (a changed ailment) only change the base points, which Evaluate works out.
            if (rfargs != null)
            {
                switch (rfargs.Id)
                {
                    case "bewegung": _data.Bewegung = rfargs.Value; break;
                    case "raucher": _data.Raucher = rfargs.Value; break;
                    case "diabetes": _data.Diabetes = rfargs.Value; break;
                    case "cholesterin": _data.Cholesterin = rfargs.Value; break;
                    case "bmi": _data.BMI = rfargs.Value; break;
                    case "blutdruck": _data.Blutdruck = rfargs.Value; break;
                    case "vorbelastung": _data.Vorbelastung = rfargs.Value; break;
                    case "frauen": _data.Frauen = rfargs.Value; break;
                    // An unknown factor id returns before Evaluate, so nothing is recomputed or
                    // shown.
                    default: return;
                }
            }

            Evaluate(_data);
            RefreshControls();
            SetSummaryData(_data);
        }

        /// <summary>
        /// Base points from age, gender and ailments, the sum of all points and the risk index from it.
        /// </summary>
        internal static void Evaluate(ModuleData data)
        {
            // The order matters: SumPoints adds Basis, so Basis must be current before Punkte is
            // summed, and CalcValue needs the new Punkte.
            data.Basis = RisikofaktorenCalculator.CalculateBasePoints(data);
            data.Punkte = data.SumPoints();
            data.RisikoIndex = RisikofaktorenCalculator.CalcValue(data.Punkte);
        }

        private void NoEvaluationChanged(object sender, EventArgs e)
        {
            if (!_startWorkers)
            {
                return;
            }
            _data.NoEvaluation = _checkNoEvaluation.Checked;
            // Set on every change the user makes, whether the box is ticked or cleared.
            _data.NoEvaluationOverride = true;
            RefreshControls();
            SetSummaryData(_data);
        }

        private void RefreshControls()
        {
            _labelPoints.Text = "Punkte: " + _data.Punkte;
            // NoEvaluation hides the scale value and the warning, but RisikoIndex keeps its
            // computed value.
            _pictureScale.Value = _data.NoEvaluation ? -1 : _data.RisikoIndex;
            Warning warning = _data.NoEvaluation ? null : RisikofaktorenCalculator.GetWarning(this, _data.RisikoIndex);
            _labelWarning.Visible = warning != null;
            if (warning != null)
            {
                _labelWarning.Warning = warning;
            }
            // Setting Checked raises CheckedChanged, and the cleared flag makes the handler return
            // at once.
            _startWorkers = false;
            _checkNoEvaluation.Checked = _data.NoEvaluation;
            _startWorkers = true;
        }

        private void SetSummaryData(ModuleData data)
        {
            if (EvmeVioUI.Instance == null || EvmeVioUI.Instance.SummaryController == null)
            {
                return;
            }
            // For example, with NoEvaluation set or an index of -1, both the summary value and the
            // warning are cleared with null.
            bool evaluated = data != null && !data.NoEvaluation && data.RisikoIndex > -1;
            EvmeVioUI.Instance.SummaryController.SetValue("risikofaktoren", evaluated ? data.Punkte + " Punkte" : null);
            WarningsController.Instance.SetWarning("risikofaktoren", evaluated ? RisikofaktorenCalculator.GetWarning(this, data.RisikoIndex) : null);
        }

        #region IModuleUI

        public override bool Reset(string id, ModuleInfo info)
        {
            // Animation is off while the fresh values are applied, so the scale takes them
            // directly, and it is switched back on afterwards.
            _pictureScale.Animate = false;
            _data = new ModuleData();
            // Fresh data still gets base points and a sum from its defaults, for example
            // Cholesterin 2, and Reset does not update the summary.
            Evaluate(_data);
            RefreshControls();
            _pictureScale.Animate = true;
            return base.Reset(id, info);
        }

        public override bool CollectData(List<ModuleDataSet> datasets)
        {
            if (datasets == null || datasets.Count == 0)
            {
                // No data set means there is nothing to write, which still counts as success.
                return true;
            }
            ModuleDataSet dataSet = datasets[0];
            if (dataSet.DataSet.Count == 0)
            {
                dataSet.DataSet.Add(new ModuleData());
            }
            var target = (ModuleData)dataSet.DataSet[0];
            // The fields are copied into the existing target instead of replacing it, so the
            // target's own CheckId and InternalId are kept.
            var source = (ModuleData)_data.Clone();
            target.Basis = source.Basis;
            target.Bewegung = source.Bewegung;
            target.Blutdruck = source.Blutdruck;
            target.BMI = source.BMI;
            target.Cholesterin = source.Cholesterin;
            target.Diabetes = source.Diabetes;
            target.Frauen = source.Frauen;
            target.Punkte = source.Punkte;
            target.Raucher = source.Raucher;
            target.Vorbelastung = source.Vorbelastung;
            target.RisikoIndex = source.RisikoIndex;
            target.NoEvaluation = source.NoEvaluation;
            target.NoEvaluationOverride = source.NoEvaluationOverride;
            return true;
        }

        public override bool FillData(List<ModuleDataSet> datasets)
        {
            _pictureScale.Animate = false;
            if (datasets != null && datasets.Count > 0 && datasets[0].DataSet != null && datasets[0].DataSet.Count > 0)
            {
                // A clone keeps UI edits out of the stored item until CollectData; with no stored
                // item, the previous _data stays.
                _data = (ModuleData)((ModuleData)datasets[0].DataSet[0]).Clone();
            }
            // No Evaluate or SetSummaryData here, so the stored values are shown as they are.
            RefreshControls();
            _pictureScale.Animate = true;
            return true;
        }

        public override bool PrepareData(List<ModuleDataSet> datasets)
        {
            if (datasets != null && datasets.Count > 0 && datasets[0].DataSet != null && datasets[0].DataSet.Count > 0)
            {
                // The summary is taken from the stored item, not from _data.
                SetSummaryData((ModuleData)datasets[0].DataSet[0]);
            }
            return base.PrepareData(datasets);
        }

        #endregion
    }
}
