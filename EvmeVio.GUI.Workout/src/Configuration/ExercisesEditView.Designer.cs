using EvmeVio.GUI.Controls.TouchControls;
using EvmeVio.GUI.Workout.Properties;
using EvmeVio.Localization;
using EvmeVio.GUI.Style.Controls;
using EvmeVio.GUI.Style.Controls.Toolbar;

namespace EvmeVio.GUI.Workout.Configuration
{
        partial class ExercisesEditView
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
	        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExercisesEditView));
	        verticalControlSpace2 = new Style.Controls.VerticalControlSpace();
	        _evmeVioToolPanel = new EvmeVioToolBar();
	        evmeVioToolBar1 = new EvmeVioToolBar();
	        _labelPoolname = new System.Windows.Forms.Label();
	        _listBoxExercises = new Style.Controls.ListBox.EvmeVioListBox();
	        _textBoxNumber = new OskTextBox();
	        _labelNumber = new System.Windows.Forms.Label();
	        _comboLevel = new System.Windows.Forms.ComboBox();
	        _labelLevel = new System.Windows.Forms.Label();
	        _exerciseImage = new System.Windows.Forms.PictureBox();
	        _buttonSelectCategory = new System.Windows.Forms.Button();
	        _labelCategory = new System.Windows.Forms.Label();
	        _textCategory = new OskTextBox();
	        _labelDecription = new System.Windows.Forms.Label();
	        _textDescription = new OskTextBox();
	        _labelName = new System.Windows.Forms.Label();
	        _textName = new OskTextBox();
	        _openImageDlg = new System.Windows.Forms.OpenFileDialog();
	        _labelTable = new System.Windows.Forms.Label();
	        _comboTable = new System.Windows.Forms.ComboBox();
	        _labelId = new System.Windows.Forms.Label();
	        _textId = new OskTextBox();
	        _labelTags = new System.Windows.Forms.Label();
	        _tbTags = new OskTextBox();
	        groupBoxOriginalExerciseData = new System.Windows.Forms.GroupBox();
	        labelOriginalDescription = new System.Windows.Forms.Label();
	        labelOriginalTable = new System.Windows.Forms.Label();
	        labelOriginalLevel = new System.Windows.Forms.Label();
	        labelOriginalCategory = new System.Windows.Forms.Label();
	        labelOriginalName = new System.Windows.Forms.Label();
	        oskTextBoxOriginalDescription = new OskTextBox();
	        oskTextBoxOriginalTable = new OskTextBox();
	        oskTextBoxOriginalLevel = new OskTextBox();
	        oskTextBoxOriginalCategory = new OskTextBox();
	        oskTextBoxOriginalName = new OskTextBox();
	        buttonRevertExerciseOverrideForThis = new EvmeVioToolbarButton();
	        _evmeVioToolPanel.SuspendLayout();
	        evmeVioToolBar1.SuspendLayout();
	        ((System.ComponentModel.ISupportInitialize) (_exerciseImage)).BeginInit();
	        groupBoxOriginalExerciseData.SuspendLayout();
	        SuspendLayout();
	        // 
	        // verticalControlSpace2
	        // 
	        verticalControlSpace2.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
	            | System.Windows.Forms.AnchorStyles.Left));
	        verticalControlSpace2.Location = new System.Drawing.Point(380, 0);
	        verticalControlSpace2.Name = "verticalControlSpace2";
	        verticalControlSpace2.Size = new System.Drawing.Size(10, 780);
	        verticalControlSpace2.SpacerMode = EvmeVio.GUI.Style.Controls.SpacerMode.Line;
	        verticalControlSpace2.TabIndex = 54;
	        verticalControlSpace2.Text = "verticalControlSpace2";
	        // 
	        // _evmeVioToolPanel
	        // 
	        _evmeVioToolPanel.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
	        _evmeVioToolPanel.Controls.Add(evmeVioToolBar1);
	        _evmeVioToolPanel.Dock = System.Windows.Forms.DockStyle.Top;
	        _evmeVioToolPanel.DrawBackground = true;
	        _evmeVioToolPanel.DrawBottomLine = false;
	        _evmeVioToolPanel.Location = new System.Drawing.Point(0, 0);
	        _evmeVioToolPanel.Name = "_evmeVioToolPanel";
	        _evmeVioToolPanel.Size = new System.Drawing.Size(1020, 60);
	        _evmeVioToolPanel.TabIndex = 53;
	        // 
	        // evmeVioToolBar1
	        // 
	        evmeVioToolBar1.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
	        evmeVioToolBar1.Controls.Add(_labelPoolname);
	        evmeVioToolBar1.DrawBackground = true;
	        evmeVioToolBar1.DrawBottomLine = true;
	        evmeVioToolBar1.Location = new System.Drawing.Point(0, 0);
	        evmeVioToolBar1.Name = "evmeVioToolBar1";
	        evmeVioToolBar1.Size = new System.Drawing.Size(380, 60);
	        evmeVioToolBar1.TabIndex = 52;
	        // 
	        // _labelPoolname
	        // 
	        _labelPoolname.BackColor = System.Drawing.Color.Transparent;
	        _labelPoolname.Font = new System.Drawing.Font("Tahoma", 16F);
	        _labelPoolname.Location = new System.Drawing.Point(10, 10);
	        _labelPoolname.Name = "_labelPoolname";
	        _labelPoolname.Size = new System.Drawing.Size(360, 40);
	        _labelPoolname.TabIndex = 1;
	        _labelPoolname.Text = "Poolname";
	        _labelPoolname.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
	        // 
	        // _listBoxExercises
	        // 
	        _listBoxExercises.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
	            | System.Windows.Forms.AnchorStyles.Left)));
	        _listBoxExercises.BorderStyle = System.Windows.Forms.BorderStyle.None;
	        _listBoxExercises.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
	        _listBoxExercises.FocusOnMouseOver = false;
	        _listBoxExercises.IntegralHeight = false;
	        _listBoxExercises.Location = new System.Drawing.Point(0, 0);
	        _listBoxExercises.Name = "_listBoxExercises";
	        _listBoxExercises.ShowHiddenItems = false;
	        _listBoxExercises.Size = new System.Drawing.Size(380, 780);
	        _listBoxExercises.TabIndex = 52;
	        _listBoxExercises.SelectedIndexChanged += ListBoxExercisesSelectedIndexChanged;
	        // 
	        // _textBoxNumber
	        // 
	        _textBoxNumber.Location = new System.Drawing.Point(480, 79);
	        _textBoxNumber.Name = "_textBoxNumber";
	        _textBoxNumber.Size = new System.Drawing.Size(90, 21);
	        _textBoxNumber.TabIndex = 67;
	        _textBoxNumber.TextChanged += DataChanged;
	        // 
	        // _labelNumber
	        // 
	        _labelNumber.Location = new System.Drawing.Point(390, 79);
	        _labelNumber.Name = "_labelNumber";
	        _labelNumber.Size = new System.Drawing.Size(86, 20);
	        _labelNumber.TabIndex = 66;
	        _labelNumber.Text = "Nummer";
	        _labelNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
	        // 
	        // _comboLevel
	        // 
	        _comboLevel.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
	        _comboLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
	        _comboLevel.FormattingEnabled = true;
	        _comboLevel.ItemHeight = 20;
	        _comboLevel.Location = new System.Drawing.Point(480, 329);
	        _comboLevel.Name = "_comboLevel";
	        _comboLevel.Size = new System.Drawing.Size(280, 26);
	        _comboLevel.TabIndex = 65;
	        _comboLevel.DrawItem += ComboLevelDrawItem;
	        _comboLevel.SelectedIndexChanged += DataChanged;
	        // 
	        // _labelLevel
	        // 
	        _labelLevel.Location = new System.Drawing.Point(390, 329);
	        _labelLevel.Name = "_labelLevel";
	        _labelLevel.Size = new System.Drawing.Size(85, 20);
	        _labelLevel.TabIndex = 64;
	        _labelLevel.Text = "Level";
	        _labelLevel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
	        // 
	        // _exerciseImage
	        // 
	        _exerciseImage.Image = global::EvmeVio.GUI.Workout.Properties.Resources.NoImage;
	        _exerciseImage.Location = new System.Drawing.Point(780, 49);
	        _exerciseImage.Name = "_exerciseImage";
	        _exerciseImage.Size = new System.Drawing.Size(150, 150);
	        _exerciseImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
	        _exerciseImage.TabIndex = 62;
	        _exerciseImage.TabStop = false;
	        // 
	        // _buttonSelectCategory
	        // 
	        _buttonSelectCategory.Image = global::EvmeVio.GUI.Workout.Properties.Resources.folder_explore;
	        _buttonSelectCategory.Location = new System.Drawing.Point(770, 269);
	        _buttonSelectCategory.Name = "_buttonSelectCategory";
	        _buttonSelectCategory.Size = new System.Drawing.Size(167, 26);
	        _buttonSelectCategory.TabIndex = 61;
	        _buttonSelectCategory.Text = "Kategorie auswählen...";
	        _buttonSelectCategory.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
	        _buttonSelectCategory.UseVisualStyleBackColor = true;
	        _buttonSelectCategory.Click += ButtonSelectCategoryClick;
	        // 
	        // _labelCategory
	        // 
	        _labelCategory.Location = new System.Drawing.Point(390, 267);
	        _labelCategory.Name = "_labelCategory";
	        _labelCategory.Size = new System.Drawing.Size(85, 20);
	        _labelCategory.TabIndex = 60;
	        _labelCategory.Text = "Kategorie";
	        _labelCategory.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
	        // 
	        // _textCategory
	        // 
	        _textCategory.Location = new System.Drawing.Point(480, 269);
	        _textCategory.Name = "_textCategory";
	        _textCategory.ReadOnly = true;
	        _textCategory.Size = new System.Drawing.Size(280, 21);
	        _textCategory.TabIndex = 59;
	        // 
	        // _labelDecription
	        // 
	        _labelDecription.Location = new System.Drawing.Point(390, 109);
	        _labelDecription.Name = "_labelDecription";
	        _labelDecription.Size = new System.Drawing.Size(85, 20);
	        _labelDecription.TabIndex = 58;
	        _labelDecription.Text = "Beschreibung";
	        _labelDecription.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
	        // 
	        // _textDescription
	        // 
	        _textDescription.AcceptsReturn = true;
	        _textDescription.AcceptsTab = true;
	        _textDescription.Location = new System.Drawing.Point(480, 109);
	        _textDescription.Multiline = true;
	        _textDescription.Name = "_textDescription";
	        _textDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
	        _textDescription.Size = new System.Drawing.Size(280, 150);
	        _textDescription.TabIndex = 57;
	        _textDescription.TextChanged += DataChanged;
	        // 
	        // _labelName
	        // 
	        _labelName.Location = new System.Drawing.Point(390, 49);
	        _labelName.Name = "_labelName";
	        _labelName.Size = new System.Drawing.Size(85, 20);
	        _labelName.TabIndex = 56;
	        _labelName.Text = "Name";
	        _labelName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
	        // 
	        // _textName
	        // 
	        _textName.Location = new System.Drawing.Point(480, 49);
	        _textName.Name = "_textName";
	        _textName.Size = new System.Drawing.Size(280, 21);
	        _textName.TabIndex = 55;
	        _textName.TextChanged += DataChanged;
	        // 
	        // _openImageDlg
	        // 
	        _openImageDlg.Filter = "Bild-Dateien (*.bmp, *.jpg, *.gif, *.tif, *.png)|*.bmp;*.jpg;*.gif;*.tif;*.png";
	        // 
	        // _labelTable
	        // 
	        _labelTable.Location = new System.Drawing.Point(390, 299);
	        _labelTable.Name = "_labelTable";
	        _labelTable.Size = new System.Drawing.Size(85, 20);
	        _labelTable.TabIndex = 72;
	        _labelTable.Text = "Tabelle";
	        _labelTable.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
	        _labelTable.Click += _labelTable_Click;
	        // 
	        // _comboTable
	        // 
	        _comboTable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
	        _comboTable.FormattingEnabled = true;
	        _comboTable.ItemHeight = 13;
	        _comboTable.Location = new System.Drawing.Point(480, 299);
	        _comboTable.Name = "_comboTable";
	        _comboTable.Size = new System.Drawing.Size(280, 21);
	        _comboTable.TabIndex = 73;
	        _comboTable.SelectedIndexChanged += _comboTable_SelectedIndexChanged;
	        // 
	        // _labelId
	        // 
	        _labelId.Location = new System.Drawing.Point(390, 9);
	        _labelId.Name = "_labelId";
	        _labelId.Size = new System.Drawing.Size(85, 20);
	        _labelId.TabIndex = 74;
	        _labelId.Text = "ID";
	        _labelId.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
	        // 
	        // _textId
	        // 
	        _textId.Location = new System.Drawing.Point(480, 9);
	        _textId.Name = "_textId";
	        _textId.ReadOnly = true;
	        _textId.Size = new System.Drawing.Size(90, 21);
	        _textId.TabIndex = 75;
	        // 
	        // _labelTags
	        // 
	        _labelTags.Location = new System.Drawing.Point(391, 371);
	        _labelTags.Name = "_labelTags";
	        _labelTags.Size = new System.Drawing.Size(85, 20);
	        _labelTags.TabIndex = 77;
	        _labelTags.Text = "Tags";
	        _labelTags.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
	        // 
	        // _tbTags
	        // 
	        _tbTags.Location = new System.Drawing.Point(480, 371);
	        _tbTags.Multiline = true;
	        _tbTags.Name = "_tbTags";
	        _tbTags.ReadOnly = true;
	        _tbTags.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
	        _tbTags.Size = new System.Drawing.Size(457, 84);
	        _tbTags.TabIndex = 76;
	        // 
	        // groupBoxOriginalExerciseData
	        // 
	        groupBoxOriginalExerciseData.Controls.Add(labelOriginalDescription);
	        groupBoxOriginalExerciseData.Controls.Add(labelOriginalTable);
	        groupBoxOriginalExerciseData.Controls.Add(labelOriginalLevel);
	        groupBoxOriginalExerciseData.Controls.Add(labelOriginalCategory);
	        groupBoxOriginalExerciseData.Controls.Add(labelOriginalName);
	        groupBoxOriginalExerciseData.Controls.Add(oskTextBoxOriginalDescription);
	        groupBoxOriginalExerciseData.Controls.Add(oskTextBoxOriginalTable);
	        groupBoxOriginalExerciseData.Controls.Add(oskTextBoxOriginalLevel);
	        groupBoxOriginalExerciseData.Controls.Add(oskTextBoxOriginalCategory);
	        groupBoxOriginalExerciseData.Controls.Add(oskTextBoxOriginalName);
	        groupBoxOriginalExerciseData.Location = new System.Drawing.Point(392, 471);
	        groupBoxOriginalExerciseData.Name = "groupBoxOriginalExerciseData";
	        groupBoxOriginalExerciseData.Size = new System.Drawing.Size(625, 200);
	        groupBoxOriginalExerciseData.TabIndex = 78;
	        groupBoxOriginalExerciseData.TabStop = false;
	        groupBoxOriginalExerciseData.Text = "Ursprüngliche evmevio Übungsdaten";
	        // 
	        // labelOriginalDescription
	        // 
	        labelOriginalDescription.Location = new System.Drawing.Point(6, 108);
	        labelOriginalDescription.Name = "labelOriginalDescription";
	        labelOriginalDescription.Size = new System.Drawing.Size(85, 20);
	        labelOriginalDescription.TabIndex = 74;
	        labelOriginalDescription.Text = "Beschreibung";
	        labelOriginalDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
	        // 
	        // labelOriginalTable
	        // 
	        labelOriginalTable.Location = new System.Drawing.Point(322, 61);
	        labelOriginalTable.Name = "labelOriginalTable";
	        labelOriginalTable.Size = new System.Drawing.Size(85, 20);
	        labelOriginalTable.TabIndex = 73;
	        labelOriginalTable.Text = "Tabelle";
	        labelOriginalTable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
	        // 
	        // labelOriginalLevel
	        // 
	        labelOriginalLevel.Location = new System.Drawing.Point(6, 61);
	        labelOriginalLevel.Name = "labelOriginalLevel";
	        labelOriginalLevel.Size = new System.Drawing.Size(85, 20);
	        labelOriginalLevel.TabIndex = 65;
	        labelOriginalLevel.Text = "Level";
	        labelOriginalLevel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
	        // 
	        // labelOriginalCategory
	        // 
	        labelOriginalCategory.Location = new System.Drawing.Point(322, 14);
	        labelOriginalCategory.Name = "labelOriginalCategory";
	        labelOriginalCategory.Size = new System.Drawing.Size(85, 20);
	        labelOriginalCategory.TabIndex = 62;
	        labelOriginalCategory.Text = "Kategorie";
	        labelOriginalCategory.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
	        // 
	        // labelOriginalName
	        // 
	        labelOriginalName.Location = new System.Drawing.Point(6, 14);
	        labelOriginalName.Name = "labelOriginalName";
	        labelOriginalName.Size = new System.Drawing.Size(85, 20);
	        labelOriginalName.TabIndex = 61;
	        labelOriginalName.Text = "Name";
	        labelOriginalName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
	        // 
	        // oskTextBoxOriginalDescription
	        // 
	        oskTextBoxOriginalDescription.Location = new System.Drawing.Point(6, 131);
	        oskTextBoxOriginalDescription.Multiline = true;
	        oskTextBoxOriginalDescription.Name = "oskTextBoxOriginalDescription";
	        oskTextBoxOriginalDescription.ReadOnly = true;
	        oskTextBoxOriginalDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
	        oskTextBoxOriginalDescription.Size = new System.Drawing.Size(599, 60);
	        oskTextBoxOriginalDescription.TabIndex = 60;
	        // 
	        // oskTextBoxOriginalTable
	        // 
	        oskTextBoxOriginalTable.Location = new System.Drawing.Point(325, 84);
	        oskTextBoxOriginalTable.Name = "oskTextBoxOriginalTable";
	        oskTextBoxOriginalTable.ReadOnly = true;
	        oskTextBoxOriginalTable.Size = new System.Drawing.Size(280, 21);
	        oskTextBoxOriginalTable.TabIndex = 59;
	        // 
	        // oskTextBoxOriginalLevel
	        // 
	        oskTextBoxOriginalLevel.Location = new System.Drawing.Point(6, 84);
	        oskTextBoxOriginalLevel.Name = "oskTextBoxOriginalLevel";
	        oskTextBoxOriginalLevel.ReadOnly = true;
	        oskTextBoxOriginalLevel.Size = new System.Drawing.Size(280, 21);
	        oskTextBoxOriginalLevel.TabIndex = 58;
	        // 
	        // oskTextBoxOriginalCategory
	        // 
	        oskTextBoxOriginalCategory.Location = new System.Drawing.Point(325, 37);
	        oskTextBoxOriginalCategory.Name = "oskTextBoxOriginalCategory";
	        oskTextBoxOriginalCategory.ReadOnly = true;
	        oskTextBoxOriginalCategory.Size = new System.Drawing.Size(280, 21);
	        oskTextBoxOriginalCategory.TabIndex = 57;
	        // 
	        // oskTextBoxOriginalName
	        // 
	        oskTextBoxOriginalName.Location = new System.Drawing.Point(6, 37);
	        oskTextBoxOriginalName.Name = "oskTextBoxOriginalName";
	        oskTextBoxOriginalName.ReadOnly = true;
	        oskTextBoxOriginalName.Size = new System.Drawing.Size(280, 21);
	        oskTextBoxOriginalName.TabIndex = 56;
	        // 
	        // buttonRevertExerciseOverrideForThis
	        // 
	        buttonRevertExerciseOverrideForThis.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
	        buttonRevertExerciseOverrideForThis.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Default;
	        buttonRevertExerciseOverrideForThis.CenterText = false;
	        buttonRevertExerciseOverrideForThis.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
	        buttonRevertExerciseOverrideForThis.ForeColor = System.Drawing.Color.White;
	        buttonRevertExerciseOverrideForThis.GlobalShortCut = System.Windows.Forms.Keys.None;
	        buttonRevertExerciseOverrideForThis.Image = ((System.Drawing.Image) (resources.GetObject("buttonRevertExerciseOverrideForThis.Image")));
	        buttonRevertExerciseOverrideForThis.ImageId = "icon_settingsgeneral";
	        buttonRevertExerciseOverrideForThis.IsSelected = false;
	        buttonRevertExerciseOverrideForThis.Location = new System.Drawing.Point(420, 132);
	        buttonRevertExerciseOverrideForThis.Name = "buttonRevertExerciseOverrideForThis";
	        buttonRevertExerciseOverrideForThis.ProcessGlobalKeyEvents = true;
	        buttonRevertExerciseOverrideForThis.Size = new System.Drawing.Size(40, 40);
	        buttonRevertExerciseOverrideForThis.TabIndex = 79;
	        buttonRevertExerciseOverrideForThis.UseVisualStyleBackColor = true;
	        buttonRevertExerciseOverrideForThis.Visible = false;
	        buttonRevertExerciseOverrideForThis.Click += buttonRevertExerciseOverrideForThis_Click;
	        // 
	        // ExercisesEditView
	        // 
	        AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
	        Controls.Add(buttonRevertExerciseOverrideForThis);
	        Controls.Add(groupBoxOriginalExerciseData);
	        Controls.Add(_labelTags);
	        Controls.Add(_tbTags);
	        Controls.Add(_textId);
	        Controls.Add(_labelId);
	        Controls.Add(_comboTable);
	        Controls.Add(_labelTable);
	        Controls.Add(_listBoxExercises);
	        Controls.Add(_textBoxNumber);
	        Controls.Add(_labelNumber);
	        Controls.Add(_comboLevel);
	        Controls.Add(_labelLevel);
	        Controls.Add(_exerciseImage);
	        Controls.Add(_buttonSelectCategory);
	        Controls.Add(_labelCategory);
	        Controls.Add(_textCategory);
	        Controls.Add(_labelDecription);
	        Controls.Add(_textDescription);
	        Controls.Add(_labelName);
	        Controls.Add(_textName);
	        Controls.Add(verticalControlSpace2);
	        Controls.Add(_evmeVioToolPanel);
	        Font = new System.Drawing.Font("Tahoma", 8.25F);
	        Name = "ExercisesEditView";
	        Size = new System.Drawing.Size(1020, 780);
	        _evmeVioToolPanel.ResumeLayout(false);
	        evmeVioToolBar1.ResumeLayout(false);
	        ((System.ComponentModel.ISupportInitialize) (_exerciseImage)).EndInit();
	        groupBoxOriginalExerciseData.ResumeLayout(false);
	        groupBoxOriginalExerciseData.PerformLayout();
	        ResumeLayout(false);
	        PerformLayout();

        }

        #endregion

	    private System.Windows.Forms.Label _labelPoolname;
	    private Style.Controls.ListBox.EvmeVioListBox _listBoxExercises;
	    private OskTextBox _textBoxNumber;
	    private System.Windows.Forms.Label _labelNumber;
	    private System.Windows.Forms.ComboBox _comboLevel;
	    private System.Windows.Forms.Label _labelLevel;
	    private System.Windows.Forms.PictureBox _exerciseImage;
	    private System.Windows.Forms.Button _buttonSelectCategory;
	    private System.Windows.Forms.Label _labelCategory;
	    private OskTextBox _textCategory;
	    private System.Windows.Forms.Label _labelDecription;
	    private OskTextBox _textDescription;
	    private System.Windows.Forms.Label _labelName;
	    private OskTextBox _textName;
	    private System.Windows.Forms.OpenFileDialog _openImageDlg;
	    private EvmeVioToolBar _evmeVioToolPanel;
	    private Style.Controls.VerticalControlSpace verticalControlSpace2;
	    private EvmeVioToolBar evmeVioToolBar1;
	    private System.Windows.Forms.Label _labelTable;
	    private System.Windows.Forms.ComboBox _comboTable;
	    private System.Windows.Forms.Label _labelId;
	    private OskTextBox _textId;
	    private System.Windows.Forms.Label _labelTags;
	    private OskTextBox _tbTags;
	    private System.Windows.Forms.GroupBox groupBoxOriginalExerciseData;
        private System.Windows.Forms.Label labelOriginalDescription;
        private System.Windows.Forms.Label labelOriginalTable;
        private System.Windows.Forms.Label labelOriginalLevel;
        private System.Windows.Forms.Label labelOriginalCategory;
        private System.Windows.Forms.Label labelOriginalName;
        private OskTextBox oskTextBoxOriginalDescription;
        private OskTextBox oskTextBoxOriginalTable;
        private OskTextBox oskTextBoxOriginalLevel;
        private OskTextBox oskTextBoxOriginalCategory;
        private OskTextBox oskTextBoxOriginalName;
        private Style.Controls.Toolbar.EvmeVioToolbarButton buttonRevertExerciseOverrideForThis;
    }
}
