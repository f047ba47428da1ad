/*
 * Edits the feet finding of a form: one radio group picks a foot position coded 0 to 5, a second
 * picks an anomaly coded 0 to 2, and a text box holds remarks. Each CheckedChanged handler updates
 * the picture and _currentValue or _currentAnomalie, and most report the position through
 * ValueChanged only while processData is true. The SetSummaryData override turns both codes and
 * the remark into the "fuesse" summary text through RefreshSummary. FillData and Reset set the
 * controls with processData off, CollectData writes the state back into the first dataset entry,
 * and SetBodyViewPrintData builds the same text from a stored record.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.Application.Globalization;
using EvmeVio.Application.Modules;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.BodyView;

namespace EvmeVio.Modules.VisualFindings.Feet {
    public partial class ModuleUI : Main.GUIBase {
        /// <summary>
        /// Anomaly code: 0 for _radioKeine, 1 for _radioHalluxValgus, 2 for _radioDigitus. It is
        /// stored as SelectedAnomalie and read by SetSummaryData.
        /// </summary>
        private int _currentAnomalie;
        /// <summary>
        /// Position code: 0 for _radioNormal, then 1 to 5 for _radioSpitzfuss, _radioHackenfuss,
        /// _radioSichelfuss, _radioKnickSenkfuss and _radioSpreizfuss. It is stored as
        /// SelectedIndex and passed to ValueChanged.
        /// </summary>
        private int _currentValue;
        /// <summary>
        /// Cleared while Reset and FillData set controls in code. Handlers that test it then only
        /// update the codes and the picture and do not call ValueChanged.
        /// </summary>
        private bool processData = true;

#region Constructor
        public ModuleUI() {
            InitializeComponent();

            // Colors come from the running application. With no instance, or in the designer, the
            // designer's colors stay.
            if ((EvmeVioApplication.Instance != null) && (!this.DesignMode)) {
                BackColor = GUITools.GetColor(EvmeVioColors.Background);

                _groupSelection.ForeColor = _groupText.ForeColor = _groupAnomalien.ForeColor = GUITools.GetColor(EvmeVioColors.EvmeVioCI);
                _groupSelection.BackColor = _groupText.BackColor = _groupAnomalien.BackColor = GUITools.GetColor(EvmeVioColors.Background);

                _radioHackenfuss.ForeColor = _radioKnickSenkfuss.ForeColor = _radioNormal.ForeColor = _radioSichelfuss.ForeColor = _radioSpitzfuss.ForeColor = _radioSpreizfuss.ForeColor = _radioDigitus.ForeColor =
                    _radioHalluxValgus.ForeColor = _radioKeine.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
            }
        }

        /// <summary>
        /// Replaces the designer's fixed captions with localized strings looked up by this type and
        /// a key. The captions are set before base.OnLoad runs.
        /// </summary>
        protected override void OnLoad(EventArgs e) {
            if (EvmeVioApplication.Instance != null) {
                _groupSelection.Text = GlobalizationManager.Instance.GetUIString(GetType(), "selection");

                _radioNormal.Text = GlobalizationManager.Instance.GetUIString(GetType(), "normal");
                _radioSpitzfuss.Text = GlobalizationManager.Instance.GetUIString(GetType(), "spitzfuss");
                _radioHackenfuss.Text = GlobalizationManager.Instance.GetUIString(GetType(), "hackenfuss");
                _radioSichelfuss.Text = GlobalizationManager.Instance.GetUIString(GetType(), "sichelfuss");
                _radioKnickSenkfuss.Text = GlobalizationManager.Instance.GetUIString(GetType(), "knicksenkfuss");
                _radioSpreizfuss.Text = GlobalizationManager.Instance.GetUIString(GetType(), "spreizfuss");

                _groupAnomalien.Text = GlobalizationManager.Instance.GetUIString(GetType(), "anomalien");

                _radioKeine.Text = GlobalizationManager.Instance.GetUIString(GetType(), "keine");
                _radioHalluxValgus.Text = GlobalizationManager.Instance.GetUIString(GetType(), "hallux");
                _radioDigitus.Text = GlobalizationManager.Instance.GetUIString(GetType(), "digitus");

                _groupText.Text = GlobalizationManager.Instance.GetUIString(GetType(), "text");
            }

            base.OnLoad(e);
        }
#endregion

#region GUI Event Handlers
        /// <summary>
        /// Each position handler acts only for the button that became checked, because
        /// CheckedChanged also fires on the button that loses its check. It shows that position's
        /// picture and sets its code, 1 here.
        /// </summary>
        private void _radioSpitzfuss_CheckedChanged(object sender, EventArgs e) {
            if (_radioSpitzfuss.Checked) {
                _picture.Image = Properties.Resources.gui_fuss_spitzfuss;

                _currentValue = 1;

                if (processData) {
                    ValueChanged(_currentValue);
                }
            }
        }

        private void _radioHackenfuss_CheckedChanged(object sender, EventArgs e) {
            if (_radioHackenfuss.Checked) {
                _picture.Image = Properties.Resources.gui_fuss_hackenfuss;

                _currentValue = 2;

                if (processData) {
                    ValueChanged(_currentValue);
                }
            }
        }

        private void _radioSichelfuss_CheckedChanged(object sender, EventArgs e) {
            if (_radioSichelfuss.Checked) {
                _picture.Image = Properties.Resources.gui_fuss_sichelfuss;

                _currentValue = 3;

                if (processData) {
                    ValueChanged(_currentValue);
                }
            }
        }

        private void _radioKnickSenkfuss_CheckedChanged(object sender, EventArgs e) {
            if (_radioKnickSenkfuss.Checked) {
                _picture.Image = Properties.Resources.gui_fuss_knicksenkfuss;

                _currentValue = 4;

                if (processData) {
                    ValueChanged(_currentValue);
                }
            }
        }

        private void _radioSpreizfuss_CheckedChanged(object sender, EventArgs e) {
            if (_radioSpreizfuss.Checked) {
                _picture.Image = Properties.Resources.gui_fuss_spreizfuss;

                _currentValue = 5;

                if (processData) {
                    ValueChanged(_currentValue);
                }
            }
        }

        /// <summary>
        /// Normal has no picture of its own. The picture follows the checked anomaly, and with
        /// Keine none is shown.
        /// </summary>
        private void _radioNormal_CheckedChanged(object sender, EventArgs e) {
            if (_radioNormal.Checked) {
                _currentValue = 0;
                if (_radioDigitus.Checked) {
                    _picture.Image = Properties.Resources.gui_fuss_digitus;
                }
                else if (_radioHalluxValgus.Checked) {
                    _picture.Image = Properties.Resources.gui_fuss_hallux_valgus;
                }
                else {
                    _picture.Image = null;
                }
                ValueChanged(_currentValue);
            }
        }
#endregion

        /// <summary>
        /// No overlay image is supplied for any value.
        /// </summary>
        protected override Image GetOverlay(int value) {
            return null;
        }

        /// <summary>
        /// Builds the printed summary from the stored record rather than from the controls. left
        /// holds SelectedIndex and fills rightText, and right holds SelectedAnomalie and fills
        /// leftText. result never changes from true, so any matching finding case sets
        /// pasForeground. The method returns true exactly when the index is 1 to 5 or the anomaly
        /// is 1 or 2.
        /// </summary>
        public override bool SetBodyViewPrintData(Application.Modules.ModuleDataSet dataset, BodyViewData data) {
            bool result = true;
            int left = -1;
            int right = -1;
            string zusatzText = "";
            bool pasForeground = false;
            string key;
            string leftText;
            string rightText;
            string panelText;

            // With no record both codes stay -1. No anomaly case matches and the position switch
            // takes its default, so the entry is deleted and the method returns false.
            if (dataset.DataSet != null) {
                if (dataset.DataSet.Count > 0) {
                    ModuleData fussDs = dataset.DataSet[0] as ModuleData;
                    if (fussDs != null) {
                        left = fussDs.SelectedIndex;
                        right = fussDs.SelectedAnomalie;
                        zusatzText = fussDs.Zusatz;
                    }
                }
            }

            key = "fuesse";
            // An empty remark is passed on as null. A null Zusatz also stays null.
            zusatzText = zusatzText == String.Empty ? null : zusatzText;

            leftText = null;

            switch (right) {
                case 0:
                    leftText = null;
                    break;
                // leftText is null at this point, so += yields just the looked-up string.
                case 1:
                    leftText += GlobalizationManager.Instance.GetUIString(GetType(), "sicht1");
                    pasForeground |= result;
                    break;
                case 2:
                    leftText += GlobalizationManager.Instance.GetUIString(GetType(), "sicht2");
                    pasForeground |= result;
                    break;
            }

            rightText = null;

            switch (left) {
                case 0:
                    rightText = null;
                    break;
                case 1:
                    rightText = GlobalizationManager.Instance.GetUIString(GetType(), "sicht3");
                    pasForeground |= result;
                    break;
                case 2:
                    rightText = GlobalizationManager.Instance.GetUIString(GetType(), "sicht4");
                    pasForeground |= result;
                    break;
                case 3:
                    rightText = GlobalizationManager.Instance.GetUIString(GetType(), "sicht5");
                    pasForeground |= result;
                    break;
                case 4:
                    rightText = GlobalizationManager.Instance.GetUIString(GetType(), "sicht6");
                    pasForeground |= result;
                    break;
                case 5:
                    rightText = GlobalizationManager.Instance.GetUIString(GetType(), "sicht7");
                    pasForeground |= result;
                    break;
                // Any index outside 0 to 5, including -1 when there is no record, deletes the
                // summary entry for the key. The SetSummaryData call below still runs afterwards
                // with the computed text.
                default:
                    data.DeleteSummaryData(key);
                    break;
            }

            panelText = null;
            // Joins the two texts with a line break. Example: anomaly 1 and index 2 give the
            // sicht1 text, a newline, then the sicht4 text. With only an index the panel is just
            // its text. With only an anomaly the panel ends in the newline, because appending null
            // adds nothing. With neither, panelText stays null.
            if (leftText != null || rightText != null) {
                panelText = leftText == null ? "" : leftText;
                if (panelText != String.Empty) {
                    panelText += "\n";
                }
                panelText += rightText;
            }
            data.SetSummaryData(key, RemarkRegion.Fuesse, panelText, zusatzText);

            return pasForeground;
        }

        /// <summary>
        /// Live counterpart of SetBodyViewPrintData. It uses the same mapping of anomaly to sicht1
        /// and sicht2 and of position to sicht3 through sicht7, the same joining and the same key.
        /// It writes to a BodyViewController and returns nothing.
        /// </summary>
        private void RefreshSummary(int value, int anomalie, string remark, BodyViewController controller) {
            string key = "fuesse";
            remark = remark == String.Empty ? null : remark;

            // Region Left
            string sectionLeftText = null;

            switch (anomalie) {
                case 0:
                    sectionLeftText = null;
                    break;
                case 1:
                    sectionLeftText += GlobalizationManager.Instance.GetUIString(GetType(), "sicht1");
                    break;
                case 2:
                    sectionLeftText += GlobalizationManager.Instance.GetUIString(GetType(), "sicht2");
                    break;
            }

            // Region Right
            string sectionRightText = null;

            switch (value) {
                case 0:
                    sectionRightText = null;
                    break;
                case 1:
                    sectionRightText = GlobalizationManager.Instance.GetUIString(GetType(), "sicht3");
                    break;
                case 2:
                    sectionRightText = GlobalizationManager.Instance.GetUIString(GetType(), "sicht4");
                    break;
                case 3:
                    sectionRightText = GlobalizationManager.Instance.GetUIString(GetType(), "sicht5");
                    break;
                case 4:
                    sectionRightText = GlobalizationManager.Instance.GetUIString(GetType(), "sicht6");
                    break;
                case 5:
                    sectionRightText = GlobalizationManager.Instance.GetUIString(GetType(), "sicht7");
                    break;
                // An unknown position code removes the controller's entry for the key. The
                // SetSummaryData call at the end still follows.
                default:
                    controller.DeleteSummaryData(key);
                    break;
            }

            // Section
            string panelText = null;
            if (sectionLeftText != null || sectionRightText != null) {
                panelText = sectionLeftText == null ? "" : sectionLeftText;
                if (panelText != String.Empty) {
                    panelText += "\n";
                }
                panelText += sectionRightText;
            }
            controller.SetSummaryData(key, RemarkRegion.Fuesse, panelText, remark);
        }

        /// <summary>
        /// Combines the position code passed in with the current anomaly code and the live remark
        /// text.
        /// </summary>
        protected override void SetSummaryData(BodyViewController controller, int value) {
            RefreshSummary(value, _currentAnomalie, _textRemarks.Text, controller);
        }

        /// <summary>
        /// Remark edits report the current position code again, since the remark has no code of its
        /// own.
        /// </summary>
        private void _textRemarks_TextChanged(object sender, EventArgs e) {
            if (processData) {
                ValueChanged(_currentValue);
            }
        }

        /// <summary>
        /// Anomaly handlers store their code and report the position code. The picture changes only
        /// while Normal is checked, because any other position shows its own picture.
        /// </summary>
        private void radioButton1_CheckedChanged(object sender, EventArgs e) {
            if (_radioKeine.Checked) {
                _currentAnomalie = 0;

                if (processData) {
                    ValueChanged(_currentValue);
                }
                if (_radioNormal.Checked) {
                    _picture.Image = null;
                }
            }
        }

        private void _radioHalluxValgus_CheckedChanged(object sender, EventArgs e) {
            if (_radioHalluxValgus.Checked) {
                _currentAnomalie = 1;

                if (processData) {
                    ValueChanged(_currentValue);
                }
                if (_radioNormal.Checked) {
                    _picture.Image = Properties.Resources.gui_fuss_hallux_valgus;
                }
            }
        }

        private void radioButton3_CheckedChanged(object sender, EventArgs e) {
            if (_radioDigitus.Checked) {
                _currentAnomalie = 2;

                if (processData) {
                    ValueChanged(_currentValue);
                }
                if (_radioNormal.Checked) {
                    _picture.Image = Properties.Resources.gui_fuss_digitus;
                }
            }
        }

        /// <summary>
        /// Refreshes the shared controller's summary straight from the first stored record and
        /// leaves the controls untouched. It does nothing when there is no record.
        /// </summary>
        internal void PrepareData(Application.Modules.ModuleDataSet dataset) {
            if (dataset.DataSet != null) {
                if (dataset.DataSet.Count > 0) {
                    ModuleData fussDs = dataset.DataSet[0] as ModuleData;
                    RefreshSummary(fussDs.SelectedIndex, fussDs.SelectedAnomalie, fussDs.Zusatz, BodyViewController.Instance);
                }
            }
        }

        /// <summary>
        /// Restores the designer defaults, Normal and Keine checked with an empty remark, while
        /// processData is off.
        /// </summary>
        internal void Reset() {
            processData = false;

            _radioNormal.Checked = true;
            _radioKeine.Checked = true;
            _textRemarks.Text = "";

            processData = true;
        }
        /// <summary>
        /// Loads the first record into the controls with processData off. Each button is set to
        /// whether its code matches, so a code out of range leaves no button in that group checked.
        /// The anomaly buttons are set after the position buttons, so their handlers see the final
        /// Normal state when they choose the picture.
        /// </summary>
        internal void FillData(Application.Modules.ModuleDataSet dataset) {
            if (dataset.DataSet != null) {
                if (dataset.DataSet.Count > 0) {
                    processData = false;

                    ModuleData fussDs = dataset.DataSet[0] as ModuleData;
                    _textRemarks.Text = fussDs.Zusatz;

                    _radioNormal.Checked = fussDs.SelectedIndex == 0;
                    _radioSpitzfuss.Checked = fussDs.SelectedIndex == 1;
                    _radioHackenfuss.Checked = fussDs.SelectedIndex == 2;
                    _radioSichelfuss.Checked = fussDs.SelectedIndex == 3;
                    _radioKnickSenkfuss.Checked = fussDs.SelectedIndex == 4;
                    _radioSpreizfuss.Checked = fussDs.SelectedIndex == 5;
                    _currentValue = fussDs.SelectedIndex;

                    _radioKeine.Checked = fussDs.SelectedAnomalie == 0;
                    _radioHalluxValgus.Checked = fussDs.SelectedAnomalie == 1;
                    _radioDigitus.Checked = fussDs.SelectedAnomalie == 2;
                    _currentAnomalie = fussDs.SelectedAnomalie;
                    _currentValue = fussDs.SelectedIndex;

                    processData = true;
                }
            }
        }

        /// <summary>
        /// Writes the current UI state into the first record, creating one when the list is empty.
        /// TextForm is always set to an empty string. With a null list nothing is stored.
        /// </summary>
        internal void CollectData(Application.Modules.ModuleDataSet dataset) {
            if (dataset.DataSet != null) {
                if (dataset.DataSet.Count == 0) {
                    dataset.DataSet.Add(new ModuleData());
                }

                ModuleData fussDs = dataset.DataSet[0] as ModuleData;
                fussDs.Zusatz = _textRemarks.Text;
                fussDs.SelectedIndex = _currentValue;
                fussDs.SelectedAnomalie = _currentAnomalie;
                fussDs.TextForm = "";
            }
        }

        /// <summary>
        /// The Enter events of every control, and of the form itself, all lead to OnGotFocus.
        /// </summary>
        private void _element_Enter(object sender, EventArgs e) {
            OnGotFocus();
        }
    }
}
