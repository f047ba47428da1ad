namespace EvmeVio.Application.Interfaces.Aerolution.Controls
{
    partial class AerolutionConfigurationDialog
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.CheckBox _cbActive;
        private EvmeVio.GUI.Controls.Common.FilledGroupBox _groupSignature;
        private EvmeVio.GUI.Controls.TouchControls.OskTextBox _tbPath;
        private System.Windows.Forms.Label _labelPath;
        private System.Windows.Forms.Button _buttonSearch;
        private System.Windows.Forms.Label _labelError;
        private System.Windows.Forms.Label _labelDocuments;
        private System.Windows.Forms.Label _labelProMode;
        private System.Windows.Forms.Label _lUseMetabolicRate;
        private System.Windows.Forms.Label _lUseHeartrate;
        private EvmeVio.GUI.Controls.Common.InformationBrowserView _infoBrowser;
        private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar _evmeVioToolPanel;
    private EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel radioButtonPanel1;
    private EvmeVio.GUI.Style.Controls.EvmeVioRadioButton _rbProcessDocumentsYes;
    private EvmeVio.GUI.Style.Controls.EvmeVioRadioButton _rbProcessDocumentsNo;
    private EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel radioButtonPanel2;
    private EvmeVio.GUI.Style.Controls.EvmeVioRadioButton _rbProModeEnabled;
    private EvmeVio.GUI.Style.Controls.EvmeVioRadioButton _rbProModeDisabled;
    private EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel radioButtonPanel3;
    private EvmeVio.GUI.Style.Controls.EvmeVioRadioButton _rbUseMetabolicRateYes;
    private EvmeVio.GUI.Style.Controls.EvmeVioRadioButton _rbUseMetabolicRateNo;
    private EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel radioButtonPanel4;
    private EvmeVio.GUI.Style.Controls.EvmeVioRadioButton _rbUseHeartrateYes;
    private EvmeVio.GUI.Style.Controls.EvmeVioRadioButton _rbUseHeartrateNo;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
    this.components = new System.ComponentModel.Container();
    this._cbActive = new System.Windows.Forms.CheckBox();
    this._groupSignature = new EvmeVio.GUI.Controls.Common.FilledGroupBox();
    this._tbPath = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
    this._labelPath = new System.Windows.Forms.Label();
    this._buttonSearch = new System.Windows.Forms.Button();
    this._labelError = new System.Windows.Forms.Label();
    this.radioButtonPanel1 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
    this._rbProcessDocumentsYes = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
    this._rbProcessDocumentsNo = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
    this._labelDocuments = new System.Windows.Forms.Label();
    this.radioButtonPanel2 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
    this._rbProModeEnabled = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
    this._rbProModeDisabled = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
    this._labelProMode = new System.Windows.Forms.Label();
    this._lUseMetabolicRate = new System.Windows.Forms.Label();
    this.radioButtonPanel3 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
    this._rbUseMetabolicRateYes = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
    this._rbUseMetabolicRateNo = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
    this._lUseHeartrate = new System.Windows.Forms.Label();
    this.radioButtonPanel4 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
    this._rbUseHeartrateYes = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
    this._rbUseHeartrateNo = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
    this._infoBrowser = new EvmeVio.GUI.Controls.Common.InformationBrowserView();
    this._evmeVioToolPanel = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar();
    this._groupSignature.SuspendLayout();
    this.radioButtonPanel1.SuspendLayout();
    this.radioButtonPanel2.SuspendLayout();
    this.radioButtonPanel3.SuspendLayout();
    this.radioButtonPanel4.SuspendLayout();
    this.SuspendLayout();
    // 
    // _cbActive
    // 
    this._cbActive.AutoSize = true;
    this._cbActive.Location = new System.Drawing.Point(40, 65);
    this._cbActive.Name = "_cbActive";
    this._cbActive.Size = new System.Drawing.Size(175, 17);
    this._cbActive.TabIndex = 12;
    this._cbActive.Text = "aerolution Schnittstelle ist aktiv";
    this._cbActive.UseVisualStyleBackColor = true;
    this._cbActive.CheckedChanged += new System.EventHandler(this.CbActiveCheckedChanged);
    // 
    // _groupSignature
    // 
    this._groupSignature.Collapsible = false;
    this._groupSignature.Controls.Add(this._tbPath);
    this._groupSignature.Controls.Add(this._labelPath);
    this._groupSignature.Controls.Add(this._buttonSearch);
    this._groupSignature.Controls.Add(this._labelError);
    this._groupSignature.FillWidth = -1;
    this._groupSignature.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this._groupSignature.GroupBackColor = System.Drawing.Color.White;
    this._groupSignature.GroupBackColorLight = System.Drawing.Color.White;
    this._groupSignature.GroupBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(179)))), ((int)(((byte)(189)))));
    this._groupSignature.IsCollapsed = false;
    this._groupSignature.Location = new System.Drawing.Point(40, 103);
    this._groupSignature.Name = "_groupSignature";
    this._groupSignature.NotCollapsedHeight = 0;
    this._groupSignature.Size = new System.Drawing.Size(354, 152);
    this._groupSignature.TabIndex = 13;
    this._groupSignature.TabStop = false;
    this._groupSignature.Text = "SOFTWARE";
    // 
    // _tbPath
    // 
    this._tbPath.Anchor = System.Windows.Forms.AnchorStyles.Top;
    this._tbPath.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this._tbPath.Location = new System.Drawing.Point(12, 58);
    this._tbPath.Name = "_tbPath";
    this._tbPath.ReadOnly = true;
    this._tbPath.Size = new System.Drawing.Size(331, 21);
    this._tbPath.TabIndex = 7;
    // 
    // _labelPath
    // 
    this._labelPath.Anchor = System.Windows.Forms.AnchorStyles.Top;
    this._labelPath.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this._labelPath.Location = new System.Drawing.Point(13, 32);
    this._labelPath.Name = "_labelPath";
    this._labelPath.Size = new System.Drawing.Size(330, 23);
    this._labelPath.TabIndex = 6;
    this._labelPath.Text = "Pfad zur aerolution Software";
    this._labelPath.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
    // 
    // _buttonSearch
    // 
    this._buttonSearch.Anchor = System.Windows.Forms.AnchorStyles.Top;
    this._buttonSearch.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this._buttonSearch.Location = new System.Drawing.Point(233, 85);
    this._buttonSearch.Name = "_buttonSearch";
    this._buttonSearch.Size = new System.Drawing.Size(110, 37);
    this._buttonSearch.TabIndex = 5;
    this._buttonSearch.Text = "Durchsuchen...";
    this._buttonSearch.UseVisualStyleBackColor = true;
    this._buttonSearch.Visible = false;
    // 
    // _labelError
    // 
    this._labelError.Location = new System.Drawing.Point(12, 125);
    this._labelError.Name = "_labelError";
    this._labelError.Size = new System.Drawing.Size(336, 21);
    this._labelError.TabIndex = 8;
    this._labelError.Text = "Es wurde keine aerolution Software gefunden!";
    this._labelError.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
    // 
    // radioButtonPanel1
    // 
    this.radioButtonPanel1.Buttons = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton[] {
        this._rbProcessDocumentsYes,
        this._rbProcessDocumentsNo};
    this.radioButtonPanel1.Controls.Add(this._rbProcessDocumentsYes);
    this.radioButtonPanel1.Controls.Add(this._rbProcessDocumentsNo);
    this.radioButtonPanel1.Location = new System.Drawing.Point(280, 315);
    this.radioButtonPanel1.Name = "radioButtonPanel1";
    this.radioButtonPanel1.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Button;
    this.radioButtonPanel1.SelectedIndex = -1;
    this.radioButtonPanel1.Size = new System.Drawing.Size(104, 27);
    this.radioButtonPanel1.TabIndex = 14;
    this.radioButtonPanel1.Text = "radioButtonPanel1";
    // 
    // _rbProcessDocumentsYes
    // 
    this._rbProcessDocumentsYes.AlwaysShowChecked = false;
    this._rbProcessDocumentsYes.Appearance = System.Windows.Forms.Appearance.Button;
    this._rbProcessDocumentsYes.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Default;
    this._rbProcessDocumentsYes.CheckedImage = null;
    this._rbProcessDocumentsYes.Cursor = System.Windows.Forms.Cursors.Hand;
    this._rbProcessDocumentsYes.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this._rbProcessDocumentsYes.GlobalShortCut = System.Windows.Forms.Keys.None;
    this._rbProcessDocumentsYes.ImageId = null;
    this._rbProcessDocumentsYes.Location = new System.Drawing.Point(0, 0);
    this._rbProcessDocumentsYes.Name = "_rbProcessDocumentsYes";
    this._rbProcessDocumentsYes.OverImage = null;
    this._rbProcessDocumentsYes.ProcessGlobalKeyEvents = true;
    this._rbProcessDocumentsYes.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Button;
    this._rbProcessDocumentsYes.ShowText = true;
    this._rbProcessDocumentsYes.Size = new System.Drawing.Size(52, 27);
    this._rbProcessDocumentsYes.TabIndex = 0;
    this._rbProcessDocumentsYes.TabStop = true;
    this._rbProcessDocumentsYes.Text = "Ja";
    this._rbProcessDocumentsYes.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
    this._rbProcessDocumentsYes.UseVisualStyleBackColor = true;
    // 
    // _rbProcessDocumentsNo
    // 
    this._rbProcessDocumentsNo.AlwaysShowChecked = false;
    this._rbProcessDocumentsNo.Appearance = System.Windows.Forms.Appearance.Button;
    this._rbProcessDocumentsNo.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Default;
    this._rbProcessDocumentsNo.CheckedImage = null;
    this._rbProcessDocumentsNo.Cursor = System.Windows.Forms.Cursors.Hand;
    this._rbProcessDocumentsNo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this._rbProcessDocumentsNo.GlobalShortCut = System.Windows.Forms.Keys.None;
    this._rbProcessDocumentsNo.ImageId = null;
    this._rbProcessDocumentsNo.Location = new System.Drawing.Point(52, 0);
    this._rbProcessDocumentsNo.Name = "_rbProcessDocumentsNo";
    this._rbProcessDocumentsNo.OverImage = null;
    this._rbProcessDocumentsNo.ProcessGlobalKeyEvents = true;
    this._rbProcessDocumentsNo.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Button;
    this._rbProcessDocumentsNo.ShowText = true;
    this._rbProcessDocumentsNo.Size = new System.Drawing.Size(52, 27);
    this._rbProcessDocumentsNo.TabIndex = 1;
    this._rbProcessDocumentsNo.TabStop = true;
    this._rbProcessDocumentsNo.Text = "Nein";
    this._rbProcessDocumentsNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
    this._rbProcessDocumentsNo.UseVisualStyleBackColor = true;
    // 
    // _labelDocuments
    // 
    this._labelDocuments.AutoSize = true;
    this._labelDocuments.Location = new System.Drawing.Point(40, 322);
    this._labelDocuments.Name = "_labelDocuments";
    this._labelDocuments.Size = new System.Drawing.Size(196, 13);
    this._labelDocuments.TabIndex = 15;
    this._labelDocuments.Text = "PDF Dokumente als Anhang aufnehmen";
    // 
    // radioButtonPanel2
    // 
    this.radioButtonPanel2.Buttons = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton[] {
        this._rbProModeEnabled,
        this._rbProModeDisabled};
    this.radioButtonPanel2.Controls.Add(this._rbProModeEnabled);
    this.radioButtonPanel2.Controls.Add(this._rbProModeDisabled);
    this.radioButtonPanel2.Location = new System.Drawing.Point(280, 279);
    this.radioButtonPanel2.Name = "radioButtonPanel2";
    this.radioButtonPanel2.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Button;
    this.radioButtonPanel2.SelectedIndex = -1;
    this.radioButtonPanel2.Size = new System.Drawing.Size(104, 27);
    this.radioButtonPanel2.TabIndex = 16;
    this.radioButtonPanel2.Text = "radioButtonPanel2";
    // 
    // _rbProModeEnabled
    // 
    this._rbProModeEnabled.AlwaysShowChecked = false;
    this._rbProModeEnabled.Appearance = System.Windows.Forms.Appearance.Button;
    this._rbProModeEnabled.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Default;
    this._rbProModeEnabled.CheckedImage = null;
    this._rbProModeEnabled.Cursor = System.Windows.Forms.Cursors.Hand;
    this._rbProModeEnabled.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this._rbProModeEnabled.GlobalShortCut = System.Windows.Forms.Keys.None;
    this._rbProModeEnabled.ImageId = null;
    this._rbProModeEnabled.Location = new System.Drawing.Point(0, 0);
    this._rbProModeEnabled.Name = "_rbProModeEnabled";
    this._rbProModeEnabled.OverImage = null;
    this._rbProModeEnabled.ProcessGlobalKeyEvents = true;
    this._rbProModeEnabled.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Button;
    this._rbProModeEnabled.ShowText = true;
    this._rbProModeEnabled.Size = new System.Drawing.Size(52, 27);
    this._rbProModeEnabled.TabIndex = 0;
    this._rbProModeEnabled.TabStop = true;
    this._rbProModeEnabled.Text = "Ja";
    this._rbProModeEnabled.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
    this._rbProModeEnabled.UseVisualStyleBackColor = true;
    this._rbProModeEnabled.CheckedChanged += new System.EventHandler(this._rbProModeEnabled_CheckedChanged);
    // 
    // _rbProModeDisabled
    // 
    this._rbProModeDisabled.AlwaysShowChecked = false;
    this._rbProModeDisabled.Appearance = System.Windows.Forms.Appearance.Button;
    this._rbProModeDisabled.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Default;
    this._rbProModeDisabled.CheckedImage = null;
    this._rbProModeDisabled.Cursor = System.Windows.Forms.Cursors.Hand;
    this._rbProModeDisabled.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this._rbProModeDisabled.GlobalShortCut = System.Windows.Forms.Keys.None;
    this._rbProModeDisabled.ImageId = null;
    this._rbProModeDisabled.Location = new System.Drawing.Point(52, 0);
    this._rbProModeDisabled.Name = "_rbProModeDisabled";
    this._rbProModeDisabled.OverImage = null;
    this._rbProModeDisabled.ProcessGlobalKeyEvents = true;
    this._rbProModeDisabled.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Button;
    this._rbProModeDisabled.ShowText = true;
    this._rbProModeDisabled.Size = new System.Drawing.Size(52, 27);
    this._rbProModeDisabled.TabIndex = 1;
    this._rbProModeDisabled.TabStop = true;
    this._rbProModeDisabled.Text = "Nein";
    this._rbProModeDisabled.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
    this._rbProModeDisabled.UseVisualStyleBackColor = true;
    // 
    // _labelProMode
    // 
    this._labelProMode.AutoSize = true;
    this._labelProMode.Location = new System.Drawing.Point(40, 286);
    this._labelProMode.Name = "_labelProMode";
    this._labelProMode.Size = new System.Drawing.Size(149, 13);
    this._labelProMode.TabIndex = 17;
    this._labelProMode.Text = "Professional Modus aktivieren";
    // 
    // _lUseMetabolicRate
    // 
    this._lUseMetabolicRate.AutoSize = true;
    this._lUseMetabolicRate.Location = new System.Drawing.Point(40, 358);
    this._lUseMetabolicRate.Name = "_lUseMetabolicRate";
    this._lUseMetabolicRate.Size = new System.Drawing.Size(198, 13);
    this._lUseMetabolicRate.TabIndex = 18;
    this._lUseMetabolicRate.Text = "Grundumsatz aus aerolution verwenden";
    // 
    // radioButtonPanel3
    // 
    this.radioButtonPanel3.Buttons = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton[] {
        this._rbUseMetabolicRateYes,
        this._rbUseMetabolicRateNo};
    this.radioButtonPanel3.Controls.Add(this._rbUseMetabolicRateYes);
    this.radioButtonPanel3.Controls.Add(this._rbUseMetabolicRateNo);
    this.radioButtonPanel3.Location = new System.Drawing.Point(280, 351);
    this.radioButtonPanel3.Name = "radioButtonPanel3";
    this.radioButtonPanel3.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Button;
    this.radioButtonPanel3.SelectedIndex = -1;
    this.radioButtonPanel3.Size = new System.Drawing.Size(104, 27);
    this.radioButtonPanel3.TabIndex = 19;
    this.radioButtonPanel3.Text = "radioButtonPanel3";
    // 
    // _rbUseMetabolicRateYes
    // 
    this._rbUseMetabolicRateYes.AlwaysShowChecked = false;
    this._rbUseMetabolicRateYes.Appearance = System.Windows.Forms.Appearance.Button;
    this._rbUseMetabolicRateYes.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Default;
    this._rbUseMetabolicRateYes.CheckedImage = null;
    this._rbUseMetabolicRateYes.Cursor = System.Windows.Forms.Cursors.Hand;
    this._rbUseMetabolicRateYes.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this._rbUseMetabolicRateYes.GlobalShortCut = System.Windows.Forms.Keys.None;
    this._rbUseMetabolicRateYes.ImageId = null;
    this._rbUseMetabolicRateYes.Location = new System.Drawing.Point(0, 0);
    this._rbUseMetabolicRateYes.Name = "_rbUseMetabolicRateYes";
    this._rbUseMetabolicRateYes.OverImage = null;
    this._rbUseMetabolicRateYes.ProcessGlobalKeyEvents = true;
    this._rbUseMetabolicRateYes.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Button;
    this._rbUseMetabolicRateYes.ShowText = true;
    this._rbUseMetabolicRateYes.Size = new System.Drawing.Size(52, 27);
    this._rbUseMetabolicRateYes.TabIndex = 0;
    this._rbUseMetabolicRateYes.TabStop = true;
    this._rbUseMetabolicRateYes.Text = "Ja";
    this._rbUseMetabolicRateYes.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
    this._rbUseMetabolicRateYes.UseVisualStyleBackColor = true;
    // 
    // _rbUseMetabolicRateNo
    // 
    this._rbUseMetabolicRateNo.AlwaysShowChecked = false;
    this._rbUseMetabolicRateNo.Appearance = System.Windows.Forms.Appearance.Button;
    this._rbUseMetabolicRateNo.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Default;
    this._rbUseMetabolicRateNo.CheckedImage = null;
    this._rbUseMetabolicRateNo.Cursor = System.Windows.Forms.Cursors.Hand;
    this._rbUseMetabolicRateNo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this._rbUseMetabolicRateNo.GlobalShortCut = System.Windows.Forms.Keys.None;
    this._rbUseMetabolicRateNo.ImageId = null;
    this._rbUseMetabolicRateNo.Location = new System.Drawing.Point(52, 0);
    this._rbUseMetabolicRateNo.Name = "_rbUseMetabolicRateNo";
    this._rbUseMetabolicRateNo.OverImage = null;
    this._rbUseMetabolicRateNo.ProcessGlobalKeyEvents = true;
    this._rbUseMetabolicRateNo.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Button;
    this._rbUseMetabolicRateNo.ShowText = true;
    this._rbUseMetabolicRateNo.Size = new System.Drawing.Size(52, 27);
    this._rbUseMetabolicRateNo.TabIndex = 1;
    this._rbUseMetabolicRateNo.TabStop = true;
    this._rbUseMetabolicRateNo.Text = "Nein";
    this._rbUseMetabolicRateNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
    this._rbUseMetabolicRateNo.UseVisualStyleBackColor = true;
    // 
    // _lUseHeartrate
    // 
    this._lUseHeartrate.AutoSize = true;
    this._lUseHeartrate.Location = new System.Drawing.Point(38, 393);
    this._lUseHeartrate.Name = "_lUseHeartrate";
    this._lUseHeartrate.Size = new System.Drawing.Size(179, 13);
    this._lUseHeartrate.TabIndex = 20;
    this._lUseHeartrate.Text = "Ruhepuls aus aerolution verwenden";
    // 
    // radioButtonPanel4
    // 
    this.radioButtonPanel4.Buttons = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton[] {
        this._rbUseHeartrateYes,
        this._rbUseHeartrateNo};
    this.radioButtonPanel4.Controls.Add(this._rbUseHeartrateYes);
    this.radioButtonPanel4.Controls.Add(this._rbUseHeartrateNo);
    this.radioButtonPanel4.Location = new System.Drawing.Point(280, 386);
    this.radioButtonPanel4.Name = "radioButtonPanel4";
    this.radioButtonPanel4.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Button;
    this.radioButtonPanel4.SelectedIndex = -1;
    this.radioButtonPanel4.Size = new System.Drawing.Size(104, 27);
    this.radioButtonPanel4.TabIndex = 21;
    this.radioButtonPanel4.Text = "radioButtonPanel4";
    // 
    // _rbUseHeartrateYes
    // 
    this._rbUseHeartrateYes.AlwaysShowChecked = false;
    this._rbUseHeartrateYes.Appearance = System.Windows.Forms.Appearance.Button;
    this._rbUseHeartrateYes.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Default;
    this._rbUseHeartrateYes.CheckedImage = null;
    this._rbUseHeartrateYes.Cursor = System.Windows.Forms.Cursors.Hand;
    this._rbUseHeartrateYes.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this._rbUseHeartrateYes.GlobalShortCut = System.Windows.Forms.Keys.None;
    this._rbUseHeartrateYes.ImageId = null;
    this._rbUseHeartrateYes.Location = new System.Drawing.Point(0, 0);
    this._rbUseHeartrateYes.Name = "_rbUseHeartrateYes";
    this._rbUseHeartrateYes.OverImage = null;
    this._rbUseHeartrateYes.ProcessGlobalKeyEvents = true;
    this._rbUseHeartrateYes.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Button;
    this._rbUseHeartrateYes.ShowText = true;
    this._rbUseHeartrateYes.Size = new System.Drawing.Size(52, 27);
    this._rbUseHeartrateYes.TabIndex = 0;
    this._rbUseHeartrateYes.TabStop = true;
    this._rbUseHeartrateYes.Text = "Ja";
    this._rbUseHeartrateYes.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
    this._rbUseHeartrateYes.UseVisualStyleBackColor = true;
    // 
    // _rbUseHeartrateNo
    // 
    this._rbUseHeartrateNo.AlwaysShowChecked = false;
    this._rbUseHeartrateNo.Appearance = System.Windows.Forms.Appearance.Button;
    this._rbUseHeartrateNo.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Default;
    this._rbUseHeartrateNo.CheckedImage = null;
    this._rbUseHeartrateNo.Cursor = System.Windows.Forms.Cursors.Hand;
    this._rbUseHeartrateNo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this._rbUseHeartrateNo.GlobalShortCut = System.Windows.Forms.Keys.None;
    this._rbUseHeartrateNo.ImageId = null;
    this._rbUseHeartrateNo.Location = new System.Drawing.Point(52, 0);
    this._rbUseHeartrateNo.Name = "_rbUseHeartrateNo";
    this._rbUseHeartrateNo.OverImage = null;
    this._rbUseHeartrateNo.ProcessGlobalKeyEvents = true;
    this._rbUseHeartrateNo.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Button;
    this._rbUseHeartrateNo.ShowText = true;
    this._rbUseHeartrateNo.Size = new System.Drawing.Size(52, 27);
    this._rbUseHeartrateNo.TabIndex = 1;
    this._rbUseHeartrateNo.TabStop = true;
    this._rbUseHeartrateNo.Text = "Nein";
    this._rbUseHeartrateNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
    this._rbUseHeartrateNo.UseVisualStyleBackColor = true;
    // 
    // _infoBrowser
    // 
    this._infoBrowser.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
    this._infoBrowser.DocumentText = "";
    this._infoBrowser.Location = new System.Drawing.Point(400, 65);
    this._infoBrowser.Name = "_infoBrowser";
    this._infoBrowser.Padding = new System.Windows.Forms.Padding(30);
    this._infoBrowser.Size = new System.Drawing.Size(537, 375);
    this._infoBrowser.TabIndex = 23;
    // 
    // _evmeVioToolPanel
    // 
    this._evmeVioToolPanel.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
    this._evmeVioToolPanel.Dock = System.Windows.Forms.DockStyle.Top;
    this._evmeVioToolPanel.DrawBackground = true;
    this._evmeVioToolPanel.DrawBottomLine = false;
    this._evmeVioToolPanel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
    this._evmeVioToolPanel.Location = new System.Drawing.Point(0, 0);
    this._evmeVioToolPanel.Name = "_evmeVioToolPanel";
    this._evmeVioToolPanel.Size = new System.Drawing.Size(940, 60);
    this._evmeVioToolPanel.TabIndex = 44;
    // 
    // AerolutionConfigurationDialog
    // 
    this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
    this.BackColor = System.Drawing.Color.White;
    this.Controls.Add(this._infoBrowser);
    this.Controls.Add(this._evmeVioToolPanel);
    this.Controls.Add(this.radioButtonPanel4);
    this.Controls.Add(this._lUseHeartrate);
    this.Controls.Add(this.radioButtonPanel3);
    this.Controls.Add(this._lUseMetabolicRate);
    this.Controls.Add(this._labelProMode);
    this.Controls.Add(this.radioButtonPanel2);
    this.Controls.Add(this._labelDocuments);
    this.Controls.Add(this.radioButtonPanel1);
    this.Controls.Add(this._groupSignature);
    this.Controls.Add(this._cbActive);
    this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.Name = "AerolutionConfigurationDialog";
    this.Size = new System.Drawing.Size(940, 440);
    this._groupSignature.ResumeLayout(false);
    this._groupSignature.PerformLayout();
    this.radioButtonPanel1.ResumeLayout(false);
    this.radioButtonPanel2.ResumeLayout(false);
    this.radioButtonPanel3.ResumeLayout(false);
    this.radioButtonPanel4.ResumeLayout(false);
    this.ResumeLayout(false);
    this.PerformLayout();
        }

        #endregion Component Designer generated code
    }
    
}
