/*
 * Editor control for the leg position, offering three radio buttons: normal, X and O. The chosen
 * button sets a value from 0 to 2, swaps the picture and reports the value through ValueChanged,
 * and any edit of the remark text reports the current value again. FillData and Reset load values
 * with processData turned off, so that setting the controls from code does not report anything.
 * CollectData writes the value and the remark into the first entry of the dataset. PrepareData,
 * SetSummaryData and SetBodyViewPrintData all turn the value into a knee-region summary, using a
 * localized finding for X and O and deleting the entry for any value outside 0 to 2.
 */
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.BodyView;
using System.Drawing;
using System.Windows.Forms;
using EvmeVio.Application.Globalization;
using EvmeVio.Modules.VisualFindings.Properties;
using EvmeVio.Application.Modules;

namespace EvmeVio.Modules.VisualFindings.Legs
{
    /// <summary>
    /// UI-Designelement des Legs-Moduls
    /// </summary>
    public partial class ModuleUI : Main.GUIBase
    {
        /// <summary>
        /// Aktuell angezeigter Wert. 0: normal, 1: X-Stellung, 2: O-Stellung
        /// </summary>
        private int _currentValue;
        /// <summary>
        /// When false, the radio and text handlers still update the picture and _currentValue but
        /// skip ValueChanged. Reset and FillData clear it while they set the controls from code.
        /// </summary>
        private bool processData = true;

        /// <summary>
        /// Konstruktor der UI beim Dialog
        /// </summary>
        public ModuleUI()
        {
            // This must run first, because the statements below change the colors of controls that
            // the designer code creates.
            InitializeComponent();

            // The themed colors are applied only at runtime with an application instance present;
            // otherwise the designer colors stay.
            if (EvmeVio.Application.EvmeVioApplication.Instance != null && !DesignMode)
            {
                this.BackColor = GUITools.GetColor(EvmeVioColors.Background);
                this._groupSelection.ForeColor = this._groupText.ForeColor = GUITools.GetColor(EvmeVioColors.EvmeVioCI);
                this._groupSelection.BackColor = this._groupText.BackColor = GUITools.GetColor(EvmeVioColors.Background);

                this._radioO.ForeColor = this._radioX.ForeColor = this._radioNormal.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
            }
        }

        protected override void OnLoad(System.EventArgs e)
        {
            // The localized captions replace the designer's fixed German texts, but only when an
            // application instance exists.
            if (EvmeVio.Application.EvmeVioApplication.Instance != null)
            {
                this._groupSelection.Text = GlobalizationManager.Instance.GetUIString(this.GetType(), "selection");
                this._radioNormal.Text = GlobalizationManager.Instance.GetUIString(this.GetType(), "normal");
                this._radioX.Text = GlobalizationManager.Instance.GetUIString(this.GetType(), "xbeine");
                this._radioO.Text = GlobalizationManager.Instance.GetUIString(this.GetType(), "obeine");
                this._groupText.Text = GlobalizationManager.Instance.GetUIString(this.GetType(), "text");
            }
            base.OnLoad(e);
        }

        #region Eventhandler
        /// <summary>
        /// Eventhandler bei Normalstellung ausgewählt
        /// </summary>
        private void _radioNormal_CheckedChanged(object sender, System.EventArgs e)
        {
            // CheckedChanged fires for both the button losing its check and the button gaining it.
            // This guard lets only the newly checked button act, so each selection runs once.
            if (this._radioNormal.Checked)
            {
                this._picture.Image = Properties.Resources.gui_beine_normal;
                // The values 0, 1 and 2 match the SelectedIndex values that FillData maps back
                // onto the buttons.
                this._currentValue = 0;
                if (this.processData)
                    this.ValueChanged(this._currentValue);
            }
        }

        /// <summary>
        /// Eventhandler bei X-Stellung ausgewählt
        /// </summary>
        private void _radioX_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this._radioX.Checked)
            {
                this._picture.Image = Properties.Resources.gui_beine_x_beine;
                this._currentValue = 1;
                if (this.processData)
                    this.ValueChanged(this._currentValue);
            }
        }

        /// <summary>
        /// Eventhandler bei O-Stellung ausgewählt
        /// </summary>
        private void _radioO_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this._radioO.Checked)
            {
                this._picture.Image = Properties.Resources.gui_beine_o_beine;
                this._currentValue = 2;
                if (this.processData)
                    this.ValueChanged(this._currentValue);
            }
        }
        #endregion

        /// <summary>
        /// Values 1 (X) and 2 (O) each pick an overlay image, and every other value returns null,
        /// meaning no overlay.
        /// </summary>
        protected override Image GetOverlay(int value)
        {
            switch (value)
            {
                case 1:
                    // Any gender other than Male, including an unset one, gets the "F" image
                    // variant.
                    if (Application.Broker.ModuleBroker.Instance.CurrentCustomer.Gender != (int)EvmeVio.Application.DataObjects.Customer.GenderType.Male)
                        return Resources.BeineXF;
                    else
                        return Resources.BeineX;
                case 2:
                    if (Application.Broker.ModuleBroker.Instance.CurrentCustomer.Gender != (int)EvmeVio.Application.DataObjects.Customer.GenderType.Male)
                        return Resources.BeineOF;
                    else
                        return Resources.BeineO;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Schreibt die Daten in das Drucklayout
        /// </summary>
        public override bool SetBodyViewPrintData(Application.Modules.ModuleDataSet dataset, GUI.Controls.BodyView.BodyViewData data)
        {
            bool result = true;
            // The index stays at -1 when the dataset is empty or its first entry is not a
            // ModuleData, which leads to the default branch and deletes the summary.
            int selectedIndex = -1;
            string zusatz = "";
            bool rvalue = false;

            if (dataset.DataSet != null && dataset.DataSet.Count > 0)
            {
                ModuleData md = dataset.DataSet[0] as ModuleData;
                if (md != null)
                {
                    selectedIndex = md.SelectedIndex;
                    zusatz = md.Zusatz;
                }
            }

            string element = "beine";

            // An empty remark becomes null, so the summary receives no remark rather than an empty
            // one.
            zusatz = zusatz == string.Empty ? null : zusatz;

            switch (selectedIndex)
            {
                case 0:
                    // The normal position writes no finding text and passes only the remark.
                    data.SetSummaryData(element, RemarkRegion.Knie, null, zusatz);
                    break;
                case 1:
                    data.SetSummaryData(element, RemarkRegion.Knie, GlobalizationManager.Instance.GetUIString(this.GetType(), "sicht1"), zusatz);
                    // Because result is always true, the method returns true only for index 1 or
                    // 2. It returns false for 0 and for missing data.
                    rvalue |= result;
                    break;
                case 2:
                    data.SetSummaryData(element, RemarkRegion.Knie, GlobalizationManager.Instance.GetUIString(this.GetType(), "sicht2"), zusatz);
                    rvalue |= result;
                    break;
                default:
                    data.DeleteSummaryData(element);
                    break;
            }

            // MergeMap runs for every index, including -1.
            MergeMap(selectedIndex, data);

            return rvalue;
        }

        /// <summary>
        /// Aktualisiert die Zusammenfassung einer Messung
        /// </summary>
        /// <param name="value">Messwert</param>
        /// <param name="remark">Bemerkung</param>
        /// <param name="controller">BVController</param>
        private void RefreshSummary(int value, string remark, BodyViewController controller)
        {
            string element = "beine";

            // The same empty-to-null rule applies as in the print path.
            remark = remark == string.Empty ? null : remark;

            // This uses the same mapping as SetBodyViewPrintData, but it writes to the live
            // controller it is given rather than to print data.
            switch (value)
            {
                case 0:
                    controller.SetSummaryData(element, RemarkRegion.Knie, null, remark);
                    break;
                case 1:
                    controller.SetSummaryData(element, RemarkRegion.Knie, GlobalizationManager.Instance.GetUIString(this.GetType(), "sicht1"), remark);
                    break;
                case 2:
                    controller.SetSummaryData(element, RemarkRegion.Knie, GlobalizationManager.Instance.GetUIString(this.GetType(), "sicht2"), remark);
                    break;
                default:
                    controller.DeleteSummaryData(element);
                    break;
            }
        }

        protected override void SetSummaryData(GUI.Controls.BodyView.BodyViewController controller, int value)
        {
            // The remark comes from the textbox as it is now, not from the stored Zusatz.
            RefreshSummary(value, this._textRemarks.Text, controller);
        }

        #region Eventhandler
        /// <summary>
        /// Eventhandler bei Änderung des Textes in der Textbox
        /// </summary>
        private void _textRemarks_TextChanged(object sender, System.EventArgs e)
        {
            // The selection is unchanged, but reporting it again lets ValueChanged listeners see
            // the text edit.
            if (this.processData)
                this.ValueChanged(this._currentValue);
        }
        #endregion

        /// <summary>
        /// Zurücksetzen der Daten
        /// </summary>
        internal void Reset()
        {
            processData = false;
            // Checking Normal unchecks the other buttons. Its handler then resets the picture and
            // _currentValue to 0 without reporting, because processData is off.
            this._radioNormal.Checked = true;
            this._textRemarks.Text = "";
            processData = true;
        }

        /// <summary>
        /// Aktualisieren der Visualisierung vor der Anzeige
        /// </summary>
        /// <param name="dataset">Zu benutzender DataSet</param>
        internal void PrepareData(EvmeVio.Application.Modules.ModuleDataSet dataset)
        {
            // Only the first entry is used, and nothing happens when DataSet is null or empty.
            if (dataset.DataSet != null && dataset.DataSet.Count > 0)
            {
                ModuleData md = dataset.DataSet[0] as ModuleData;
                // This call goes straight to ValueChanged, whatever the state of processData.
                ValueChanged(md.SelectedIndex);
                // The summary takes its remark from the stored Zusatz, not from the textbox.
                RefreshSummary(md.SelectedIndex, md.Zusatz, GUI.Controls.BodyView.BodyViewController.Instance);
            }
        }

        /// <summary>
        /// Befüllen des Editors mit Daten aus DataSet
        /// </summary>
        /// <param name="dataset">DataSet aus dem gelesen werden soll</param>
        internal void FillData(EvmeVio.Application.Modules.ModuleDataSet dataset)
        {
            if (dataset.DataSet != null && dataset.DataSet.Count > 0)
            {
                processData = false;
                ModuleData md = dataset.DataSet[0] as ModuleData;
                this._textRemarks.Text = md.Zusatz;
                // Only the button that matches the index ends up checked. An index outside 0 to 2
                // leaves all three unchecked and the picture unchanged.
                this._radioNormal.Checked = md.SelectedIndex == 0;
                this._radioX.Checked = md.SelectedIndex == 1;
                this._radioO.Checked = md.SelectedIndex == 2;
                // This is set directly so that it holds the stored index even when no handler
                // fires, such as for an out-of-range value.
                this._currentValue = md.SelectedIndex;
                processData = true;
            }
        }

        /// <summary>
        /// Sammelt die Werte des Editors im DataSet
        /// </summary>
        /// <param name="dataset">Zu benutzender DataSet</param>
        internal void CollectData(EvmeVio.Application.Modules.ModuleDataSet dataset)
        {
            if (dataset.DataSet != null)
            {
                // An empty list gets a new first entry to fill, while a null DataSet leaves
                // nothing written.
                if (dataset.DataSet.Count == 0)
                    dataset.DataSet.Add(new ModuleData());

                ModuleData md = dataset.DataSet[0] as ModuleData;
                md.Zusatz = this._textRemarks.Text;
                md.SelectedIndex = this._currentValue;
                // TextForm is always stored as an empty string.
                md.TextForm = "";
            }
        }

        /// <summary>
        /// Eventhandler Gotfocus bei RadioButtons und Textbox
        /// </summary>
        private void _element_Enter(object sender, System.EventArgs e)
        {
            // The focus of any radio button or of the textbox is forwarded as focus of this
            // control.
            this.OnGotFocus();
        }
    }
}
