/*
 * Records a one-leg-stand rating from five radio buttons that stand for values 0 to 4. A selection
 * sets _currentValue and shows it on the scale control, in the read-only text box as text from
 * EinbeinstandCalculator.MapValue, and in the summary controller under "einbeinstand". FillData
 * turns a saved Beurteilung into a checked button, and CollectData writes _currentValue back into
 * the first ModuleData record. Reset and records without a value bring the state back to -1;
 * PrepareData updates only the summary.
 */
using System;
using System.Collections.Generic;

namespace EvmeVio.Modules.OptionalModules.Einbeinstand
{
    public partial class ModuleUI : GUI.Controls.Modules.ModuleUIBase
    {
        /// <summary>
        /// -1 means no selection; this is the value CollectData stores.
        /// </summary>
        private int _currentValue = -1;
        private Module _module;

        public ModuleUI()
        {
            InitializeComponent();
        }

        public ModuleUI(Module module)
        {
            _module = module;
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            // Localized texts are loaded only when an application instance exists; otherwise the
            // texts set in InitializeComponent remain.
            if (Application.EvmeVioApplication.Instance != null) {
                _rb0.Text =
                    Application.Globalization.GlobalizationManager.Instance.GetUIString(GetType(), "rb0");
                _rb1.Text =
                    Application.Globalization.GlobalizationManager.Instance.GetUIString(GetType(), "rb1");
                _rb2.Text =
                    Application.Globalization.GlobalizationManager.Instance.GetUIString(GetType(), "rb2");
                _rb3.Text =
                    Application.Globalization.GlobalizationManager.Instance.GetUIString(GetType(), "rb3");
                _rb4.Text =
                    Application.Globalization.GlobalizationManager.Instance.GetUIString(GetType(), "rb4");
                _labelBeurteilung.Text =
                    Application.Globalization.GlobalizationManager.Instance.GetUIString(GetType(), "Beurteilung");
            }

            base.OnLoad(e);
        }
          

        /// <summary>
        /// CheckedChanged also fires when a button is unchecked; the guard lets only the newly
        /// checked button set the value. The other four handlers follow the same pattern.
        /// </summary>
        private void Rb0CheckedChanged(object sender, EventArgs e)
        {
            if (_rb0.Checked) SetValue(0);
        }

        private void Rb1CheckedChanged(object sender, EventArgs e)
        {
            if (_rb1.Checked) SetValue(1);
        }

        private void Rb2CheckedChanged(object sender, EventArgs e)
        {
            if (_rb2.Checked) SetValue(2);
        }

        private void Rb3CheckedChanged(object sender, EventArgs e)
        {
            if (_rb3.Checked) SetValue(3);
        }

        private void Rb4CheckedChanged(object sender, EventArgs e)
        {
            if (_rb4.Checked) SetValue(4);
        }

        private void SetValue(int value)
        {
            // Animation is switched off while the value changes and switched on again afterwards.
            _pictureScaleTaille.Animate = false;
            _currentValue = value;
            _pictureScaleTaille.Value = value;

            // SetValue(-1) from ClearValues also passes through MapValue.
            _textBeurteilung.Text = EinbeinstandCalculator.MapValue(value);
            RefreshSummary(value);

            _pictureScaleTaille.Animate = true;
        }

        /// <summary>
        /// Does nothing unless both the UI instance and its SummaryController exist. -1 clears the
        /// summary entry with null; any other value stores its mapped text.
        /// </summary>
        private static void RefreshSummary(int value)
        {
            if (GUI.Controls.EvmeVioUI.Instance != null)
            {
                if (value == -1)
                {
                    if (GUI.Controls.EvmeVioUI.Instance.SummaryController != null)
                        GUI.Controls.EvmeVioUI.Instance.SummaryController.SetValue("einbeinstand", null);
                }
                else
                {
                    if (GUI.Controls.EvmeVioUI.Instance.SummaryController != null)
                        GUI.Controls.EvmeVioUI.Instance.SummaryController.SetValue("einbeinstand", EinbeinstandCalculator.MapValue(value));
                }
            }
        }

        private void ClearValues()
        {
            // Unchecking triggers the handlers, but their guards skip SetValue, so the explicit
            // SetValue(-1) does the reset.
            _rb0.Checked = _rb1.Checked = _rb2.Checked = _rb3.Checked = _rb4.Checked = false;
            SetValue(-1);
        }
        public override bool Reset(string id, Application.Modules.ModuleInfo info)
        {
            ClearValues();

            return base.Reset(id, info);
        }

        /// <summary>
        /// Reads only the first ModuleData record and leaves the radio buttons untouched.
        /// </summary>
        public override bool PrepareData(List<Application.Modules.ModuleDataSet> datasets)
        {
            if (datasets != null && datasets.Count > 0)
                foreach (Application.Modules.ModuleDataSet dataset in datasets)
                {
                    if (dataset.DataType == typeof (ModuleData))
                    {
                        if (dataset.DataSet != null && dataset.DataSet.Count > 0)
                        {
                            ModuleData data = dataset.DataSet[0] as ModuleData;

                            if (data != null)
                            {
                                RefreshSummary(data.Beurteilung);
                            }
                            else
                            {
                                RefreshSummary(-1);
                            }
                        }
                    }
                }

            return base.PrepareData(datasets);
        }

        public override bool FillData(List<Application.Modules.ModuleDataSet> datasets)
        {
            if (datasets != null && datasets.Count > 0)
                foreach (Application.Modules.ModuleDataSet dataset in datasets)
                {
                    if (dataset.DataType == typeof (ModuleData))
                    {
                        if (dataset.DataSet != null && dataset.DataSet.Count > 0)
                        {
                            ModuleData data = dataset.DataSet[0] as ModuleData;

                            if (data != null)
                            {
                                // Checking a button already calls SetValue through its handler,
                                // and the call below repeats it. Values outside 0-4 clear the
                                // buttons, then SetValue stores that value anyway, e.g. 7 leaves
                                // no button checked and _currentValue at 7.
                                switch (data.Beurteilung)
                                {
                                    case 0:
                                        _rb0.Checked = true;
                                        break;
                                    case 1:
                                        _rb1.Checked = true;
                                        break;
                                    case 2:
                                        _rb2.Checked = true;
                                        break;
                                    case 3:
                                        _rb3.Checked = true;
                                        break;
                                    case 4:
                                        _rb4.Checked = true;
                                        break;
                                    default:
                                        ClearValues();
                                        break;
                                }
                                SetValue(data.Beurteilung);
                            }
                            else
                            {
                                // A first record that is not a ModuleData resets the UI to no
                                // selection.
                                ClearValues();
                                
                            }
                        }
                    }
                }
            return base.FillData(datasets);
        }           

        public override bool CollectData(List<Application.Modules.ModuleDataSet> datasets)
        {
            if (datasets != null && datasets.Count > 0)
                foreach (Application.Modules.ModuleDataSet dataset in datasets)
                {
                    if (dataset.DataType == typeof (ModuleData))
                    {
                        // Adds a record to an empty dataset so the value has a target; only the
                        // first record is written.
                        if (dataset.DataSet.Count == 0)
                            dataset.DataSet.Add(new ModuleData());

                        (dataset.DataSet[0] as ModuleData).Beurteilung = _currentValue;
                    }
                }

            return base.CollectData(datasets);
        }    
    }
}
