#region

using System.Drawing;
using System.Windows.Forms;
using EvmeVio.GUI.Style;
using EvmeVio.GUI.Style.Controls;
using EvmeVio.GUI.Style.Controls.Toolbar;
using EvmeVio.Localization;

#endregion

namespace EvmeVio.GUI.Workout.Exercises
{
    partial class ExerciseFilterSelection
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExerciseFilterSelection));
            this._comboPools = new System.Windows.Forms.ComboBox();
            this.radioButtonPanel1 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this._rbFilterAll = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this._rbFilterGreen = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this._rbFilterYellow = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this._rbFilterRed = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this.radioButtonPanel2 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this._rbSecondaryOff = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this._rbSecondaryOn = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this._labelMedFilter = new System.Windows.Forms.Label();
            this._labelSecondaryIndications = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this._panelSort = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this._rbSortPool = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this._rbSortName = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this._rbSortLevel = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this.label3 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.radioButtonPanel1.SuspendLayout();
            this.radioButtonPanel2.SuspendLayout();
            this._panelSort.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // _comboPools
            // 
            this._comboPools.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._comboPools.DropDownWidth = 250;
            this._comboPools.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._comboPools.FormattingEnabled = true;
            this._comboPools.ItemHeight = 31;
            this._comboPools.Location = new System.Drawing.Point(198, 93);
            this._comboPools.Name = "_comboPools";
            this._comboPools.Size = new System.Drawing.Size(222, 39);
            this._comboPools.TabIndex = 47;
            this._comboPools.SelectedIndexChanged += new System.EventHandler(this.ComboPoolsSelectedIndexChanged);
            // 
            // radioButtonPanel1
            // 
            this.radioButtonPanel1.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonPanel1.Buttons = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton[] {
        this._rbFilterAll,
        this._rbFilterGreen,
        this._rbFilterYellow,
        this._rbFilterRed};
            this.radioButtonPanel1.Controls.Add(this._rbFilterAll);
            this.radioButtonPanel1.Controls.Add(this._rbFilterGreen);
            this.radioButtonPanel1.Controls.Add(this._rbFilterYellow);
            this.radioButtonPanel1.Controls.Add(this._rbFilterRed);
            this.radioButtonPanel1.Location = new System.Drawing.Point(198, 10);
            this.radioButtonPanel1.Name = "radioButtonPanel1";
            this.radioButtonPanel1.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Toolbar;
            this.radioButtonPanel1.SelectedIndex = 0;
            this.radioButtonPanel1.Size = new System.Drawing.Size(100, 30);
            this.radioButtonPanel1.TabIndex = 48;
            this.radioButtonPanel1.Text = "radioButtonPanel1";
            // 
            // _rbFilterAll
            // 
            this._rbFilterAll.AlwaysShowChecked = false;
            this._rbFilterAll.Appearance = System.Windows.Forms.Appearance.Button;
            this._rbFilterAll.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Flat;
            this._rbFilterAll.Checked = true;
            this._rbFilterAll.CheckedImage = ((System.Drawing.Image)(resources.GetObject("_rbFilterAll.CheckedImage")));
            this._rbFilterAll.Cursor = System.Windows.Forms.Cursors.Hand;
            this._rbFilterAll.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._rbFilterAll.Image = ((System.Drawing.Image)(resources.GetObject("_rbFilterAll.Image")));
            this._rbFilterAll.ImageId = "icon_filter_all";
            this._rbFilterAll.Location = new System.Drawing.Point(0, 0);
            this._rbFilterAll.Name = "_rbFilterAll";
            this._rbFilterAll.OverImage = null;
            this._rbFilterAll.ProcessGlobalKeyEvents = true;
            this._rbFilterAll.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Toolbar;
            this._rbFilterAll.ShowText = false;
            this._rbFilterAll.Size = new System.Drawing.Size(25, 30);
            this._rbFilterAll.TabIndex = 0;
            this._rbFilterAll.TabStop = true;
            this._rbFilterAll.Text = "Alle anzeigen";
            this._rbFilterAll.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._rbFilterAll.UseVisualStyleBackColor = true;
            this._rbFilterAll.CheckedChanged += new System.EventHandler(this.FilterCheckedChanged);
            // 
            // _rbFilterGreen
            // 
            this._rbFilterGreen.AlwaysShowChecked = false;
            this._rbFilterGreen.Appearance = System.Windows.Forms.Appearance.Button;
            this._rbFilterGreen.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Flat;
            this._rbFilterGreen.CheckedImage = ((System.Drawing.Image)(resources.GetObject("_rbFilterGreen.CheckedImage")));
            this._rbFilterGreen.Cursor = System.Windows.Forms.Cursors.Hand;
            this._rbFilterGreen.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._rbFilterGreen.Image = ((System.Drawing.Image)(resources.GetObject("_rbFilterGreen.Image")));
            this._rbFilterGreen.ImageId = "icon_filter_green";
            this._rbFilterGreen.Location = new System.Drawing.Point(25, 0);
            this._rbFilterGreen.Name = "_rbFilterGreen";
            this._rbFilterGreen.OverImage = null;
            this._rbFilterGreen.ProcessGlobalKeyEvents = true;
            this._rbFilterGreen.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Toolbar;
            this._rbFilterGreen.ShowText = false;
            this._rbFilterGreen.Size = new System.Drawing.Size(25, 30);
            this._rbFilterGreen.TabIndex = 1;
            this._rbFilterGreen.Text = "Nur grüne anzeigen";
            this._rbFilterGreen.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._rbFilterGreen.UseVisualStyleBackColor = true;
            this._rbFilterGreen.CheckedChanged += new System.EventHandler(this.FilterCheckedChanged);
            // 
            // _rbFilterYellow
            // 
            this._rbFilterYellow.AlwaysShowChecked = false;
            this._rbFilterYellow.Appearance = System.Windows.Forms.Appearance.Button;
            this._rbFilterYellow.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Flat;
            this._rbFilterYellow.CheckedImage = ((System.Drawing.Image)(resources.GetObject("_rbFilterYellow.CheckedImage")));
            this._rbFilterYellow.Cursor = System.Windows.Forms.Cursors.Hand;
            this._rbFilterYellow.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._rbFilterYellow.Image = ((System.Drawing.Image)(resources.GetObject("_rbFilterYellow.Image")));
            this._rbFilterYellow.ImageId = "icon_filter_yellow";
            this._rbFilterYellow.Location = new System.Drawing.Point(50, 0);
            this._rbFilterYellow.Name = "_rbFilterYellow";
            this._rbFilterYellow.OverImage = null;
            this._rbFilterYellow.ProcessGlobalKeyEvents = true;
            this._rbFilterYellow.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Toolbar;
            this._rbFilterYellow.ShowText = false;
            this._rbFilterYellow.Size = new System.Drawing.Size(25, 30);
            this._rbFilterYellow.TabIndex = 2;
            this._rbFilterYellow.TabStop = true;
            this._rbFilterYellow.Text = "Nur gelbe anzeigen";
            this._rbFilterYellow.UseVisualStyleBackColor = true;
            this._rbFilterYellow.CheckedChanged += new System.EventHandler(this.FilterCheckedChanged);
            // 
            // _rbFilterRed
            // 
            this._rbFilterRed.AlwaysShowChecked = false;
            this._rbFilterRed.Appearance = System.Windows.Forms.Appearance.Button;
            this._rbFilterRed.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Flat;
            this._rbFilterRed.CheckedImage = ((System.Drawing.Image)(resources.GetObject("_rbFilterRed.CheckedImage")));
            this._rbFilterRed.Cursor = System.Windows.Forms.Cursors.Hand;
            this._rbFilterRed.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._rbFilterRed.Image = ((System.Drawing.Image)(resources.GetObject("_rbFilterRed.Image")));
            this._rbFilterRed.ImageId = "icon_filter_red";
            this._rbFilterRed.Location = new System.Drawing.Point(75, 0);
            this._rbFilterRed.Name = "_rbFilterRed";
            this._rbFilterRed.OverImage = null;
            this._rbFilterRed.ProcessGlobalKeyEvents = true;
            this._rbFilterRed.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Toolbar;
            this._rbFilterRed.ShowText = false;
            this._rbFilterRed.Size = new System.Drawing.Size(25, 30);
            this._rbFilterRed.TabIndex = 3;
            this._rbFilterRed.TabStop = true;
            this._rbFilterRed.Text = "nur rote anzeigen";
            this._rbFilterRed.UseVisualStyleBackColor = true;
            this._rbFilterRed.CheckedChanged += new System.EventHandler(this.FilterCheckedChanged);
            // 
            // radioButtonPanel2
            // 
            this.radioButtonPanel2.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonPanel2.Buttons = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton[] {
        this._rbSecondaryOff,
        this._rbSecondaryOn};
            this.radioButtonPanel2.Controls.Add(this._rbSecondaryOff);
            this.radioButtonPanel2.Controls.Add(this._rbSecondaryOn);
            this.radioButtonPanel2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonPanel2.Location = new System.Drawing.Point(198, 50);
            this.radioButtonPanel2.Name = "radioButtonPanel2";
            this.radioButtonPanel2.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Toolbar;
            this.radioButtonPanel2.SelectedIndex = 0;
            this.radioButtonPanel2.Size = new System.Drawing.Size(100, 30);
            this.radioButtonPanel2.TabIndex = 49;
            this.radioButtonPanel2.Text = "radioButtonPanel2";
            // 
            // _rbSecondaryOff
            // 
            this._rbSecondaryOff.AlwaysShowChecked = false;
            this._rbSecondaryOff.Appearance = System.Windows.Forms.Appearance.Button;
            this._rbSecondaryOff.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Flat;
            this._rbSecondaryOff.Checked = true;
            this._rbSecondaryOff.CheckedImage = null;
            this._rbSecondaryOff.Cursor = System.Windows.Forms.Cursors.Hand;
            this._rbSecondaryOff.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._rbSecondaryOff.ImageId = null;
            this._rbSecondaryOff.Location = new System.Drawing.Point(0, 0);
            this._rbSecondaryOff.Name = "_rbSecondaryOff";
            this._rbSecondaryOff.OverImage = null;
            this._rbSecondaryOff.ProcessGlobalKeyEvents = true;
            this._rbSecondaryOff.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Toolbar;
            this._rbSecondaryOff.ShowText = true;
            this._rbSecondaryOff.Size = new System.Drawing.Size(50, 30);
            this._rbSecondaryOff.TabIndex = 0;
            this._rbSecondaryOff.TabStop = true;
            this._rbSecondaryOff.Text = "Aus";
            this._rbSecondaryOff.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._rbSecondaryOff.UseVisualStyleBackColor = true;
            this._rbSecondaryOff.CheckedChanged += new System.EventHandler(this.ShowSecondaryCheckedChanged);
            // 
            // _rbSecondaryOn
            // 
            this._rbSecondaryOn.AlwaysShowChecked = false;
            this._rbSecondaryOn.Appearance = System.Windows.Forms.Appearance.Button;
            this._rbSecondaryOn.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Flat;
            this._rbSecondaryOn.CheckedImage = null;
            this._rbSecondaryOn.Cursor = System.Windows.Forms.Cursors.Hand;
            this._rbSecondaryOn.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._rbSecondaryOn.ImageId = null;
            this._rbSecondaryOn.Location = new System.Drawing.Point(50, 0);
            this._rbSecondaryOn.Name = "_rbSecondaryOn";
            this._rbSecondaryOn.OverImage = null;
            this._rbSecondaryOn.ProcessGlobalKeyEvents = true;
            this._rbSecondaryOn.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Toolbar;
            this._rbSecondaryOn.ShowText = true;
            this._rbSecondaryOn.Size = new System.Drawing.Size(50, 30);
            this._rbSecondaryOn.TabIndex = 1;
            this._rbSecondaryOn.Text = "Ein";
            this._rbSecondaryOn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._rbSecondaryOn.UseVisualStyleBackColor = true;
            this._rbSecondaryOn.CheckedChanged += new System.EventHandler(this.ShowSecondaryCheckedChanged);
            // 
            // _labelMedFilter
            // 
            this._labelMedFilter.BackColor = System.Drawing.Color.Transparent;
            this._labelMedFilter.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelMedFilter.Location = new System.Drawing.Point(14, 10);
            this._labelMedFilter.Name = "_labelMedFilter";
            this._labelMedFilter.Size = new System.Drawing.Size(174, 30);
            this._labelMedFilter.TabIndex = 50;
            this._labelMedFilter.Text = "Medizinischer Filter:";
            this._labelMedFilter.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _labelSecondaryIndications
            // 
            this._labelSecondaryIndications.BackColor = System.Drawing.Color.Transparent;
            this._labelSecondaryIndications.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelSecondaryIndications.Location = new System.Drawing.Point(14, 50);
            this._labelSecondaryIndications.Name = "_labelSecondaryIndications";
            this._labelSecondaryIndications.Size = new System.Drawing.Size(174, 30);
            this._labelSecondaryIndications.TabIndex = 50;
            this._labelSecondaryIndications.Text = "Nebenindikationen:";
            this._labelSecondaryIndications.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(14, 90);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(174, 30);
            this.label2.TabIndex = 51;
            this.label2.Text = "Übungspool:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _panelSort
            // 
            this._panelSort.BackColor = System.Drawing.Color.Transparent;
            this._panelSort.Buttons = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton[] {
        this._rbSortPool,
        this._rbSortName,
        this._rbSortLevel};
            this._panelSort.Controls.Add(this._rbSortPool);
            this._panelSort.Controls.Add(this._rbSortName);
            this._panelSort.Controls.Add(this._rbSortLevel);
            this._panelSort.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._panelSort.Location = new System.Drawing.Point(198, 130);
            this._panelSort.Name = "_panelSort";
            this._panelSort.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Toolbar;
            this._panelSort.SelectedIndex = 0;
            this._panelSort.Size = new System.Drawing.Size(222, 30);
            this._panelSort.TabIndex = 52;
            // 
            // _rbSortPool
            // 
            this._rbSortPool.AlwaysShowChecked = false;
            this._rbSortPool.Appearance = System.Windows.Forms.Appearance.Button;
            this._rbSortPool.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Flat;
            this._rbSortPool.Checked = true;
            this._rbSortPool.CheckedImage = null;
            this._rbSortPool.Cursor = System.Windows.Forms.Cursors.Hand;
            this._rbSortPool.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._rbSortPool.ImageId = null;
            this._rbSortPool.Location = new System.Drawing.Point(0, 0);
            this._rbSortPool.Name = "_rbSortPool";
            this._rbSortPool.OverImage = null;
            this._rbSortPool.ProcessGlobalKeyEvents = true;
            this._rbSortPool.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Toolbar;
            this._rbSortPool.ShowText = true;
            this._rbSortPool.Size = new System.Drawing.Size(74, 30);
            this._rbSortPool.TabIndex = 0;
            this._rbSortPool.TabStop = true;
            this._rbSortPool.Text = "Pool";
            this._rbSortPool.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._rbSortPool.UseVisualStyleBackColor = true;
            this._rbSortPool.CheckedChanged += new System.EventHandler(this.SortCheckedChanged);
            // 
            // _rbSortName
            // 
            this._rbSortName.AlwaysShowChecked = false;
            this._rbSortName.Appearance = System.Windows.Forms.Appearance.Button;
            this._rbSortName.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Flat;
            this._rbSortName.CheckedImage = null;
            this._rbSortName.Cursor = System.Windows.Forms.Cursors.Hand;
            this._rbSortName.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._rbSortName.ImageId = null;
            this._rbSortName.Location = new System.Drawing.Point(74, 0);
            this._rbSortName.Name = "_rbSortName";
            this._rbSortName.OverImage = null;
            this._rbSortName.ProcessGlobalKeyEvents = true;
            this._rbSortName.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Toolbar;
            this._rbSortName.ShowText = true;
            this._rbSortName.Size = new System.Drawing.Size(74, 30);
            this._rbSortName.TabIndex = 1;
            this._rbSortName.Text = "Name";
            this._rbSortName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._rbSortName.UseVisualStyleBackColor = true;
            this._rbSortName.CheckedChanged += new System.EventHandler(this.SortCheckedChanged);
            // 
            // _rbSortLevel
            // 
            this._rbSortLevel.AlwaysShowChecked = false;
            this._rbSortLevel.Appearance = System.Windows.Forms.Appearance.Button;
            this._rbSortLevel.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Flat;
            this._rbSortLevel.CheckedImage = null;
            this._rbSortLevel.Cursor = System.Windows.Forms.Cursors.Hand;
            this._rbSortLevel.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._rbSortLevel.ImageId = null;
            this._rbSortLevel.Location = new System.Drawing.Point(148, 0);
            this._rbSortLevel.Name = "_rbSortLevel";
            this._rbSortLevel.OverImage = null;
            this._rbSortLevel.ProcessGlobalKeyEvents = true;
            this._rbSortLevel.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Toolbar;
            this._rbSortLevel.ShowText = true;
            this._rbSortLevel.Size = new System.Drawing.Size(74, 30);
            this._rbSortLevel.TabIndex = 2;
            this._rbSortLevel.TabStop = true;
            this._rbSortLevel.Text = "Level";
            this._rbSortLevel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._rbSortLevel.UseVisualStyleBackColor = true;
            this._rbSortLevel.CheckedChanged += new System.EventHandler(this.SortCheckedChanged);
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(14, 130);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(174, 30);
            this.label3.TabIndex = 53;
            this.label3.Text = "Sortieren nach:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this._labelMedFilter);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.radioButtonPanel1);
            this.panel1.Controls.Add(this._panelSort);
            this.panel1.Controls.Add(this._comboPools);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.radioButtonPanel2);
            this.panel1.Controls.Add(this._labelSecondaryIndications);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(460, 180);
            this.panel1.TabIndex = 54;
            // 
            // ExerciseFilterSelection
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "ExerciseFilterSelection";
            this.Size = new System.Drawing.Size(460, 180);
            this.radioButtonPanel1.ResumeLayout(false);
            this.radioButtonPanel2.ResumeLayout(false);
            this._panelSort.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private ComboBox _comboPools;
        private EvmeVioRadioButtonPanel radioButtonPanel1;
        private EvmeVioRadioButton _rbFilterAll;
        private EvmeVioRadioButton _rbFilterGreen;
        private EvmeVioRadioButton _rbFilterYellow;
        private EvmeVioRadioButton _rbFilterRed;
        private EvmeVioRadioButtonPanel radioButtonPanel2;
        private EvmeVioRadioButton _rbSecondaryOff;
        private EvmeVioRadioButton _rbSecondaryOn;
        private Label _labelMedFilter;
        private Label _labelSecondaryIndications;
        private Label label2;
        private EvmeVioRadioButtonPanel _panelSort;
        private EvmeVioRadioButton _rbSortPool;
        private EvmeVioRadioButton _rbSortName;
        private EvmeVioRadioButton _rbSortLevel;
        private Label label3;
        private Panel panel1;
    }
}
