namespace EvmeVio.Modules.Endurance.Stufentest.Controls
{
    partial class Properties
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Properties));
            this._lResetExplain = new System.Windows.Forms.Label();
            this._bResetCheck = new System.Windows.Forms.Button();
            this._gbProperties = new global::EvmeVio.GUI.Controls.Common.FilledGroupBox();
            this._pictureErrorTrainlevel = new System.Windows.Forms.PictureBox();
            this._lTemplate = new System.Windows.Forms.Label();
            this._cbTemplate = new System.Windows.Forms.ComboBox();
            this._lTrainlevel = new System.Windows.Forms.Label();
            this._cbTrainLevel = new System.Windows.Forms.ComboBox();
            this._buttonSaveTemplate = new System.Windows.Forms.Button();
            this._cbStartWithZero = new System.Windows.Forms.CheckBox();
            this._cbPulsZeit = new System.Windows.Forms.CheckBox();
            this._cbRPE = new System.Windows.Forms.CheckBox();
            this._lSchwellenwerte = new System.Windows.Forms.Label();
            this._lAnalysis = new System.Windows.Forms.Label();
            this._lDevice = new System.Windows.Forms.Label();
            this._cbSpirometrie = new System.Windows.Forms.CheckBox();
            this._lStartPower = new System.Windows.Forms.Label();
            this._lPowerProgression = new System.Windows.Forms.Label();
            this._lStufendauer = new System.Windows.Forms.Label();
            this._lEinheit = new System.Windows.Forms.Label();
            this._cbTestgeraet = new System.Windows.Forms.ComboBox();
            this._cbBorg = new System.Windows.Forms.CheckBox();
            this._tbStartwert = new global::EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._cbBlutdruck = new System.Windows.Forms.CheckBox();
            this._tbSteigerung = new global::EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._cbLaktat = new System.Windows.Forms.CheckBox();
            this._cbEinheit = new System.Windows.Forms.ComboBox();
            this._cbPWCType = new System.Windows.Forms.ComboBox();
            this._cbStufendauer = new System.Windows.Forms.ComboBox();
            this._cbPWC = new System.Windows.Forms.CheckBox();
            this._cbAuswertungstyp = new System.Windows.Forms.ComboBox();
            this._gbProperties.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._pictureErrorTrainlevel)).BeginInit();
            this.SuspendLayout();
            // 
            // _lResetExplain
            // 
            this._lResetExplain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._lResetExplain.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(179)))), ((int)(((byte)(189)))));
            this._lResetExplain.Location = new System.Drawing.Point(53, 312);
            this._lResetExplain.Name = "_lResetExplain";
            this._lResetExplain.Size = new System.Drawing.Size(378, 34);
            this._lResetExplain.TabIndex = 18;
            this._lResetExplain.Text = "Während der Durchführung können die Einstellungen nicht geändert werden!\r\nUm die Daten zu löschen und neu zu Beginnen klicken Sie auf Daten löschen.";
            this._lResetExplain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._lResetExplain.Enter += new System.EventHandler(this._cbTemplate_Enter);
            this._lResetExplain.Leave += new System.EventHandler(this._cbTemplate_Leave);
            // 
            // _bResetCheck
            // 
            this._bResetCheck.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._bResetCheck.Image = global::EvmeVio.Modules.Endurance.Properties.Resources.cross;
            this._bResetCheck.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._bResetCheck.Location = new System.Drawing.Point(449, 312);
            this._bResetCheck.Name = "_bResetCheck";
            this._bResetCheck.Size = new System.Drawing.Size(179, 31);
            this._bResetCheck.TabIndex = 15;
            this._bResetCheck.Text = "Einstellungen zurücksetzen";
            this._bResetCheck.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._bResetCheck.UseVisualStyleBackColor = true;
            this._bResetCheck.Click += new System.EventHandler(this._bResetCheck_Click);
            this._bResetCheck.Enter += new System.EventHandler(this._cbTemplate_Enter);
            this._bResetCheck.Leave += new System.EventHandler(this._cbTemplate_Leave);
            // 
            // _gbProperties
            // 
            this._gbProperties.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this._gbProperties.Collapsible = true;
            this._gbProperties.Controls.Add(this._pictureErrorTrainlevel);
            this._gbProperties.Controls.Add(this._lTemplate);
            this._gbProperties.Controls.Add(this._cbTemplate);
            this._gbProperties.Controls.Add(this._lTrainlevel);
            this._gbProperties.Controls.Add(this._cbTrainLevel);
            this._gbProperties.Controls.Add(this._buttonSaveTemplate);
            this._gbProperties.Controls.Add(this._cbStartWithZero);
            this._gbProperties.Controls.Add(this._cbPulsZeit);
            this._gbProperties.Controls.Add(this._cbRPE);
            this._gbProperties.Controls.Add(this._lSchwellenwerte);
            this._gbProperties.Controls.Add(this._lAnalysis);
            this._gbProperties.Controls.Add(this._lDevice);
            this._gbProperties.Controls.Add(this._cbSpirometrie);
            this._gbProperties.Controls.Add(this._lStartPower);
            this._gbProperties.Controls.Add(this._lPowerProgression);
            this._gbProperties.Controls.Add(this._lStufendauer);
            this._gbProperties.Controls.Add(this._lEinheit);
            this._gbProperties.Controls.Add(this._cbTestgeraet);
            this._gbProperties.Controls.Add(this._cbBorg);
            this._gbProperties.Controls.Add(this._tbStartwert);
            this._gbProperties.Controls.Add(this._cbBlutdruck);
            this._gbProperties.Controls.Add(this._tbSteigerung);
            this._gbProperties.Controls.Add(this._cbLaktat);
            this._gbProperties.Controls.Add(this._cbEinheit);
            this._gbProperties.Controls.Add(this._cbPWCType);
            this._gbProperties.Controls.Add(this._cbStufendauer);
            this._gbProperties.Controls.Add(this._cbPWC);
            this._gbProperties.Controls.Add(this._cbAuswertungstyp);
            this._gbProperties.FillWidth = -1;
            this._gbProperties.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._gbProperties.GroupBackColor = System.Drawing.Color.White;
            this._gbProperties.GroupBackColorLight = System.Drawing.Color.White;
            this._gbProperties.GroupBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(179)))), ((int)(((byte)(189)))));
            this._gbProperties.IsCollapsed = false;
            this._gbProperties.Location = new System.Drawing.Point(50, 10);
            this._gbProperties.Name = "_gbProperties";
            this._gbProperties.NotCollapsedHeight = 292;
            this._gbProperties.Size = new System.Drawing.Size(581, 292);
            this._gbProperties.TabIndex = 12;
            this._gbProperties.TabStop = false;
            this._gbProperties.Text = "Einstellungen";
            this._gbProperties.IsCollapsedChanged += new System.EventHandler(this._gbProperties_IsCollapsedChanged);
            this._gbProperties.Enter += new System.EventHandler(this._cbTemplate_Enter);
            this._gbProperties.Leave += new System.EventHandler(this._cbTemplate_Leave);
            // 
            // _pictureErrorTrainlevel
            // 
            this._pictureErrorTrainlevel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._pictureErrorTrainlevel.BackColor = System.Drawing.Color.Transparent;
            this._pictureErrorTrainlevel.Image = ((System.Drawing.Image)(resources.GetObject("_pictureErrorTrainlevel.Image")));
            this._pictureErrorTrainlevel.Location = new System.Drawing.Point(378, 136);
            this._pictureErrorTrainlevel.Name = "_pictureErrorTrainlevel";
            this._pictureErrorTrainlevel.Size = new System.Drawing.Size(20, 20);
            this._pictureErrorTrainlevel.TabIndex = 29;
            this._pictureErrorTrainlevel.TabStop = false;
            this._pictureErrorTrainlevel.Visible = false;
            // 
            // _lTemplate
            // 
            this._lTemplate.BackColor = System.Drawing.Color.White;
            this._lTemplate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lTemplate.Location = new System.Drawing.Point(6, 36);
            this._lTemplate.Name = "_lTemplate";
            this._lTemplate.Size = new System.Drawing.Size(129, 21);
            this._lTemplate.TabIndex = 14;
            this._lTemplate.Text = "Konfigurations-Vorlage";
            this._lTemplate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this._lTemplate.Enter += new System.EventHandler(this._cbTemplate_Enter);
            this._lTemplate.Leave += new System.EventHandler(this._cbTemplate_Leave);
            // 
            // _cbTemplate
            // 
            this._cbTemplate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbTemplate.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._cbTemplate.FormattingEnabled = true;
            this._cbTemplate.Location = new System.Drawing.Point(138, 33);
            this._cbTemplate.Name = "_cbTemplate";
            this._cbTemplate.Size = new System.Drawing.Size(428, 24);
            this._cbTemplate.TabIndex = 0;
            this._cbTemplate.SelectedIndexChanged += new System.EventHandler(this._cbTemplate_SelectedIndexChanged);
            this._cbTemplate.Enter += new System.EventHandler(this._cbTemplate_Enter);
            this._cbTemplate.Leave += new System.EventHandler(this._cbTemplate_Leave);
            // 
            // _lTrainlevel
            // 
            this._lTrainlevel.BackColor = System.Drawing.Color.White;
            this._lTrainlevel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lTrainlevel.Location = new System.Drawing.Point(7, 135);
            this._lTrainlevel.Name = "_lTrainlevel";
            this._lTrainlevel.Size = new System.Drawing.Size(123, 21);
            this._lTrainlevel.TabIndex = 23;
            this._lTrainlevel.Text = "Trainingslevel";
            this._lTrainlevel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _cbTrainLevel
            // 
            this._cbTrainLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbTrainLevel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._cbTrainLevel.FormattingEnabled = true;
            this._cbTrainLevel.Location = new System.Drawing.Point(138, 134);
            this._cbTrainLevel.Name = "_cbTrainLevel";
            this._cbTrainLevel.Size = new System.Drawing.Size(238, 24);
            this._cbTrainLevel.TabIndex = 22;
            this._cbTrainLevel.SelectedIndexChanged += new System.EventHandler(this.CbTrainLevel_SelectedIndexChanged);
            // 
            // _buttonSaveTemplate
            // 
            this._buttonSaveTemplate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._buttonSaveTemplate.Image = global::EvmeVio.Modules.Endurance.Properties.Resources.database_save;
            this._buttonSaveTemplate.Location = new System.Drawing.Point(387, 71);
            this._buttonSaveTemplate.Name = "_buttonSaveTemplate";
            this._buttonSaveTemplate.Size = new System.Drawing.Size(179, 40);
            this._buttonSaveTemplate.TabIndex = 21;
            this._buttonSaveTemplate.Text = "Aktuelle Einstellungen als Vorlage speichern";
            this._buttonSaveTemplate.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._buttonSaveTemplate.UseVisualStyleBackColor = true;
            this._buttonSaveTemplate.Click += new System.EventHandler(this._buttonSaveTemplate_Click);
            // 
            // _cbStartWithZero
            // 
            this._cbStartWithZero.BackColor = System.Drawing.Color.White;
            this._cbStartWithZero.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._cbStartWithZero.Location = new System.Drawing.Point(262, 199);
            this._cbStartWithZero.Name = "_cbStartWithZero";
            this._cbStartWithZero.Size = new System.Drawing.Size(136, 19);
            this._cbStartWithZero.TabIndex = 21;
            this._cbStartWithZero.Text = "Starten bei 0 Minuten";
            this._cbStartWithZero.UseVisualStyleBackColor = false;
            this._cbStartWithZero.CheckedChanged += new System.EventHandler(this.EntryModeChanged);
            // 
            // _cbPulsZeit
            // 
            this._cbPulsZeit.BackColor = System.Drawing.Color.White;
            this._cbPulsZeit.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._cbPulsZeit.Location = new System.Drawing.Point(298, 256);
            this._cbPulsZeit.Name = "_cbPulsZeit";
            this._cbPulsZeit.Size = new System.Drawing.Size(241, 19);
            this._cbPulsZeit.TabIndex = 20;
            this._cbPulsZeit.Text = "Darstellung als Puls/Zeit-Diagramm";
            this._cbPulsZeit.UseVisualStyleBackColor = false;
            this._cbPulsZeit.CheckedChanged += new System.EventHandler(this.EntryModeChanged);
            this._cbPulsZeit.Enter += new System.EventHandler(this._cbTemplate_Enter);
            this._cbPulsZeit.Leave += new System.EventHandler(this._cbTemplate_Leave);
            // 
            // _cbRPE
            // 
            this._cbRPE.AutoSize = true;
            this._cbRPE.BackColor = System.Drawing.Color.White;
            this._cbRPE.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._cbRPE.Location = new System.Drawing.Point(382, 229);
            this._cbRPE.Name = "_cbRPE";
            this._cbRPE.Size = new System.Drawing.Size(68, 17);
            this._cbRPE.TabIndex = 19;
            this._cbRPE.Text = "RPE/PER";
            this._cbRPE.UseVisualStyleBackColor = false;
            this._cbRPE.CheckedChanged += new System.EventHandler(this.EntryModeChanged);
            this._cbRPE.Enter += new System.EventHandler(this._cbTemplate_Enter);
            this._cbRPE.Leave += new System.EventHandler(this._cbTemplate_Leave);
            // 
            // _lSchwellenwerte
            // 
            this._lSchwellenwerte.BackColor = System.Drawing.Color.White;
            this._lSchwellenwerte.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lSchwellenwerte.Location = new System.Drawing.Point(12, 255);
            this._lSchwellenwerte.Name = "_lSchwellenwerte";
            this._lSchwellenwerte.Size = new System.Drawing.Size(120, 21);
            this._lSchwellenwerte.TabIndex = 18;
            this._lSchwellenwerte.Text = "Schwellen";
            this._lSchwellenwerte.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this._lSchwellenwerte.Enter += new System.EventHandler(this._cbTemplate_Enter);
            this._lSchwellenwerte.Leave += new System.EventHandler(this._cbTemplate_Leave);
            // 
            // _lAnalysis
            // 
            this._lAnalysis.BackColor = System.Drawing.Color.White;
            this._lAnalysis.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lAnalysis.Location = new System.Drawing.Point(9, 105);
            this._lAnalysis.Name = "_lAnalysis";
            this._lAnalysis.Size = new System.Drawing.Size(123, 21);
            this._lAnalysis.TabIndex = 16;
            this._lAnalysis.Text = "Auswertung nach";
            this._lAnalysis.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this._lAnalysis.Enter += new System.EventHandler(this._cbTemplate_Enter);
            this._lAnalysis.Leave += new System.EventHandler(this._cbTemplate_Leave);
            // 
            // _lDevice
            // 
            this._lDevice.BackColor = System.Drawing.Color.White;
            this._lDevice.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lDevice.Location = new System.Drawing.Point(9, 72);
            this._lDevice.Name = "_lDevice";
            this._lDevice.Size = new System.Drawing.Size(123, 21);
            this._lDevice.TabIndex = 15;
            this._lDevice.Text = "Testgerät";
            this._lDevice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this._lDevice.Enter += new System.EventHandler(this._cbTemplate_Enter);
            this._lDevice.Leave += new System.EventHandler(this._cbTemplate_Leave);
            // 
            // _cbSpirometrie
            // 
            this._cbSpirometrie.AutoSize = true;
            this._cbSpirometrie.BackColor = System.Drawing.Color.White;
            this._cbSpirometrie.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._cbSpirometrie.Location = new System.Drawing.Point(472, 229);
            this._cbSpirometrie.Name = "_cbSpirometrie";
            this._cbSpirometrie.Size = new System.Drawing.Size(106, 17);
            this._cbSpirometrie.TabIndex = 12;
            this._cbSpirometrie.Text = "Spiro-Ergometrie";
            this._cbSpirometrie.UseVisualStyleBackColor = false;
            this._cbSpirometrie.Visible = false;
            this._cbSpirometrie.CheckedChanged += new System.EventHandler(this.EntryModeChanged);
            this._cbSpirometrie.Enter += new System.EventHandler(this._cbTemplate_Enter);
            this._cbSpirometrie.Leave += new System.EventHandler(this._cbTemplate_Leave);
            // 
            // _lStartPower
            // 
            this._lStartPower.BackColor = System.Drawing.Color.White;
            this._lStartPower.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lStartPower.Location = new System.Drawing.Point(12, 168);
            this._lStartPower.Name = "_lStartPower";
            this._lStartPower.Size = new System.Drawing.Size(123, 21);
            this._lStartPower.TabIndex = 15;
            this._lStartPower.Text = "Startbelastung";
            this._lStartPower.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this._lStartPower.Enter += new System.EventHandler(this._cbTemplate_Enter);
            this._lStartPower.Leave += new System.EventHandler(this._cbTemplate_Leave);
            // 
            // _lPowerProgression
            // 
            this._lPowerProgression.BackColor = System.Drawing.Color.White;
            this._lPowerProgression.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lPowerProgression.Location = new System.Drawing.Point(287, 168);
            this._lPowerProgression.Name = "_lPowerProgression";
            this._lPowerProgression.Size = new System.Drawing.Size(79, 20);
            this._lPowerProgression.TabIndex = 14;
            this._lPowerProgression.Text = "Laststeigerung";
            this._lPowerProgression.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this._lPowerProgression.Enter += new System.EventHandler(this._cbTemplate_Enter);
            this._lPowerProgression.Leave += new System.EventHandler(this._cbTemplate_Leave);
            // 
            // _lStufendauer
            // 
            this._lStufendauer.BackColor = System.Drawing.Color.White;
            this._lStufendauer.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lStufendauer.Location = new System.Drawing.Point(15, 197);
            this._lStufendauer.Name = "_lStufendauer";
            this._lStufendauer.Size = new System.Drawing.Size(120, 21);
            this._lStufendauer.TabIndex = 13;
            this._lStufendauer.Text = "Stufendauer";
            this._lStufendauer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this._lStufendauer.Enter += new System.EventHandler(this._cbTemplate_Enter);
            this._lStufendauer.Leave += new System.EventHandler(this._cbTemplate_Leave);
            // 
            // _lEinheit
            // 
            this._lEinheit.AutoSize = true;
            this._lEinheit.BackColor = System.Drawing.Color.White;
            this._lEinheit.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lEinheit.Location = new System.Drawing.Point(456, 172);
            this._lEinheit.Name = "_lEinheit";
            this._lEinheit.Size = new System.Drawing.Size(31, 13);
            this._lEinheit.TabIndex = 12;
            this._lEinheit.Text = "Watt";
            this._lEinheit.Enter += new System.EventHandler(this._cbTemplate_Enter);
            this._lEinheit.Leave += new System.EventHandler(this._cbTemplate_Leave);
            // 
            // _cbTestgeraet
            // 
            this._cbTestgeraet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbTestgeraet.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._cbTestgeraet.FormattingEnabled = true;
            this._cbTestgeraet.Items.AddRange(new object[] {
            "Laufband",
            "Fahrrad-Ergometer",
            "Ruder-Ergometer",
            "Feldtest"});
            this._cbTestgeraet.Location = new System.Drawing.Point(138, 71);
            this._cbTestgeraet.Name = "_cbTestgeraet";
            this._cbTestgeraet.Size = new System.Drawing.Size(238, 24);
            this._cbTestgeraet.TabIndex = 1;
            this._cbTestgeraet.SelectedIndexChanged += new System.EventHandler(this.LDPropertiesChanged);
            this._cbTestgeraet.Enter += new System.EventHandler(this._cbTemplate_Enter);
            this._cbTestgeraet.Leave += new System.EventHandler(this._cbTemplate_Leave);
            // 
            // _cbBorg
            // 
            this._cbBorg.AutoSize = true;
            this._cbBorg.BackColor = System.Drawing.Color.White;
            this._cbBorg.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._cbBorg.Location = new System.Drawing.Point(298, 229);
            this._cbBorg.Name = "_cbBorg";
            this._cbBorg.Size = new System.Drawing.Size(76, 17);
            this._cbBorg.TabIndex = 11;
            this._cbBorg.Text = "Borg Skala";
            this._cbBorg.UseVisualStyleBackColor = false;
            this._cbBorg.CheckedChanged += new System.EventHandler(this.EntryModeChanged);
            this._cbBorg.Enter += new System.EventHandler(this._cbTemplate_Enter);
            this._cbBorg.Leave += new System.EventHandler(this._cbTemplate_Leave);
            // 
            // _tbStartwert
            // 
            this._tbStartwert.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbStartwert.Location = new System.Drawing.Point(138, 167);
            this._tbStartwert.Name = "_tbStartwert";
            this._tbStartwert.Size = new System.Drawing.Size(78, 23);
            this._tbStartwert.TabIndex = 3;
            this._tbStartwert.TextChanged += new System.EventHandler(this.LDPropertiesChanged);
            this._tbStartwert.Enter += new System.EventHandler(this._cbTemplate_Enter);
            this._tbStartwert.Leave += new System.EventHandler(this._cbTemplate_Leave);
            // 
            // _cbBlutdruck
            // 
            this._cbBlutdruck.AutoSize = true;
            this._cbBlutdruck.BackColor = System.Drawing.Color.White;
            this._cbBlutdruck.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._cbBlutdruck.Location = new System.Drawing.Point(195, 229);
            this._cbBlutdruck.Name = "_cbBlutdruck";
            this._cbBlutdruck.Size = new System.Drawing.Size(115, 17);
            this._cbBlutdruck.TabIndex = 10;
            this._cbBlutdruck.Text = "Blutdruck Kontrolle";
            this._cbBlutdruck.UseVisualStyleBackColor = false;
            this._cbBlutdruck.CheckedChanged += new System.EventHandler(this.EntryModeChanged);
            this._cbBlutdruck.Enter += new System.EventHandler(this._cbTemplate_Enter);
            this._cbBlutdruck.Leave += new System.EventHandler(this._cbTemplate_Leave);
            // 
            // _tbSteigerung
            // 
            this._tbSteigerung.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbSteigerung.Location = new System.Drawing.Point(372, 167);
            this._tbSteigerung.Name = "_tbSteigerung";
            this._tbSteigerung.Size = new System.Drawing.Size(78, 23);
            this._tbSteigerung.TabIndex = 5;
            this._tbSteigerung.TextChanged += new System.EventHandler(this.LDPropertiesChanged);
            this._tbSteigerung.Enter += new System.EventHandler(this._cbTemplate_Enter);
            this._tbSteigerung.Leave += new System.EventHandler(this._cbTemplate_Leave);
            // 
            // _cbLaktat
            // 
            this._cbLaktat.AutoSize = true;
            this._cbLaktat.BackColor = System.Drawing.Color.White;
            this._cbLaktat.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._cbLaktat.Location = new System.Drawing.Point(138, 229);
            this._cbLaktat.Name = "_cbLaktat";
            this._cbLaktat.Size = new System.Drawing.Size(56, 17);
            this._cbLaktat.TabIndex = 9;
            this._cbLaktat.Text = "Laktat";
            this._cbLaktat.UseVisualStyleBackColor = false;
            this._cbLaktat.CheckedChanged += new System.EventHandler(this.EntryModeChanged);
            this._cbLaktat.Enter += new System.EventHandler(this._cbTemplate_Enter);
            this._cbLaktat.Leave += new System.EventHandler(this._cbTemplate_Leave);
            // 
            // _cbEinheit
            // 
            this._cbEinheit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbEinheit.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._cbEinheit.FormattingEnabled = true;
            this._cbEinheit.Items.AddRange(new object[] {
            "Watt",
            "m/sec",
            "km/h"});
            this._cbEinheit.Location = new System.Drawing.Point(222, 167);
            this._cbEinheit.Name = "_cbEinheit";
            this._cbEinheit.Size = new System.Drawing.Size(53, 24);
            this._cbEinheit.TabIndex = 4;
            this._cbEinheit.SelectedIndexChanged += new System.EventHandler(this.LDPropertiesChanged);
            this._cbEinheit.Enter += new System.EventHandler(this._cbTemplate_Enter);
            this._cbEinheit.Leave += new System.EventHandler(this._cbTemplate_Leave);
            // 
            // _cbPWCType
            // 
            this._cbPWCType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbPWCType.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._cbPWCType.FormattingEnabled = true;
            this._cbPWCType.Items.AddRange(new object[] {
            "130",
            "150",
            "170"});
            this._cbPWCType.Location = new System.Drawing.Point(193, 253);
            this._cbPWCType.Name = "_cbPWCType";
            this._cbPWCType.Size = new System.Drawing.Size(97, 24);
            this._cbPWCType.TabIndex = 8;
            this._cbPWCType.SelectedIndexChanged += new System.EventHandler(this.LDPropertiesChanged);
            this._cbPWCType.Enter += new System.EventHandler(this._cbTemplate_Enter);
            this._cbPWCType.Leave += new System.EventHandler(this._cbTemplate_Leave);
            // 
            // _cbStufendauer
            // 
            this._cbStufendauer.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._cbStufendauer.FormattingEnabled = true;
            this._cbStufendauer.Items.AddRange(new object[] {
            "2 Minuten",
            "3 Minuten",
            "4 Minuten",
            "5 Minuten",
            "7 Minuten",
            "10 Minuten",
            "15 Minuten"});
            this._cbStufendauer.Location = new System.Drawing.Point(138, 196);
            this._cbStufendauer.Name = "_cbStufendauer";
            this._cbStufendauer.Size = new System.Drawing.Size(112, 24);
            this._cbStufendauer.TabIndex = 6;
            this._cbStufendauer.SelectedIndexChanged += new System.EventHandler(this.LDPropertiesChanged);
            this._cbStufendauer.TextChanged += new System.EventHandler(this.LDPropertiesChanged);
            this._cbStufendauer.Enter += new System.EventHandler(this._cbTemplate_Enter);
            this._cbStufendauer.Leave += new System.EventHandler(this._cbTemplate_Leave);
            // 
            // _cbPWC
            // 
            this._cbPWC.AutoSize = true;
            this._cbPWC.BackColor = System.Drawing.Color.White;
            this._cbPWC.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._cbPWC.Location = new System.Drawing.Point(138, 257);
            this._cbPWC.Name = "_cbPWC";
            this._cbPWC.Size = new System.Drawing.Size(49, 17);
            this._cbPWC.TabIndex = 7;
            this._cbPWC.Text = "PWC";
            this._cbPWC.UseVisualStyleBackColor = false;
            this._cbPWC.CheckedChanged += new System.EventHandler(this.EntryModeChanged);
            this._cbPWC.Enter += new System.EventHandler(this._cbTemplate_Enter);
            this._cbPWC.Leave += new System.EventHandler(this._cbTemplate_Leave);
            // 
            // _cbAuswertungstyp
            // 
            this._cbAuswertungstyp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbAuswertungstyp.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._cbAuswertungstyp.FormattingEnabled = true;
            this._cbAuswertungstyp.Location = new System.Drawing.Point(138, 104);
            this._cbAuswertungstyp.Name = "_cbAuswertungstyp";
            this._cbAuswertungstyp.Size = new System.Drawing.Size(238, 24);
            this._cbAuswertungstyp.TabIndex = 2;
            this._cbAuswertungstyp.SelectedIndexChanged += new System.EventHandler(this.LDPropertiesChanged);
            this._cbAuswertungstyp.Enter += new System.EventHandler(this._cbTemplate_Enter);
            this._cbAuswertungstyp.Leave += new System.EventHandler(this._cbTemplate_Leave);
            // 
            // Properties
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._lResetExplain);
            this.Controls.Add(this._bResetCheck);
            this.Controls.Add(this._gbProperties);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "Properties";
            this.Size = new System.Drawing.Size(691, 351);
            this.Enter += new System.EventHandler(this._cbTemplate_Enter);
            this.Leave += new System.EventHandler(this._cbTemplate_Leave);
            this._gbProperties.ResumeLayout(false);
            this._gbProperties.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._pictureErrorTrainlevel)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ComboBox _cbTemplate;
        private global::EvmeVio.GUI.Controls.TouchControls.OskTextBox _tbStartwert;
        private global::EvmeVio.GUI.Controls.TouchControls.OskTextBox _tbSteigerung;
        private System.Windows.Forms.ComboBox _cbEinheit;
        private System.Windows.Forms.ComboBox _cbTestgeraet;
        private System.Windows.Forms.ComboBox _cbStufendauer;
        private System.Windows.Forms.ComboBox _cbAuswertungstyp;
        private System.Windows.Forms.CheckBox _cbPWC;
        private System.Windows.Forms.ComboBox _cbPWCType;
        private System.Windows.Forms.CheckBox _cbLaktat;
        private System.Windows.Forms.CheckBox _cbBlutdruck;
        private System.Windows.Forms.CheckBox _cbBorg;
        private global::EvmeVio.GUI.Controls.Common.FilledGroupBox _gbProperties;
        private System.Windows.Forms.Label _lEinheit;
        private System.Windows.Forms.Label _lStufendauer;
        private System.Windows.Forms.Label _lPowerProgression;
        private System.Windows.Forms.Label _lStartPower;
        private System.Windows.Forms.CheckBox _cbSpirometrie;
        private System.Windows.Forms.Label _lDevice;
        private System.Windows.Forms.Label _lTemplate;
        private System.Windows.Forms.Label _lAnalysis;
        private System.Windows.Forms.Label _lSchwellenwerte;
        private System.Windows.Forms.CheckBox _cbRPE;
        private System.Windows.Forms.Button _bResetCheck;
        private System.Windows.Forms.Label _lResetExplain;
        private System.Windows.Forms.CheckBox _cbPulsZeit;
        private System.Windows.Forms.Button _buttonSaveTemplate;
        private System.Windows.Forms.CheckBox _cbStartWithZero;
        private System.Windows.Forms.Label _lTrainlevel;
        private System.Windows.Forms.ComboBox _cbTrainLevel;
        private System.Windows.Forms.PictureBox _pictureErrorTrainlevel;
    }
}
