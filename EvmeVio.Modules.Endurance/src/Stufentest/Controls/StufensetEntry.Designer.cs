namespace EvmeVio.Modules.Endurance.Stufentest.Controls
{
    partial class StufensetEntry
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
            this._tbPuls = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._tbLaktat = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._lZeit = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._tbBlutdruck = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._tbWatt = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._tbSpiroO = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._tbSpiroCO2 = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._tbFatPercent = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._labelStep = new System.Windows.Forms.Label();
            this._tbFatValue = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._tbCarbPercent = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._tbCarbValue = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._tbEnergy = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._cbBorg = new EvmeVio.Modules.Endurance.Stufentest.Controls.BorgInput();
            this.SuspendLayout();
            // 
            // _tbPuls
            // 
            this._tbPuls.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbPuls.Location = new System.Drawing.Point(169, 3);
            this._tbPuls.Name = "_tbPuls";
            this._tbPuls.Size = new System.Drawing.Size(50, 23);
            this._tbPuls.TabIndex = 2;
            this._tbPuls.TextChanged += new System.EventHandler(this.ValueChanged);
            this._tbPuls.Enter += new System.EventHandler(this.StufensetEntryEnter);
            this._tbPuls.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownEvent);
            this._tbPuls.Leave += new System.EventHandler(this.StufensetEntryEnter);
            // 
            // _tbLaktat
            // 
            this._tbLaktat.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbLaktat.Location = new System.Drawing.Point(107, 3);
            this._tbLaktat.Name = "_tbLaktat";
            this._tbLaktat.Size = new System.Drawing.Size(50, 23);
            this._tbLaktat.TabIndex = 3;
            this._tbLaktat.TextChanged += new System.EventHandler(this.ValueChanged);
            this._tbLaktat.Enter += new System.EventHandler(this.StufensetEntryEnter);
            this._tbLaktat.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownEvent);
            this._tbLaktat.Leave += new System.EventHandler(this.StufensetEntryEnter);
            // 
            // _lZeit
            // 
            this._lZeit.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lZeit.Location = new System.Drawing.Point(46, 3);
            this._lZeit.Name = "_lZeit";
            this._lZeit.Size = new System.Drawing.Size(50, 23);
            this._lZeit.TabIndex = 0;
            this._lZeit.Text = "15 Min.";
            this._lZeit.TextChanged += new System.EventHandler(this.ValueChanged);
            this._lZeit.Enter += new System.EventHandler(this.StufensetEntryEnter);
            this._lZeit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownEvent);
            this._lZeit.Leave += new System.EventHandler(this.StufensetEntryEnter);
            // 
            // _tbBlutdruck
            // 
            this._tbBlutdruck.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbBlutdruck.Location = new System.Drawing.Point(232, 3);
            this._tbBlutdruck.Name = "_tbBlutdruck";
            this._tbBlutdruck.Size = new System.Drawing.Size(50, 23);
            this._tbBlutdruck.TabIndex = 4;
            this._tbBlutdruck.TextChanged += new System.EventHandler(this.ValueChanged);
            this._tbBlutdruck.Enter += new System.EventHandler(this.StufensetEntryEnter);
            this._tbBlutdruck.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownEvent);
            this._tbBlutdruck.Leave += new System.EventHandler(this.StufensetEntryEnter);
            // 
            // _tbWatt
            // 
            this._tbWatt.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbWatt.Location = new System.Drawing.Point(107, 3);
            this._tbWatt.Name = "_tbWatt";
            this._tbWatt.Size = new System.Drawing.Size(50, 23);
            this._tbWatt.TabIndex = 1;
            this._tbWatt.TextChanged += new System.EventHandler(this.ValueChanged);
            this._tbWatt.Enter += new System.EventHandler(this.StufensetEntryEnter);
            this._tbWatt.Leave += new System.EventHandler(this.StufensetEntryEnter);
            // 
            // _tbSpiroO
            // 
            this._tbSpiroO.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbSpiroO.Location = new System.Drawing.Point(307, 3);
            this._tbSpiroO.Name = "_tbSpiroO";
            this._tbSpiroO.Size = new System.Drawing.Size(50, 23);
            this._tbSpiroO.TabIndex = 6;
            this._tbSpiroO.TextChanged += new System.EventHandler(this.ValueChanged);
            this._tbSpiroO.Enter += new System.EventHandler(this.StufensetEntryEnter);
            this._tbSpiroO.Leave += new System.EventHandler(this.StufensetEntryEnter);
            // 
            // _tbSpiroCO2
            // 
            this._tbSpiroCO2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbSpiroCO2.Location = new System.Drawing.Point(359, 3);
            this._tbSpiroCO2.Name = "_tbSpiroCO2";
            this._tbSpiroCO2.Size = new System.Drawing.Size(50, 23);
            this._tbSpiroCO2.TabIndex = 7;
            this._tbSpiroCO2.TextChanged += new System.EventHandler(this.ValueChanged);
            this._tbSpiroCO2.Enter += new System.EventHandler(this.StufensetEntryEnter);
            this._tbSpiroCO2.Leave += new System.EventHandler(this.StufensetEntryEnter);
            // 
            // _tbFatPercent
            // 
            this._tbFatPercent.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbFatPercent.Location = new System.Drawing.Point(415, 4);
            this._tbFatPercent.Name = "_tbFatPercent";
            this._tbFatPercent.ReadOnly = true;
            this._tbFatPercent.Size = new System.Drawing.Size(50, 23);
            this._tbFatPercent.TabIndex = 8;
            // 
            // _labelStep
            // 
            this._labelStep.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelStep.Location = new System.Drawing.Point(3, 4);
            this._labelStep.Name = "_labelStep";
            this._labelStep.Size = new System.Drawing.Size(39, 23);
            this._labelStep.TabIndex = 9;
            this._labelStep.Text = "1.";
            this._labelStep.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _tbFatValue
            // 
            this._tbFatValue.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbFatValue.Location = new System.Drawing.Point(471, 4);
            this._tbFatValue.Name = "_tbFatValue";
            this._tbFatValue.ReadOnly = true;
            this._tbFatValue.Size = new System.Drawing.Size(50, 23);
            this._tbFatValue.TabIndex = 10;
            // 
            // _tbCarbPercent
            // 
            this._tbCarbPercent.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbCarbPercent.Location = new System.Drawing.Point(527, 4);
            this._tbCarbPercent.Name = "_tbCarbPercent";
            this._tbCarbPercent.ReadOnly = true;
            this._tbCarbPercent.Size = new System.Drawing.Size(50, 23);
            this._tbCarbPercent.TabIndex = 11;
            // 
            // _tbCarbValue
            // 
            this._tbCarbValue.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbCarbValue.Location = new System.Drawing.Point(583, 3);
            this._tbCarbValue.Name = "_tbCarbValue";
            this._tbCarbValue.ReadOnly = true;
            this._tbCarbValue.Size = new System.Drawing.Size(50, 23);
            this._tbCarbValue.TabIndex = 12;
            this._tbCarbValue.Visible = false;
            // 
            // _tbEnergy
            // 
            this._tbEnergy.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbEnergy.Location = new System.Drawing.Point(639, 4);
            this._tbEnergy.Name = "_tbEnergy";
            this._tbEnergy.ReadOnly = true;
            this._tbEnergy.Size = new System.Drawing.Size(50, 23);
            this._tbEnergy.TabIndex = 13;
            // 
            // _cbBorg
            // 
            this._cbBorg.BorgOrRPE = EvmeVio.Modules.Endurance.Stufentest.Controls.BorgInput.ScaleType.Borg;
            this._cbBorg.BorgValue = -1;
            this._cbBorg.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this._cbBorg.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbBorg.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._cbBorg.FormattingEnabled = true;
            this._cbBorg.ItemHeight = 16;
            this._cbBorg.Location = new System.Drawing.Point(245, 3);
            this._cbBorg.MaxDropDownItems = 16;
            this._cbBorg.Name = "_cbBorg";
            this._cbBorg.Size = new System.Drawing.Size(56, 22);
            this._cbBorg.TabIndex = 5;
            this._cbBorg.SelectedIndexChanged += new System.EventHandler(this.ValueChanged);
            this._cbBorg.Enter += new System.EventHandler(this.StufensetEntryEnter);
            this._cbBorg.Leave += new System.EventHandler(this.StufensetEntryEnter);
            // 
            // StufensetEntry
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._tbEnergy);
            this.Controls.Add(this._tbCarbValue);
            this.Controls.Add(this._tbCarbPercent);
            this.Controls.Add(this._tbFatValue);
            this.Controls.Add(this._labelStep);
            this.Controls.Add(this._tbFatPercent);
            this.Controls.Add(this._tbSpiroCO2);
            this.Controls.Add(this._tbSpiroO);
            this.Controls.Add(this._cbBorg);
            this.Controls.Add(this._tbWatt);
            this.Controls.Add(this._tbBlutdruck);
            this.Controls.Add(this._lZeit);
            this.Controls.Add(this._tbLaktat);
            this.Controls.Add(this._tbPuls);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MinimumSize = new System.Drawing.Size(296, 23);
            this.Name = "StufensetEntry";
            this.Size = new System.Drawing.Size(760, 30);
            this.Enter += new System.EventHandler(this.StufensetEntryEnter);
            this.Leave += new System.EventHandler(this.StufensetEntryEnter);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private EvmeVio.GUI.Controls.TouchControls.OskTextBox _tbPuls;
        private EvmeVio.GUI.Controls.TouchControls.OskTextBox _tbLaktat;
        private EvmeVio.GUI.Controls.TouchControls.OskTextBox _lZeit;
        private EvmeVio.GUI.Controls.TouchControls.OskTextBox _tbBlutdruck;
        private EvmeVio.GUI.Controls.TouchControls.OskTextBox _tbWatt;
        private BorgInput _cbBorg;
        private EvmeVio.GUI.Controls.TouchControls.OskTextBox _tbSpiroO;
        private EvmeVio.GUI.Controls.TouchControls.OskTextBox _tbSpiroCO2;
        private EvmeVio.GUI.Controls.TouchControls.OskTextBox _tbFatPercent;
        private System.Windows.Forms.Label _labelStep;
        private EvmeVio.GUI.Controls.TouchControls.OskTextBox _tbFatValue;
        private EvmeVio.GUI.Controls.TouchControls.OskTextBox _tbCarbPercent;
        private EvmeVio.GUI.Controls.TouchControls.OskTextBox _tbCarbValue;
        private EvmeVio.GUI.Controls.TouchControls.OskTextBox _tbEnergy;
    }
}
