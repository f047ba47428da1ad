/*
 * Shows and checks three pulse values for a step test, computes a performance index from them, and
 * shows that index on a colored scale and in the summary. Each edit of a pulse box runs
 * ContentChanged. It first calls CheckDataValid, which parses the boxes into the _checked fields,
 * then ProcessData, which calls HarvardStepCalculator, RefreshScale and SetSummaryData in that
 * order. The value -1 means "no value" for every pulse field, the index and the scale. A
 * per-customer temporary value in the module's DataController is written by SetRuhepuls, read by
 * ProcessData and cleared by FillData, and it takes precedence over the Ruhepuls box. Reset and
 * FillData switch _startWorkers off while they write text boxes, so their own TextChanged events
 * do not start a recalculation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using EvmeVio.Modules.RequiredModules.Ruhepuls;
using EvmeVio.Application.Modules;
using EvmeVio.Application.Broker;
using EvmeVio.GUI.Controls.Modules;
using EvmeVio.GUI.Controls;

namespace EvmeVio.Modules.Endurance.HarvardStep
{
    public partial class ModuleUI : EvmeVio.GUI.Controls.Modules.ModuleUIBase
    {
        /// <summary>
        /// Owning module; its DataController holds the per-customer temporary Ruhepuls value that
        /// ProcessData and FillData read.
        /// </summary>
        private readonly Module _module;
        /// <summary>
        /// While false, ContentChanged does nothing, so text written by Reset or FillData is not
        /// validated or recalculated halfway through.
        /// </summary>
        private bool _startWorkers = true;

        /// <summary>
        /// Last accepted pulse values; -1 means empty, unparsable or outside the configured range,
        /// and any -1 keeps the index from being computed.
        /// </summary>
        private double _checkedRuhepuls = -1;
        private double _checkedErholungspuls = -1;
        private double _checkedBelastungspuls = -1;
        /// <summary>
        /// Computed index or -1; it feeds the scale, the summary and CollectData.
        /// </summary>
        private double _index = -1;

        public ModuleUI(Module module)
        {
            _module = module;
            InitializeComponent();
        }

        /// <summary>
        /// Localized texts replace the designer texts only when an application instance exists;
        /// otherwise the texts from InitializeComponent stay.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            if (EvmeVio.Application.EvmeVioApplication.Instance != null)
            {
                _labelDauer.Text = EvmeVio.Application.Globalization.GlobalizationManager.Instance.GetUIString(this.GetType(), "dauer");
                _labelDauerText.Text = EvmeVio.Application.Globalization.GlobalizationManager.Instance.GetUIString(this.GetType(), "dauertext");
                _labelAnzahl.Text = EvmeVio.Application.Globalization.GlobalizationManager.Instance.GetUIString(this.GetType(), "anzahl");
                _labelAnzahlText.Text = EvmeVio.Application.Globalization.GlobalizationManager.Instance.GetUIString(this.GetType(), "anzahltext");

                _labelRuhepuls.Text = EvmeVio.Application.Globalization.GlobalizationManager.Instance.GetUIString(this.GetType(), "ruhepuls");
                _labelUnit1.Text = EvmeVio.Application.Globalization.GlobalizationManager.Instance.GetUIString(this.GetType(), "unit1");

                _labelBelastungspuls.Text = EvmeVio.Application.Globalization.GlobalizationManager.Instance.GetUIString(this.GetType(), "belastungspuls");
                _labelBelastungspulsText.Text = EvmeVio.Application.Globalization.GlobalizationManager.Instance.GetUIString(this.GetType(), "belastungspulstext");
                label1.Text = EvmeVio.Application.Globalization.GlobalizationManager.Instance.GetUIString(this.GetType(), "label1");

                _labelErholungspuls.Text = EvmeVio.Application.Globalization.GlobalizationManager.Instance.GetUIString(this.GetType(), "erholungspuls");
                _labelErholungspulsText.Text = EvmeVio.Application.Globalization.GlobalizationManager.Instance.GetUIString(this.GetType(), "erholungspulstext");
                label2.Text = EvmeVio.Application.Globalization.GlobalizationManager.Instance.GetUIString(this.GetType(), "label2");

                _labelIndex.Text = EvmeVio.Application.Globalization.GlobalizationManager.Instance.GetUIString(this.GetType(), "labelIndex");
            }

            base.OnLoad(e);
        }

        public override bool FocusFirstElement()
        {
            // Returns whatever Focus reports, so false when the box cannot take focus.
            return _textRuhepuls.Focus();
        }

        /// <summary>
        /// Broker handler for a changed Ruhepuls; arguments of any other type are ignored.
        /// </summary>
        public void SetRuhepuls(object sender, EvmeVio.Application.Broker.DataChangeEventArgs args)
        {
            RuhepulsChangedEventArgs ruhepulsArgs = args as RuhepulsChangedEventArgs;
            if (ruhepulsArgs != null)
            {
                // The value is stored before the text is set, so the ProcessData run started by
                // TextChanged already reads the new temporary value.
                _module.DataController.SetTempStore(ModuleBroker.Instance.CurrentCustomer, ruhepulsArgs.Ruhepuls);
                _textRuhepuls.Text = ruhepulsArgs.Ruhepuls == -1 ? "" : ruhepulsArgs.Ruhepuls.ToString();
                // Setting Text raises TextChanged only when the text actually differs, so this
                // explicit call makes sure the index is recomputed even when it is the same.
                ContentChanged();
            }
        }

        private void _textRuhepuls_TextChanged(object sender, EventArgs e)
        {
            ContentChanged();
        }

        private void _textBelastungspuls_TextChanged(object sender, EventArgs e)
        {
            ContentChanged();
        }

        private void _textErholungspuls_TextChanged(object sender, EventArgs e)
        {
            ContentChanged();
        }

        /// <summary>
        /// Runs on every pulse edit and on SetRuhepuls; it validates first so that ProcessData
        /// works on fresh _checked values.
        /// </summary>
        private void ContentChanged()
        {
            if (_startWorkers)
            {
                if (!CheckDataValid())
                {
                    // On any invalid field the index is cleared here; ProcessData still runs so
                    // the scale and summary show the cleared state.
                    _index = -1;
                    _textIndex.Text = "";
                }
                ProcessData();
            }

        }

        private void ProcessData()
        {
            // A stored temporary value overrides the parsed Ruhepuls box for as long as it stays
            // set. The cast unboxes it, so it must hold a double.
            if (_module.DataController.GetTempStore(ModuleBroker.Instance.CurrentCustomer) != null)
            {
                _checkedRuhepuls = (double)_module.DataController.GetTempStore(ModuleBroker.Instance.CurrentCustomer);
            }

            // All three values must be present; for example 70, 150 and 110 give an index, while
            // 70, -1 and 110 clear it.
            if (_checkedBelastungspuls != -1
                && _checkedRuhepuls != -1
                && _checkedErholungspuls != -1)
            {
                _index = HarvardStepCalculator.GetIndex(_checkedRuhepuls, _checkedBelastungspuls, _checkedErholungspuls);

                // The calculator may itself return -1, which is shown as an empty box.
                _textIndex.Text = _index == -1 ? "" : _index.ToString();
            }
            else
            {
                _index = -1;
                _textIndex.Text = "";
            }

            RefreshScale();

            // Runs last, so the summary always receives the _index that was just set above,
            // including -1.
            SetSummaryData(_index);
        }

        private void SetSummaryData(double index)
        {
            // Without a UI instance or summary controller nothing is published. A -1 index removes
            // the "harvardindex" entry by setting it to null.
            if (EvmeVioUI.Instance != null && EvmeVioUI.Instance.SummaryController != null)
            {
                if (index != -1)
                {
                    EvmeVioUI.Instance.SummaryController.SetValue("harvardindex", index.ToString());
                }
                else
                {
                    EvmeVioUI.Instance.SummaryController.SetValue("harvardindex", null);
                }
            }
        }

        /// <summary>
        /// Customer age and gender give a scale position for the index; the cast truncates, for
        /// example 2.9 becomes 2. Without a current customer the scale is set to -1.
        /// </summary>
        private void RefreshScale()
        {
            if (ModuleBroker.Instance.CurrentCustomer != null)
            {
                int age = ModuleBroker.Instance.CurrentCustomer.GetAge();
                int gender = ModuleBroker.Instance.CurrentCustomer.Gender;
                double indexValue = HarvardStepCalculator.GetIndexValue(_index, age, gender);

                _pictureScale.Value = (int)indexValue;
            }
            else
            {
                _pictureScale.Value = -1;
            }
        }

        /// <summary>
        /// Only fields whose text box name matches a validation Id are parsed here; other _checked
        /// values keep what they held before. With no configuration or validations the method
        /// returns true and parses nothing.
        /// </summary>
        public override bool CheckDataValid()
        {
            bool valid = true;

            if (Module.Configuration == null || Module.Configuration.Validations == null)
            {
                return true;
            }

            foreach (ValidationConfiguration cfg in Module.Configuration.Validations)
            {
                if (cfg.Id == _textRuhepuls.Name)
                {
                    // A parse failure or an out-of-range value both end in the catch block below.
                    // That block clears the value, colors the label as an error and shows the
                    // warning icon.
                    try
                    {
                        if (_textRuhepuls.Text != string.Empty)
                        {
                            _checkedRuhepuls = double.Parse(_textRuhepuls.Text);
                            // A Min or Max of -1 means that bound is not checked. For example,
                            // with Min 40 and Max -1, the text "35" fails and "250" passes.
                            if (cfg.Min != -1 && _checkedRuhepuls < cfg.Min)
                            {
                                throw new Exception();
                            }
                            if (cfg.Max != -1 && _checkedRuhepuls > cfg.Max)
                            {
                                throw new Exception();
                            }

                            _labelRuhepuls.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
                            _pictureErrorRuhepuls.Visible = false;
                        }
                        else
                        {
                            // An empty box counts as valid but leaves no value, so the index
                            // cannot be computed.
                            _checkedRuhepuls = -1;
                            _labelRuhepuls.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
                            _pictureErrorRuhepuls.Visible = false;
                        }
                    }
                    catch (Exception)
                    {
                        valid = false;

                        _checkedRuhepuls = -1;
                        _labelRuhepuls.ForeColor = GUITools.GetColor(EvmeVioColors.ErrorText);
                        _pictureErrorRuhepuls.Visible = true;
                    }
                }
                // The same rules as for Ruhepuls apply to the Belastungspuls box.
                if (cfg.Id == _textBelastungspuls.Name)
                {
                    try
                    {
                        if (_textBelastungspuls.Text != string.Empty)
                        {
                            _checkedBelastungspuls = double.Parse(_textBelastungspuls.Text);
                            if (cfg.Min != -1 && _checkedBelastungspuls < cfg.Min)
                            {
                                throw new Exception();
                            }
                            if (cfg.Max != -1 && _checkedBelastungspuls > cfg.Max)
                            {
                                throw new Exception();
                            }

                            _labelBelastungspuls.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
                            _pictureErrorBelastungspuls.Visible = false;
                        }
                        else
                        {
                            _checkedBelastungspuls = -1;
                            _labelBelastungspuls.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
                            _pictureErrorBelastungspuls.Visible = false;
                        }
                    }
                    catch (Exception)
                    {
                        valid = false;

                        _checkedBelastungspuls = -1;
                        _labelBelastungspuls.ForeColor = GUITools.GetColor(EvmeVioColors.ErrorText);
                        _pictureErrorBelastungspuls.Visible = true;
                    }
                }
                // The same rules apply to the Erholungspuls box.
                if (cfg.Id == _textErholungspuls.Name)
                {
                    try
                    {
                        if (_textErholungspuls.Text != string.Empty)
                        {
                            _checkedErholungspuls = double.Parse(_textErholungspuls.Text);
                            if (cfg.Min != -1 && _checkedErholungspuls < cfg.Min)
                            {
                                throw new Exception();
                            }
                            if (cfg.Max != -1 && _checkedErholungspuls > cfg.Max)
                            {
                                throw new Exception();
                            }

                            _labelErholungspuls.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
                            _pictureErrorErholungspuls.Visible = false;
                        }
                        else
                        {
                            _checkedErholungspuls = -1;
                            _labelErholungspuls.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
                            _pictureErrorErholungspuls.Visible = false;
                        }
                    }
                    catch (Exception)
                    {
                        valid = false;

                        _checkedErholungspuls = -1;
                        _labelErholungspuls.ForeColor = GUITools.GetColor(EvmeVioColors.ErrorText);
                        _pictureErrorErholungspuls.Visible = true;
                    }
                }
            }
            // Returns false if any matched field failed, even when other fields passed.
            return valid;
        }

        /// <summary>
        /// Clears the test inputs but keeps the last Ruhepuls value. Animation and _startWorkers
        /// are off while the boxes are written, so the cleared texts do not start a recalculation.
        /// </summary>
        public override bool Reset(string id, EvmeVio.Application.Modules.ModuleInfo info)
        {
            _pictureScale.Animate = false;
            _startWorkers = false;
            _textIndex.Text = _textBelastungspuls.Text = _textErholungspuls.Text = "";
            _checkedErholungspuls = _checkedBelastungspuls = _index = -1;

            _textRuhepuls.Text = _checkedRuhepuls == -1 ? "" : _checkedRuhepuls.ToString();
            // Redraws the scale for the cleared index, which is -1 at this point.
            RefreshScale();
            _startWorkers = true;
            _pictureScale.Animate = true;
            return base.Reset(id, info);
        }

        /// <summary>
        /// Writes the current values into the first entry of the first dataset, creating that entry
        /// if the list is empty. Missing values are saved as -1.
        /// </summary>
        public override bool CollectData(List<ModuleDataSet> datasets)
        {
            if (datasets != null)
            {
                ModuleDataSet dataset = datasets[0];

                if (dataset.DataSet.Count == 0)
                {
                    dataset.DataSet.Add(new ModuleData());
                }

                ModuleData data = dataset.DataSet[0] as ModuleData;

                data.Ruhepuls = _checkedRuhepuls;
                data.Erholungspuls = _checkedErholungspuls;
                data.Belastungspuls = _checkedBelastungspuls;
                data.Leistungsindex = _index;
                data.ScaleValue = _pictureScale.Value;
            }

            return true;
        }

        /// <summary>
        /// Restores only Ruhepuls from stored data. Setting the box runs ContentChanged when
        /// _startWorkers is true, so the summary call after it overrides that run's summary value
        /// with the stored index.
        /// </summary>
        public override bool PrepareData(List<ModuleDataSet> datasets)
        {
            if (datasets != null && datasets.Count > 0)
            {
                ModuleDataSet dataset = datasets[0];

                if ((dataset.DataSet != null) && (dataset.DataSet.Count > 0))
                {
                    ModuleData data = dataset.DataSet[0] as ModuleData;

                    _checkedRuhepuls = data.Ruhepuls;
                    _textRuhepuls.Text = _checkedRuhepuls == -1 ? "" : _checkedRuhepuls.ToString();

                    SetSummaryData(data.Leistungsindex);
                }
            }
            return base.PrepareData(datasets);
        }

        /// <summary>
        /// Loads stored values without recalculating for each box. A single ProcessData at the end
        /// then recomputes the index and scale from the loaded values.
        /// </summary>
        public override bool FillData(List<ModuleDataSet> datasets)
        {
            _pictureScale.Animate = false;
            _startWorkers = false;

            if (datasets != null && datasets.Count > 0)
            {
                ModuleDataSet dataset = datasets[0];

                if ((dataset.DataSet != null) && (dataset.DataSet.Count > 0))
                {
                    ModuleData data = dataset.DataSet[0] as ModuleData;

                    _checkedBelastungspuls = data.Belastungspuls;
                    _checkedRuhepuls = data.Ruhepuls;
                    _checkedErholungspuls = data.Erholungspuls;
                    _index = data.Leistungsindex;

                    _textBelastungspuls.Text = _checkedBelastungspuls == -1 ? "" : _checkedBelastungspuls.ToString();
                    _textErholungspuls.Text = _checkedErholungspuls == -1 ? "" : _checkedErholungspuls.ToString();
                    _textRuhepuls.Text = _checkedRuhepuls == -1 ? "" : _checkedRuhepuls.ToString();
                    _textIndex.Text = _index == -1 ? "" : _index.ToString();
                }
                else
                {
                    // When no stored entry exists, the test values are cleared but the current
                    // Ruhepuls is kept.
                    _checkedBelastungspuls = _checkedErholungspuls = _index = -1;
                    _textBelastungspuls.Text = _textErholungspuls.Text = _textIndex.Text = "";
                    _textRuhepuls.Text = _checkedRuhepuls == -1 ? "" : _checkedRuhepuls.ToString();
                }
            }

            // A pending temporary Ruhepuls overrides the stored one. It is then set to null, so it
            // is applied only once.
            if (_module.DataController.GetTempStore(ModuleBroker.Instance.CurrentCustomer) != null)
            {
                _checkedRuhepuls = (double)_module.DataController.GetTempStore(ModuleBroker.Instance.CurrentCustomer);
                _textRuhepuls.Text = _checkedRuhepuls == -1 ? "" : _checkedRuhepuls.ToString();

                _module.DataController.SetTempStore(ModuleBroker.Instance.CurrentCustomer, null);
            }

            _startWorkers = true;
            // Recomputes _index from the loaded pulses, so the index loaded above is replaced
            // whenever all three pulses are present, or set to -1 otherwise.
            ProcessData();
            _pictureScale.Animate = true;
            return true;
        }

        /// <summary>
        /// These Click handlers are subscribed in InitializeComponent. Deleting one also requires
        /// removing its subscription there, or the class no longer compiles.
        /// </summary>
        private void _labelErholungspuls_Click(object sender, EventArgs e)
        {

        }

        private void _labelBelastungspuls_Click(object sender, EventArgs e)
        {

        }

        private void _labelRuhepuls_Click(object sender, EventArgs e)
        {

        }

        private void _labelAnzahl_Click(object sender, EventArgs e)
        {

        }

        private void _labelDauer_Click(object sender, EventArgs e)
        {

        }

        private void _labelDauerText_Click(object sender, EventArgs e)
        {

        }

        private void _labelAnzahlText_Click(object sender, EventArgs e)
        {

        }

        private void _labelUnit1_Click(object sender, EventArgs e)
        {

        }

        private void label1_Click(object sender, EventArgs e)
        {

        }

        private void label2_Click(object sender, EventArgs e)
        {

        }
    }
}
