/*
 * Shows left and right force results for one measurement module, a two-value colour scale, and a
 * start button gated by interface availability and the customer's contraindications. Live values
 * arrive through SetReceivedData, which fills the result views and scale and then passes both
 * scale values to BodyView. CollectData copies the views into the first BaseModuleData record, and
 * FillData reads that record back into the views and forwards each side to the broker's
 * sendFillData service when it exists. The flags _unlocked and _isContraindicated are shared by
 * CheckContraindications, the unlock button, ToggleConnectionState and FillData, and Reset(id,
 * info) clears both.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using EvmeVio.Modules.EasyTorque.Auswertung.Common;
using EvmeVio.Application;
using EvmeVio.Localization;
using EvmeVio.Application.Interfaces.EasyTorque;
using EvmeVio.Application.Interfaces.EasyTorque.Measurement;
using EvmeVio.Application.Modules;
using EvmeVio.Application.Broker;
using EvmeVio.GUI.Controls;
using PrideVo.EvmeVio.Vorerkrankungen.Data;
using EvmeVio.Modules.EasyTorque.InterfaceModule;
using EvmeVio.Modules.RequiredModules.Vorerkrankungen;

namespace EvmeVio.Modules.EasyTorque.Auswertung
{
    public partial class ModuleUI : GUI.Controls.Modules.ModuleUIBase
    {
        private int _tempButtonPos;
        /// <summary>
        /// Becomes true only when the user answers Yes in _buttonUnlock_Click and is cleared by
        /// Reset(id, info); while true, CheckContraindications returns true without querying the
        /// broker.
        /// </summary>
        private bool _unlocked;
        private int _tempHeight;
        /// <summary>
        /// Set by CheckContraindications when a configured contraindication matches the customer's;
        /// together with _unlocked it decides whether the start button and result views are
        /// blocked.
        /// </summary>
        private bool _isContraindicated;
        private bool _singleSided;

        /// <summary>
        /// Leaves Module unset, so members that read Module or Module.Config fail on an instance
        /// built this way until Module is assigned.
        /// </summary>
        public ModuleUI()
        {
            InitializeComponent();
        }

        public ModuleUI(Module module)
        {
            InitializeComponent();
            Module = module;

            _tempHeight = Height;
            _tempButtonPos = _buttonShowHelp.Top;

            // Theme colours are only applied at run time with a live application instance, because
            // GUITools needs that instance.
            if (!DesignMode && EvmeVioApplication.Instance != null)
            {
                BackColor = _labelLock.BackColor = GUITools.GetColor(EvmeVioColors.Background);
                _line.BackColor = GUITools.GetColor(EvmeVioColors.Background);
                _line.ForeColor = GUITools.GetColor(EvmeVioColors.Gray);
                _labelLock.ForeColor = GUITools.GetColor(EvmeVioColors.EvmeVioCI);
            }
        }

        /// <summary>
        /// Hides the base class member with new, so code that reads Module through a ModuleUIBase
        /// reference gets the base member, not this auto-property.
        /// </summary>
        internal new Module Module
        {
            get;
            set;
        }

        internal string TestImage
        {
            set
            {
                // The value is a resource name; if no resource has that name or it is not an
                // Image, the cast gives null and the button ends up with neither image nor text.
                var image = (Properties.Resources.ResourceManager.GetObject(value)) as Image;
                _buttonStartMeasurement.Image = image;
                _buttonStartMeasurement.ImageAlign = ContentAlignment.MiddleCenter;
                // Text is cleared so the button shows only the image, which
                // _buttonStartMeasurement_Click also passes on to the measurement service.
                _buttonStartMeasurement.Text = string.Empty;
            }
        }

        internal bool SingleSided
        {
            get
            {
                return _singleSided;
            }
            set
            {
                _singleSided = value;
                // With one side only the left view remains, so both side labels are hidden as well
                // and the scale draws only its first value.
                _resultViewR.Visible = !_singleSided;
                _labelRight.Visible = !_singleSided;
                _labelLeft.Visible = !_singleSided;
                _pictureScale.Render2ndValue = !_singleSided;
            }
        }

        internal bool SingleMeasure
        {
            // Has the same visual effect as SingleSided but does not update _singleSided, so the
            // SingleSided getter does not reflect it.
            set
            {
                _resultViewR.Visible = !value;
                _labelRight.Visible = !value;
                _labelLeft.Visible = !value;
                _pictureScale.Render2ndValue = !value;
            }
        }

        internal EasyCheckSensorConfig SensorConfig
        {
            get;
            set;
        }

        internal void SetConnectionState(Measure.Status state)
        {
            // Called from other threads as well; Invoke runs the update synchronously on the UI
            // thread because the controls may only be touched there.
            if (InvokeRequired)
                Invoke(new ToggleConnectionStateDelegate(ToggleConnectionState), state);
            else
                ToggleConnectionState(state);
        }

        private delegate void ToggleConnectionStateDelegate(Measure.Status state);

        private void ToggleConnectionState(Measure.Status state)
        {
            // The middle term reduces to "not contraindicated or unlocked": with Online status and
            // the interface available, a contraindicated test stays disabled until the user
            // unlocks it.
            _buttonStartMeasurement.Enabled = state == Measure.Status.Online && (!_isContraindicated || (_isContraindicated && _unlocked)) && EvmeVioApplication.Instance.Interfaces.IsInterfaceAvailable("EasyTorque");
            // The unlock button and warning label are shown exactly when the test is blocked, i.e.
            // contraindicated and not yet unlocked.
            _buttonUnlock.Visible = _labelLock.Visible = _isContraindicated && !_unlocked;
        }

        internal void SetReceivedData(EasyTorqueDataSet left, EasyTorqueDataSet right)
        {
            // A null side leaves that view and its scale value unchanged, so an update for one
            // side keeps the other side's earlier value.
            if (left != null)
            {
                _resultViewL.SetData(left);

                // The scale position is derived from the percentage through EasyTorqueCalculator
                // rather than taken from the data set.
                var scaleValue = EasyTorqueCalculator.GetScaleValue(left.Percent);
                _pictureScale.Value1st = scaleValue;
            }

            if (right != null)
            {
                _resultViewR.SetData(right);

                var scaleValue = EasyTorqueCalculator.GetScaleValue(right.Percent);
                _pictureScale.Value2nd = scaleValue;
            }
            // Runs even when both arguments are null, sending the current pair of scale values
            // (possibly -1) to BodyView.
            BodyView.SetMuscleValues(Module, _pictureScale.Value1st, _pictureScale.Value2nd);
        }

        public override bool FocusFirstElement()
        {
            // Both focus overrides mark this module active in BodyView and then report whether the
            // help button took focus.
            BodyView.ModuleActivated(Module);
            return _buttonShowHelp.Focus();
        }

        public override bool FocusCurrentElement()
        {
            BodyView.ModuleActivated(Module);
            return _buttonShowHelp.Focus();
        }

        protected override void InternalControlFocused(Control c)
        {
            BodyView.ModuleActivated(Module);
            base.InternalControlFocused(c);
        }

        public override bool Reset(string id, ModuleInfo info)
        {
            // Animation is switched off while the scale is cleared and switched back on before
            // returning.
            _pictureScale.Animate = false;
            _unlocked = false;
            _isContraindicated = false;

            Reset();
            bool isAvailable = EvmeVioApplication.Instance.Interfaces.IsInterfaceAvailable("EasyTorque");
            // When the measuring interface is available, values come from the device and the views
            // are read-only; otherwise they can be typed in.
            _resultViewL.ReadOnly = isAvailable == true ? true : false;
            // The right view is also read-only in single-S measurement mode, where only the left
            // side is used.
            _resultViewR.ReadOnly = Module.Config.Input.SingleSMeasure || isAvailable ? true : false;
            _buttonStartMeasurement.Enabled = isAvailable ? true : false;
            _pictureScale.Animate = true;
            return base.Reset(id, info);
        }

        private void Reset()
        {
            _resultViewL.SetData(null);
            _resultViewR.SetData(null);
            // -1 is the scale's "no value" state, the same value the designer starts with.
            _pictureScale.Value1st = -1;
            _pictureScale.Value2nd = -1;
        }

        public override bool CollectData(List<ModuleDataSet> datasets)
        {
            if (datasets != null)
            {
                // Only the first ModuleDataSet is used; an empty list makes datasets[0] throw.
                var dataSet = datasets[0];
                var leftData = _resultViewL.GetData();
                var rightData = _resultViewR.GetData();

                // For example, with no record yet and only left data present, one record is
                // created; when both views are empty, any existing record is removed so nothing is
                // stored.
                if (dataSet.DataSet.Count == 0 && (leftData != null || rightData != null))
                    dataSet.DataSet.Add(this.Module.CreateDataObject(dataSet.DataType));
                else if (dataSet.DataSet.Count > 0 && rightData == null && leftData == null)
                    dataSet.DataSet.Clear();

                if (dataSet.DataSet.Count > 0)
                {
                    var d = (BaseModuleData)dataSet.DataSet[0];
                    // A side without data leaves that side's fields in the record as they were.
                    if (leftData != null)
                    {
                        d.NormL = leftData.Norm;
                        d.MaximalKraftL = leftData.Maximum;
                        d.ProzentL = leftData.Percent;
                        d.MaximalNewtonL = leftData.MaximumNewton;
                        d.RelativKraftL = leftData.Relativ;
                        // The stored scale value is read from the scale control, not recomputed
                        // from the percentage.
                        d.SkalaL = _pictureScale.Value1st;
                        // The raw measurement curve is stored as a byte array, which GetLeftData
                        // and GetRightData read back in FillData.
                        d.MeasurementL = MeasurementDataConverter.ToByteArray(leftData.MeasurementData);
                    }
                    if (rightData != null)
                    {
                        d.NormR = rightData.Norm;
                        d.MaximalKraftR = rightData.Maximum;
                        d.ProzentR = rightData.Percent;
                        d.MaximalNewtonR = rightData.MaximumNewton;
                        d.RelativKraftR = rightData.Relativ;
                        d.SkalaR = _pictureScale.Value2nd;
                        d.MeasurementR = MeasurementDataConverter.ToByteArray(rightData.MeasurementData);
                    }
                }
            }
            return true;
        }

        public override bool PrepareData(List<ModuleDataSet> datasets)
        {
            // Only the stored scale values are pushed to BodyView; the result views are not
            // touched.
            if (datasets != null)
            {
                var dataSet = datasets[0];
                if (dataSet.DataSet != null && dataSet.DataSet.Count > 0)
                {
                    var d = dataSet.DataSet[0] as BaseModuleData;
                    if (d != null)
                    {
                        var l = d.SkalaL;
                        var r = d.SkalaR;
                        BodyView.SetMuscleValues(Module, l, r);
                    }
                }
            }
            
            return true;
        }

        public override bool FillData(List<ModuleDataSet> datasets)
        {
            _pictureScale.Animate = false;

            // May show the unlock button and warning label as a side effect when a
            // contraindication matches.
            bool isOpen = CheckContraindications();
            // Despite the name, isLock is true when the measuring interface is available, which is
            // what makes the views read-only.
            bool isLock = EvmeVioApplication.Instance.Interfaces.IsInterfaceAvailable("EasyTorque");

            _buttonStartMeasurement.Enabled = isOpen && isLock;
            // The views are read-only when values come from the device or while the test is
            // blocked.
            _resultViewL.ReadOnly = isLock || (_isContraindicated && !_unlocked);
            _resultViewR.ReadOnly = Module.Config.Input.SingleSMeasure || isLock || _isContraindicated && !_unlocked;

            ReceiveFillDataHandler fillMeasureHandler = null;
            // The fill handler is optional; when the service is missing, the views are still
            // filled but nothing is forwarded.
            if (EvmeVio.Application.Broker.ModuleBroker.Instance.ServiceAvailable("EasyTorqueInterface.sendFillData"))
            {
                fillMeasureHandler = EvmeVio.Application.Broker.ModuleBroker.Instance.GetModuleService("EasyTorqueInterface.sendFillData") as ReceiveFillDataHandler;
            }

            if (datasets != null)
            {
                var dataSet = datasets[0];

                if (dataSet.DataSet != null && dataSet.DataSet.Count > 0)
                {
                    // der erste Datensatz sollte immer ein BaseModuleData Objekt sein!
                    BaseModuleData data = dataSet.DataSet[0] as BaseModuleData; 
                    if (data != null)
                    {
                        EvmeVio.Application.Interfaces.EasyTorque.EasyTorqueDataSet imageLeft = null;
                        EvmeVio.Application.Interfaces.EasyTorque.EasyTorqueDataSet imageRight = null;
                        // A failure while reading a side's stored data is swallowed and leaves
                        // that side null, so the view is cleared as in Reset.
                        try
                        {
                            imageLeft = data.GetLeftData();
                        }
                        catch (System.Exception) 
                        { 
                        }

                        try
                        {
                            imageRight = data.GetRightData();
                        }
                        catch (System.Exception)
                        { 
                        }


                        // For this device type the sensor setup decides the layout: LR fills both
                        // views, while L or R alone is shown in the left view and forwarded with
                        // an empty side tag.
                        if (EvmeVio.Application.Interfaces.EasyTorque.Config.Instance?.DeviceType == EvmeVio.Application.Interfaces.EasyTorque.TonusDeviceTypeEnum.EasyCheck)
                        {
                            // Any SensorConfig value other than LR, L or R leaves the views
                            // unchanged and forwards nothing.
                            switch (SensorConfig)
                            {
                                case EasyCheckSensorConfig.LR:
                                    _resultViewL.SetData(imageLeft);
                                    _resultViewR.SetData(imageRight);
                                    if (fillMeasureHandler != null)
                                    {
                                        fillMeasureHandler(Module.ID, Module.Config.Input.MeasureId, "L", imageLeft);
                                        fillMeasureHandler(Module.ID, Module.Config.Input.MeasureId, "R", imageRight);
                                    }
                                    break;
                                case EasyCheckSensorConfig.L:
                                case EasyCheckSensorConfig.R:
                                    _resultViewL.SetData(imageLeft);
                                    if (fillMeasureHandler != null)
                                        fillMeasureHandler(Module.ID, Module.Config.Input.MeasureId, "", imageLeft);
                                    break;
                            }
                        }
                        else
                        {
                            // For other devices the left side is always filled; its tag is empty
                            // when the module is single-sided and "L" otherwise.
                            _resultViewL.SetData(imageLeft);
                            if (fillMeasureHandler != null)
                                fillMeasureHandler(Module.ID, Module.Config.Input.MeasureId, (Module.SingleSided) ? "" : "L", imageLeft);

                            // This branch reads Module.SingleSided, not this control's SingleSided
                            // property.
                            if (!Module.SingleSided)
                            {
                                _resultViewR.SetData(imageRight);
                                if (fillMeasureHandler != null)
                                    fillMeasureHandler(Module.ID, Module.Config.Input.MeasureId, "R", imageRight);
                            }
                        }

                        // The scale is restored from the stored values rather than from the
                        // percentages of the loaded data.
                        _pictureScale.Value1st = data.SkalaL;
                        _pictureScale.Value2nd = data.SkalaR;
                    }
                    else
                    {
                        // A first record that is not a BaseModuleData, or an empty record list,
                        // clears the display; a null list leaves it as it was.
                        Reset();
                    }
                }
                else
                {
                    Reset();
                }
            }

            _pictureScale.Animate = true;
            return true;
        }

        #region event

        private void _buttonShowHelp_Click(object sender, EventArgs e)
        {
            // Help and summary do nothing when no check-up controller exists.
            if (GUI.Controls.EvmeVioUI.Instance.CheckUpController != null)
                GUI.Controls.EvmeVioUI.Instance.CheckUpController.ShowHelp();
        }

        private void _buttonShowSummary_Click(object sender, EventArgs e)
        {
            if (GUI.Controls.EvmeVioUI.Instance.CheckUpController != null)
                GUI.Controls.EvmeVioUI.Instance.CheckUpController.ShowSummary();
        }
        
        #endregion event

        #region event buttons

        private void _buttonStartMeasurement_Click(object sender, EventArgs e)
        {
            // The service receives the module and measure ids, display name, the button image, the
            // single-S flag, the sensor setup and the property preset.
            if (ModuleBroker.Instance.ServiceAvailable("EasyTorqueInterface.createMeasurement") == true)
            {

                CreateMeasurementHandler createDataMeasurements =
                    ModuleBroker.Instance.GetModuleService("EasyTorqueInterface.createMeasurement") as CreateMeasurementHandler;

                createDataMeasurements(
                    Module.ID,
                    Module.Config.Input.MeasureId,
                    Module.Config.Input.DisplayName,
                    _buttonStartMeasurement.Image,
                    Module.Config.Input.SingleSMeasure,
                    SensorConfig,
                    Module.Config.Input.PropertyPreset
                    );
            }
        }

        private bool CheckContraindications()
        {
            // After an unlock the check is skipped so the test stays open for the rest of the
            // session.
            if (_unlocked)
                return true;

            if (ModuleBroker.Instance.ServiceAvailable("Vorerkrankungen.Kontraindikationen") == true)
            {
                var func = ModuleBroker.Instance.GetModuleService("Vorerkrankungen.Kontraindikationen") as GetContraindicationsForCustomerHandler;
                if (func != null)
                {
                    var ses = func(ModuleBroker.Instance.CurrentCustomer);
                    if (ses != null && Module.Config.Input.Contraindications != null)
                    {
                        foreach (var test in Module.Config.Input.Contraindications)
                        {
                            foreach (var se in ses)
                            {
                                // A match needs both the contraindication and the joint to be
                                // equal; for example, a configured pair (X, knee) matches a
                                // customer entry (X, knee) but not (X, hip).
                                if (test.ContraIndikation == se.ContraIndikation && test.Joint == se.Joint)
                                {
                                    _isContraindicated = true;
                                    _buttonUnlock.Visible = true;
                                    _labelLock.Visible = true;

                                    // Stops at the first match and shows the lock UI, so further
                                    // pairs are not checked.
                                    return false;
                                }
                            }
                        }
                    }
                }
            }
            // A missing service, a handler of the wrong type, or null lists on either side all
            // count as not contraindicated.
            _isContraindicated = false;
            return true;
         
        }

        private void _buttonUnlock_Click(object sender, EventArgs e)
        {
            var message = "Aufgrund von Vorerkrankungen oder Medikamenteneinnahmen sollte dieser Test nicht durchgeführt werden.\n\nMöchten Sie den Test dennoch freischalten?";
            // The test is only unlocked after the user confirms; answering No leaves the lock UI
            // in place.
            if (GUI.Controls.EvmeVioUI.Instance.ShowQuestion(message) == DialogResult.Yes)
            {
                _unlocked = true;
                _labelLock.Visible = _buttonUnlock.Visible = false;
                bool isLock = EvmeVioApplication.Instance.Interfaces.IsInterfaceAvailable("EasyTorque");
                // Re-applies the same enable and read-only rules as FillData, now without the lock
                // condition.
                _buttonStartMeasurement.Enabled = isLock;
                _resultViewL.ReadOnly = isLock;
                _resultViewR.ReadOnly = Module.Config.Input.SingleSMeasure | isLock;
            }
        }

        #endregion event buttons

        private void _resultViewL_Load(object sender, EventArgs e)
        {

        }

        #region Backup-Ersteller-Eventhandler

        private void _resultViewL_MaximumChanged(object sender, EventArgs e)
        {
            // -1 means no maximum, so clearing the view does not create a measurement entry.
            if (_resultViewL.CurrentMaxValue != -1)
            {

                if (ModuleBroker.Instance.ServiceAvailable("EasyTorqueInterface.createMeasurementData") == true)
                {
                    CreateMeasurementDataHandler createDataMeasurements =
                        ModuleBroker.Instance.GetModuleService("EasyTorqueInterface.createMeasurementData") as CreateMeasurementDataHandler;

                    createDataMeasurements(
                        Module.ID,
                        Module.Config.Input.MeasureId,
                        Module.Config.Input.DisplayName,
                        (Module.Config.Input.SingleSMeasure || Module.Config.Input.SingleSided) ? NormvalueMeasureType.Both : NormvalueMeasureType.Left,
                        _resultViewL.CurrentMaxValue
                        );
                }
            }
        }

        private void _resultViewR_MaximumChanged(object sender, EventArgs e)
        {
            if (_resultViewR.CurrentMaxValue != -1)
            {
                if (ModuleBroker.Instance.ServiceAvailable("EasyTorqueInterface.createMeasurementData") == true)
                {
                    CreateMeasurementDataHandler createDataMeasurements =
                        ModuleBroker.Instance.GetModuleService("EasyTorqueInterface.createMeasurementData") as CreateMeasurementDataHandler;

                    createDataMeasurements(
                        Module.ID,
                        Module.Config.Input.MeasureId,
                        Module.Config.Input.DisplayName,
                        NormvalueMeasureType.Right,
                        _resultViewR.CurrentMaxValue
                        );
                }
            }
        }

        private void _resultViewL_Enter(object sender, EventArgs e)
        {
            // Both result views are wired to these handlers, so entering or leaving either view
            // raises the module control's own focus events.
            this.OnGotFocus(e);
        }

        private void _resultViewL_Leave(object sender, EventArgs e)
        {
            this.OnLostFocus(e);
        }
        #endregion Backup-Ersteller-Eventhandler
    }
}
