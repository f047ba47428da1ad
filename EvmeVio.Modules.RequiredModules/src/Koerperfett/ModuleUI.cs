/*
 * A Windows Forms control that edits one body composition, held in a BodyCompositionDataHolder and
 * shown either in percent or in kg. A user edit runs through ContentChanged: the boxes are
 * validated, read into the holder in the current unit, the other unit is derived from the weight,
 * and ProcessData refreshes the indexes, rating scale, diagram and summary. Module pushes weight,
 * device compositions, TallaNex values and the measuring services in through the internal methods.
 * The _startWorkers flag stops that chain while code writes the boxes, so Reset and FillData clear
 * it before filling and set it again afterwards. CollectData copies the holder into the first
 * stored ModuleData, and FillData does the reverse.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using EvmeVio.Application.Broker;
using EvmeVio.Application.Modules;
using EvmeVio.Application.Statistics;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.GUI.Controls.Modules;
using EvmeVio.GUI.Controls.TouchControls;
using EvmeVio.Modules.RequiredModules.Konstitution;
using HealthCareManager = EvmeVio.Application.Interfaces.TallaNex.HealthCareManager;

namespace EvmeVio.Modules.RequiredModules.Koerperfett
{
    /// <summary>
    /// Input of the body fat module: the body composition (fat mass, fat free mass, body water, cell mass,
    /// extracellular mass, intra- and extracellular water) in percent or kg, a measuring method taken from the
    /// configured services, the rating scale of the body fat and the composition diagram. Values arrive from
    /// the user, from the body data module (weight, composition of a measuring device) and from TallaNex.
    /// In the simple mode only the body fat is entered.
    /// </summary>
    public class ModuleUI : ModuleUIBase
    {
        private readonly Module _module;
        /// <summary>
        /// Holds the values in both units plus the weight; the text boxes show only the unit in
        /// _inputType.
        /// </summary>
        private readonly BodyCompositionDataHolder _holder = new BodyCompositionDataHolder();
        private BodyCompositionInputType _inputType = BodyCompositionInputType.Percent;

        /// <summary>
        /// False while the boxes are filled by code, so that only user input starts the processing.
        /// </summary>
        private bool _startWorkers = true;

        private readonly ComboBox _comboServices = new ComboBox();
        private readonly Button _buttonMeasure = new Button();
        private readonly RadioButton _radioPercent = new RadioButton();
        private readonly RadioButton _radioKg = new RadioButton();
        private OskTextBox _textFm, _textFfm, _textTbw, _textBcm, _textEcm, _textIcw, _textEcw;
        private readonly List<Label> _labels = new List<Label>();
        private readonly ScaleControl _pictureScale = new ScaleControl();
        private readonly BodyComponentsDiagram _diagram = new BodyComponentsDiagram();

        /// <summary>
        /// The display mode of the module (simple: body fat only, normal: the whole composition) as the
        /// configuration names it; the print reads it.
        /// </summary>
        internal static Configuration.Modes DisplayMode
        {
            // Without a configuration the full composition is shown.
            get { return Module.Configuration != null ? Module.Configuration.Mode : Configuration.Modes.normal; }
        }

        public ModuleUI(Module module)
        {
            _module = module;

            _comboServices.DropDownStyle = ComboBoxStyle.DropDownList;
            _comboServices.SetBounds(10, 10, 220, 21);
            _buttonMeasure.SetBounds(240, 8, 100, 25);
            _buttonMeasure.Text = "Messen";
            _buttonMeasure.Click += ButtonMeasureClick;
            _radioPercent.SetBounds(360, 10, 60, 21);
            _radioPercent.Text = "%";
            _radioPercent.Checked = true;
            _radioKg.SetBounds(420, 10, 60, 21);
            _radioKg.Text = "kg";
            // Only the percent button is wired, because checking either button of the pair changes
            // its Checked state.
            _radioPercent.CheckedChanged += InputTypeChanged;
            Controls.AddRange(new Control[] { _comboServices, _buttonMeasure, _radioPercent, _radioKg });

            // Each box's Name is the id that CheckDataValid matches against the configured
            // validations, and label index 0 belongs to this body fat box.
            _textFm = AddField("_textFm", "Körperfett:", 0);
            _textFfm = AddField("_textFfm", "Fettfreie Masse:", 1);
            _textTbw = AddField("_textTbw", "Körperwasser:", 2);
            _textBcm = AddField("_textBcm", "Körperzellmasse:", 3);
            _textEcm = AddField("_textEcm", "Extrazelluläre Masse:", 4);
            _textIcw = AddField("_textIcw", "Intrazelluläres Wasser:", 5);
            _textEcw = AddField("_textEcw", "Extrazelluläres Wasser:", 6);

            _pictureScale.ScaleStructureType = ScaleType.RedYellowGreenYellowRed;
            _pictureScale.RenderValue = true;
            _pictureScale.Value = -1;
            _pictureScale.SetBounds(320, 45, 300, 21);
            _diagram.SetBounds(320, 80, 300, 150);
            Controls.Add(_pictureScale);
            Controls.Add(_diagram);

            Height = 280;
            Width = 640;
        }

        /// <summary>
        /// Places label and box in the given row: y is 45 + row * 30, so row 6 lands at 225.
        /// </summary>
        private OskTextBox AddField(string name, string text, int row)
        {
            var label = new Label { Text = text, TextAlign = ContentAlignment.MiddleRight };
            label.SetBounds(10, 45 + row * 30, 160, 21);
            var box = new OskTextBox { Name = name };
            box.SetBounds(180, 45 + row * 30, 80, 21);
            // Every text change, whether from the user or from code, reaches ContentChanged, which
            // checks _startWorkers.
            box.TextChanged += (s, e) => ContentChanged();
            _labels.Add(label);
            Controls.Add(label);
            Controls.Add(box);
            return box;
        }

        #region Calls of the module

        /// <summary>
        /// The measuring methods the broker offers; without any the choice is hidden.
        /// </summary>
        internal void SetServices(ServiceConfiguration[] services)
        {
            _comboServices.Items.Clear();
            // The items are the ServiceConfiguration objects themselves; ButtonMeasureClick reads
            // the selected one back.
            _comboServices.Items.AddRange(services);
            if (services.Length > 0)
            {
                _comboServices.SelectedIndex = 0;
            }
            _comboServices.Visible = _buttonMeasure.Visible = services.Length > 0;
        }

        /// <summary>
        /// The weight of the body data module; the values of the other unit follow it.
        /// </summary>
        internal void SetWeight(double weight)
        {
            // The boxes are not refilled, because they show the entered unit and only the other
            // unit depends on the weight.
            _holder.Data.Weight = weight;
            RecalculateOtherUnit();
            ProcessData();
        }

        /// <summary>
        /// A body composition delivered by a measuring device: it replaces the input, in the unit it came in.
        /// </summary>
        internal void SetBodyCompositionData(BodyCompositionData data)
        {
            // When called from another thread, the call is repeated on the control's thread
            // through Invoke.
            if (InvokeRequired)
            {
                Invoke(new Action<BodyCompositionData>(SetBodyCompositionData), data);
                return;
            }

            _holder.SetBodyCompositionData(data);
            SetInputType(data.DataInputType);
            // FillBoxes writes the boxes without triggering ContentChanged, so the device values
            // are not read back from the rounded text.
            FillBoxes();
            ProcessData();
        }

        /// <summary>
        /// Body fat and body water measured by a TallaNex scale, both in percent.
        /// </summary>
        internal void SetTallaNexData(HealthCareManager.TallaNexMeasurementEventArgs args)
        {
            // Returning before Invoke means no UI-thread call is made when nothing was submitted.
            if (args == null || (!args.SubmitBodyfat && !args.SubmitBodywater))
            {
                return;
            }
            if (InvokeRequired)
            {
                Invoke(new Action<HealthCareManager.TallaNexMeasurementEventArgs>(SetTallaNexData), args);
                return;
            }

            // SetInputType leaves _startWorkers true, so each text assignment below runs
            // ContentChanged and collects the value like user input.
            SetInputType(BodyCompositionInputType.Percent);
            if (args.SubmitBodyfat)
            {
                // A -1 value from the scale clears the box.
                _textFm.Text = args.Bodyfat == -1 ? "" : args.Bodyfat.ToString();
            }
            if (args.SubmitBodywater)
            {
                _textTbw.Text = args.Bodywater == -1 ? "" : args.Bodywater.ToString();
            }
        }

        #endregion

        private void ButtonMeasureClick(object sender, EventArgs e)
        {
            var service = _comboServices.SelectedItem as ServiceConfiguration;
            var customer = ModuleBroker.Instance.CurrentCustomer;
            if (service == null || customer == null || !ModuleBroker.Instance.ServiceAvailable(service.Id))
            {
                return;
            }

            // Module registers the skinfold formulas as FaltenFormelDelegate under service ids,
            // and a service of any other type is ignored.
            var formula = ModuleBroker.Instance.GetModuleService(service.Id) as FaltenFormelDelegate;
            if (formula == null)
            {
                return;
            }

            double fat = formula(customer.Gender, customer.GetAge());
            // -1: the measuring dialog was cancelled.
            if (fat != -1)
            {
                SetInputType(BodyCompositionInputType.Percent);
                // This text change runs ContentChanged, so the new body fat is collected and
                // processed.
                _textFm.Text = fat.ToString();
            }
        }

        private void InputTypeChanged(object sender, EventArgs e)
        {
            var type = _radioPercent.Checked ? BodyCompositionInputType.Percent : BodyCompositionInputType.Kg;
            // SetInputType assigns _inputType before changing the buttons, so the CheckedChanged
            // it causes ends here without refilling the boxes.
            if (type == _inputType)
            {
                return;
            }
            _inputType = type;
            // Shows the holder's values in the newly chosen unit; nothing is recalculated.
            FillBoxes();
        }

        private void SetInputType(BodyCompositionInputType type)
        {
            _inputType = type;
            _startWorkers = false;
            _radioPercent.Checked = type == BodyCompositionInputType.Percent;
            _radioKg.Checked = type == BodyCompositionInputType.Kg;
            // Always ends with _startWorkers true, whatever it was before, so callers that need it
            // false must clear it again.
            _startWorkers = true;
        }

        private void FillBoxes()
        {
            // The previous value is restored rather than set true, so FillBoxes can run inside
            // Reset or FillData without enabling processing early.
            bool old = _startWorkers;
            _startWorkers = false;
            _holder.FillData(_inputType, ref _textFm, ref _textFfm, ref _textTbw, ref _textBcm, ref _textEcm, ref _textIcw, ref _textEcw);
            _startWorkers = old;
        }

        private void ContentChanged()
        {
            if (!_startWorkers)
            {
                return;
            }

            // Invalid input only changes the box color; the values are still collected.
            CheckDataValid();
            _holder.CollectData(_inputType, ref _textFm, ref _textFfm, ref _textTbw, ref _textBcm, ref _textEcm, ref _textIcw, ref _textEcw);
            RecalculateOtherUnit();
            ProcessData();
        }

        /// <summary>
        /// The unit not entered is worked out from the weight, when one is known.
        /// </summary>
        private void RecalculateOtherUnit()
        {
            // A weight of zero or below counts as unknown, and then the other unit keeps its old
            // values.
            if (_holder.Data.Weight <= 0)
            {
                return;
            }
            if (_inputType == BodyCompositionInputType.Percent)
            {
                _holder.CalculateKgValues(_holder.Data.Weight);
            }
            else
            {
                _holder.CalculatePercentValues(_holder.Data.Weight);
            }
        }

        private int GetFatValue(double fatPercent)
        {
            var customer = ModuleBroker.Instance != null ? ModuleBroker.Instance.CurrentCustomer : null;
            if (customer == null)
            {
                // -1 is the no-value marker, the same value the scale starts with.
                return -1;
            }
            return BodyFatCalculator.GetFatValue(fatPercent, customer.Gender, customer.GetAge());
        }

        private void ProcessData()
        {
            // The indexes are computed before the diagram gets the data, so it draws them up to
            // date.
            _holder.GetECMBCMIndex();
            _holder.GetECWICWIndex();
            _pictureScale.Value = GetFatValue(_holder.Data.FM_Percent);
            _diagram.Data = _holder.Data;
            // While code fills the boxes the summary is left alone; FillData relies on PrepareData
            // to set it from the stored record.
            if (_startWorkers)
            {
                SetSummaryData(_holder.Data.FM_Percent);
            }
        }

        private static void SetSummaryData(double fatPercent)
        {
            if (EvmeVioUI.Instance != null && EvmeVioUI.Instance.SummaryController != null)
            {
                // -1 clears the summary entry; 23.5 is shown as "23.5 %".
                EvmeVioUI.Instance.SummaryController.SetValue("koerperfett", fatPercent == -1 ? null : fatPercent + " %");
            }
        }

        #region IModuleUI

        public override bool Reset(string id, ModuleInfo info)
        {
            // Animation is off while the values are reset and turned back on at the end.
            _pictureScale.Animate = false;
            _startWorkers = false;
            bool simple = DisplayMode == Configuration.Modes.simple;
            // In the simple mode only the body fat is entered, in percent.
            foreach (Control c in new Control[] { _textFfm, _textTbw, _textBcm, _textEcm, _textIcw, _textEcw, _radioPercent, _radioKg, _diagram })
            {
                c.Visible = !simple;
            }
            // Starts at 1 so that the body fat label stays visible in the simple mode.
            for (int i = 1; i < _labels.Count; i++)
            {
                _labels[i].Visible = !simple;
            }
            SetInputType(BodyCompositionInputType.Percent);
            // Needed because SetInputType has just set _startWorkers back to true.
            _startWorkers = false;
            _holder.ResetData(_inputType, ref _textFm, ref _textFfm, ref _textTbw, ref _textBcm, ref _textEcm, ref _textIcw, ref _textEcw);
            // Runs with _startWorkers false, so the reset values do not overwrite the summary.
            ProcessData();
            _startWorkers = true;
            _pictureScale.Animate = true;
            return base.Reset(id, info);
        }

        /// <summary>
        /// A box is invalid when its text is no number or lies outside the bounds the configuration gives
        /// for the box's name; empty boxes are valid.
        /// </summary>
        public override bool CheckDataValid()
        {
            bool allOk = true;
            // Without configured validations every input counts as valid.
            if (Module.Configuration == null || Module.Configuration.Validations == null)
            {
                return true;
            }

            foreach (ValidationConfiguration validation in Module.Configuration.Validations)
            {
                foreach (OskTextBox box in new[] { _textFm, _textFfm, _textTbw, _textBcm, _textEcm, _textIcw, _textEcw })
                {
                    // Empty boxes are skipped and keep their current color.
                    if (validation.Id != box.Name || box.Text == string.Empty)
                    {
                        continue;
                    }
                    double value;
                    // A Min or Max of -1 means that side has no bound: with Min 3 and Max 60, "75"
                    // fails. The text is parsed in the current culture.
                    bool ok = double.TryParse(box.Text, out value)
                              && (validation.Min == -1 || value >= validation.Min)
                              && (validation.Max == -1 || value <= validation.Max);
                    box.ForeColor = GUITools.GetColor(ok ? EvmeVioColors.DefaultText : EvmeVioColors.ErrorText);
                    allOk &= ok;
                }
            }
            return allOk;
        }

        public override bool FocusFirstElement()
        {
            return _textFm.Focus();
        }

        public override bool CollectData(List<ModuleDataSet> datasets)
        {
            // With no dataset nothing is stored, and true is still returned.
            if (datasets == null || datasets.Count == 0)
            {
                return true;
            }

            // Only the first record of the first dataset is written; an empty set gets a new
            // ModuleData.
            ModuleDataSet dataSet = datasets[0];
            if (dataSet.DataSet.Count == 0)
            {
                dataSet.DataSet.Add(new ModuleData());
            }
            var data = (ModuleData)dataSet.DataSet[0];

            _holder.GetDataFromHolder(data);
            // Stores the unit in use, so FillData can show the record in the same unit again.
            data.Prozent = _inputType == BodyCompositionInputType.Percent;
            // The fat class comes from the current customer's gender and age at the time of
            // saving.
            data.FatValue = GetFatValue(data.BF);
            if (ModuleBroker.Instance.ServiceAvailable("ConstitutionType"))
            {
                // The service returns the constitution type; Athlet is set only for the athlete
                // type.
                var constitution = ((GetConstitutionTypeService)ModuleBroker.Instance.GetModuleService("ConstitutionType"))();
                data.Constitution = (int)constitution;
                data.Athlet = constitution == ConstitutionTypes.Athlet;
            }
            return true;
        }

        public override bool FillData(List<ModuleDataSet> datasets)
        {
            _pictureScale.Animate = false;
            _startWorkers = false;

            if (datasets != null && datasets.Count > 0 && datasets[0].DataSet != null && datasets[0].DataSet.Count > 0)
            {
                var data = (ModuleData)datasets[0].DataSet[0];
                // The stored record has no weight field, so the weight last received from the body
                // data module is kept across loading.
                double weight = _holder.Data.Weight;
                _holder.StoreDataInHolder(data);
                _holder.Data.Weight = weight;
                SetInputType(data.Prozent ? BodyCompositionInputType.Percent : BodyCompositionInputType.Kg);
                // Needed because SetInputType has just set _startWorkers back to true.
                _startWorkers = false;
                FillBoxes();
            }

            // Still runs when there is no record, so the scale and diagram show the holder's
            // current data.
            ProcessData();
            _startWorkers = true;
            _pictureScale.Animate = true;
            return true;
        }

        public override bool PrepareData(List<ModuleDataSet> datasets)
        {
            if (datasets != null && datasets.Count > 0 && datasets[0].DataSet != null && datasets[0].DataSet.Count > 0)
            {
                // Puts the stored body fat into the summary, because ProcessData skips the summary
                // while FillData loads.
                SetSummaryData(((ModuleData)datasets[0].DataSet[0]).BF);
            }
            return base.PrepareData(datasets);
        }

        #endregion
    }
}
