namespace EvmeVio.Modules.Endurance.Stufentest.Controls
{
    partial class DataCollector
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this._gbProperties = new EvmeVio.GUI.Controls.Common.ContentGroupBox();
            this._headerPanel = new System.Windows.Forms.Panel();
            this._lFat = new System.Windows.Forms.Label();
            this._lEnergyUnit = new System.Windows.Forms.Label();
            this._lTime = new System.Windows.Forms.Label();
            this._lEnergy = new System.Windows.Forms.Label();
            this._lPower = new System.Windows.Forms.Label();
            this._lCarbsPercentUnit = new System.Windows.Forms.Label();
            this._lPuls = new System.Windows.Forms.Label();
            this._lCarbsValueUnit = new System.Windows.Forms.Label();
            this._lLaktat = new System.Windows.Forms.Label();
            this._labelCarbs = new System.Windows.Forms.Label();
            this._lBlutdruck = new System.Windows.Forms.Label();
            this._lFatValueUnit = new System.Windows.Forms.Label();
            this._lBorgskala = new System.Windows.Forms.Label();
            this._lFatPercentUnit = new System.Windows.Forms.Label();
            this._lLaktatUnit = new System.Windows.Forms.Label();
            this._lBlutdruckUnit = new System.Windows.Forms.Label();
            this._lSpiroCO2Unit = new System.Windows.Forms.Label();
            this._lPowerUnit = new System.Windows.Forms.Label();
            this._lSpiroOUnit = new System.Windows.Forms.Label();
            this._lPulsUnit = new System.Windows.Forms.Label();
            this._lSpirometrie = new System.Windows.Forms.Label();
            this._StufensetFrame = new StufensetFrame();
            this._gbProperties.SuspendLayout();
            this._headerPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _gbProperties
            // 
            this._gbProperties.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._gbProperties.Clickable = true;
            this._gbProperties.Controls.Add(this._headerPanel);
            this._gbProperties.Controls.Add(this._StufensetFrame);
            this._gbProperties.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._gbProperties.HeadlineFont = new System.Drawing.Font("Tahoma", 8.25F);
            this._gbProperties.Location = new System.Drawing.Point(30, 0);
            this._gbProperties.Name = "_gbProperties";
            this._gbProperties.Size = new System.Drawing.Size(946, 202);
            this._gbProperties.TabIndex = 13;
            this._gbProperties.TabStop = false;
            this._gbProperties.Text = "Ergometriedaten";
            // 
            // _headerPanel
            // 
            this._headerPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._headerPanel.Controls.Add(this._lFat);
            this._headerPanel.Controls.Add(this._lEnergyUnit);
            this._headerPanel.Controls.Add(this._lTime);
            this._headerPanel.Controls.Add(this._lEnergy);
            this._headerPanel.Controls.Add(this._lPower);
            this._headerPanel.Controls.Add(this._lCarbsPercentUnit);
            this._headerPanel.Controls.Add(this._lPuls);
            this._headerPanel.Controls.Add(this._lCarbsValueUnit);
            this._headerPanel.Controls.Add(this._lLaktat);
            this._headerPanel.Controls.Add(this._labelCarbs);
            this._headerPanel.Controls.Add(this._lBlutdruck);
            this._headerPanel.Controls.Add(this._lFatValueUnit);
            this._headerPanel.Controls.Add(this._lBorgskala);
            this._headerPanel.Controls.Add(this._lFatPercentUnit);
            this._headerPanel.Controls.Add(this._lLaktatUnit);
            this._headerPanel.Controls.Add(this._lBlutdruckUnit);
            this._headerPanel.Controls.Add(this._lSpiroCO2Unit);
            this._headerPanel.Controls.Add(this._lPowerUnit);
            this._headerPanel.Controls.Add(this._lSpiroOUnit);
            this._headerPanel.Controls.Add(this._lPulsUnit);
            this._headerPanel.Controls.Add(this._lSpirometrie);
            this._headerPanel.Location = new System.Drawing.Point(1, 24);
            this._headerPanel.Name = "_headerPanel";
            this._headerPanel.Size = new System.Drawing.Size(945, 35);
            this._headerPanel.TabIndex = 38;
            // 
            // _lFat
            // 
            this._lFat.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lFat.Location = new System.Drawing.Point(594, 3);
            this._lFat.Name = "_lFat";
            this._lFat.Size = new System.Drawing.Size(116, 13);
            this._lFat.TabIndex = 29;
            this._lFat.Text = "Fett";
            this._lFat.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _lEnergyUnit
            // 
            this._lEnergyUnit.Location = new System.Drawing.Point(856, 18);
            this._lEnergyUnit.Name = "_lEnergyUnit";
            this._lEnergyUnit.Size = new System.Drawing.Size(50, 13);
            this._lEnergyUnit.TabIndex = 37;
            this._lEnergyUnit.Text = "kcal/h";
            this._lEnergyUnit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _lTime
            // 
            this._lTime.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lTime.Location = new System.Drawing.Point(54, 3);
            this._lTime.Name = "_lTime";
            this._lTime.Size = new System.Drawing.Size(49, 13);
            this._lTime.TabIndex = 15;
            this._lTime.Text = "Zeit";
            this._lTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _lEnergy
            // 
            this._lEnergy.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lEnergy.Location = new System.Drawing.Point(856, 3);
            this._lEnergy.Name = "_lEnergy";
            this._lEnergy.Size = new System.Drawing.Size(50, 13);
            this._lEnergy.TabIndex = 36;
            this._lEnergy.Text = "Energie";
            this._lEnergy.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _lPower
            // 
            this._lPower.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lPower.Location = new System.Drawing.Point(104, 3);
            this._lPower.Name = "_lPower";
            this._lPower.Size = new System.Drawing.Size(56, 13);
            this._lPower.TabIndex = 16;
            this._lPower.Text = "Leistung";
            this._lPower.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _lCarbsPercentUnit
            // 
            this._lCarbsPercentUnit.Location = new System.Drawing.Point(716, 18);
            this._lCarbsPercentUnit.Name = "_lCarbsPercentUnit";
            this._lCarbsPercentUnit.Size = new System.Drawing.Size(53, 13);
            this._lCarbsPercentUnit.TabIndex = 35;
            this._lCarbsPercentUnit.Text = "%";
            this._lCarbsPercentUnit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _lPuls
            // 
            this._lPuls.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lPuls.Location = new System.Drawing.Point(159, 3);
            this._lPuls.Name = "_lPuls";
            this._lPuls.Size = new System.Drawing.Size(50, 13);
            this._lPuls.TabIndex = 17;
            this._lPuls.Text = "Puls";
            this._lPuls.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _lCarbsValueUnit
            // 
            this._lCarbsValueUnit.Location = new System.Drawing.Point(789, 18);
            this._lCarbsValueUnit.Name = "_lCarbsValueUnit";
            this._lCarbsValueUnit.Size = new System.Drawing.Size(50, 13);
            this._lCarbsValueUnit.TabIndex = 34;
            this._lCarbsValueUnit.Text = "kcal/h";
            this._lCarbsValueUnit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _lLaktat
            // 
            this._lLaktat.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lLaktat.Location = new System.Drawing.Point(267, 3);
            this._lLaktat.Name = "_lLaktat";
            this._lLaktat.Size = new System.Drawing.Size(50, 13);
            this._lLaktat.TabIndex = 18;
            this._lLaktat.Text = "Laktat";
            this._lLaktat.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _labelCarbs
            // 
            this._labelCarbs.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelCarbs.Location = new System.Drawing.Point(714, 3);
            this._labelCarbs.Name = "_labelCarbs";
            this._labelCarbs.Size = new System.Drawing.Size(54, 13);
            this._labelCarbs.TabIndex = 33;
            this._labelCarbs.Text = "KH";
            this._labelCarbs.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _lBlutdruck
            // 
            this._lBlutdruck.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lBlutdruck.Location = new System.Drawing.Point(325, 3);
            this._lBlutdruck.Name = "_lBlutdruck";
            this._lBlutdruck.Size = new System.Drawing.Size(62, 13);
            this._lBlutdruck.TabIndex = 19;
            this._lBlutdruck.Text = "Blutdruck";
            this._lBlutdruck.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _lFatValueUnit
            // 
            this._lFatValueUnit.Location = new System.Drawing.Point(653, 18);
            this._lFatValueUnit.Name = "_lFatValueUnit";
            this._lFatValueUnit.Size = new System.Drawing.Size(54, 13);
            this._lFatValueUnit.TabIndex = 32;
            this._lFatValueUnit.Text = "kcal/h";
            this._lFatValueUnit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _lBorgskala
            // 
            this._lBorgskala.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lBorgskala.Location = new System.Drawing.Point(390, 3);
            this._lBorgskala.Name = "_lBorgskala";
            this._lBorgskala.Size = new System.Drawing.Size(56, 13);
            this._lBorgskala.TabIndex = 20;
            this._lBorgskala.Text = "Borg Skala";
            this._lBorgskala.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _lFatPercentUnit
            // 
            this._lFatPercentUnit.Location = new System.Drawing.Point(593, 18);
            this._lFatPercentUnit.Name = "_lFatPercentUnit";
            this._lFatPercentUnit.Size = new System.Drawing.Size(54, 13);
            this._lFatPercentUnit.TabIndex = 30;
            this._lFatPercentUnit.Text = "%";
            this._lFatPercentUnit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _lLaktatUnit
            // 
            this._lLaktatUnit.Location = new System.Drawing.Point(258, 20);
            this._lLaktatUnit.Name = "_lLaktatUnit";
            this._lLaktatUnit.Size = new System.Drawing.Size(50, 13);
            this._lLaktatUnit.TabIndex = 21;
            this._lLaktatUnit.Text = "mmol/l";
            this._lLaktatUnit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _lBlutdruckUnit
            // 
            this._lBlutdruckUnit.Location = new System.Drawing.Point(331, 18);
            this._lBlutdruckUnit.Name = "_lBlutdruckUnit";
            this._lBlutdruckUnit.Size = new System.Drawing.Size(50, 13);
            this._lBlutdruckUnit.TabIndex = 22;
            this._lBlutdruckUnit.Text = "mmHg";
            this._lBlutdruckUnit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _lSpiroCO2Unit
            // 
            this._lSpiroCO2Unit.Location = new System.Drawing.Point(531, 18);
            this._lSpiroCO2Unit.Name = "_lSpiroCO2Unit";
            this._lSpiroCO2Unit.Size = new System.Drawing.Size(58, 13);
            this._lSpiroCO2Unit.TabIndex = 28;
            this._lSpiroCO2Unit.Text = "VCO2";
            this._lSpiroCO2Unit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _lPowerUnit
            // 
            this._lPowerUnit.Location = new System.Drawing.Point(103, 18);
            this._lPowerUnit.Name = "_lPowerUnit";
            this._lPowerUnit.Size = new System.Drawing.Size(50, 13);
            this._lPowerUnit.TabIndex = 23;
            this._lPowerUnit.Text = "Watt";
            this._lPowerUnit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _lSpiroOUnit
            // 
            this._lSpiroOUnit.Location = new System.Drawing.Point(476, 18);
            this._lSpiroOUnit.Name = "_lSpiroOUnit";
            this._lSpiroOUnit.Size = new System.Drawing.Size(53, 13);
            this._lSpiroOUnit.TabIndex = 27;
            this._lSpiroOUnit.Text = "VO2 l/min";
            this._lSpiroOUnit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _lPulsUnit
            // 
            this._lPulsUnit.Location = new System.Drawing.Point(159, 20);
            this._lPulsUnit.Name = "_lPulsUnit";
            this._lPulsUnit.Size = new System.Drawing.Size(50, 13);
            this._lPulsUnit.TabIndex = 24;
            this._lPulsUnit.Text = "/min";
            this._lPulsUnit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _lSpirometrie
            // 
            this._lSpirometrie.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lSpirometrie.Location = new System.Drawing.Point(467, 3);
            this._lSpirometrie.Name = "_lSpirometrie";
            this._lSpirometrie.Size = new System.Drawing.Size(126, 13);
            this._lSpirometrie.TabIndex = 26;
            this._lSpirometrie.Text = "Spiro-Ergometrie (l/min)";
            this._lSpirometrie.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // _StufensetFrame
            // 
            this._StufensetFrame.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._StufensetFrame.BackColor = System.Drawing.SystemColors.Window;
            this._StufensetFrame.BorgType = 1;
            this._StufensetFrame.Location = new System.Drawing.Point(0, 61);
            this._StufensetFrame.Name = "_StufensetFrame";
            this._StufensetFrame.ShowBlutdruck = true;
            this._StufensetFrame.ShowBorg = true;
            this._StufensetFrame.ShowEnergy = true;
            this._StufensetFrame.ShowLaktat = true;
            this._StufensetFrame.ShowSpiro = true;
            this._StufensetFrame.Size = new System.Drawing.Size(945, 30);
            this._StufensetFrame.TabIndex = 25;
            this._StufensetFrame.Resize += new System.EventHandler(this.textBox1_Resize);
            // 
            // DataCollector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._gbProperties);
            this.Name = "DataCollector";
            this.Size = new System.Drawing.Size(976, 202);
            this.Enter += new System.EventHandler(this.DataCollector_Enter);
            this.Leave += new System.EventHandler(this.DataCollector_Leave);
            this._gbProperties.ResumeLayout(false);
            this._headerPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private EvmeVio.GUI.Controls.Common.ContentGroupBox _gbProperties;
        private System.Windows.Forms.Label _lPulsUnit;
        private System.Windows.Forms.Label _lPowerUnit;
        private System.Windows.Forms.Label _lBlutdruckUnit;
        private System.Windows.Forms.Label _lLaktatUnit;
        private System.Windows.Forms.Label _lBorgskala;
        private System.Windows.Forms.Label _lBlutdruck;
        private System.Windows.Forms.Label _lLaktat;
        private System.Windows.Forms.Label _lPuls;
        private System.Windows.Forms.Label _lPower;
        private System.Windows.Forms.Label _lTime;
        internal StufensetFrame _StufensetFrame;
        private System.Windows.Forms.Label _lSpiroCO2Unit;
        private System.Windows.Forms.Label _lSpiroOUnit;
        private System.Windows.Forms.Label _lSpirometrie;
        private System.Windows.Forms.Label _lFatPercentUnit;
        private System.Windows.Forms.Label _lFat;
        private System.Windows.Forms.Label _lCarbsValueUnit;
        private System.Windows.Forms.Label _labelCarbs;
        private System.Windows.Forms.Label _lFatValueUnit;
        private System.Windows.Forms.Label _lCarbsPercentUnit;
        private System.Windows.Forms.Label _lEnergyUnit;
        private System.Windows.Forms.Label _lEnergy;
        private System.Windows.Forms.Panel _headerPanel;
    }
}
