/*
 * Shows the back-check scores (total, core, cervical, upper body and lower body), each as a
 * read-only text box and a scale control, and starts new measurements. FillData takes the first
 * ModuleData entry of the first dataset and hands it to SetData, which moves to the UI thread,
 * fills the text boxes and scales, and copies the text to the summary controller. CollectData
 * works the other way, parsing the text boxes back into the ModuleData, so the text boxes are the
 * state both directions share. A value of -1 means "no value" in every method. The start button
 * calls a broker service, and cancelling the waiting mode ends the measurement through the DravoNo
 * interface.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Broker;
using EvmeVio.Application.Interfaces.DravoNo;
using EvmeVio.Application.Modules;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.BodyView;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.GUI.Controls.Modules;
using EvmeVio.GUI.Style;
using EvmeVio.Localization;
using EvmeVio.Application.Statistics;
using EvmeVio.Modules.MuscleChecks;

namespace EvmeVio.Modules.BackCheck.InterfaceModule
{
    public partial class ModuleUI : ModuleUIBase, IWaitingCanceledListener
    {
        /// <summary>
        /// Has the same signature as SetData so that Invoke can call SetData again on the UI
        /// thread.
        /// </summary>
        private delegate void SetDataDelegate(double score, double core, double cervical, double upperBody, double lowerBody);

        public ModuleUI()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must be set before CollectData runs on an empty dataset, because CollectData uses it to
        /// create the data object.
        /// </summary>
        internal Module Module { get; set; }

        #region IWaitingCanceledListener implementation

        /// <summary>
        /// When the user cancels waiting, the running measurement for the current customer is ended
        /// on the device. Without a DravoNo interface there is nothing to finish.
        /// </summary>
        public void WaitingCanceled()
        {
            if (!EvmeVioApplication.Instance.Interfaces.IsInterfaceAvailable("DravoNo"))
                return;

            // The object registered as "DravoNo" is cast to ISellazo, and the cast throws if it is
            // any other type.
            ISellazo sellazo = (ISellazo)EvmeVioApplication.Instance.Interfaces.GetInterface("DravoNo");
            sellazo.FinishMeasurement(ModuleBroker.Instance.CurrentCustomer.Internal.InternalId);
        }

        #endregion IWaitingCanceledListener implementation

        private void _labelRoM_Click(object sender, EventArgs e)
        {

        }

        internal void ShowWaitingMode()
        {
            // Shows the shared waiting overlay for this control, with the back-check background
            // and status text and an empty second text; ResetWaitingMode removes it.
            EvmeVioUI.Instance.CheckUpController.ShowWaitingMode(this, Properties.Resources.backcheck_bg, "BackCheck Pro Messung ist aktiv", string.Empty);
        }

        internal void ResetWaitingMode()
        {
            EvmeVioUI.Instance.CheckUpController.ResetWaitingMode();
        }

        private void _buttonStartMeasure_Click(object sender, EventArgs e)
        {
            // When no "backcheck.createMeasurement" service is registered, the click does nothing.
            if (!ModuleBroker.Instance.ServiceAvailable("backcheck.createMeasurement"))
                return;

            // The service is stored as an object and cast to a parameterless
            // CreateMeasurementHandler delegate, which is then invoked.
            CreateMeasurementHandler trigger = (CreateMeasurementHandler)ModuleBroker.Instance.GetModuleService("backcheck.createMeasurement");
            trigger();
        }

        public void SetData(double score, double core, double cervical, double upperBody, double lowerBody)
        {
            // check for invoke required
            if (InvokeRequired)
            {
                // Invoke blocks until the UI thread has run SetData with the same arguments. The
                // return stops the rest of the method from running on the calling thread.
                Invoke(new SetDataDelegate(SetData), new object[] { score, core, cervical, upperBody, lowerBody });
                return;
            }

            // disable animation
            _scaleGesamt.Animate = _scaleCervical.Animate = _scaleCore.Animate = _scaleLowerBody.Animate = _scaleUpperBody.Animate = false;

            #region set text field values

            // Only exactly -1 gives an empty field; any other value, negative ones included, is
            // formatted with one decimal in the current culture, so 72.456 becomes "72.5" (or
            // "72,5" in a German culture).
            _textGesamt.Text = (score == -1) ? string.Empty : string.Format("{0:N1}", score);
            _textCore.Text = (core == -1) ? string.Empty : string.Format("{0:N1}", core);
            _textCervical.Text = (cervical == -1) ? string.Empty : string.Format("{0:N1}", cervical);
            _textUpperBody.Text = (upperBody == -1) ? string.Empty : string.Format("{0:N1}", upperBody);
            _textLowerBody.Text = (lowerBody == -1) ? string.Empty : string.Format("{0:N1}", lowerBody);

            #endregion set text field values

            #region set scale data

            // The raw score, -1 included, goes to the converter, so each scale's position comes
            // from the unrounded value while its text box shows the rounded one.
            _scaleGesamt.Value1st = BackCheckScaleConverter.GetScaleIndex(score);
            _scaleCervical.Value1st = BackCheckScaleConverter.GetScaleIndex(cervical);
            _scaleCore.Value1st = BackCheckScaleConverter.GetScaleIndex(core);
            _scaleUpperBody.Value1st = BackCheckScaleConverter.GetScaleIndex(upperBody);
            _scaleLowerBody.Value1st = BackCheckScaleConverter.GetScaleIndex(lowerBody);

            #endregion set scale data

            // reenable animation
            _scaleGesamt.Animate = _scaleCervical.Animate = _scaleCore.Animate = _scaleLowerBody.Animate = _scaleUpperBody.Animate = true;

            // The summary gets the formatted text, not the doubles, so it shows the same rounding
            // and the same empty entries as the text boxes.
            SetSummaryData(_textGesamt.Text, _textCore.Text, _textCervical.Text, _textUpperBody.Text, _textLowerBody.Text);
        }

        private void SetSummaryData(string score, string core, string cervical, string upperBody, string lowerBody)
        {
            if (EvmeVioUI.Instance != null && EvmeVioUI.Instance.SummaryController != null)
            {
                // Empty strings become null, so a missing score clears its summary entry instead
                // of storing blank text.
                EvmeVioUI.Instance.SummaryController.SetValue("BACKCHECK_Lower", string.IsNullOrEmpty(lowerBody) ? null : lowerBody);
                EvmeVioUI.Instance.SummaryController.SetValue("BACKCHECK_Upper", string.IsNullOrEmpty(upperBody) ? null : upperBody);
                EvmeVioUI.Instance.SummaryController.SetValue("BACKCHECK_Cervical", string.IsNullOrEmpty(cervical) ? null : cervical);
                EvmeVioUI.Instance.SummaryController.SetValue("BACKCHECK_Core", string.IsNullOrEmpty(core) ? null : core);
                EvmeVioUI.Instance.SummaryController.SetValue("BACKCHECK_Complete", string.IsNullOrEmpty(score) ? null : score);
            }
        }

        #region interface implementation

        /// <summary>
        /// Clears every field and scale to the -1 "no value" state and refreshes the start button
        /// from the device's availability. When the DravoNo interface is missing, the button keeps
        /// its previous enabled state.
        /// </summary>
        public override bool Reset(string id, ModuleInfo info)
        {
            // disable animation
            _scaleGesamt.Animate = _scaleCervical.Animate = _scaleCore.Animate = _scaleLowerBody.Animate = _scaleUpperBody.Animate = false;

            // clear text fields
            _textGesamt.Text = _textUpperBody.Text = _textCervical.Text = _textLowerBody.Text = _textCore.Text = string.Empty;

            // clear scales
            _scaleGesamt.Value1st = _scaleLowerBody.Value1st = _scaleCervical.Value1st = _scaleUpperBody.Value1st = _scaleCore.Value1st = -1;

            // reenable animation
            _scaleGesamt.Animate = _scaleCervical.Animate = _scaleCore.Animate = _scaleLowerBody.Animate = _scaleUpperBody.Animate = true;

            if (EvmeVioApplication.Instance.Interfaces.IsInterfaceAvailable("DravoNo"))
            {
                ISellazo sellazo = (ISellazo)EvmeVioApplication.Instance.Interfaces.GetInterface("DravoNo");
                _buttonStartMeasure.Enabled = sellazo.IsBackCheckMeasureAvailable;
            }

            // Passing null for all five values clears every back-check summary entry.
            SetSummaryData(null, null, null, null, null);

            // call base "Reset"
            return base.Reset(id, info);
        }

        /// <summary>
        /// Returns false only for a null list. It expects at least one dataset and reads only the
        /// first one and that dataset's first entry. A null or empty DataSet shows -1 everywhere
        /// and still returns true.
        /// </summary>
        public override bool FillData(List<ModuleDataSet> datasets)
        {
            // check for valid data
            if (datasets == null)
                return false;

            // get first data container
            ModuleDataSet dataset = datasets[0];

            // initialize data
            if (dataset.DataSet != null && dataset.DataSet.Count > 0)
            {
                // retrieve data object
                ModuleData md = (ModuleData)dataset.DataSet[0];

                // A null first entry is treated like missing data and clears the display.
                if (md != null)
                {
                    SetData(md.TotalScore, md.CoreScore, md.CervicalScore, md.UpperBodyScore, md.LowerBodyScore);
                }
                else
                {
                    SetData(-1, -1, -1, -1, -1);
                }
            }
            else
            {
                SetData(-1, -1, -1, -1, -1);
            }

            // return
            return true;
        }


        /// <summary>
        /// Rebuilds the scores from the text boxes, so stored values carry the one-decimal rounding
        /// from SetData: 72.456 shown as "72.5" is saved as 72.5. An empty field saves -1. When the
        /// first dataset has no entry, Module creates one.
        /// </summary>
        public override bool CollectData(List<ModuleDataSet> datasets)
        {
            // check for valid data
            if (datasets == null)
                return false;

            // get first data container
            ModuleDataSet dataset = datasets[0];

            // create single data set if not existing
            if (dataset.DataSet.Count == 0)
                dataset.DataSet.Add(Module.CreateDataObject(dataset.DataType));

            // retrieve data object
            ModuleData md = (ModuleData)dataset.DataSet[0];

            // set data object
            md.CoreScore = _textCore.Text == string.Empty ? -1 : Double.Parse(_textCore.Text);
            // Double.Parse uses the current culture, the same one string.Format used, so the shown
            // text parses back under the same culture.
            md.TotalScore = _textGesamt.Text == string.Empty ? -1 : Double.Parse(_textGesamt.Text);
            md.UpperBodyScore = _textUpperBody.Text == string.Empty ? -1 : Double.Parse(_textUpperBody.Text);
            md.LowerBodyScore = _textLowerBody.Text == string.Empty ? -1 : Double.Parse(_textLowerBody.Text);
            md.CervicalScore = _textCervical.Text == string.Empty ? -1 : Double.Parse(_textCervical.Text);

            // return
            return true;
        }


        /// <summary>
        /// Each focus path first switches the body view to the Power overlay, if a controller
        /// exists, and then lets the base class move the focus.
        /// </summary>
        public override bool FocusCurrentElement()
        {
            if (BodyViewController.Instance != null)
                BodyViewController.Instance.SetBodyViewType(BodyViewData.OverlayType.Power);

            return base.FocusCurrentElement();
        }


        public override bool FocusFirstElement()
        {
            if (BodyViewController.Instance != null)
                BodyViewController.Instance.SetBodyViewType(BodyViewData.OverlayType.Power);

            return base.FocusFirstElement();
        }


        /// <summary>
        /// Also covers focus that reaches a child control directly, so the Power overlay is shown
        /// however focus enters the module.
        /// </summary>
        protected override void InternalControlFocused(Control c)
        {
            if (BodyViewController.Instance != null)
                BodyViewController.Instance.SetBodyViewType(BodyViewData.OverlayType.Power);

            base.InternalControlFocused(c);
        }



        /// <summary>
        /// Disposes the designer's component container before the base control disposes itself and
        /// its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion interface implementation
    }
}
