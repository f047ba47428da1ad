/*
 * Shows one measurement's scores (total, range of motion, symmetry, harmony) in read-only text
 * boxes and matching scale controls. Starting a measurement goes through a broker service looked
 * up by name, and the "DravoNo" interface ends the measurement and decides whether the start
 * button is enabled. FillData pushes stored scores into the controls through SetData, and
 * CollectData reads them back by parsing the text boxes, so the displayed text is the state the
 * two share. A score of -1 means "no value" and is shown as an empty text box.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using EvmeVio.Application.Broker;
using EvmeVio.Application.Interfaces.DravoNo;
using EvmeVio.Application.Modules;
using EvmeVio.Application.Statistics;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.GUI.Controls.Modules;

using EvmeVio.Application;

using EvmeVio.GUI.Controls.Printing;
using EvmeVio.GUI.Controls.BodyView;


namespace EvmeVio.Modules.DravoNo.InterfaceModule
{
    /// <summary>
    /// Signature of the broker service "dravono.createMeasurement", which the click handler casts
    /// and invokes with no arguments.
    /// </summary>
    public delegate void CreateMeasurementHandler();

    public partial class ModuleUI : ModuleUIBase, IWaitingCanceledListener
    {
        /// <summary>
        /// CollectData uses this to create a data object when the first dataset is empty, so it
        /// must be set before that call.
        /// </summary>
        internal Module Module { get; set; }

        public ModuleUI()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the localized texts replace the texts assigned in
            // the designer.
            Init();
        }

        private void Init()
        {
            _labelGesamt.Text = Localization.Application.dravoNo_LabelGesamt;
            _buttonStartMeasure.Text = Localization.Common.StartMeasurement;
            _labelRoM.Text = Localization.Application.dravoNo_RangeOfMotion;
            _labelSymmetrie.Text = Localization.Application.dravoNo_Symmetry;
            _labelHarmonie.Text = Localization.Application.dravoNo_Harmony;
        }


        private void _buttonStartMeasure_Click(object sender, EventArgs e)
        {
            // If no service is registered under this name, the click does nothing.
            if (!ModuleBroker.Instance.ServiceAvailable("dravono.createMeasurement"))
                return;
            CreateMeasurementHandler da = (CreateMeasurementHandler)ModuleBroker.Instance.GetModuleService("dravono.createMeasurement");
           
            da();
        }

        internal void ShowWaitingMode()
        {
            EvmeVioUI.Instance.CheckUpController.ShowWaitingMode(this, Properties.Resources.sellazo_waitBG, "dravono Messung ist aktiv", String.Empty);
        }
        internal void ResetWaitingMode()
        {
            EvmeVioUI.Instance.CheckUpController.ResetWaitingMode();
        }

        /// <summary>
        /// Callback for when the waiting screen is canceled: it finishes the measurement for the
        /// current customer's internal id, or returns silently if the interface is not available.
        /// </summary>
        public void WaitingCanceled()
        {
            if (!Application.EvmeVioApplication.Instance.Interfaces.IsInterfaceAvailable("DravoNo"))
                return;
            ISellazo fit = (ISellazo)EvmeVioApplication.Instance.Interfaces.GetInterface("DravoNo");
            fit.FinishMeasurement(ModuleBroker.Instance.CurrentCustomer.Internal.InternalId);        
        }

        private void label2_Click(object sender, EventArgs e)
        {

        }


        delegate void SetDataDelegate(double total, double rom, double symmetrie, bool harmonyValid, double harmony);
        /// <summary>
        /// May be called from a non-UI thread: in that case it re-invokes itself on the control's
        /// thread and returns, so the updates below always run on the UI thread.
        /// </summary>
        internal void SetData(double total, double rom, double symmetrie, bool harmonyValid, double harmony)
        {
            if (InvokeRequired)
            {
                Invoke(new SetDataDelegate(SetData), total, rom, symmetrie, harmonyValid, harmony);
                return;
            }

            ScaleControl2 gesamt = _scaleGesamt;
            ScaleControl2 harm = _scaleHarmonie;
            // Animation is switched off on all four scales while the values change and switched
            // back on at the end.
            _scaleRoM.Animate = _scaleSymmetrie.Animate = gesamt.Animate = harm.Animate = false;
            // "N1" gives one decimal place, so 7.26 is shown as "7.3".
            _textGesamt.Text = total == -1 ? String.Empty : String.Format("{0:N1}", total);
            _textRoM.Text = rom == -1 ? String.Empty : String.Format("{0:N1}", rom);
            _textSymmetrie.Text = symmetrie == -1 ? String.Empty : String.Format("{0:N1}", symmetrie);
            // Harmony text is empty when harmonyValid is false or when harmony is -1.
            _textHarmonie.Text = harmonyValid ? harmony == -1 ? String.Empty : String.Format("{0:N1}", harmony) : String.Empty;

            _scaleGesamt.Value1st = DravoNoScaleConverter.GetScaleIndex(total);
            _scaleSymmetrie.Value1st = DravoNoScaleConverter.GetScaleIndex(symmetrie);
            _scaleRoM.Value1st =  DravoNoScaleConverter.GetScaleIndex(rom);
            // An invalid harmony sets the scale to -1 directly, without going through the
            // converter.
            _scaleHarmonie.Value1st = harmonyValid ? DravoNoScaleConverter.GetScaleIndex(harmony) : -1;
            _scaleRoM.Animate = _scaleSymmetrie.Animate = gesamt.Animate = harm.Animate = true;
        }

        public override bool Reset(string id, ModuleInfo info)
        {

            _scaleRoM.Animate = _scaleSymmetrie.Animate = _scaleGesamt.Animate = _scaleHarmonie.Animate = false;
            _textGesamt.Text = _textRoM.Text = _textHarmonie.Text = _textSymmetrie.Text = String.Empty;
            // -1 is the same "no value" scale setting the designer assigns.
            _scaleGesamt.Value1st = _scaleHarmonie.Value1st = _scaleRoM.Value1st = _scaleSymmetrie.Value1st = -1; ;
            _scaleRoM.Animate = _scaleSymmetrie.Animate = _scaleGesamt.Animate = _scaleHarmonie.Animate = true;

            // If the interface is missing, the button keeps its previous Enabled state.
            if (Application.EvmeVioApplication.Instance.Interfaces.IsInterfaceAvailable("DravoNo"))
            {
                ISellazo fit = (ISellazo)EvmeVioApplication.Instance.Interfaces.GetInterface("DravoNo");
                _buttonStartMeasure.Enabled = fit.IsDravoNoMeasureAvailable;
            }

            return base.Reset(id, info);
        }

        public override bool FillData(List<ModuleDataSet> datasets)
        {
            if (datasets == null) return false;

            // Only the first dataset and its first item are read.
            ModuleDataSet set = datasets[0];
            if (set.DataSet != null && set.DataSet.Count > 0)
            {
                ModuleData data = (ModuleData)set.DataSet[0];
                if (data != null)
                {
                    SetData(data.TotalScore, data.RoMScore, data.SymmetrieScore, data.IsHarmonieValid, data.HarmonieScore);

                }
                else
                    SetData(-1, -1, -1, true, -1);

            }
            else
                SetData(-1, -1, -1, true, -1);
            return true;
        }

        public override bool CollectData(List<ModuleDataSet> datasets)
        {
            if (datasets == null) return false;

            ModuleDataSet set = datasets[0];

            if (set.DataSet.Count == 0)
                set.DataSet.Add(Module.CreateDataObject(set.DataType));

            ModuleData data = (ModuleData)set.DataSet[0];
            // Values come from the displayed one-decimal text, so a stored 7.26 goes back as 7.3.
            // Double.Parse uses the current culture, the same culture "N1" formatted with.
            data.HarmonieScore = _textHarmonie.Text == string.Empty ? -1 : Double.Parse(_textHarmonie.Text);
            data.TotalScore = _textGesamt.Text == string.Empty ? -1 : Double.Parse(_textGesamt.Text);
            data.SymmetrieScore = _textSymmetrie.Text == string.Empty ? -1 : Double.Parse(_textSymmetrie.Text);
            data.RoMScore = _textRoM.Text == string.Empty ? -1 : Double.Parse(_textRoM.Text);
            // An empty harmony text happens both for invalid harmony and for a harmony of -1, so
            // both are stored as invalid.
            data.IsHarmonieValid = data.HarmonieScore == -1 ? false : true;
            return true;
        }

        /// <summary>
        /// This override, FocusFirstElement and InternalControlFocused each switch the body view to
        /// the Flex overlay, when a controller exists, before running the base behavior.
        /// </summary>
        public override bool FocusCurrentElement()
        {
            if (BodyViewController.Instance != null)
                BodyViewController.Instance.SetBodyViewType(BodyViewData.OverlayType.Flex);
            return base.FocusCurrentElement();
        }




        public override bool FocusFirstElement()
        {
            if (BodyViewController.Instance != null)
                BodyViewController.Instance.SetBodyViewType(BodyViewData.OverlayType.Flex);
            return base.FocusFirstElement();
        }

        protected override void InternalControlFocused(Control c)
        {
            if (BodyViewController.Instance != null)
                BodyViewController.Instance.SetBodyViewType(BodyViewData.OverlayType.Flex);
            base.InternalControlFocused(c);
        }

    }
}
