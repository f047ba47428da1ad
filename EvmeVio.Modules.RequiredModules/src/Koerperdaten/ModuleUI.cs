/*
 * Edits a customer's height and weight, derives the BMI and passes these values, along with
 * body-composition results from connected scales, to other parts of the application. Text edits
 * flow through ContentChanged into CheckDataValid, CalcBMI and ProcessData, which update the BMI
 * scale, the summary line, the injected DataWatcher and the risk-factor watcher. The cached
 * _checkedSize, _checkWeight and _bmi use -1 for "no value"; CollectData stores them and FillData
 * restores them. The device buttons' click handlers each show a help page, check that their
 * interface is available and run a measurement; most write the weight into the weight box, which
 * reruns that same chain, and send the remaining results to the body-composition watchers. The
 * injected watchers and the two public watcher fields are used without null checks, so they must
 * be assigned before data changes or a measurement arrives.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Broker;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.DocumentManagement;
using EvmeVio.Application.Extensions;
using EvmeVio.Application.Globalization;
using EvmeVio.Application.Interfaces.Aerolution;
using EvmeVio.Application.Interfaces.TallaNex.HealthCareManager;
using EvmeVio.Application.Interfaces.InBody;
using EvmeVio.Application.Interfaces.InBody2017;
using EvmeVio.Application.Interfaces.Evderel;
using EvmeVio.Application.Interfaces.Lookinbody;
using EvmeVio.Application.Interfaces.Tanita;
using EvmeVio.Application.Modules;
using EvmeVio.Application.Statistics;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.GUI.Controls.Common.PopupControls;
using EvmeVio.GUI.Controls.Modules;
using EvmeVio.GUI.Controls.TouchControls;
using EvmeVio.Localization;
using EvmeVio.Modules.RequiredModules.Konstitution;
using EvmeVio.Modules.RequiredModules.Koerperfett;
using EvmeVio.Modules.RequiredModules.Risikofaktoren;
using EvmeVio.Modules.RequiredModules.Properties;

namespace EvmeVio.Modules.RequiredModules.Koerperdaten
{
    public partial class ModuleUI : ModuleUIBase
    {
        #region Variables

        /// <summary>
        /// Signature passed to Control.Invoke by SetTextFieldData, so that DoSetTextFieldData runs
        /// on the thread that owns the text box.
        /// </summary>
        private delegate void SetTextFieldDataDelegate(TextBox tb, string data);

        /// <summary>
        /// Owning module, read for Controller.OnScreen and Controller.GetModuleData in
        /// SetTallaNexData. The parameterless constructor leaves it null.
        /// </summary>
        private readonly Module _module;
        /// <summary>
        /// Target of the TallaNex callbacks. ButtonTallanexClick replaces it with a new dialog for
        /// each measurement, so SetTallaNexData always addresses the most recent one; this initial
        /// instance is reached only by callbacks that arrive before any click.
        /// </summary>
        private MeasurementDialog _tallanexMeasurementDialog = new MeasurementDialog();
        /// <summary>
        /// Set by SetTallaNexData when a body-fat or a weight event arrives, and cleared by
        /// ButtonTallanexClick before each measurement; the dialog is closed once both are true.
        /// </summary>
        private bool _tallanexBodyFatReceived;
        private bool _tallanexWeightReceived;
        /// <summary>
        /// Cached results in cm, kg and BMI. A value of -1 means empty or invalid: CalcBMI needs
        /// both inputs above -1, and SetSummaryData clears the summary when the BMI is -1.
        /// CollectData persists these values, not the text of the boxes.
        /// </summary>
        private double _bmi = -1;
        private double _checkedSize = -1;
        private double _checkWeight = -1;
        /// <summary>
        /// Injected through the internal setters below and dereferenced without null checks by
        /// ProcessData, PrepareData, SetTallaNexData and the device paths, so they must be assigned
        /// before the control edits or loads data.
        /// </summary>
        private BodyComponentsWatcher _bodyComponents;
        private RiscFactorWatcher _riscWatcher;
        /// <summary>
        /// Gate for the TextChanged handlers. Reset and FillData clear it while they write the text
        /// boxes themselves, so ContentChanged does nothing during those writes, and set it again
        /// afterwards. ProcessData also passes it on to DataWatcher.OnDataChange.
        /// </summary>
        private bool _startWorkers = true;
        private DataWatcher _watcher;
        /// <summary>
        /// Public fields assigned from outside this class. EvmeVioBodyCompositionWatcher receives
        /// the full composition record from every Commit method, from SetInbodyResult and from the
        /// InBody2017 path; TanitaDataWatcher receives the raw Tanita result.
        /// </summary>
        public CommitBodyCompositionDataWatcher EvmeVioBodyCompositionWatcher;
        public TanitaDataWatcher TanitaDataWatcher;
        #endregion

        #region Constructors
        /// <summary>
        /// Only builds the controls and lays out the buttons. _module stays null and the scale is
        /// not refreshed.
        /// </summary>
        public ModuleUI()
        {
            InitializeComponent();
            ButtonPositions();
        }

        /// <summary>
        /// Builds the controls, packs the visible device buttons, then sets the scale for the
        /// initial BMI of -1.
        /// </summary>
        public ModuleUI(Module module)
        {
            InitializeComponent();
            ButtonPositions();
            _module = module;
            RefreshScale();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Write-only injection points for the three watchers; the class reads the values only
        /// through the backing fields.
        /// </summary>
        internal RiscFactorWatcher RiscWatcher
        {
            set { _riscWatcher = value; }
        }

        internal DataWatcher Watcher
        {
            set { _watcher = value; }
        }

        internal BodyComponentsWatcher BodyComponentsWatcher
        {
            set { _bodyComponents = value; }
        }

        #endregion

        #region Overriden Methods

        /// <summary>
        /// Packs every visible control of the interface group into a grid, in the order the
        /// controls were added: four columns 137 px apart starting at x=17, and rows 55 px apart
        /// starting at y=26. Example: with the designer settings five buttons are visible, so the
        /// fifth one (index 4, the TallaNex button) lands in column 0, row 1, at (17, 81). Only the
        /// constructors call it.
        /// </summary>
        private void ButtonPositions()
        {
            int cnt = 0;
            foreach (Control item in _groupInterfaces.Controls)
            {
                if (item.Visible)
                {
                    item.Location = new System.Drawing.Point(17 + 137 * (cnt % 4), 26 + 55 * (cnt / 4));
                    cnt++;
                }
            }

            // Extra height for rows beyond the first is ((cnt - 1) / 4) * 55. Five buttons give
            // 4/4 = 1 extra row, so 55 px; four buttons give 3/4 = 0; with none, -1/4 truncates to
            // 0 in C#. The control, the group and the panel below all grow or shift by that
            // amount.
            int onTwoLines = ((cnt - 1) / 4) * 55;
            Height += onTwoLines;
            _groupInterfaces.Height += onTwoLines;
            _panelControlsBelowInterfaces.Location = new System.Drawing.Point(_panelControlsBelowInterfaces.Location.X, _panelControlsBelowInterfaces.Location.Y + onTwoLines);
        }

        /// <summary>
        /// Replaces the designer texts with localized strings, and shows the InBody button only
        /// when interfaces are available and an "InBody" interface exists. Without an application
        /// instance the designer texts stay and the visibility is left unchanged.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            if (EvmeVioApplication.Instance != null)
            {
                _labelSize.Text = GlobalizationManager.Instance.GetUIString(GetType(), "Groesse");
                _labelSizeUnit.Text = GlobalizationManager.Instance.GetUIString(GetType(), "Groesse.Einheit");
                _labelWeight.Text = GlobalizationManager.Instance.GetUIString(GetType(), "Gewicht");
                _labelWeightUnit.Text = GlobalizationManager.Instance.GetUIString(GetType(), "Gewicht.Einheit");
                _lbaleBMI.Text = GlobalizationManager.Instance.GetUIString(GetType(), "BMI");
                _groupInterfaces.Text = GlobalizationManager.Instance.GetUIString(GetType(), "Import");
                _buttonInBody.Visible = EvmeVioApplication.Instance.Interfaces.InterfacesAvailable && EvmeVioApplication.Instance.Interfaces.IsInterfaceAvailable("InBody");
            }

            if (EvmeVioApplication.Instance != null)
                _buttonInBody.Visible = EvmeVioApplication.Instance.Interfaces.InterfacesAvailable && EvmeVioApplication.Instance.Interfaces.IsInterfaceAvailable("InBody");

            base.OnLoad(e);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Both text boxes feed the same chain. Any text change, typed or set by code, reruns
        /// validation and the BMI while _startWorkers is true.
        /// </summary>
        private void TextSizeTextChanged(object sender, EventArgs e)
        {
            ContentChanged();
        }

        private void TextWeightTextChanged(object sender, EventArgs e)
        {
            ContentChanged();
        }

        /// <summary>
        /// Validates both fields, derives or clears the BMI, then pushes the results out through
        /// ProcessData. The whole method is skipped while _startWorkers is false, so bulk writes by
        /// Reset and FillData trigger neither validation nor watcher updates.
        /// </summary>
        private void ContentChanged()
        {
            if (_startWorkers)
            {
                if (CheckDataValid())
                {
                    CalcBMI();
                }
                else
                {
                    // Invalid input clears the BMI even if the other field is still valid.
                    // ProcessData still runs afterwards, so the scale and the summary show the
                    // cleared state.
                    _bmi = -1;
                    _textBMI.Text = "";
                }

                ProcessData();
            }
        }

        /// <summary>
        /// Refreshes the scale and the summary line first. Only while _startWorkers is true does it
        /// then notify the DataWatcher and store two risk-factor scores for the current customer.
        /// FillData calls it with _startWorkers false, so loaded data updates only the scale and
        /// the summary.
        /// </summary>
        private void ProcessData()
        {
            RefreshScale();
            SetSummaryData(_checkedSize, _checkWeight, _bmi);

            if (_startWorkers)
            {
                _watcher.OnDataChange(_checkedSize, _checkWeight, _bmi, _startWorkers);

                // Scores are keyed by the customer's InternalId and the names "bmi" and
                // "diabetes.koerpergroesse". The BMI and the height are passed even when they are
                // -1; how that case is scored is decided in BMICalculator.
                _riscWatcher.SetRiscFactorData(ModuleBroker.Instance.CurrentCustomer.Internal.InternalId, "bmi", BMICalculator.GetRiscfactorPoints(_bmi));
                _riscWatcher.SetRiscFactorData(ModuleBroker.Instance.CurrentCustomer.Internal.InternalId, "diabetes.koerpergroesse", BMICalculator.GetDiabetesRiskPoints(_checkedSize));
            }
        }

        /// <summary>
        /// Writes the "koerperdaten" summary entry when the UI and its SummaryController exist.
        /// Example: size 180, weight 75 and BMI b give "180 cm, 75 kg, BMI: b", with each number
        /// converted in the current culture. A BMI of -1 clears the entry with null, even when the
        /// size or the weight is known.
        /// </summary>
        private static void SetSummaryData(double size, double weight, double bmi)
        {
            if (EvmeVioUI.Instance != null && EvmeVioUI.Instance.SummaryController != null)
            {
                if (bmi != -1)
                {
                    EvmeVioUI.Instance.SummaryController.SetValue("koerperdaten", size + " cm, " + weight + " kg, BMI: " + bmi);
                }
                else
                {
                    EvmeVioUI.Instance.SummaryController.SetValue("koerperdaten", (string)null);
                }
            }
        }

        /// <summary>
        /// Moves the scale marker to the value that BMICalculator.GetBMIValue derives from the
        /// cached BMI, including the -1 case.
        /// </summary>
        private void RefreshScale()
        {
            var closestValueToMarker = BMICalculator.GetBMIValue(_bmi);

            _pictureScale.Value = closestValueToMarker;
        }

        /// <summary>
        /// Computes the BMI only when both cached inputs are set, that is above -1. A result of
        /// zero or less is kept in _bmi but shown as an empty box.
        /// </summary>
        private void CalcBMI()
        {
            if (_checkedSize > -1 && _checkWeight > -1)
            {
                _bmi = BMICalculator.CalcBMI(_checkedSize, _checkWeight);
                _textBMI.Text = _bmi > 0 ? _bmi.ToString() : "";
            }
            else
            {
                _bmi = -1;
                _textBMI.Text = "";
            }
        }

        /// <summary>
        /// Returns the cached weight and height, each -1 when unset, rather than the raw text. The
        /// struct is filled field by field.
        /// </summary>
        public KoerperdatenResult GetCurrentValues()
        {
            KoerperdatenResult ret;
            ret.Weight = _checkWeight;
            ret.Height = _checkedSize;
            return ret;
        }

        /// <summary>
        /// Focus goes to the height box, which every scale measurement in this class requires.
        /// </summary>
        public override bool FocusFirstElement()
        {
            return _textSize.Focus();
        }

        /// <summary>
        /// Parses and range-checks each field that has a validation entry whose Id equals the
        /// control name ("_textSize" or "_textWeight"), updating the cached value, the label color
        /// and the error icon as it goes. Without a configuration or a validation list it returns
        /// true at once and leaves the caches as they are. A field with no matching entry is
        /// neither parsed nor cached.
        /// </summary>
        public override bool CheckDataValid()
        {
            bool ret = true;
            if (Module.Configuration == null || Module.Configuration.Validations == null) return true;
            foreach (ValidationConfiguration vc in Module.Configuration.Validations)
            {
                if (vc.Id == _textSize.Name)
                {
                    try
                    {
                        // An empty box is valid and means "no value": the cache goes to -1 and any
                        // error marking is removed.
                        if (_textSize.Text != string.Empty)
                        {
                            // double.Parse follows the current culture. A parse error and an
                            // out-of-range value both end in the catch below, and a Min or Max of
                            // -1 disables that bound. Example: with Min 100 and Max 250, the text
                            // "90" throws, so ret becomes false, the cache becomes -1, the label
                            // turns to the error color and the icon appears.
                            _checkedSize = double.Parse(_textSize.Text);
                            if (vc.Min != -1 && _checkedSize < vc.Min)
                                throw new Exception();
                            if (vc.Max != -1 && _checkedSize > vc.Max)
                                throw new Exception();

                            _labelSize.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
                            _pictureErrorSize.Visible = false;
                        }
                        else
                        {
                            _checkedSize = -1;
                            _labelSize.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
                            _pictureErrorSize.Visible = false;
                        }
                    }
                    catch (Exception)
                    {
                        ret = false;
                        _checkedSize = -1;
                        _labelSize.ForeColor = GUITools.GetColor(EvmeVioColors.ErrorText);
                        _pictureErrorSize.Visible = true;
                    }
                }

                // Same rules as the height block, applied to the weight box and its own error
                // icon.
                if (vc.Id == _textWeight.Name)
                {
                    try
                    {
                        if (_textWeight.Text != string.Empty)
                        {
                            _checkWeight = double.Parse(_textWeight.Text);
                            if (vc.Min != -1 && _checkWeight < vc.Min)
                                throw new Exception();
                            if (vc.Max != -1 && _checkWeight > vc.Max)
                                throw new Exception();

                            _errorPictureWeight.Visible = false;
                            _labelWeight.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
                        }
                        else
                        {
                            _checkWeight = -1;
                            _errorPictureWeight.Visible = false;
                            _labelWeight.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
                        }
                    }
                    catch (Exception)
                    {
                        ret = false;
                        _checkWeight = -1;
                        _labelWeight.ForeColor = GUITools.GetColor(EvmeVioColors.ErrorText);
                        _errorPictureWeight.Visible = true;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Only checks that both boxes contain text. Whether the text parses or lies in range is
        /// left to CheckDataValid.
        /// </summary>
        public override bool CheckRequiredFields()
        {
            if (_textSize.Text == string.Empty) return false;
            if (_textWeight.Text == string.Empty) return false;
            return true;
        }

        /// <summary>
        /// Clears the inputs on the UI thread: off that thread, the private Reset is marshalled
        /// through InvokeSafe; on it, Reset runs directly. The base reset follows in both cases.
        /// </summary>
        public override bool Reset(string id, ModuleInfo info)
        {
            if (InvokeRequired)
            {
                this.InvokeSafe(Reset);
            }
            else
            {
                Reset();
            }
            
            return base.Reset(id, info);
        }
        /// <summary>
        /// Clears the inputs and caches with the handlers gated off and the scale animation
        /// disabled. The marker jumps straight to the empty position, and no watcher is notified.
        /// </summary>
        private void Reset()
        {
            _pictureScale.Animate = false;
            _startWorkers = false;
            _textWeight.Text = _textBMI.Text = _textSize.Text = "";
            // The cached values must be reset by hand, because the TextChanged handlers were
            // suppressed above. _bmi is cleared as well.
            _checkWeight = _checkedSize = _bmi = -1;
            _startWorkers = true;
            RefreshScale();
            _pictureScale.Animate = true;
            // The TallaNex button is shown only when the HealthcareManager interface is
            // available. Its visibility is re-evaluated on every reset.
            _buttonTallanex.Visible = EvmeVioApplication.Instance.Interfaces.InterfacesAvailable
                      && EvmeVioApplication.Instance.Interfaces.IsInterfaceAvailable("HealthcareManager");
        }

        /// <summary>
        /// Handles stored data without filling the text boxes: the first item of the first dataset
        /// feeds the summary and the DataWatcher, with false as the last OnDataChange argument. A
        /// missing list, an empty dataset or an item that is not ModuleData goes straight to the
        /// base call.
        /// </summary>
        public override bool PrepareData(List<ModuleDataSet> datasets)
        {
            if (datasets != null && datasets.Count > 0)
            {
                var dataSet = datasets[0];
                if (dataSet.DataSet != null && dataSet.DataSet.Count > 0)
                {
                    var data = dataSet.DataSet[0] as ModuleData;
                    if (data != null)
                    {
                        SetSummaryData(data.Size, data.Weight, data.BMI);
                        _watcher.OnDataChange(data.Size, data.Weight, data.BMI, false);
                    }
                }
            }

            return base.PrepareData(datasets);
        }

        /// <summary>
        /// Loads the first stored item into the boxes and caches with _startWorkers off, so the
        /// text writes neither revalidate nor notify watchers. The stored BMI is used as is, not
        /// recomputed. ProcessData then refreshes only the scale and the summary, after which the
        /// handlers and the animation are enabled again.
        /// </summary>
        public override bool FillData(List<ModuleDataSet> datasets)
        {
            _pictureScale.Animate = false;
            _startWorkers = false;
            if (datasets != null && datasets.Count > 0)
            {
                var dataSet = datasets[0];
                if (dataSet.DataSet != null && dataSet.DataSet.Count > 0)
                {
                    var data = dataSet.DataSet[0] as ModuleData;
                    if (data != null)
                    {
                        _checkedSize = data.Size;
                        _checkWeight = data.Weight;
                        // A stored -1 becomes an empty box, matching how CheckDataValid treats an
                        // empty box.
                        _textSize.Text = data.Size == -1 ? "" : data.Size.ToString();
                        _textWeight.Text = data.Weight == -1 ? "" : data.Weight.ToString();
                        _bmi = data.BMI;
                    }
                    // Also runs when the item is not ModuleData; in that case the previous _bmi is
                    // shown.
                    _textBMI.Text = _bmi == -1 ? "" : _bmi.ToString();
                }
                else
                {
                    // An empty dataset clears all values. A null or empty list leaves the current
                    // values in place.
                    _checkWeight = _checkedSize = _bmi = -1;
                    _textWeight.Text = _textSize.Text = "";
                    _textBMI.Text = "";
                }
            }

            ProcessData();
            _startWorkers = true;
            _pictureScale.Animate = true;
            return true;
        }
        /// <summary>
        /// Writes text from any thread. When the box belongs to another thread, Control.Invoke runs
        /// DoSetTextFieldData there and waits for it to finish. SetTallaNexData uses it for the
        /// weight, and the write raises TextChanged, which drives the normal BMI chain.
        /// </summary>
        private static void SetTextFieldData(TextBox tb, string data)
        {
            if (tb.InvokeRequired == true)
            {
                tb.Invoke(new SetTextFieldDataDelegate(DoSetTextFieldData), tb, data);
                return;
            }

            DoSetTextFieldData(tb, data);
        }

        private static void DoSetTextFieldData(TextBox tb, string data)
        {
            tb.Text = data;
        }

        /// <summary>
        /// Callback from the TallaNex device. Null args stop the dialog timer. Any other event
        /// restarts it, so the dialog keeps waiting while data keeps arriving. The dialog closes
        /// only after both body fat and weight have been reported since the last button click.
        /// </summary>
        internal void SetTallaNexData(TallaNexMeasurementEventArgs args)
        {
            // A null argument stops the timer but still reaches the close check at the end.
            if (args == null)
            {
                if (_tallanexMeasurementDialog != null)
                    _tallanexMeasurementDialog.StopTimer();
            }
            else
            {
                if (_tallanexMeasurementDialog != null)
                    _tallanexMeasurementDialog.ContinueTimer();

                // A body-fat event only sets the flag; its values are not read here.
                if (args.SubmitBodyfat)
                {
                    _tallanexBodyFatReceived = true;
                }

                // A weight event moves the dialog to its second waiting step.
                if (args.SubmitWeight)
                {
                    if (_tallanexMeasurementDialog != null)
                        _tallanexMeasurementDialog.SetStatus(MeasurementDialog.Device.Scale, MeasurementDialog.Sequence.WaitForData2);

                    _tallanexWeightReceived = true;

                    // While the module is shown, the weight goes through the text box, so
                    // validation, BMI, watchers and risk factors follow from ContentChanged.
                    // Otherwise the stored module data is edited directly, and the same
                    // notifications are made by hand.
                    if (_module.Controller.OnScreen)
                    {
                        SetTextFieldData(_textWeight, args.Weight == -1 ? "" : args.Weight.ToString());
                    }
                    else
                    {
                        // Off screen, the cached fields are not touched. The first stored item is
                        // updated, and one is created when its dataset is empty; its BMI is then
                        // recomputed from the stored size. A missing list or a null DataSet drops
                        // the weight.
                        var list = _module.Controller.GetModuleData(ModuleBroker.Instance.CurrentCustomer.Internal.InternalId);
                        if (list != null && list.Count > 0)
                        {
                            var item = list[0];
                            if (item.DataSet != null)
                            {
                                if (item.DataSet.Count == 0)
                                    item.DataSet.Add(new ModuleData());

                                var data = item.DataSet[0] as ModuleData;
                                if (data != null)
                                {
                                    data.Weight = args.Weight;
                                    data.BMI = BMICalculator.CalcBMI(data.Size, data.Weight);
                                    SetSummaryData(data.Size, data.Weight, data.BMI);
                                    _watcher.OnDataChange(data.Size, data.Weight, data.BMI, true);
                                    _riscWatcher.SetRiscFactorData(ModuleBroker.Instance.CurrentCustomer.Internal.InternalId, "bmi", BMICalculator.GetRiscfactorPoints(data.BMI));
                                    _riscWatcher.SetRiscFactorData(ModuleBroker.Instance.CurrentCustomer.Internal.InternalId, "diabetes.koerpergroesse", BMICalculator.GetDiabetesRiskPoints(data.Size));
                                }
                            }
                        }
                    }
                }
            }

            // Checked after every call, including a null one, so the dialog closes on whichever
            // event completes the pair.
            if (_tallanexBodyFatReceived && _tallanexWeightReceived && _tallanexMeasurementDialog != null)
                _tallanexMeasurementDialog.CloseDialog();
        }

        /// <summary>
        /// Writes the cached values, not the text, into the first item of the first dataset,
        /// creating a ModuleData when the dataset is empty. The list must contain at least one
        /// dataset. Always reports success.
        /// </summary>
        public override bool CollectData(List<ModuleDataSet> datasets)
        {
            if (datasets != null)
            {
                var dataSet = datasets[0];
                if (dataSet.DataSet.Count == 0)
                    dataSet.DataSet.Add(new ModuleData());

                var data = dataSet.DataSet[0] as ModuleData;

                if (data != null)
                {
                    data.Size = _checkedSize;
                    data.Weight = _checkWeight;
                    data.BMI = _bmi;
                }
            }

            return true;
        }

        /// <summary>
        /// Shows the TallaNex help page. It measures only when the "HealthcareManager" interface
        /// and the "HealthCareManager" broker service are both present and the manager reports a
        /// scale. The user settings are cleared before and after the modal dialog, and results come
        /// back through SetTallaNexData.
        /// </summary>
        private void ButtonTallanexClick(object sender, EventArgs e)
        {
            EvmeVioUI.Instance.CheckUpController.ShowHelpId("TallaNexProducts", null);

            if (EvmeVioApplication.Instance.Interfaces.InterfacesAvailable
                && EvmeVioApplication.Instance.Interfaces.IsInterfaceAvailable("HealthcareManager")
                && ModuleBroker.Instance.ServiceAvailable("HealthCareManager"))
            {
                // Resetting both flags here makes the dialog wait for a complete new pair of
                // events.
                _tallanexBodyFatReceived = false;
                _tallanexWeightReceived = false;

                // 1 is the Normal constitution in MapToTallanexConstitution, used when no
                // constitution service is available.
                int tallanexKonstitution = 1;

                if (ModuleBroker.Instance.ServiceAvailable("ConstitutionType"))
                    tallanexKonstitution = MapToTallanexConstitution((ConstitutionTypes)ModuleBroker.Instance.GetModuleService("ConstitutionType").DynamicInvoke());

                var tallanexHealthCareManager = (IHealthCareManager)ModuleBroker.Instance.GetModuleService("HealthCareManager").DynamicInvoke();

                if (tallanexHealthCareManager.ScaleAvailable)
                {
                    tallanexHealthCareManager.ClearTallaNexSettings();
                    // The current cached height is passed as is, including -1 when no valid height
                    // has been entered.
                    tallanexHealthCareManager.ChangeTallaNexUserSettings(ModuleBroker.Instance.CurrentCustomer, tallanexKonstitution, _checkedSize);

                    // A fresh dialog per measurement. SetTallaNexData addresses whichever
                    // instance this field holds at the time.
                    _tallanexMeasurementDialog = new MeasurementDialog();
                    _tallanexMeasurementDialog.SetStatus(MeasurementDialog.Device.Scale, MeasurementDialog.Sequence.DataTransfer);
                    _tallanexMeasurementDialog.HealthCareManager = tallanexHealthCareManager;
                    // ShowDialog blocks until the dialog closes. Device data arrives meanwhile
                    // through SetTallaNexData.
                    _tallanexMeasurementDialog.ShowDialog(this);

                    // Runs once ShowDialog returns, however the dialog was closed.
                    tallanexHealthCareManager.ClearTallaNexSettings();
                }
            }
        }

        /// <summary>
        /// Maps the constitution to the manager's integer code: Adipose 0, Normal 1, Athlet 2, and
        /// 1 for any other value.
        /// </summary>
        private static int MapToTallanexConstitution(ConstitutionTypes constitutionTypes)
        {
            switch (constitutionTypes)
            {
                case ConstitutionTypes.Adipose:
                    return 0;
                case ConstitutionTypes.Normal:
                    return 1;
                case ConstitutionTypes.Athlet:
                    return 2;
                default:
                    return 1;
            }
        }

        /// <summary>
        /// Shows the Tanita help page, then measures only when the "Tanita" interface exists.
        /// </summary>
        private void ButTanitaClick(object sender, EventArgs e)
        {
            EvmeVioUI.Instance.CheckUpController.ShowHelpId("TanitaScales", null);

            if (EvmeVioApplication.Instance.Interfaces.InterfacesAvailable
                && EvmeVioApplication.Instance.Interfaces.IsInterfaceAvailable("Tanita"))
            {
                ExecuteTanitaMeasurement();
            }
        }

        /// <summary>
        /// Needs a valid height; without one it shows a warning and stops. The body type is Athlet
        /// only when the constitution service reports Athlet, otherwise Standard. A customer Gender
        /// of 1 selects Female, and any other value selects Male.
        /// </summary>
        private void ExecuteTanitaMeasurement()
        {
            if (_checkedSize == -1)
            {
                EvmeVioUI.Instance.ShowWarning(this, GlobalizationManager.Instance.GetUIString(GetType(), "Warning.NoHeightHeadline"),
                    GlobalizationManager.Instance.GetUIString(GetType(), "Warning.NoHeightText"), false);
                return;
            }

            TanitaBodytype tanitaBodytype = TanitaBodytype.Standard;

            if (ModuleBroker.Instance.ServiceAvailable("ConstitutionType")
                && (ConstitutionTypes)ModuleBroker.Instance.GetModuleService("ConstitutionType").DynamicInvoke() == ConstitutionTypes.Athlet)
            {
                tanitaBodytype = TanitaBodytype.Athlet;
            }

            TanitaController.TanitaGender tanitaGender = TanitaController.TanitaGender.Male;
            if (ModuleBroker.Instance.CurrentCustomer.Gender == 1)
                tanitaGender = TanitaController.TanitaGender.Female;

            //Create Instance with Parameters               
            var tanitaParameter = new BodyFatParameterSet(0, tanitaGender, tanitaBodytype, _checkedSize,
                                                        ModuleBroker.Instance.CurrentCustomer.GetAge(),
                                                        1.5, 17, false);

            // The "TanitaScale" service shows its own measurement dialog. A null result ends the
            // method before any value is applied.
            var tanita = (ITanitaScale)ModuleBroker.Instance.GetModuleService("TanitaScale").DynamicInvoke();
            var bodyfatResult = tanita.ShowMeasurementDialogue(tanitaParameter);
            if (bodyfatResult == null)
                return;

            // Order: the raw result goes to TanitaDataWatcher, the converted record to
            // EvmeVioBodyCompositionWatcher, then the weight goes into the weight box, and the
            // body-composition data is sent last.
            TanitaDataWatcher.OnBodyCompositionDataChanged(bodyfatResult);

            CommitTanitaResult(bodyfatResult);

            // Writing the box recomputes the BMI through TextChanged. A weight of 0 or less leaves
            // the box as it is.
            if (bodyfatResult.Weight > 0)
                _textWeight.Text = bodyfatResult.Weight.ToString();

            // Values the scale does not supply are set to -1. The fat-free percentage is the
            // complement of the fat percentage; for example, 22 % fat gives 78 %.
            var bc = new BodyCompositionData("Koerperdaten");

            bc.BCM_Kg = -1;
            bc.BCM_Percent = -1;
            bc.ECM_Kg = -1;
            bc.ECM_Percent = -1;
            bc.ECW_Kg = bodyfatResult.ExtracellularWaterMass;
            bc.ECW_Percent = -1;
            bc.FFM_Kg = bodyfatResult.LeanBodyMass;
            bc.FFM_Percent = 100 - bodyfatResult.BodyFatPercentage;
            bc.FM_Kg = bodyfatResult.BodyFatAbsolute;
            bc.FM_Percent = bodyfatResult.BodyFatPercentage;
            bc.ICW_Kg = bodyfatResult.IntracellularWaterMass;
            bc.ICW_Percent = -1;
            bc.TBW_Kg = bodyfatResult.BodyWaterMass;
            bc.TBW_Percent = -1;
            bc.Weight = bodyfatResult.Weight;
            bc.DataInputType = BodyCompositionInputType.Kg;

            // The metabolic rate is forwarded only when it is positive and a "BasalMetabolicRate"
            // service exists.
            if (bodyfatResult.BasalMetabolicRateKCal > 0 && ModuleBroker.Instance.ServiceAvailable("BasalMetabolicRate") == true)
                ModuleBroker.Instance.GetModuleService("BasalMetabolicRate").DynamicInvoke(bodyfatResult.BasalMetabolicRateKCal);

            _bodyComponents.OnBodyCompositionDataChanged(bc);


        }

        /// <summary>
        /// Shows the InBody help page. The real measurement needs a process that is not running in
        /// 64-bit mode and an available "InBody" interface; in every other case
        /// ExecuteInBodyDemoMeasurement is called.
        /// </summary>
        private void ButtonInBodyClick(object sender, EventArgs e)
        {
            EvmeVioUI.Instance.CheckUpController.ShowHelpId("InBodyScales", null);

            if (!ApplicationHelperTools.IsRunningIn64BitMode && EvmeVioApplication.Instance.Interfaces.InterfacesAvailable
                && EvmeVioApplication.Instance.Interfaces.IsInterfaceAvailable("InBody"))
            {
                ExecuteInBodyMeasurement();
                return;
            }

            ExecuteInBodyDemoMeasurement();
        }

        private void ExecuteInBodyDemoMeasurement()
        {
        }

        /// <summary>
        /// Needs a valid height, then hands the customer and the height to the "EvderelScale"
        /// service. A null result changes nothing.
        /// </summary>
        private void ExecuteEvderelMeasurement()
        {
            if (_checkedSize == -1)
            {
                EvmeVioUI.Instance.ShowWarning(this, GlobalizationManager.Instance.GetUIString(GetType(), "Warning.NoHeightHeadline"),
                    GlobalizationManager.Instance.GetUIString(GetType(), "Warning.NoHeightText"), false);
                return;
            }


            var evderel = (EvderelInterface)ModuleBroker.Instance.GetModuleService("EvderelScale").DynamicInvoke();
            var evderelResult = evderel.StartMeasurement(ModuleBroker.Instance.CurrentCustomer, _checkedSize);
            if (evderelResult != null)
            {
                DistributeEvderelData(evderelResult);
            }
        }

        /// <summary>
        /// Applies a Evderel result to the weight, the metabolic rate service, the shared watcher and
        /// the body components, in that order.
        /// </summary>
        private void DistributeEvderelData(EvderelResult result)
        {
            if (result == null)
                return;

            // Writing the weight box reruns validation and the BMI before the composition data is
            // sent.
            if (result.Weight > 0)
                _textWeight.Text = result.Weight.ToString();

            if (ModuleBroker.Instance.ServiceAvailable("BasalMetabolicRate") == true)
                ModuleBroker.Instance.GetModuleService("BasalMetabolicRate").DynamicInvoke(result.BasalMetabolicRate);

            CommitEvderelResult(result);

            // Extracellular, intracellular and cell-mass values are not taken from this device and
            // stay -1. The fat-free percentage is 100 minus the fat percentage.
            var bc = new BodyCompositionData("Koerperdaten");

            bc.BCM_Kg = -1;
            bc.BCM_Percent = -1;
            bc.ECM_Kg = -1;
            bc.ECM_Percent = -1;
            bc.ECW_Kg = -1;
            bc.ECW_Percent = -1;
            bc.FFM_Kg = result.LeanBodyMass;
            bc.FFM_Percent = 100 - result.BodyFatPercent;
            bc.FM_Kg = result.BodyFatMass;
            bc.FM_Percent = result.BodyFatPercent;
            bc.ICW_Kg = -1;
            bc.ICW_Percent = -1;
            bc.TBW_Kg = result.TotalBodyWater;
            bc.TBW_Percent = -1;
            bc.Weight = result.Weight;
            bc.DataInputType = BodyCompositionInputType.Kg;

            _bodyComponents.OnBodyCompositionDataChanged(bc);


            // The height is written last, and only when the device reports a positive height that
            // differs from the cache, for example 178 against a cached 180. That write reruns
            // ContentChanged, so the BMI is recomputed from the new height and the weight written
            // above.
            if (result.Height > 0)
            {
                if (result.Height != _checkedSize)
                {
                    _textSize.Text = result.Height.ToString();
                }
            }
        }

        /// <summary>
        /// Needs a valid height. This path takes its connector from the application's interface
        /// list ("Lookinbody") rather than from the broker, and does nothing unless the connector
        /// reports InterfaceReady.
        /// </summary>
        private void ExecuteLookinBodyMeasurement()
        {
            if (_checkedSize == -1)
            {
                EvmeVioUI.Instance.ShowWarning(this, GlobalizationManager.Instance.GetUIString(GetType(), "Warning.NoHeightHeadline"),
                    GlobalizationManager.Instance.GetUIString(GetType(), "Warning.NoHeightText"), false);
                return;
            }

            Customer cust = ModuleBroker.Instance.CurrentCustomer;
            var inbody = (ILookinbodyConnector)EvmeVioApplication.Instance.Interfaces.GetInterface("Lookinbody");
            if (inbody.InterfaceReady)
            {
                MeasureResult result = inbody.StartCheckUp(cust, _checkedSize);
                // Without measurement data nothing is stored. A returned PDF is attached as a
                // document titled "Inbody Messung " followed by the measurement's DateTimes,
                // before the values are applied.
                if (result.MeasureData != null)
                {
                    if (result.Pdf != null)
                    {
                        EvmeVioUI.Instance.CheckUpController.AddDocument(result.Pdf, "Inbody Messung " + result.MeasureData.DateTimes, DocumentType.PDF);
                    }
                    SetInbodyResult(result.MeasureData);
                }
            }
        }

        /// <summary>
        /// Needs a valid height. Shows the device's progress control in a popup while
        /// StartMeasurement runs on the calling thread, then waits another 2000 ms before it closes
        /// and disposes the popup. A null result shows a no-data warning.
        /// </summary>
        private void ExecuteInbody2017Measurement()
        {
            if (_checkedSize == -1)
            {
                EvmeVioUI.Instance.ShowWarning(this, GlobalizationManager.Instance.GetUIString(GetType(), "Warning.NoHeightHeadline"),
                    GlobalizationManager.Instance.GetUIString(GetType(), "Warning.NoHeightText"), false);
                return;
            }


            Customer cust = ModuleBroker.Instance.CurrentCustomer;
            var inbody2017 = (EvmeVio.Application.Interfaces.InBody2017.InBodyInterface)ModuleBroker.Instance.GetModuleService("InBody2017Scale").DynamicInvoke();
            var popup = new Popup(inbody2017.GetProgressControl(), true);
            // The popup is placed at half of this control's width and height.
            popup.Show(Width / 2, Height / 2);
            Inbody2017Data result = inbody2017.StartMeasurement(cust, _checkedSize);
            System.Threading.Thread.Sleep(2000);
            popup.Close();
            popup.Dispose();
            if (result == null)
            {
                EvmeVioUI.Instance.ShowWarning(this, EvmeVio.Localization.Application.Koerperdaten_NoDataFromScaleErrorHeadline, EvmeVio.Localization.Application.Koerperdaten_NoDataFromScaleErrorMessage, false);
                return;
            }

            // A positive weight goes into the box first, so the BMI is recomputed before the
            // watchers are notified.
            if (result.Weight > 0)
                _textWeight.Text = result.Weight.ToString();

            // Full record for EvmeVioBodyCompositionWatcher. Fields this device does not report,
            // such as the segment muscle masses, the Tanita visceral level and the metabolic age,
            // are -1, and the height is the cached _checkedSize.
            EvmeVioBodyCompositionWatcher.OnBodyCompositionDataChanged(new EvmeVioBodyCompositionType
                                                                             {
                                                                                 BMI = result.BodyMassIndex,
                                                                                 BodyFatAbsolute = result.BodyFatMass,
                                                                                 BodyFatPercentage = result.PercentBodyFat,
                                                                                 BodyWaterMass = result.TotalBodyWater,
                                                                                 BoneMass = result.BoneMineralContent,
                                                                                 DailyCaloryIntakekCal = result.BasalMetabolicRate,
                                                                                 DateOfMeasurement = result.MeasurementDateTime.Value,
                                                                                 ExtracellularWaterMass = result.ECW,
                                                                                 ExtracellularWaterPercentage = -1,
                                                                                 InbodyVisceralFatArea = result.VisceralFatArea,
                                                                                 InbodyVisceralFatLevel = result.VisceralFatLevel,
                                                                                 IntracellularWaterMass = result.ICW,
                                                                                 IntracellularWaterPercentage = -1,
                                                                                 LeanBodyMass = result.FatFreeMass,
                                                                                 LeftArmFatAbsolute = result.BFMLeftArm,
                                                                                 LeftArmFatPercentage = result.BFMPercentLeftArm,
                                                                                 LeftArmLeanMass = result.FFMLeftArm,
                                                                                 LeftArmMuscleMass = -1,
                                                                                 LeftLegFatAbsolute = result.BFMLeftLeg,
                                                                                 LeftLegFatPercentage = result.BFMPercentLeftLeg,
                                                                                 LeftLegLeanMass = result.FFMLeftLeg,
                                                                                 LeftLegMuscleMass = -1,
                                                                                 MetabolicAge = -1,
                                                                                 MuscleMass = result.SkeletalMuscleMass,
                                                                                 ProteineMass = result.Protein,
                                                                                 RightArmFatAbsolute = result.BFMRightArm,
                                                                                 RightArmFatPercentage = result.BFMPercentRightArm,
                                                                                 RightArmLeanMass = result.FFMRightArm,
                                                                                 RightArmMuscleMass = -1,
                                                                                 RightLegFatAbsolute = result.BFMRightLeg,
                                                                                 RightLegFatPercentage = result.BFMPercentRightLeg,
                                                                                 RightLegLeanMass = result.FFMRightLeg,
                                                                                 RightLegMuscleMass = -1,
                                                                                 SizeInCm = _checkedSize,
                                                                                 TanitaLevelVisceralFat = -1,
                                                                                 TrunkFatMass = result.BFMTrunk,
                                                                                 TrunkFatPercentage = result.BFMPercentTrunkBFMPercent,
                                                                                 TrunkLeanMass = result.FFMTrunk,
                                                                                 TrunkMuscleMass = -1,
                                                                                 Weight = result.Weight,
                                                                                 PhaseAngle5khzLA = result.PhaseAngle5khzLA,
                                                                                 PhaseAngle5khzRA = result.PhaseAngle5khzRA,
                                                                                 PhaseAngle5khzLL = result.PhaseAngle5khzLL,
                                                                                 PhaseAngle5khzRL = result.PhaseAngle5khzRL,
                                                                                 PhaseAngle5khzTR = result.PhaseAngle5khzTR,
                                                                                 PhaseAngle50khzLA = result.PhaseAngle50khzLA,
                                                                                 PhaseAngle50khzRA = result.PhaseAngle50khzRA,
                                                                                 PhaseAngle50khzLL = result.PhaseAngle50khzLL,
                                                                                 PhaseAngle50khzRL = result.PhaseAngle50khzRL,
                                                                                 PhaseAngle50khzTR = result.PhaseAngle50khzTR,
                                                                                 PhaseAngle250khzLA = result.PhaseAngle250khzLA,
                                                                                 PhaseAngle250khzRA = result.PhaseAngle250khzRA,
                                                                                 PhaseAngle250khzLL = result.PhaseAngle250khzLL,
                                                                                 PhaseAngle250khzRL = result.PhaseAngle250khzRL,
                                                                                 PhaseAngle250khzTR = result.PhaseAngle250khzTR,
                                                                                 Age = cust.GetAge()

                                                                             });

            // Compact record for the body-composition data. Apart from the percentages and the
            // derived ECM, every value is copied from the device result.
            var bodyComposition = new BodyCompositionData("Koerperdaten");
            bodyComposition.BCM_Kg = result.BodyCellMass;
            bodyComposition.BCM_Percent = -1;
            bodyComposition.ECM_Percent = -1;
            bodyComposition.ECM_Kg = -1;
            bodyComposition.ECW_Kg = result.ECW;
            bodyComposition.ECW_Percent = -1;
            bodyComposition.FFM_Kg = result.FatFreeMass;
            bodyComposition.FFM_Percent = -1;
            bodyComposition.FM_Kg = result.BodyFatMass;
            bodyComposition.FM_Percent = -1;
            bodyComposition.ICW_Kg = result.ICW;
            bodyComposition.ICW_Percent = -1;
            bodyComposition.TBW_Kg = result.TotalBodyWater;
            bodyComposition.TBW_Percent = -1;
            bodyComposition.Weight = result.Weight;
            bodyComposition.DataInputType = BodyCompositionInputType.Kg;

            // ECM is derived when both inputs are known, as weight minus body cell mass minus fat
            // mass; for example, 80 - 30 - 20 = 30 kg. Otherwise both ECM fields stay -1.
            if (result.BodyCellMass != -1 && result.BodyFatMass != -1)
            {
                bodyComposition.ECM_Kg = result.Weight - result.BodyCellMass - result.BodyFatMass;
            }
            else
            {
                bodyComposition.ECM_Percent = bodyComposition.ECM_Kg = -1;
            }

            // The metabolic rate goes out only when it is positive and the service exists; the
            // composition data is sent last.
            if (result.BasalMetabolicRate > 0 && ModuleBroker.Instance.ServiceAvailable("BasalMetabolicRate") == true)
                ModuleBroker.Instance.GetModuleService("BasalMetabolicRate").DynamicInvoke(result.BasalMetabolicRate);

            _bodyComponents.OnBodyCompositionDataChanged(bodyComposition);
        }


        /// <summary>
        /// Applies a Lookinbody measurement. It converts the data once to the shared record,
        /// notifies EvmeVioBodyCompositionWatcher, writes the weight box, then builds the
        /// body-composition data from the converted values, reading the body cell mass from the raw
        /// data.
        /// </summary>
        private void SetInbodyResult(InbodyData result)
        {
            var evmeVioBodyCompositionType = result.ToEvmeVioBodyCompositionType();

            if (result == null)
                return;

            EvmeVioBodyCompositionWatcher.OnBodyCompositionDataChanged(evmeVioBodyCompositionType);

            // The weight is formatted with the number format of
            // LocalizationProperties.CurrentCulture and written whatever its value.
            _textWeight.Text = evmeVioBodyCompositionType.Weight.ToString(LocalizationProperties.CurrentCulture.NumberFormat);

            var bodyComposition = new BodyCompositionData("Koerperdaten");
            bodyComposition.BCM_Kg = result.GetDouble(result.BCM);
            bodyComposition.BCM_Percent = -1;
            bodyComposition.ECM_Percent = -1;
            bodyComposition.ECM_Kg = -1;
            bodyComposition.ECW_Kg = evmeVioBodyCompositionType.ExtracellularWaterMass;
            bodyComposition.ECW_Percent = -1;
            bodyComposition.FFM_Kg = evmeVioBodyCompositionType.LeanBodyMass;
            bodyComposition.FFM_Percent = -1;
            bodyComposition.FM_Kg = evmeVioBodyCompositionType.BodyFatAbsolute;
            bodyComposition.FM_Percent = evmeVioBodyCompositionType.BodyFatPercentage;
            bodyComposition.ICW_Kg = evmeVioBodyCompositionType.IntracellularWaterMass;
            bodyComposition.ICW_Percent = -1;
            bodyComposition.TBW_Kg = evmeVioBodyCompositionType.BodyWaterMass;
            bodyComposition.TBW_Percent = -1;
            bodyComposition.Weight = evmeVioBodyCompositionType.Weight;
            bodyComposition.DataInputType = BodyCompositionInputType.Kg;

            // Same ECM derivation as in the InBody paths, using the converted weight and fat mass.
            if (bodyComposition.BCM_Kg != -1 && bodyComposition.FM_Kg != -1)
            {
                bodyComposition.ECM_Kg = bodyComposition.Weight - bodyComposition.BCM_Kg - bodyComposition.FM_Kg;
            }
            else
            {
                bodyComposition.ECM_Percent = bodyComposition.ECM_Kg = -1;
            }


            // Here the daily calorie value of the converted record is what goes to the
            // "BasalMetabolicRate" service.
            if (evmeVioBodyCompositionType.DailyCaloryIntakekCal > 0 && ModuleBroker.Instance.ServiceAvailable("BasalMetabolicRate") == true)
                ModuleBroker.Instance.GetModuleService("BasalMetabolicRate").DynamicInvoke(evmeVioBodyCompositionType.DailyCaloryIntakekCal);

            _bodyComponents.OnBodyCompositionDataChanged(bodyComposition);
        }

        /// <summary>
        /// Needs a valid height. Sends the height, age, birthday, the customer's DbId as text,
        /// GivenName and Name joined without a separator, and the gender (1 means Female) to the
        /// "InBodyScale" service. A null result changes nothing.
        /// </summary>
        private void ExecuteInBodyMeasurement()
        {
            if (_checkedSize == -1)
            {
                EvmeVioUI.Instance.ShowWarning(this, GlobalizationManager.Instance.GetUIString(GetType(), "Warning.NoHeightHeadline"),
                    GlobalizationManager.Instance.GetUIString(GetType(), "Warning.NoHeightText"), false);
                return;
            }
            var parameters = new InBodyParameterSet();

            parameters.Height = _checkedSize;
            parameters.Age = ModuleBroker.Instance.CurrentCustomer.GetAge();
            parameters.Birthday = ModuleBroker.Instance.CurrentCustomer.Birthday;

            int id = ModuleBroker.Instance.CurrentCustomer.Internal.DbId;
            parameters.InBodyID = id.ToString();
            parameters.Name = ModuleBroker.Instance.CurrentCustomer.GivenName + ModuleBroker.Instance.CurrentCustomer.Name;
            parameters.Race = "";
            parameters.Unit = "";

            parameters.Gender = ModuleBroker.Instance.CurrentCustomer.Gender == 1 ? InBodyGender.Female : InBodyGender.Male;

            var inbody = (IInbodyScale)ModuleBroker.Instance.GetModuleService("InBodyScale").DynamicInvoke();

            var result = inbody.StartMeasurement(parameters);

            if (result == null)
                return;

            // Order: the weight box first, then the shared record through CommitInbodyResult, then
            // the composition data, the metabolic rate and the notification of the body
            // components.
            if (result.Weight > 0)
                _textWeight.Text = result.Weight.ToString();

            CommitInbodyResult(result);

            var bodyComposition = new BodyCompositionData("Koerperdaten");
            bodyComposition.BCM_Kg = result.BCM;
            bodyComposition.BCM_Percent = -1;
            bodyComposition.ECM_Percent = -1;
            bodyComposition.ECM_Kg = -1;
            bodyComposition.ECW_Kg = result.ExtraCellularWater;
            bodyComposition.ECW_Percent = -1;
            bodyComposition.FFM_Kg = result.FatFreeMass;
            bodyComposition.FFM_Percent = -1;
            bodyComposition.FM_Kg = result.BodyFatMass;
            bodyComposition.FM_Percent = -1;
            bodyComposition.ICW_Kg = result.InterCellularWater;
            bodyComposition.ICW_Percent = -1;
            bodyComposition.TBW_Kg = result.TotalBodyWater;
            bodyComposition.TBW_Percent = -1;
            bodyComposition.Weight = result.Weight;
            bodyComposition.DataInputType = BodyCompositionInputType.Kg;

            // ECM is weight minus BCM minus fat mass, derived only when neither input is -1.
            if (result.BCM != -1 && result.BodyFatMass != -1)
            {
                bodyComposition.ECM_Kg = result.Weight - result.BCM - result.BodyFatMass;
            }
            else
            {
                bodyComposition.ECM_Percent = bodyComposition.ECM_Kg = -1;
            }


            if (result.BMR > 0 && ModuleBroker.Instance.ServiceAvailable("BasalMetabolicRate") == true)
                ModuleBroker.Instance.GetModuleService("BasalMetabolicRate").DynamicInvoke(result.BMR);

            _bodyComponents.OnBodyCompositionDataChanged(bodyComposition);
        }

        /// <summary>
        /// Converts an InBody result to the shared record and sends it to
        /// EvmeVioBodyCompositionWatcher. The fat percentage is derived from mass and weight; for
        /// example, 20 kg of 80 kg gives 25.
        /// </summary>
        private void CommitInbodyResult(InBodyResult result)
        {
            var evmeVioResult = new EvmeVioBodyCompositionType
                                      {
                                          BodyFatAbsolute = result.BodyFatMass,
                                          BodyFatPercentage = 100 * result.BodyFatMass / result.Weight,
                                          BodyWaterMass = result.TotalBodyWater,
                                          BoneMass = result.MineralMass,
                                          ExtracellularWaterMass = result.ExtraCellularWater,
                                          IntracellularWaterMass = result.InterCellularWater,
                                          LeanBodyMass = result.FatFreeMass,
                                          LeftArmFatPercentage = result.PercentSegmentFatLeftArm,
                                          LeftArmLeanMass = result.LeanLeftArm,
                                          RightArmFatPercentage = result.PercentSegmentFatRightArm,
                                          RightArmLeanMass = result.LeanRightArm,
                                          TrunkFatPercentage = result.PercentSegmentFatTrunk,
                                          TrunkLeanMass = result.LeanTrunk,
                                          LeftLegFatPercentage = result.PercentSegmentFatLeftLeg,
                                          LeftLegLeanMass = result.LeanLeftLeg,
                                          RightLegFatPercentage = result.PercentSegmentFatRightLeg,
                                          RightLegLeanMass = result.LeanRightLeg,
                                          InbodyVisceralFatArea = result.VisceralFatArea,
                                          MuscleMass = result.SkeletalMuscleMass,
                                          ProteineMass = result.ProteinMass,
                                          Weight = result.Weight,
                                          PhaseAngle5khzLA = result.PhaseAngle5khzLA,
                                          PhaseAngle5khzRA = result.PhaseAngle5khzRA,
                                          PhaseAngle5khzLL = result.PhaseAngle5khzLL,
                                          PhaseAngle5khzRL = result.PhaseAngle5khzRL,
                                          PhaseAngle5khzTR = result.PhaseAngle5khzTR,
                                          PhaseAngle50khzLA = result.PhaseAngle50khzLA,
                                          PhaseAngle50khzRA = result.PhaseAngle50khzRA,
                                          PhaseAngle50khzLL = result.PhaseAngle50khzLL,
                                          PhaseAngle50khzRL = result.PhaseAngle50khzRL,
                                          PhaseAngle50khzTR = result.PhaseAngle50khzTR,
                                          PhaseAngle250khzLA = result.PhaseAngle250khzLA,
                                          PhaseAngle250khzRA = result.PhaseAngle250khzRA,
                                          PhaseAngle250khzLL = result.PhaseAngle250khzLL,
                                          PhaseAngle250khzRL = result.PhaseAngle250khzRL,
                                          PhaseAngle250khzTR = result.PhaseAngle250khzTR,
                                      };

            // Water shares are derived only for a positive total: 25 kg intracellular and 15 kg
            // extracellular of 40 kg give 62.5 and 37.5. Otherwise they are not set here.
            if (result.TotalBodyWater > 0)
            {
                evmeVioResult.IntracellularWaterPercentage = result.InterCellularWater / result.TotalBodyWater * 100;
                evmeVioResult.ExtracellularWaterPercentage = result.ExtraCellularWater / result.TotalBodyWater * 100;
            }

            EvmeVioBodyCompositionWatcher.OnBodyCompositionDataChanged(evmeVioResult);
        }

        /// <summary>
        /// Builds the common record from a Evderel result. The device's visceral level goes into the
        /// Tanita field, and the InBody level is marked -1.
        /// </summary>
        private void CommitEvderelResult(EvderelResult result)
        {
            var evmeVioResult = new EvmeVioBodyCompositionType
                                      {
                                          BodyFatAbsolute = result.BodyFatMass,
                                          BodyWaterMass = result.TotalBodyWater,
                                          BoneMass = result.Mineral,
                                          LeanBodyMass = result.LeanBodyMass,
                                          LeftArmFatAbsolute = result.LeftArmBFM,
                                          LeftArmMuscleMass = result.LeftArmSLM,
                                          RightArmFatAbsolute = result.RightArmBFM,
                                          RightArmMuscleMass = result.RightArmSLM,
                                          TrunkFatMass = result.TrunkBFM,
                                          TrunkMuscleMass = result.TrunkSLM,
                                          LeftLegFatAbsolute = result.LeftLegBFM,
                                          LeftLegMuscleMass = result.LeftLegSLM,
                                          RightLegFatAbsolute = result.RightLegBFM,
                                          RightLegMuscleMass = result.RightLegSLM,
                                          InbodyVisceralFatLevel = -1,
                                          TanitaLevelVisceralFat = result.VisceralFatLevel,
                                          MuscleMass = result.SoftLeanMass,
                                          ProteineMass = result.Protein,
                                          Weight = result.Weight,
                                          MetabolicAge = result.SimulatedAge
                                      };

            // The fat percentage is set only for a positive weight; for example, 20 kg of 80 kg
            // gives 25. Otherwise it is left unset.
            if(result.Weight>0)
            {
                evmeVioResult.BodyFatPercentage = (100 * result.BodyFatMass / result.Weight);
            }

            EvmeVioBodyCompositionWatcher.OnBodyCompositionDataChanged(evmeVioResult);
        }

        /// <summary>
        /// Copies a Tanita result field by field into the shared record and sends it to
        /// EvmeVioBodyCompositionWatcher. The trunk lean mass comes from TrunkFatFreeMass and the
        /// visceral level goes into the Tanita field. Only the 50 kHz phase angles are carried
        /// over, including the three cross-segment ones.
        /// </summary>
        private void CommitTanitaResult(BodyfatResult result)
        {
            var evmeVioResult = new EvmeVioBodyCompositionType
                                      {
                                          Age = result.Age,
                                          BMI = result.BMI,
                                          BodyFatAbsolute = result.BodyFatAbsolute,
                                          BodyFatPercentage = result.BodyFatPercentage,
                                          BodyWaterMass = result.BodyWaterMass,
                                          BoneMass = result.BoneMass,
                                          DailyCaloryIntakekCal = result.DailyCaloryIntakekCal,
                                          DateOfMeasurement = result.DateOfMeasurement,
                                          ExtracellularWaterMass = result.ExtracellularWaterMass,
                                          ExtracellularWaterPercentage = result.ExtracellularWaterPercentage,
                                          IntracellularWaterMass = result.IntracellularWaterMass,
                                          IntracellularWaterPercentage = result.IntracellularWaterPercentage,
                                          LeanBodyMass = result.LeanBodyMass,
                                          LeftArmFatAbsolute = result.LeftArmFatAbsolute,
                                          LeftArmFatPercentage = result.LeftArmFatPercentage,
                                          LeftArmLeanMass = result.LeftArmLeanMass,
                                          LeftArmMuscleMass = result.LeftArmMuscleMass,
                                          RightArmFatAbsolute = result.RightArmFatAbsolute,
                                          RightArmFatPercentage = result.RightArmFatPercentage,
                                          RightArmLeanMass = result.RightArmLeanMass,
                                          RightArmMuscleMass = result.RightArmMuscleMass,
                                          TrunkFatMass = result.TrunkFatMass,
                                          TrunkFatPercentage = result.TrunkFatPercentage,
                                          TrunkLeanMass = result.TrunkFatFreeMass,
                                          TrunkMuscleMass = result.TrunkMuscleMass,
                                          LeftLegFatAbsolute = result.LeftLegFatAbsolute,
                                          LeftLegFatPercentage = result.LeftLegFatPercentage,
                                          LeftLegLeanMass = result.LeftLegLeanMass,
                                          LeftLegMuscleMass = result.LeftLegMuscleMass,
                                          RightLegFatAbsolute = result.RightLegFatAbsolute,
                                          RightLegFatPercentage = result.RightLegFatPercentage,
                                          RightLegLeanMass = result.RightLegLeanMass,
                                          RightLegMuscleMass = result.RightLegMuscleMass,
                                          MetabolicAge = result.MetabolicAge,
                                          MuscleMass = result.MuscleMass,
                                          ProteineMass = result.ProteineMass,
                                          TanitaLevelVisceralFat = result.LevelVisceralFat,
                                          Weight = result.Weight,
                                          PhaseAngle50khzLA = result.PhaseAngle50kHz_LeftArm,
                                          PhaseAngle50khzLL = result.PhaseAngle50kHz_LeftLeg,
                                          PhaseAngle50khzLLLA = result.PhaseAngle50kHz_LL_LA,
                                          PhaseAngle50khzRA = result.PhaseAngle50kHz_RightArm,
                                          PhaseAngle50khzRL = result.PhaseAngle50kHz_RightLeg,
                                          PhaseAngle50khzRLLL = result.PhaseAngle50kHz_RL_LL,
                                          PhaseAngle50khzRLRA = result.PhaseAngle50kHz_RL_RA
                                      };

            EvmeVioBodyCompositionWatcher.OnBodyCompositionDataChanged(evmeVioResult);
        }

        /// <summary>
        /// Shows the Evderel help page, then measures only when the "Evderel" interface exists.
        /// </summary>
        private void ButtonEvderelClick(object sender, EventArgs e)
        {
            EvmeVioUI.Instance.CheckUpController.ShowHelpId("EvderelScales", null);

            if (EvmeVioApplication.Instance.Interfaces.InterfacesAvailable
                && EvmeVioApplication.Instance.Interfaces.IsInterfaceAvailable("Evderel"))
            {
                ExecuteEvderelMeasurement();
            }
        }

        /// <summary>
        /// Shows the help page, then prefers the "Lookinbody" interface over "InBody2017". When
        /// neither is available, a second help page, "LookinBodyInfo", is shown instead.
        /// </summary>
        private void _buttonInbody2017_Click(object sender, EventArgs e)
        {
            EvmeVioUI.Instance.CheckUpController.ShowHelpId("Inbody2017Scales", null);

            if (EvmeVioApplication.Instance.Interfaces.InterfacesAvailable
                && EvmeVioApplication.Instance.Interfaces.IsInterfaceAvailable("Lookinbody"))
            {
                ExecuteLookinBodyMeasurement();
                return;
            }
            else if (EvmeVioApplication.Instance.Interfaces.InterfacesAvailable
                && EvmeVioApplication.Instance.Interfaces.IsInterfaceAvailable("InBody2017"))
            {
                ExecuteInbody2017Measurement();
                return;
            }

            EvmeVioUI.Instance.CheckUpController.ShowHelpId("LookinBodyInfo", null);
        }

        #endregion
    }
}
