/*
 * Drives the pelvis position panel: three radio buttons choose the value 0, 1 or 2, swap the
 * preview picture and report the value through ValueChanged, and edits to the remarks box report
 * the current value again. The value and the remark become a summary entry under the key "becken"
 * for the hip region, written either to a print BodyViewData or to the live BodyViewController.
 * FillData copies the first stored Hip ModuleData record into the controls, and CollectData writes
 * the controls back into that record, creating it when the set is empty. The processData flag is
 * cleared while the code sets controls itself, so those changes are not reported as user edits.
 */
using System;
using System.Windows.Forms;
using EvmeVio.Application.Broker;
using EvmeVio.Application.Database;
using EvmeVio.Application.Modules;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.BodyView;
using EvmeVio.Modules.RequiredModules;

namespace EvmeVio.Modules.VisualFindings.Hip
{
    public partial class ModuleUI : EvmeVio.Modules.VisualFindings.Main.GUIBase
    {
        /// <summary>
        /// The last chosen position (0 Normal, 1 left low, 2 right low), which CollectData stores
        /// as SelectedIndex.
        /// </summary>
        private int _currentValue;
        /// <summary>
        /// When false, control events still change the picture and _currentValue but skip
        /// ValueChanged.
        /// </summary>
        private bool processData = true;

        public ModuleUI()
        {
            InitializeComponent();
			// Colors come from the running application, so they are skipped in the designer or
			// when there is no application instance.
			if (EvmeVio.Application.EvmeVioApplication.Instance != null && !DesignMode)
			{
				BackColor = GUITools.GetColor(EvmeVioColors.Background);
				_groupSelection.ForeColor = _groupText.ForeColor = GUITools.GetColor(EvmeVioColors.EvmeVioCI);
				_groupSelection.BackColor = _groupText.BackColor = GUITools.GetColor(EvmeVioColors.Background);
				_radioLeft.ForeColor = _radioRight.ForeColor = _radioNormal.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
			}
        }
        #region AbstractModule Implementations
		protected override void OnLoad(EventArgs e)
		{
			if (EvmeVio.Application.EvmeVioApplication.Instance != null)
			{
				_groupSelection.Text = Application.Globalization.GlobalizationManager.Instance.GetUIString(this.GetType(), "selection");
				_radioNormal.Text = Application.Globalization.GlobalizationManager.Instance.GetUIString(this.GetType(), "normal");
				_radioLeft.Text = Application.Globalization.GlobalizationManager.Instance.GetUIString(this.GetType(), "left");
				_radioRight.Text = Application.Globalization.GlobalizationManager.Instance.GetUIString(this.GetType(), "right");
				_groupText.Text = Application.Globalization.GlobalizationManager.Instance.GetUIString(this.GetType(), "text");
			}

            base.OnLoad(e);
        }

		/// <summary>
		/// Each radio handler acts only when its button becomes checked; the button losing its
		/// check also raises CheckedChanged but is ignored, so one switch reports one value.
		/// </summary>
		private void _radioNormal_CheckedChanged(object sender, EventArgs e)
		{
			if (_radioNormal.Checked)
			{
				_picture.Image = EvmeVio.Modules.VisualFindings.Properties.Resources.gui_becken_normal;
				_currentValue = 0;
				if (processData) ValueChanged(_currentValue);
			}
		}

		private void _radioLeft_CheckedChanged(object sender, EventArgs e)
		{
			if (_radioLeft.Checked)
			{
                _picture.Image = EvmeVio.Modules.VisualFindings.Properties.Resources.gui_becken_links_tief;
				_currentValue = 1;
				if (processData) ValueChanged(_currentValue);
			}
		}

		private void _radioRight_CheckedChanged(object sender, EventArgs e)
		{
			if (_radioRight.Checked)
			{
                _picture.Image = EvmeVio.Modules.VisualFindings.Properties.Resources.gui_becken_rechts_tief;
				_currentValue = 2;
				if (processData) ValueChanged(_currentValue);
			}
		}

		/// <summary>
		/// A Gender other than 0 picks the F image variants; value 0 and any value other than 1 or
		/// 2 give no overlay.
		/// </summary>
		protected override System.Drawing.Image GetOverlay(int value)
		{
			switch (value)
			{
				case 1:
					if (ModuleBroker.Instance.CurrentCustomer.Gender != 0)
						return EvmeVio.Modules.VisualFindings.Properties.Resources.BeckenLinksTiefF;
					return EvmeVio.Modules.VisualFindings.Properties.Resources.BeckenLinksTief;
				case 2:
					if (ModuleBroker.Instance.CurrentCustomer.Gender != 0)
						return EvmeVio.Modules.VisualFindings.Properties.Resources.BeckenRechtsTiefF;
					return EvmeVio.Modules.VisualFindings.Properties.Resources.BeckenRechtsTief;
				default:
					return null;
			}
		}

		/// <summary>
		/// Reads the first stored record, not the controls. With no record, number stays -1 and the
		/// default branch deletes the "becken" entry. Returns true only for 1 and 2, where a
		/// finding text is set; 0 keeps only the remark and returns false.
		/// </summary>
		public override bool SetBodyViewPrintData(ModuleDataSet dataset, BodyViewData data)
		{
			bool retVal = true;
			int number = -1;
			string remark = "";
			bool result = false;
			if (dataset.DataSet != null && dataset.DataSet.Count > 0)
			{
				EvmeVio.Modules.VisualFindings.Hip.ModuleData dbdata = dataset.DataSet[0] as EvmeVio.Modules.VisualFindings.Hip.ModuleData;
				if (dbdata != null)
				{
					number = dbdata.SelectedIndex;
					remark = dbdata.Zusatz;
				}
			}

			string key = "becken";
			// An empty remark is passed on as null, so SelectedIndex 0 with Zusatz "" gives
			// SetSummaryData("becken", Huefte, null, null).
			remark = remark == string.Empty ? null : remark;
			switch (number)
			{
				case 0:
					data.SetSummaryData(key, RemarkRegion.Huefte, null, remark);
					break;
				case 1:
					data.SetSummaryData(key, RemarkRegion.Huefte, EvmeVio.Application.Globalization.GlobalizationManager.Instance.GetUIString(this.GetType(), "sicht1"), remark);
					result |= retVal;
					break;
				case 2:
					data.SetSummaryData(key, RemarkRegion.Huefte, EvmeVio.Application.Globalization.GlobalizationManager.Instance.GetUIString(this.GetType(), "sicht2"), remark);
					result |= retVal;
					break;
				default:
					data.DeleteSummaryData(key);
					break;
			}
			// Runs for every number, including -1 when no record was read.
			this.MergeMap(number, data);
			return result;
		}

		/// <summary>
		/// Uses the same switch as SetBodyViewPrintData but writes to the live controller, so a new
		/// position has to be added in both places.
		/// </summary>
		private void RefreshSummary(int value, string remark, BodyViewController controller)
		{
			string key = "becken";
			remark = remark == string.Empty ? null : remark;
			switch (value)
			{
				case 0:
					controller.SetSummaryData(key, RemarkRegion.Huefte, null, remark);
					break;
				case 1:
					controller.SetSummaryData(key, RemarkRegion.Huefte, EvmeVio.Application.Globalization.GlobalizationManager.Instance.GetUIString(this.GetType(), "sicht1"), remark);
					break;
				case 2:
					controller.SetSummaryData(key, RemarkRegion.Huefte, EvmeVio.Application.Globalization.GlobalizationManager.Instance.GetUIString(this.GetType(), "sicht2"), remark);
					break;
				default:
                    controller.DeleteSummaryData(key);
					break;
			}
		}
		protected override void SetSummaryData(BodyViewController controller, int value)
		{
			// Uses the remark currently typed in the box, not the stored one.
			RefreshSummary(value, _textRemarks.Text, controller);
		}

		private void _textRemarks_TextChanged(object sender, EventArgs e)
		{
			// The remark has no value of its own, so an edit sends the unchanged position value
			// again.
			if (processData) ValueChanged(_currentValue);
		}

        /// <summary>
        /// Returns to Normal with an empty remark and reports neither change. If Normal was not
        /// already checked, its handler still resets the picture and sets _currentValue to 0.
        /// </summary>
        internal void Reset()
		{
			processData = false;
			_radioNormal.Checked = true;
			_textRemarks.Text = "";
			processData = true;
		}

        /// <summary>
        /// Sends the stored position and remark out without touching the controls; the first record
        /// has to be a Hip ModuleData, because dbdata is used without a check.
        /// </summary>
        internal void PrepareData(EvmeVio.Application.Modules.ModuleDataSet dataset)
        {
            if (dataset.DataSet != null && dataset.DataSet.Count > 0)
            {
                EvmeVio.Modules.VisualFindings.Hip.ModuleData dbdata = dataset.DataSet[0] as EvmeVio.Modules.VisualFindings.Hip.ModuleData;
                ValueChanged(dbdata.SelectedIndex);
                RefreshSummary(dbdata.SelectedIndex, dbdata.Zusatz, EvmeVio.GUI.Controls.BodyView.BodyViewController.Instance);

            }
        }

        internal void FillData(EvmeVio.Application.Modules.ModuleDataSet dataset)
		{
			if (dataset.DataSet != null && dataset.DataSet.Count > 0)
			{
				// Events are muted while the controls are set. An index outside 0..2 unchecks all
				// three buttons, yet _currentValue still takes that index.
				processData = false;
                EvmeVio.Modules.VisualFindings.Hip.ModuleData dbdata = dataset.DataSet[0] as EvmeVio.Modules.VisualFindings.Hip.ModuleData;
				_textRemarks.Text = dbdata.Zusatz;
				_radioNormal.Checked = dbdata.SelectedIndex == 0;
				_radioLeft.Checked = dbdata.SelectedIndex == 1;
				_radioRight.Checked = dbdata.SelectedIndex == 2;
                // Set here directly, because the handlers do not run for a button that was already
                // checked.
                _currentValue = dbdata.SelectedIndex;
				processData = true;
			}
        }

		internal void CollectData(EvmeVio.Application.Modules.ModuleDataSet dataset)
		{
			// Only the first record is written, and a null DataSet is left unchanged.
			if (dataset.DataSet != null)
			{
				if (dataset.DataSet.Count == 0)
					dataset.DataSet.Add(new EvmeVio.Modules.VisualFindings.Hip.ModuleData());
				EvmeVio.Modules.VisualFindings.Hip.ModuleData data = dataset.DataSet[0] as EvmeVio.Modules.VisualFindings.Hip.ModuleData;
				data.Zusatz = _textRemarks.Text;
				data.SelectedIndex = _currentValue;
				data.TextForm = "";
			}
        }

		/// <summary>
		/// Focus entering any input control is forwarded to the panel's OnGotFocus.
		/// </summary>
		private void _element_Enter(object sender, EventArgs e)
		{
			this.OnGotFocus();
		}
		#endregion
    }
}
