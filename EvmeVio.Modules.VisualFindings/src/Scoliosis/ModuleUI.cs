/*
 * A Windows Forms control for recording a scoliosis finding. Three radio buttons pick no
 * scoliosis, left convexity or right convexity; a maximum field can be typed or filled from a
 * spine-selection dialog; a free-text box holds remarks. User edits call ValueChanged with the
 * current selection index. FillData and CollectData move values between the controls and the first
 * ModuleData of a ModuleDataSet. RefreshSummary and SetBodyViewPrintData turn the same values into
 * a "skoliose" summary entry on a BodyViewController or a BodyViewData. The processData flag keeps
 * control updates made from code from being reported as edits.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using EvmeVio.Modules.VisualFindings.Main;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.TouchControls;
using EvmeVio.Application;
using EvmeVio.Application.Globalization;
using EvmeVio.Modules.VisualFindings.Properties;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.GUI.Controls.Dialogs;
using EvmeVio.Application.Modules;
using EvmeVio.Application.Broker;
using EvmeVio.GUI.Controls.BodyView;
using EvmeVio.Modules.RequiredModules.Vorerkrankungen.Popups;
using Vorerkrankungen = EvmeVio.Modules.RequiredModules.Vorerkrankungen;


namespace EvmeVio.Modules.VisualFindings.Scoliosis
{
	public class ModuleUI : GUIBase
	{
        /// <summary>
        /// When false, the change handlers skip ValueChanged. Reset and FillData clear it while
        /// they set controls from code, and set it again afterwards.
        /// </summary>
        private bool processData = true;

        /// <summary>
        /// Selection index: 0 for no scoliosis, otherwise the int value of ScoliosisType.Left or
        /// Right. CollectData stores it, and the text handlers report it again when only the text
        /// changes.
        /// </summary>
        private int _currentValue;
		private Main.Module _module;
		/// <summary>
		/// Write-only. FillData dereferences _module, so this must be set before FillData is
		/// called.
		/// </summary>
		internal Main.Module Module
		{
			set
			{
				this._module = value;
			}
		}

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.RadioButton _radioLeft;
        private EvmeVio.GUI.Controls.Common.ContentGroupBox _groupText;
        private EvmeVio.GUI.Controls.TouchControls.OskTextBox _textRemarks;
        private System.Windows.Forms.RadioButton _radioNormal;
        private System.Windows.Forms.RadioButton _radioRight;
        private System.Windows.Forms.PictureBox _picture;
        private ContentGroupBox _groupSelection;
        private Label _labelMaximum;
        private Label _labelKlammer;
        private Button _buttonSelectSpine;
        private OskTextBox _textMaximum;


        public ModuleUI()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // Colours are applied only at run time with an application instance; the designer
            // keeps its defaults.
            if (EvmeVioApplication.Instance != null && DesignMode == false)
            {
                BackColor = GUITools.GetColor(EvmeVioColors.Background);
                this._groupText.ForeColor = this._groupSelection.ForeColor = GUITools.GetColor(EvmeVioColors.EvmeVioCI);

                this._groupText.BackColor = this._groupSelection.BackColor = GUITools.GetColor(EvmeVioColors.Background);

                this._radioNormal.ForeColor = this._radioLeft.ForeColor = this._radioRight.ForeColor = this._buttonSelectSpine.ForeColor = this._labelKlammer.ForeColor = this._labelMaximum.ForeColor = this._textMaximum.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            // Captions are looked up by this type plus a key. Without an application instance the
            // designer texts stay.
            if (EvmeVioApplication.Instance != null)
            {
                this._groupSelection.Text = GlobalizationManager.Instance.GetUIString(this.GetType(), "selection");
                this._radioNormal.Text = GlobalizationManager.Instance.GetUIString(this.GetType(), "normal");
                this._radioLeft.Text = GlobalizationManager.Instance.GetUIString(this.GetType(), "left");
                this._radioRight.Text = GlobalizationManager.Instance.GetUIString(this.GetType(), "right");
                this._labelMaximum.Text = GlobalizationManager.Instance.GetUIString(this.GetType(), "max");
                this._buttonSelectSpine.Text = GlobalizationManager.Instance.GetUIString(this.GetType(), "selectspine");
                
                this._groupText.Text = GlobalizationManager.Instance.GetUIString(this.GetType(), "text");
            }
            base.OnLoad(e);
        }

        /// <summary>
        /// CheckedChanged fires on both the button being checked and the one being unchecked. Only
        /// the checked one updates the picture and value, but ProcessState runs either way so the
        /// enabled state follows the group.
        /// </summary>
        private void _radioNormal_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this._radioNormal.Checked == true)
            {
                this._picture.Image = Resources.gui_skoliose_normal;
                _currentValue = 0;
                if (processData == true)
                {
                    ValueChanged(_currentValue);
                }
            }
            ProcessState();
        }

        private void _radioLeft_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this._radioLeft.Checked == true)
            {
                this._picture.Image = Resources.gui_skoliose_konvex_links;
                _currentValue = (int)Main.Module.ScoliosisType.Left;
                if (processData == true)
                {
                    ValueChanged(_currentValue);
                }
            }
            ProcessState();
        }

        private void _radioRight_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this._radioRight.Checked == true)
            {
                this._picture.Image = Resources.gui_skoliose_konvex_rechts;
                _currentValue = (int)Main.Module.ScoliosisType.Right;
                if (processData == true)
                {
                    ValueChanged(_currentValue);
                }
            }
            ProcessState();
        }

        private void ProcessState()
        {
            // The maximum field, its label, the brace label and the spine button are usable only
            // for left or right convexity. Choosing no scoliosis disables them but keeps their
            // text.
            bool enabled = _radioLeft.Checked || _radioRight.Checked;
            _buttonSelectSpine.Enabled = _labelKlammer.Enabled = _textMaximum.Enabled = _labelMaximum.Enabled = enabled;
        }

        protected override Image GetOverlay(int value)
        {
            return null;
        }

        #region Movements System
        /// <summary>
        /// Reads only the first dataset entry. If the list is null, empty or not a ModuleData,
        /// selectedIndex stays -1 and the default branch deletes the summary. Returns true only for
        /// index 1 or 2. Example: index 2 with Maximum "X" gives the localized "sicht2" string
        /// directly followed by "X", with no separator added.
        /// </summary>
        public override bool SetBodyViewPrintData(ModuleDataSet dataset, BodyViewData data)
        {
            const bool defaultData = true;

            int selectedIndex = -1;
            string maximum = "";
            string zusatz = "";

            bool isDefaultData = false;

            if (dataset.DataSet != null && dataset.DataSet.Count > 0)
            {
                ModuleData moduleData = dataset.DataSet[0] as ModuleData;

                if (moduleData != null)
                {
                    selectedIndex = moduleData.SelectedIndex;
                    maximum = moduleData.Maximum;

                    zusatz = moduleData.Zusatz;
                }
            }

            string sizeKeyName = "skoliose";

            // An empty remark becomes null, so the entry carries no remark text.
            zusatz = zusatz == string.Empty ? null : zusatz;

            switch (selectedIndex)
            {
                case 0:
                    data.SetSummaryData(sizeKeyName, RemarkRegion.Allgemein, null, zusatz);
                    break;
                case 1:
                    data.SetSummaryData(sizeKeyName, RemarkRegion.Allgemein, GlobalizationManager.Instance.GetUIString(this.GetType(), "sicht1") + maximum, zusatz);
                    isDefaultData |= defaultData;
                    break;
                case 2:
                    data.SetSummaryData(sizeKeyName, RemarkRegion.Allgemein, GlobalizationManager.Instance.GetUIString(this.GetType(), "sicht2") + maximum, zusatz);
                    isDefaultData |= defaultData;
                    break;
                default:
                    data.DeleteSummaryData(sizeKeyName);
                    break;
            }

            // Runs for every index, including -1 when no data was found.
            MergeMap(selectedIndex, data);

            return isDefaultData;
        }

        /// <summary>
        /// Uses the same switch as SetBodyViewPrintData, but writes to a live controller and
        /// returns nothing. Index 0 still sets an entry, with no finding text, so a remark alone
        /// can appear.
        /// </summary>
        private void RefreshSummary(int value, string remark, string maximum, BodyViewController controller)
        {
            string sizeKeyName = "skoliose";

            remark = remark == string.Empty ? null : remark;

            switch (value)
            {
                case 0:
                    controller.SetSummaryData(sizeKeyName, RemarkRegion.Allgemein, null, remark);
                    break;
                case 1:
                    controller.SetSummaryData(sizeKeyName, RemarkRegion.Allgemein, GlobalizationManager.Instance.GetUIString(this.GetType(), "sicht1") + maximum, remark);
                    break;
                case 2:
                    controller.SetSummaryData(sizeKeyName, RemarkRegion.Allgemein, GlobalizationManager.Instance.GetUIString(this.GetType(), "sicht2") + maximum, remark);
                    break;
                default:
                    controller.DeleteSummaryData(sizeKeyName);
                    break;
            }
        }

        /// <summary>
        /// Builds the summary from the current control texts rather than from stored data.
        /// </summary>
        protected override void SetSummaryData(BodyViewController controller, int value)
        {
            RefreshSummary(value, _textRemarks.Text, _textMaximum.Text, controller);
        }
        #endregion

        #region -- Events --
        /// <summary>
        /// Re-reporting the unchanged selection lets a text-only edit reach ValueChanged too.
        /// </summary>
        private void _textMaximum_TextChanged(object sender, EventArgs e)
        {
            if (this.processData == true)
            {
                ValueChanged(_currentValue);
            }
        }

        private void _textRemarks_TextChanged(object sender, System.EventArgs e)
        {
            if (this.processData == true)
            {
                ValueChanged(_currentValue);
            }
        }
        #endregion

        #region -- Datenaustausch --
        /// <summary>
        /// Checking the normal button runs its handler. With processData false, this sets the
        /// picture, sets _currentValue to 0 and disables the maximum controls without calling
        /// ValueChanged.
        /// </summary>
        internal void Reset()
        {
            processData = false;
            _radioNormal.Checked = true;
            _textMaximum.Text = "";
            _textRemarks.Text = "";
            processData = true;
        }

        /// <summary>
        /// Rebuilds the global summary from stored data without touching the controls, and syncs
        /// _currentValue so later edits report the stored index.
        /// </summary>
        internal void PrepareData(ModuleDataSet dataset)
        {
            if (dataset.DataSet != null && dataset.DataSet.Count > 0)
            {
                ModuleData data = dataset.DataSet[0] as ModuleData;
                _currentValue = data.SelectedIndex;
                RefreshSummary(data.SelectedIndex, data.Zusatz, data.Maximum, BodyViewController.Instance);
            }
        }

        /// <summary>
        /// Temp-store data takes precedence over the dataset. It is consumed: cleared after
        /// loading, reported once through ValueChanged, and the remarks box is emptied. Dataset
        /// data loads the remarks too, but calls no ValueChanged.
        /// </summary>
        internal void FillData(ModuleDataSet dataset)
        {
            if (this._module.DataController.GetTempStore(ModuleBroker.Instance.CurrentCustomer) != null)
            {
                ModuleData data = this._module.DataController.GetTempStore(ModuleBroker.Instance.CurrentCustomer) as ModuleData;
                if (data != null)
                {
                    this.processData = false;
                    this._textRemarks.Text = "";
                    // All three buttons are assigned explicitly. An index matching none of them
                    // leaves every button unchecked, and the handlers then do not change
                    // _currentValue.
                    this._radioNormal.Checked = (data.SelectedIndex == 0);
                    this._radioLeft.Checked = (data.SelectedIndex == (int)Main.Module.ScoliosisType.Left);
                    this._radioRight.Checked = (data.SelectedIndex == (int)Main.Module.ScoliosisType.Right);
                    this._textMaximum.Text = data.Maximum;
                    this._currentValue = data.SelectedIndex;
                    // Clearing the temp store means a later FillData falls through to the dataset
                    // branch.
                    this._module.DataController.SetTempStore(ModuleBroker.Instance.CurrentCustomer, null);
                    this.processData = true;

                    // Called after processData is restored, so the loaded selection is reported as
                    // a change.
                    ValueChanged(data.SelectedIndex);

                    // When the temp data names an ailment id, that id's summary entry is removed
                    // from the global body view.
                    if (data.scoliosisAilmentId != null)
                    {
                        BodyViewController.Instance.DeleteSummaryData(data.scoliosisAilmentId);
                    }
                }
            }
            else if (dataset.DataSet != null && dataset.DataSet.Count > 0)
            {
                // Suppresses reporting while the radio and text handlers fire during loading.
                this.processData = false;
                ModuleData data = dataset.DataSet[0] as ModuleData;
                this._textRemarks.Text = data.Zusatz;

                this._radioNormal.Checked = (data.SelectedIndex == 0);
                this._radioLeft.Checked = (data.SelectedIndex == (int)Main.Module.ScoliosisType.Left);
                this._radioRight.Checked = (data.SelectedIndex == (int)Main.Module.ScoliosisType.Right);

                this._textMaximum.Text = data.Maximum;

                // Set explicitly because the radio handlers change _currentValue only when a
                // button becomes checked.
                this._currentValue = data.SelectedIndex;               

                this.processData = true;
            }
        }

        /// <summary>
        /// Writes into the first entry and creates one if the list is empty. A null list leaves the
        /// dataset untouched. TextForm is always stored blank.
        /// </summary>
        internal void CollectData(ModuleDataSet dataset)
        {
            if (dataset.DataSet != null)
            {
                if (dataset.DataSet.Count == 0)
                {
                    dataset.DataSet.Add(new ModuleData());
                }
                ModuleData moduleData = dataset.DataSet[0] as ModuleData;
                moduleData.Zusatz = _textRemarks.Text;
                moduleData.SelectedIndex = this._currentValue;
				moduleData.TextForm = "";
                moduleData.Maximum = this._textMaximum.Text;
            }
        }
        #endregion

        /// <summary>
        /// Focus entering any child control is raised as the control's own got-focus event.
        /// </summary>
        private void _element_Enter(object sender, EventArgs e)
        {
            OnGotFocus();
        }

        #region -- Implementierung ScoliosisLeftRight --
        /// <summary>
        /// Opens the vertebra dialog in GeneralisedBone mode, sized to the dialog plus fixed
        /// padding. On OK the chosen vertebra is written as text into the maximum field. Its
        /// TextChanged handler then reports the change.
        /// </summary>
        private void _buttonSelectSpine_Click(object sender, EventArgs e)
        {
            Vorerkrankungen.Popups.Wirbelsaeule dlg = new Vorerkrankungen.Popups.Wirbelsaeule();
            dlg.ControlMode = Vorerkrankungen.Module.WSControlMode.GeneralisedBone;
            if (EvmeVioUI.Instance.ShowDialog(dlg, new EvmeVioDialogSubmitEventHandler(dlg.CheckDialogFinished), "Wirbelgelenke", dlg.Width + 55, dlg.Height + 122, true) == DialogResult.OK)
            {
                _textMaximum.Text = Vorerkrankungen.Tools.WirbelIDToString(dlg.WirbelID, false);
            }
        }
        #endregion


        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			// Only the designer container is disposed here; the child controls are released
			// through base.Dispose.
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Vom Komponenten-Designer generierter Code
		/// <summary> 
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
            this._radioLeft = new System.Windows.Forms.RadioButton();
            this._groupText = new EvmeVio.GUI.Controls.Common.ContentGroupBox();
            this._textRemarks = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._radioNormal = new System.Windows.Forms.RadioButton();
            this._radioRight = new System.Windows.Forms.RadioButton();
            this._groupSelection = new EvmeVio.GUI.Controls.Common.ContentGroupBox();
            this._labelKlammer = new System.Windows.Forms.Label();
            this._buttonSelectSpine = new System.Windows.Forms.Button();
            this._textMaximum = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._labelMaximum = new System.Windows.Forms.Label();
            this._picture = new System.Windows.Forms.PictureBox();
            this._groupText.SuspendLayout();
            this._groupSelection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._picture)).BeginInit();
            this.SuspendLayout();
            // 
            // _radioLeft
            // 
            this._radioLeft.AutoSize = true;
            this._radioLeft.Location = new System.Drawing.Point(62, 54);
            this._radioLeft.Name = "_radioLeft";
            this._radioLeft.Size = new System.Drawing.Size(103, 17);
            this._radioLeft.TabIndex = 1;
            this._radioLeft.Text = "Konvexität Links";
            this._radioLeft.UseVisualStyleBackColor = true;
            this._radioLeft.CheckedChanged += new System.EventHandler(this._radioLeft_CheckedChanged);
            this._radioLeft.Enter += new System.EventHandler(this._element_Enter);
            // 
            // _groupText
            // 
            this._groupText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this._groupText.Clickable = true;
            this._groupText.Controls.Add(this._textRemarks);
            this._groupText.HeadlineFont = new System.Drawing.Font("Tahoma", 8.25F);
            this._groupText.Location = new System.Drawing.Point(3, 159);
            this._groupText.Name = "_groupText";
            this._groupText.Size = new System.Drawing.Size(500, 172);
            this._groupText.TabIndex = 9;
            this._groupText.TabStop = false;
            this._groupText.Text = "Sonstige Auffälligkeiten / Bemerkungen";
            // 
            // _textRemarks
            // 
            this._textRemarks.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._textRemarks.Location = new System.Drawing.Point(6, 19);
            this._textRemarks.Multiline = true;
            this._textRemarks.Name = "_textRemarks";
            this._textRemarks.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this._textRemarks.Size = new System.Drawing.Size(488, 147);
            this._textRemarks.TabIndex = 0;
            this._textRemarks.TextChanged += new System.EventHandler(this._textRemarks_TextChanged);
            this._textRemarks.Enter += new System.EventHandler(this._element_Enter);
            // 
            // _radioNormal
            // 
            this._radioNormal.AutoSize = true;
            this._radioNormal.Checked = true;
            this._radioNormal.Location = new System.Drawing.Point(62, 31);
            this._radioNormal.Name = "_radioNormal";
            this._radioNormal.Size = new System.Drawing.Size(91, 17);
            this._radioNormal.TabIndex = 0;
            this._radioNormal.TabStop = true;
            this._radioNormal.Text = "Keine Skiliose";
            this._radioNormal.UseVisualStyleBackColor = true;
            this._radioNormal.CheckedChanged += new System.EventHandler(this._radioNormal_CheckedChanged);
            this._radioNormal.Enter += new System.EventHandler(this._element_Enter);
            // 
            // _radioRight
            // 
            this._radioRight.AutoSize = true;
            this._radioRight.Location = new System.Drawing.Point(62, 77);
            this._radioRight.Name = "_radioRight";
            this._radioRight.Size = new System.Drawing.Size(112, 17);
            this._radioRight.TabIndex = 2;
            this._radioRight.Text = "Konvexität Rechts";
            this._radioRight.UseVisualStyleBackColor = true;
            this._radioRight.CheckedChanged += new System.EventHandler(this._radioRight_CheckedChanged);
            this._radioRight.Enter += new System.EventHandler(this._element_Enter);
            // 
            // _groupSelection
            // 
            this._groupSelection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this._groupSelection.BackColor = System.Drawing.SystemColors.Control;
            this._groupSelection.Clickable = true;
            this._groupSelection.Controls.Add(this._buttonSelectSpine);
            this._groupSelection.Controls.Add(this._textMaximum);
            this._groupSelection.Controls.Add(this._labelMaximum);
            this._groupSelection.Controls.Add(this._labelKlammer);
            this._groupSelection.Controls.Add(this._radioRight);
            this._groupSelection.Controls.Add(this._radioLeft);
            this._groupSelection.Controls.Add(this._radioNormal);
            this._groupSelection.HeadlineFont = new System.Drawing.Font("Tahoma", 8.25F);
            this._groupSelection.Location = new System.Drawing.Point(3, 33);
            this._groupSelection.Name = "_groupSelection";
            this._groupSelection.Size = new System.Drawing.Size(500, 113);
            this._groupSelection.TabIndex = 8;
            this._groupSelection.TabStop = false;
            this._groupSelection.Text = "Skoliose";
            // 
            // _labelKlammer
            // 
            this._labelKlammer.AutoSize = true;
            this._labelKlammer.Enabled = false;
            this._labelKlammer.Font = new System.Drawing.Font("Tahoma", 27.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelKlammer.Location = new System.Drawing.Point(172, 48);
            this._labelKlammer.Name = "_labelKlammer";
            this._labelKlammer.Size = new System.Drawing.Size(38, 45);
            this._labelKlammer.TabIndex = 6;
            this._labelKlammer.Text = "}";
            // 
            // _buttonSelectSpine
            // 
            this._buttonSelectSpine.Enabled = false;
            this._buttonSelectSpine.Location = new System.Drawing.Point(262, 77);
            this._buttonSelectSpine.Name = "_buttonSelectSpine";
            this._buttonSelectSpine.Size = new System.Drawing.Size(110, 30);
            this._buttonSelectSpine.TabIndex = 5;
            this._buttonSelectSpine.Text = "Wirbel auswählen";
            this._buttonSelectSpine.UseVisualStyleBackColor = true;
            this._buttonSelectSpine.Click += new System.EventHandler(this._buttonSelectSpine_Click);
            this._buttonSelectSpine.Enter += new System.EventHandler(this._element_Enter);
            // 
            // _textMaximum
            // 
            this._textMaximum.Enabled = false;
            this._textMaximum.Location = new System.Drawing.Point(262, 53);
            this._textMaximum.Name = "_textMaximum";
            this._textMaximum.Size = new System.Drawing.Size(110, 20);
            this._textMaximum.TabIndex = 4;
            this._textMaximum.TextChanged += new System.EventHandler(this._textMaximum_TextChanged);
            this._textMaximum.Enter += new System.EventHandler(this._element_Enter);
            // 
            // _labelMaximum
            // 
            this._labelMaximum.AutoSize = true;
            this._labelMaximum.Enabled = false;
            this._labelMaximum.Location = new System.Drawing.Point(205, 56);
            this._labelMaximum.Name = "_labelMaximum";
            this._labelMaximum.Size = new System.Drawing.Size(51, 13);
            this._labelMaximum.TabIndex = 3;
            this._labelMaximum.Text = "Maximum";
            // 
            // _picture
            // 
            this._picture.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._picture.Image = global::EvmeVio.Modules.VisualFindings.Properties.Resources.gui_skoliose_normal;
            this._picture.Location = new System.Drawing.Point(509, 33);
            this._picture.Name = "_picture";
            this._picture.Size = new System.Drawing.Size(179, 298);
            this._picture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this._picture.TabIndex = 7;
            this._picture.TabStop = false;
            // 
            // ModuleUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._groupText);
            this.Controls.Add(this._picture);
            this.Controls.Add(this._groupSelection);
            this.Name = "ModuleUI";
            this.Size = new System.Drawing.Size(691, 338);
            this._groupText.ResumeLayout(false);
            this._groupText.PerformLayout();
            this._groupSelection.ResumeLayout(false);
            this._groupSelection.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._picture)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion

        #endregion

    }
}
