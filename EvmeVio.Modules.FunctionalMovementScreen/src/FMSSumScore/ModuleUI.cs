/*
 * Shows the FMS sum score, keeps the summary panel and the warning list in step with it, and moves
 * the value between the form and the stored ModuleData. Values arrive through the Sum setter,
 * called from Module.ObservedModulesChanged and from FillData. The setter may replace -1 with the
 * stored score from the "fmsscore.default" service and then runs ProcessData, which updates the
 * text box, the warning control and the summary. CollectData writes Sum back into the first
 * record. _startWorkers is false while Reset, CollectData and FillData run, so the text box
 * handler and ProcessData's text update stay quiet during those operations.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Broker;
using EvmeVio.Application.Modules;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.BodyView;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.GUI.Controls.Modules;
using EvmeVio.Localization;
using WarningLevel = EvmeVio.GUI.Controls.BodyView.Warning.WarningLevel;

namespace EvmeVio.Modules.FunctionalMovementScreen.FMSSumScore
{
    public partial class ModuleUI : ModuleUIBase
    {
        private readonly Module _module;
        /// <summary>
        /// Static, so the last check ID seen is shared by every instance. It is compared and
        /// updated in CheckUpChanged.
        /// </summary>
        private static string _currentCheckId;
        /// <summary>
        /// -1 means no sum and -2 means too few tests are scored. Both values show as a blank text
        /// box.
        /// </summary>
        private int sum = -1;
        private bool _startWorkers = true;

        public ModuleUI()
        {
            InitializeComponent();
        }

        public ModuleUI(Module module)
        {
            InitializeComponent();
            _module = module;
            Initialize();
        }

        private void Initialize()
        {
            // The label is localized only when an application instance exists; otherwise the text
            // set in InitializeComponent stays.
            if (EvmeVioApplication.Instance != null)
            {
                labelFMSScore.Text = Localization.Application.FMSSumScore;
            }
        }

        private void ModuleUI_Enter(object sender, EventArgs e)
        {
            OnGotFocus(new EventArgs());
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }

        public int Sum
        {
            get { return sum; }
            set
            {
                sum = value;
                // When the module reports -1, the last stored score for the current customer is
                // loaded instead, and the service itself returns -1 if nothing is stored. A value
                // of -2 skips this lookup.
                if (sum == -1 && ModuleBroker.Instance.ServiceAvailable("fmsscore.default"))
                {
                    int fmsscore = ((GetFMSScoreDelegate)ModuleBroker.Instance.GetModuleService("fmsscore.default"))(ModuleBroker.Instance.CurrentCustomer.Internal.InternalId);
                    sum = fmsscore;
                }
                ProcessData();
            }
        }

        private void textBoxSum_TextChanged(object sender, EventArgs e)
        {
            if (_startWorkers)
            {
                // Setting Text inside its own TextChanged handler raises the event again only if
                // the text actually changes, so the handler settles after one extra round.
                textBoxSum.Text = Sum <= -1 ? " " : Sum.ToString();
                RefreshSummary(Sum);
                SetSummaryData(sum);
            }
        }

        private void ProcessData()
        {
            if (_startWorkers)
            {
                // Every negative sum, including -2, is shown as a single space.
                textBoxSum.Text = Sum > -1 ? Sum.ToString() : " ";
            }

            // Warnings are raised only for sums from 0 to 14. A total of 15 or more never gets a
            // warning, and SetSummaryData hides an earlier one.
            if (Sum > -1 && Sum < 15)
            {
                 // The first configured entry with this scale value and a warning level other than
                 // None is shown in the local warning control.
                 var value = Calculator.GetScaleValueFMSSumScore(sum);
                Configuration config = Module.Configuration;
                if (config?.ScaleValues != null)
                {
                    foreach (Configuration.ScaleValueConfiguration valueConfiguration in config.ScaleValues)
                    {
                        if (valueConfiguration.Value == value && valueConfiguration.WarningLevel !=  WarningLevel.None)
                        {
                            _warningControl.Warning = new Warning(this, valueConfiguration.WarningLevel, valueConfiguration.Warning);
                            _warningControl.Visible = true;
                            break;
                        }
                    }
                }

            }
            // SetSummaryData runs after the local warning is set and may hide the control again
            // when the matching entry has no warning text.
            SetSummaryData(Sum);
            RefreshSummary(Sum);
        }

        private void FillTextFields()
        {
            textBoxSum.Text = Sum > -1 ? Sum.ToString() : " ";
        }

        private void ClearVars()
        {
            sum = -1;
        }

        public override bool PrepareData(List<ModuleDataSet> datasets)
        {
            // Only the first record of each ModuleData dataset reaches the summary; Sum and the
            // text box are left unchanged here.
            if (datasets != null && datasets.Count > 0)
            {
                foreach (ModuleDataSet set in datasets)
                {
                    if (set.DataType == typeof(ModuleData) && set.DataSet != null && set.DataSet.Count > 0)
                    {
                        var data = set.DataSet[0] as ModuleData;
                        if (data != null)
                        {
                            SetSummaryData(data.FMSSumScore);
                            RefreshSummary(data.FMSSumScore);
                        }
                    }
                }
            }

            return base.PrepareData(datasets);
        }

        private void SetSummaryData(int sum)
        {
            if (EvmeVioUI.Instance != null && EvmeVioUI.Instance.SummaryController != null)
            {
                // Only sums of 0 or more are written to the summary under "fmssumscore". Lower
                // sums just clear the warning.
                if (sum > -1)
                {
                    EvmeVioUI.Instance.SummaryController.SetValue("fmssumscore", sum.ToString() ?? "");
                    // Scores of 15 or more still reach the summary and clear any earlier warning.
                    if (sum < 15)
                    {
                        var value = Calculator.GetScaleValueFMSSumScore(sum);
                        Configuration config = Module.Configuration;
                        if (config?.ScaleValues != null)
                        {
                            foreach (Configuration.ScaleValueConfiguration valueConfiguration in config.ScaleValues)
                            {
                                // The first entry whose value matches decides the outcome: a
                                // warning level with non-empty text raises the warning, and
                                // anything else clears it. If no entry matches, the earlier
                                // warning stays in place.
                                if (valueConfiguration.Value == value)
                                {
                                    if (valueConfiguration.WarningLevel !=  WarningLevel.None &&
                                        valueConfiguration.Warning != null && valueConfiguration.Warning != string.Empty)
                                    {
                                        Warning warning = new Warning(this, valueConfiguration.WarningLevel, valueConfiguration.Warning);
                                        _warningControl.Visible = true;
                                        WarningsController.Instance.SetWarning("fmssumscore", warning);
                                    }
                                    else
                                    {
                                        _warningControl.Visible = false;
                                        WarningsController.Instance.SetWarning("fmssumscore", null);
                                    }
                                    break;
                                }
                            }
                        }
                        else
                        {
                            // Without a configuration no warning can be derived, so any earlier
                            // warning is removed.
                            WarningsController.Instance.SetWarning("fmssumscore", null);
                            _warningControl.Visible = false;
                        }
                    }
                    else
                    {
                        WarningsController.Instance.SetWarning("fmssumscore", null);
                        _warningControl.Visible = false;
                    }
                }
                else
                {
                    WarningsController.Instance.SetWarning("fmssumscore", null);
                    _warningControl.Visible = false;
                }
            }
        }

        internal void RefreshSummary(int sum)
        {
            string retVal = "";
            // Builds "n, " and then strips the trailing separator, so a sum of 12 writes "12". A
            // negative sum writes nothing and leaves the previous summary text in place.
            if (sum > -1)
            {
                retVal = retVal + sum + ", ";
            }

            if (retVal != string.Empty)
            {
                retVal = retVal.Substring(0, retVal.Length - 2);
                if(EvmeVioUI.Instance?.SummaryController != null)
                EvmeVioUI.Instance?.SummaryController.SetValue("FMSSumScore", retVal);
            }
        }

        public override bool Reset(string id, ModuleInfo info)
        {
            // The steps run in a fixed order. The flag silences the text box handler, ClearVars
            // sets -1, and ObservedModulesChanged with null args recomputes from the module's
            // stored results, which sets Sum again before the text box is filled. The warning
            // control is then hidden, even if that recompute showed it.
            _startWorkers = false;
            ClearVars();
            _module?.ObservedModulesChanged(this, null);
            FillTextFields();
            _warningControl.Visible = false;
            _startWorkers = true;
            return base.Reset(id, info);
        }

        private bool CheckUpChanged()
        {
            // When the current check differs from the last one seen, the method stores the new ID
            // and returns true. A missing current check is stored as null.
            if (ModuleBroker.Instance.CurrentCheck?.Internal.CheckID == _currentCheckId)
                return false;
            _currentCheckId = ModuleBroker.Instance.CurrentCheck?.Internal.CheckID;
            return true;
        }

        public override bool CollectData(List<ModuleDataSet> datasets)
        {
            _startWorkers = false;
            if (datasets != null && datasets.Count > 0)
            {
                foreach (ModuleDataSet set in datasets)
                {
                    if(set.DataType == typeof(ModuleData))
                    {
                        if(set.DataSet.Count == 0)
                        {
                            // An empty dataset gets a new record, so the current Sum, including -1
                            // or -2, is always written.
                            set.DataSet.Add(new ModuleData());
                        }
                        var data = set.DataSet[0] as ModuleData;
                        data.FMSSumScore = Sum;
                    }
                }
            }
            _startWorkers = true;
            return base.CollectData(datasets);
        }

        public override bool FillData(List<ModuleDataSet> datasets)
        {
            _startWorkers = false;
            if (datasets != null && datasets.Count > 0)
            {
                foreach (ModuleDataSet set in datasets)
                {
                    if (set.DataType == typeof(ModuleData))
                    {
                        if (set.DataSet != null && set.DataSet.Count > 0)
                        {
                            var data = set.DataSet[0] as ModuleData;
                            if (data != null)
                            {
                                // This goes through the Sum setter, so a stored -1 is replaced by
                                // the service's score and the warnings and summary are refreshed.
                                // Missing data only resets the field to -1, without that refresh.
                                Sum = data.FMSSumScore;
                            }
                            else
                            {
                                ClearVars();
                            }
                        }
                        else
                        {
                            ClearVars();
                        }
                    }
                }
            }
            else
            {
                ClearVars();
            }

            // Runs after Sum is settled, so the text box shows its final value even though the
            // flag blocked ProcessData's text update.
            FillTextFields();
            _startWorkers = true;
            return base.FillData(datasets);
        }
    }
}
