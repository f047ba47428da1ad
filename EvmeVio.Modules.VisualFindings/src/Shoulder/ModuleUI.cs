/*
 * Edits the shoulder finding: three radio buttons pick position 0, 1 or 2, which swaps the preview
 * picture and is reported through ValueChanged along with a free remark. FillData and CollectData
 * move the position and remark between the controls and the first ModuleData of a dataset.
 * PrepareData and SetBodyViewPrintData turn a stored record into body view summary text and
 * overlays. The processData flag silences ValueChanged while the code itself sets controls, so
 * loading or resetting is not reported as an edit.
 */
using System;
using System.Windows.Forms;
using EvmeVio.GUI.Controls;
using System.Drawing;
using EvmeVio.Application;
using EvmeVio.Application.Modules;
using EvmeVio.Application.Globalization;
using EvmeVio.GUI.Controls.BodyView;
using EvmeVio.Application.Broker;

namespace EvmeVio.Modules.VisualFindings.Shoulder
{
    public partial class ModuleUI : EvmeVio.Modules.VisualFindings.Main.GUIBase
    {
        /// <summary>
        /// CollectData saves this value, and the remark handler reports it again because typing
        /// does not change the position.
        /// </summary>
        private int _currentValue;
        /// <summary>
        /// Reset and FillData clear this flag around their control updates, so the handlers still
        /// swap the picture but skip ValueChanged.
        /// </summary>
        private bool processData = true;

        public ModuleUI()
        {
            InitializeComponent();

            // Colors are applied only with a running application outside the designer; otherwise
            // the designer defaults stay.
            if (EvmeVioApplication.Instance != null && !this.DesignMode)
            {
                this.BackColor = GUITools.GetColor(EvmeVioColors.Background);
                _groupSelection.ForeColor =
                _groupText.ForeColor = GUITools.GetColor(EvmeVioColors.EvmeVioCI);
                _groupSelection.BackColor =
                _groupText.BackColor = GUITools.GetColor(EvmeVioColors.Background);
                _radioLeft.ForeColor =
                _radioRight.ForeColor =
                _radioNormal.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            // Replaces the designer's fixed labels with localized strings looked up by this
            // control's type.
            if (EvmeVioApplication.Instance != null)
            {
                _groupSelection.Text = GlobalizationManager.Instance.GetUIString(this.GetType(), "selection");
                _radioNormal.Text = GlobalizationManager.Instance.GetUIString(this.GetType(), "normal");
                _radioLeft.Text = GlobalizationManager.Instance.GetUIString(this.GetType(), "left");
                _radioRight.Text = GlobalizationManager.Instance.GetUIString(this.GetType(), "right");
                _groupText.Text = GlobalizationManager.Instance.GetUIString(this.GetType(), "text");
            }

            base.OnLoad(e);
        }

        private void _radioNormal_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged also fires on the button that loses its check, so only the newly
            // checked button acts.
            if (_radioNormal.Checked)
            {
                _picture.Image = Properties.Resources.gui_schulter_normal;
                _currentValue = 0;
                if(processData)
                    ValueChanged(_currentValue);
            }
        }

        private void _radioLeft_CheckedChanged(object sender, EventArgs e)
        {
            if (_radioLeft.Checked)
            {
                _picture.Image = Properties.Resources.gui_schulter_links_hoch;
                _currentValue = 1;
                if(processData)
                    ValueChanged(_currentValue);
            }
        }

        private void _radioRight_CheckedChanged(object sender, EventArgs e)
        {
            if (_radioRight.Checked)
            {
                _picture.Image = Properties.Resources.gui_schulter_rechts_hoch;
                _currentValue = 2;
                if(processData)
                    ValueChanged(_currentValue);
            }
        }

        /// <summary>
        /// For positions 1 and 2 the male image is used when the current customer's gender is Male
        /// and the F image otherwise; 0 and any other value give no overlay.
        /// </summary>
        protected override Image GetOverlay(int value)
        {
            switch (value)
            {
                case 1:
                    if (ModuleBroker.Instance.CurrentCustomer.Gender == (int)EvmeVio.Application.DataObjects.Customer.GenderType.Male)
                        return EvmeVio.Modules.VisualFindings.Properties.Resources.SchulterLinksHoch;
                    else
                        return EvmeVio.Modules.VisualFindings.Properties.Resources.SchulterLinksHochF;
                case 2:
                    if (ModuleBroker.Instance.CurrentCustomer.Gender == (int)EvmeVio.Application.DataObjects.Customer.GenderType.Male)
                        return EvmeVio.Modules.VisualFindings.Properties.Resources.SchulterRechtsHoch;
                    else
                        return EvmeVio.Modules.VisualFindings.Properties.Resources.SchulterRechtsHochF;
                default:
                    return null;
            }
        }

        public override bool SetBodyViewPrintData(ModuleDataSet dataset, BodyViewData data)
		{
			bool hasData = true;
			// Stays -1 when DataSet is null, empty or its first entry is not a ModuleData, which
			// falls to the default case and deletes the summary.
			int value = -1;
			string remark = "";
            // Only positions 1 and 2 make this true; a normal shoulder still writes a summary with
            // just the remark but returns false.
            bool retVal = false;

			if (dataset.DataSet != null)
				if (dataset.DataSet.Count > 0)
					if (dataset.DataSet[0] is ModuleData)
					{
						value = ((ModuleData)dataset.DataSet[0]).SelectedIndex;
                        remark = ((ModuleData)dataset.DataSet[0]).Zusatz;
					}
            string regionName = "schulter";
            // An empty remark is passed on as null.
            remark = remark == string.Empty ? null : remark;
			switch (value)
			{
				case 0: data.SetSummaryData(regionName, RemarkRegion.Schulter, null, remark); break;
                case 1:
                    data.SetSummaryData(regionName, RemarkRegion.Schulter, GlobalizationManager.Instance.GetUIString(this.GetType(), "sicht1"), remark);
                    retVal |= hasData;
                    break;
                case 2:
                    data.SetSummaryData(regionName, RemarkRegion.Schulter, GlobalizationManager.Instance.GetUIString(this.GetType(), "sicht2"), remark);
                    retVal |= hasData;
                    break;
				default: data.DeleteSummaryData(regionName); break;
			}

            // MergeMap is called for every value, including -1.
            MergeMap(value, data);
            return retVal;
		}

        /// <summary>
        /// Follows the same switch as SetBodyViewPrintData, but writes to a live BodyViewController
        /// and returns nothing.
        /// </summary>
        private void RefreshSummary(int value, string remark, BodyViewController controller)
        {
            string regionName = "schulter";
            remark = remark == string.Empty ? null : remark;
            switch (value)
            {
                case 0: controller.SetSummaryData(regionName, RemarkRegion.Schulter, null, remark); break;
                case 1: controller.SetSummaryData(regionName, RemarkRegion.Schulter, GlobalizationManager.Instance.GetUIString(this.GetType(), "sicht1"), remark); break;
                case 2: controller.SetSummaryData(regionName, RemarkRegion.Schulter, GlobalizationManager.Instance.GetUIString(this.GetType(), "sicht2"), remark); break;
                default: controller.DeleteSummaryData(regionName); break;
            }
        }

        protected override void SetSummaryData(BodyViewController controller, int value)
        {
            // Uses the remark currently in the text box, not the stored one.
            RefreshSummary(value, _textRemarks.Text, controller);
        }

        private void _textRemarks_TextChanged(object sender, EventArgs e)
        {
            // Each edit reports the unchanged position again, since the remark has no value of its
            // own to report.
            if (processData)
                ValueChanged(_currentValue);
        }

        #region interface IModuleControl

        internal void Reset()
        {
            processData = false;

            // Checking Normal still resets the picture through its handler, while the cleared flag
            // keeps ValueChanged silent.
            _radioNormal.Checked = true;
            _textRemarks.Text = "";

            processData = true;
        }

        internal void PrepareData(ModuleDataSet dataset)
        {
            if (dataset.DataSet != null)
            {
                if (dataset.DataSet.Count > 0)
                {
                    ModuleData data = dataset.DataSet[0] as ModuleData;
                    // Unlike FillData, this reports the stored position and remark without
                    // touching the controls.
                    ValueChanged(data.SelectedIndex);
                    RefreshSummary(data.SelectedIndex, data.Zusatz, BodyViewController.Instance);
                }
            }
        }

        internal void FillData(ModuleDataSet dataset)
        {
            if (dataset.DataSet != null)
            {
                if (dataset.DataSet.Count > 0)
                {
                    processData = false;

                    ModuleData data = dataset.DataSet[0] as ModuleData;

                    _textRemarks.Text = data.Zusatz;

                    // For example, index 2 sets Normal and Left false and Right true; an index
                    // outside 0 to 2 leaves no button checked.
                    _radioNormal.Checked = (data.SelectedIndex == 0);
                    _radioLeft.Checked = (data.SelectedIndex == 1);
                    _radioRight.Checked = (data.SelectedIndex == 2);
                    // Assigned directly because the handlers set it only when a button becomes
                    // checked, which does not happen for an out-of-range index.
                    _currentValue = data.SelectedIndex;

                    processData = true;
                }
            }
        }

        internal void CollectData(ModuleDataSet dataset)
        {
            if (dataset.DataSet != null)
            {
                // An empty dataset gets a new record so index 0 exists; a null DataSet is left
                // alone and nothing is collected.
                if (dataset.DataSet.Count == 0)
                    dataset.DataSet.Add(new ModuleData());

                ModuleData data = dataset.DataSet[0] as ModuleData;

                data.Zusatz = _textRemarks.Text;
                data.SelectedIndex = _currentValue;
                // TextForm is cleared on every collect, so only the index and remark are kept.
                data.TextForm = "";
            }
        }

        #endregion

        private void _element_Enter(object sender, EventArgs e)
        {
            // Entering any radio button or the remark box raises the control's focus notification.
            OnGotFocus();
        }
    }
}
