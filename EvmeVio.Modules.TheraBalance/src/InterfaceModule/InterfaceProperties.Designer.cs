namespace EvmeVio.Modules.TheraBalance.InterfaceModule
{
    partial class InterfaceProperties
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
            this._groupData = new EvmeVio.GUI.Controls.Common.ContentGroupBox();
            this._labelDuration = new System.Windows.Forms.Label();
            this._panelDuration = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this._rbDuration1 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this._rbDuration2 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this._rbDuration3 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this._rbDuration4 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this._rbDuration5 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this._rbDuration6 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this._rbDuration7 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this._rbDuration8 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this._rbDuration9 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this._rbDuration10 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this._labelLevel = new System.Windows.Forms.Label();
            this._panelLevel = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this._rbLevel1 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this._rbLevel2 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this._rbLevel3 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this._rbLevel4 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this._rbLevel5 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this._rbLevel6 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this._rbLevel7 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this._rbLevel8 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this._rbLevel9 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this._rbLevel10 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this._groupData.SuspendLayout();
            this._panelDuration.SuspendLayout();
            this._panelLevel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _groupData
            // 
            this._groupData.BackColor = System.Drawing.Color.White;
            this._groupData.Clickable = true;
            this._groupData.Controls.Add(this._labelDuration);
            this._groupData.Controls.Add(this._panelDuration);
            this._groupData.Controls.Add(this._labelLevel);
            this._groupData.Controls.Add(this._panelLevel);
            this._groupData.Dock = System.Windows.Forms.DockStyle.Fill;
            this._groupData.HeadlineFont = new System.Drawing.Font("Tahoma", 8.25F);
            this._groupData.Location = new System.Drawing.Point(0, 0);
            this._groupData.Name = "_groupData";
            this._groupData.Size = new System.Drawing.Size(341, 178);
            this._groupData.TabIndex = 7;
            this._groupData.TabStop = false;
            this._groupData.Text = "Einstellungen";
            // 
            // _labelDuration
            // 
            this._labelDuration.AutoSize = true;
            this._labelDuration.Location = new System.Drawing.Point(11, 98);
            this._labelDuration.Name = "_labelDuration";
            this._labelDuration.Size = new System.Drawing.Size(135, 13);
            this._labelDuration.TabIndex = 3;
            this._labelDuration.Text = "Übungsdauer (in Minuten):";
            // 
            // _panelDuration
            // 
            this._panelDuration.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._panelDuration.Buttons = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton[] {
        this._rbDuration1,
        this._rbDuration2,
        this._rbDuration3,
        this._rbDuration4,
        this._rbDuration5,
        this._rbDuration6,
        this._rbDuration7,
        this._rbDuration8,
        this._rbDuration9,
        this._rbDuration10};
            this._panelDuration.Controls.Add(this._rbDuration1);
            this._panelDuration.Controls.Add(this._rbDuration2);
            this._panelDuration.Controls.Add(this._rbDuration3);
            this._panelDuration.Controls.Add(this._rbDuration4);
            this._panelDuration.Controls.Add(this._rbDuration5);
            this._panelDuration.Controls.Add(this._rbDuration6);
            this._panelDuration.Controls.Add(this._rbDuration7);
            this._panelDuration.Controls.Add(this._rbDuration8);
            this._panelDuration.Controls.Add(this._rbDuration9);
            this._panelDuration.Controls.Add(this._rbDuration10);
            this._panelDuration.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._panelDuration.Location = new System.Drawing.Point(5, 118);
            this._panelDuration.Name = "_panelDuration";
            this._panelDuration.SelectedIndex = 4;
            this._panelDuration.Size = new System.Drawing.Size(331, 41);
            this._panelDuration.TabIndex = 2;
            // 
            // _rbDuration1
            // 
            this._rbDuration1.Appearance = System.Windows.Forms.Appearance.Button;
            this._rbDuration1.CheckedImage = null;
            this._rbDuration1.Cursor = System.Windows.Forms.Cursors.Hand;
            this._rbDuration1.Location = new System.Drawing.Point(0, 0);
            this._rbDuration1.Name = "_rbDuration1";
            this._rbDuration1.OverImage = null;
            this._rbDuration1.ShowText = true;
            this._rbDuration1.Size = new System.Drawing.Size(33, 41);
            this._rbDuration1.TabIndex = 0;
            this._rbDuration1.Text = "1";
            this._rbDuration1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._rbDuration1.UseVisualStyleBackColor = true;
            // 
            // _rbDuration2
            // 
            this._rbDuration2.Appearance = System.Windows.Forms.Appearance.Button;
            this._rbDuration2.CheckedImage = null;
            this._rbDuration2.Cursor = System.Windows.Forms.Cursors.Hand;
            this._rbDuration2.Location = new System.Drawing.Point(33, 0);
            this._rbDuration2.Name = "_rbDuration2";
            this._rbDuration2.OverImage = null;
            this._rbDuration2.ShowText = true;
            this._rbDuration2.Size = new System.Drawing.Size(33, 41);
            this._rbDuration2.TabIndex = 1;
            this._rbDuration2.Text = "2";
            this._rbDuration2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._rbDuration2.UseVisualStyleBackColor = true;
            // 
            // _rbDuration3
            // 
            this._rbDuration3.Appearance = System.Windows.Forms.Appearance.Button;
            this._rbDuration3.CheckedImage = null;
            this._rbDuration3.Cursor = System.Windows.Forms.Cursors.Hand;
            this._rbDuration3.Location = new System.Drawing.Point(66, 0);
            this._rbDuration3.Name = "_rbDuration3";
            this._rbDuration3.OverImage = null;
            this._rbDuration3.ShowText = true;
            this._rbDuration3.Size = new System.Drawing.Size(33, 41);
            this._rbDuration3.TabIndex = 2;
            this._rbDuration3.Text = "3";
            this._rbDuration3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._rbDuration3.UseVisualStyleBackColor = true;
            // 
            // _rbDuration4
            // 
            this._rbDuration4.Appearance = System.Windows.Forms.Appearance.Button;
            this._rbDuration4.CheckedImage = null;
            this._rbDuration4.Cursor = System.Windows.Forms.Cursors.Hand;
            this._rbDuration4.Location = new System.Drawing.Point(99, 0);
            this._rbDuration4.Name = "_rbDuration4";
            this._rbDuration4.OverImage = null;
            this._rbDuration4.ShowText = true;
            this._rbDuration4.Size = new System.Drawing.Size(33, 41);
            this._rbDuration4.TabIndex = 3;
            this._rbDuration4.Text = "4";
            this._rbDuration4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._rbDuration4.UseVisualStyleBackColor = true;
            // 
            // _rbDuration5
            // 
            this._rbDuration5.Appearance = System.Windows.Forms.Appearance.Button;
            this._rbDuration5.Checked = true;
            this._rbDuration5.CheckedImage = null;
            this._rbDuration5.Cursor = System.Windows.Forms.Cursors.Hand;
            this._rbDuration5.Location = new System.Drawing.Point(132, 0);
            this._rbDuration5.Name = "_rbDuration5";
            this._rbDuration5.OverImage = null;
            this._rbDuration5.ShowText = true;
            this._rbDuration5.Size = new System.Drawing.Size(33, 41);
            this._rbDuration5.TabIndex = 4;
            this._rbDuration5.TabStop = true;
            this._rbDuration5.Text = "5";
            this._rbDuration5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._rbDuration5.UseVisualStyleBackColor = true;
            // 
            // _rbDuration6
            // 
            this._rbDuration6.Appearance = System.Windows.Forms.Appearance.Button;
            this._rbDuration6.CheckedImage = null;
            this._rbDuration6.Cursor = System.Windows.Forms.Cursors.Hand;
            this._rbDuration6.Location = new System.Drawing.Point(165, 0);
            this._rbDuration6.Name = "_rbDuration6";
            this._rbDuration6.OverImage = null;
            this._rbDuration6.ShowText = true;
            this._rbDuration6.Size = new System.Drawing.Size(33, 41);
            this._rbDuration6.TabIndex = 5;
            this._rbDuration6.Text = "10";
            this._rbDuration6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._rbDuration6.UseVisualStyleBackColor = true;
            // 
            // _rbDuration7
            // 
            this._rbDuration7.Appearance = System.Windows.Forms.Appearance.Button;
            this._rbDuration7.CheckedImage = null;
            this._rbDuration7.Cursor = System.Windows.Forms.Cursors.Hand;
            this._rbDuration7.Location = new System.Drawing.Point(198, 0);
            this._rbDuration7.Name = "_rbDuration7";
            this._rbDuration7.OverImage = null;
            this._rbDuration7.ShowText = true;
            this._rbDuration7.Size = new System.Drawing.Size(33, 41);
            this._rbDuration7.TabIndex = 6;
            this._rbDuration7.Text = "15";
            this._rbDuration7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._rbDuration7.UseVisualStyleBackColor = true;
            // 
            // _rbDuration8
            // 
            this._rbDuration8.Appearance = System.Windows.Forms.Appearance.Button;
            this._rbDuration8.CheckedImage = null;
            this._rbDuration8.Cursor = System.Windows.Forms.Cursors.Hand;
            this._rbDuration8.Location = new System.Drawing.Point(231, 0);
            this._rbDuration8.Name = "_rbDuration8";
            this._rbDuration8.OverImage = null;
            this._rbDuration8.ShowText = true;
            this._rbDuration8.Size = new System.Drawing.Size(33, 41);
            this._rbDuration8.TabIndex = 7;
            this._rbDuration8.Text = "20";
            this._rbDuration8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._rbDuration8.UseVisualStyleBackColor = true;
            // 
            // _rbDuration9
            // 
            this._rbDuration9.Appearance = System.Windows.Forms.Appearance.Button;
            this._rbDuration9.CheckedImage = null;
            this._rbDuration9.Cursor = System.Windows.Forms.Cursors.Hand;
            this._rbDuration9.Location = new System.Drawing.Point(264, 0);
            this._rbDuration9.Name = "_rbDuration9";
            this._rbDuration9.OverImage = null;
            this._rbDuration9.ShowText = true;
            this._rbDuration9.Size = new System.Drawing.Size(33, 41);
            this._rbDuration9.TabIndex = 8;
            this._rbDuration9.Text = "30";
            this._rbDuration9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._rbDuration9.UseVisualStyleBackColor = true;
            // 
            // _rbDuration10
            // 
            this._rbDuration10.Appearance = System.Windows.Forms.Appearance.Button;
            this._rbDuration10.CheckedImage = null;
            this._rbDuration10.Cursor = System.Windows.Forms.Cursors.Hand;
            this._rbDuration10.Location = new System.Drawing.Point(297, 0);
            this._rbDuration10.Name = "_rbDuration10";
            this._rbDuration10.OverImage = null;
            this._rbDuration10.ShowText = true;
            this._rbDuration10.Size = new System.Drawing.Size(33, 41);
            this._rbDuration10.TabIndex = 9;
            this._rbDuration10.Text = "/";
            this._rbDuration10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._rbDuration10.UseVisualStyleBackColor = true;
            // 
            // _labelLevel
            // 
            this._labelLevel.AutoSize = true;
            this._labelLevel.Location = new System.Drawing.Point(11, 25);
            this._labelLevel.Name = "_labelLevel";
            this._labelLevel.Size = new System.Drawing.Size(73, 13);
            this._labelLevel.TabIndex = 1;
            this._labelLevel.Text = "Schwierigkeit:";
            // 
            // _panelLevel
            // 
            this._panelLevel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._panelLevel.Buttons = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton[] {
        this._rbLevel1,
        this._rbLevel2,
        this._rbLevel3,
        this._rbLevel4,
        this._rbLevel5,
        this._rbLevel6,
        this._rbLevel7,
        this._rbLevel8,
        this._rbLevel9,
        this._rbLevel10};
            this._panelLevel.Controls.Add(this._rbLevel1);
            this._panelLevel.Controls.Add(this._rbLevel2);
            this._panelLevel.Controls.Add(this._rbLevel3);
            this._panelLevel.Controls.Add(this._rbLevel4);
            this._panelLevel.Controls.Add(this._rbLevel5);
            this._panelLevel.Controls.Add(this._rbLevel6);
            this._panelLevel.Controls.Add(this._rbLevel7);
            this._panelLevel.Controls.Add(this._rbLevel8);
            this._panelLevel.Controls.Add(this._rbLevel9);
            this._panelLevel.Controls.Add(this._rbLevel10);
            this._panelLevel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._panelLevel.Location = new System.Drawing.Point(5, 46);
            this._panelLevel.Name = "_panelLevel";
            this._panelLevel.SelectedIndex = 4;
            this._panelLevel.Size = new System.Drawing.Size(331, 41);
            this._panelLevel.TabIndex = 0;
            // 
            // _rbLevel1
            // 
            this._rbLevel1.Appearance = System.Windows.Forms.Appearance.Button;
            this._rbLevel1.CheckedImage = null;
            this._rbLevel1.Cursor = System.Windows.Forms.Cursors.Hand;
            this._rbLevel1.Location = new System.Drawing.Point(0, 0);
            this._rbLevel1.Name = "_rbLevel1";
            this._rbLevel1.OverImage = null;
            this._rbLevel1.ShowText = true;
            this._rbLevel1.Size = new System.Drawing.Size(33, 41);
            this._rbLevel1.TabIndex = 0;
            this._rbLevel1.Text = "1";
            this._rbLevel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._rbLevel1.UseVisualStyleBackColor = true;
            // 
            // _rbLevel2
            // 
            this._rbLevel2.Appearance = System.Windows.Forms.Appearance.Button;
            this._rbLevel2.CheckedImage = null;
            this._rbLevel2.Cursor = System.Windows.Forms.Cursors.Hand;
            this._rbLevel2.Location = new System.Drawing.Point(33, 0);
            this._rbLevel2.Name = "_rbLevel2";
            this._rbLevel2.OverImage = null;
            this._rbLevel2.ShowText = true;
            this._rbLevel2.Size = new System.Drawing.Size(33, 41);
            this._rbLevel2.TabIndex = 1;
            this._rbLevel2.Text = "2";
            this._rbLevel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._rbLevel2.UseVisualStyleBackColor = true;
            // 
            // _rbLevel3
            // 
            this._rbLevel3.Appearance = System.Windows.Forms.Appearance.Button;
            this._rbLevel3.CheckedImage = null;
            this._rbLevel3.Cursor = System.Windows.Forms.Cursors.Hand;
            this._rbLevel3.Location = new System.Drawing.Point(66, 0);
            this._rbLevel3.Name = "_rbLevel3";
            this._rbLevel3.OverImage = null;
            this._rbLevel3.ShowText = true;
            this._rbLevel3.Size = new System.Drawing.Size(33, 41);
            this._rbLevel3.TabIndex = 2;
            this._rbLevel3.Text = "3";
            this._rbLevel3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._rbLevel3.UseVisualStyleBackColor = true;
            // 
            // _rbLevel4
            // 
            this._rbLevel4.Appearance = System.Windows.Forms.Appearance.Button;
            this._rbLevel4.CheckedImage = null;
            this._rbLevel4.Cursor = System.Windows.Forms.Cursors.Hand;
            this._rbLevel4.Location = new System.Drawing.Point(99, 0);
            this._rbLevel4.Name = "_rbLevel4";
            this._rbLevel4.OverImage = null;
            this._rbLevel4.ShowText = true;
            this._rbLevel4.Size = new System.Drawing.Size(33, 41);
            this._rbLevel4.TabIndex = 3;
            this._rbLevel4.Text = "4";
            this._rbLevel4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._rbLevel4.UseVisualStyleBackColor = true;
            // 
            // _rbLevel5
            // 
            this._rbLevel5.Appearance = System.Windows.Forms.Appearance.Button;
            this._rbLevel5.Checked = true;
            this._rbLevel5.CheckedImage = null;
            this._rbLevel5.Cursor = System.Windows.Forms.Cursors.Hand;
            this._rbLevel5.Location = new System.Drawing.Point(132, 0);
            this._rbLevel5.Name = "_rbLevel5";
            this._rbLevel5.OverImage = null;
            this._rbLevel5.ShowText = true;
            this._rbLevel5.Size = new System.Drawing.Size(33, 41);
            this._rbLevel5.TabIndex = 4;
            this._rbLevel5.TabStop = true;
            this._rbLevel5.Text = "5";
            this._rbLevel5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._rbLevel5.UseVisualStyleBackColor = true;
            // 
            // _rbLevel6
            // 
            this._rbLevel6.Appearance = System.Windows.Forms.Appearance.Button;
            this._rbLevel6.CheckedImage = null;
            this._rbLevel6.Cursor = System.Windows.Forms.Cursors.Hand;
            this._rbLevel6.Location = new System.Drawing.Point(165, 0);
            this._rbLevel6.Name = "_rbLevel6";
            this._rbLevel6.OverImage = null;
            this._rbLevel6.ShowText = true;
            this._rbLevel6.Size = new System.Drawing.Size(33, 41);
            this._rbLevel6.TabIndex = 5;
            this._rbLevel6.Text = "6";
            this._rbLevel6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._rbLevel6.UseVisualStyleBackColor = true;
            // 
            // _rbLevel7
            // 
            this._rbLevel7.Appearance = System.Windows.Forms.Appearance.Button;
            this._rbLevel7.CheckedImage = null;
            this._rbLevel7.Cursor = System.Windows.Forms.Cursors.Hand;
            this._rbLevel7.Location = new System.Drawing.Point(198, 0);
            this._rbLevel7.Name = "_rbLevel7";
            this._rbLevel7.OverImage = null;
            this._rbLevel7.ShowText = true;
            this._rbLevel7.Size = new System.Drawing.Size(33, 41);
            this._rbLevel7.TabIndex = 6;
            this._rbLevel7.Text = "7";
            this._rbLevel7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._rbLevel7.UseVisualStyleBackColor = true;
            // 
            // _rbLevel8
            // 
            this._rbLevel8.Appearance = System.Windows.Forms.Appearance.Button;
            this._rbLevel8.CheckedImage = null;
            this._rbLevel8.Cursor = System.Windows.Forms.Cursors.Hand;
            this._rbLevel8.Location = new System.Drawing.Point(231, 0);
            this._rbLevel8.Name = "_rbLevel8";
            this._rbLevel8.OverImage = null;
            this._rbLevel8.ShowText = true;
            this._rbLevel8.Size = new System.Drawing.Size(33, 41);
            this._rbLevel8.TabIndex = 7;
            this._rbLevel8.Text = "8";
            this._rbLevel8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._rbLevel8.UseVisualStyleBackColor = true;
            // 
            // _rbLevel9
            // 
            this._rbLevel9.Appearance = System.Windows.Forms.Appearance.Button;
            this._rbLevel9.CheckedImage = null;
            this._rbLevel9.Cursor = System.Windows.Forms.Cursors.Hand;
            this._rbLevel9.Location = new System.Drawing.Point(264, 0);
            this._rbLevel9.Name = "_rbLevel9";
            this._rbLevel9.OverImage = null;
            this._rbLevel9.ShowText = true;
            this._rbLevel9.Size = new System.Drawing.Size(33, 41);
            this._rbLevel9.TabIndex = 8;
            this._rbLevel9.Text = "9";
            this._rbLevel9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._rbLevel9.UseVisualStyleBackColor = true;
            // 
            // _rbLevel10
            // 
            this._rbLevel10.Appearance = System.Windows.Forms.Appearance.Button;
            this._rbLevel10.CheckedImage = null;
            this._rbLevel10.Cursor = System.Windows.Forms.Cursors.Hand;
            this._rbLevel10.Location = new System.Drawing.Point(297, 0);
            this._rbLevel10.Name = "_rbLevel10";
            this._rbLevel10.OverImage = null;
            this._rbLevel10.ShowText = true;
            this._rbLevel10.Size = new System.Drawing.Size(33, 41);
            this._rbLevel10.TabIndex = 9;
            this._rbLevel10.Text = "10";
            this._rbLevel10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._rbLevel10.UseVisualStyleBackColor = true;
            // 
            // InterfaceProperties
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._groupData);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "InterfaceProperties";
            this.Size = new System.Drawing.Size(341, 178);
            this._groupData.ResumeLayout(false);
            this._groupData.PerformLayout();
            this._panelDuration.ResumeLayout(false);
            this._panelLevel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private GUI.Controls.Common.ContentGroupBox _groupData;
        private System.Windows.Forms.Label _labelDuration;
        private GUI.Style.Controls.EvmeVioRadioButtonPanel _panelDuration;
        private GUI.Style.Controls.EvmeVioRadioButton _rbDuration1;
        private GUI.Style.Controls.EvmeVioRadioButton _rbDuration2;
        private GUI.Style.Controls.EvmeVioRadioButton _rbDuration3;
        private GUI.Style.Controls.EvmeVioRadioButton _rbDuration4;
        private GUI.Style.Controls.EvmeVioRadioButton _rbDuration5;
        private GUI.Style.Controls.EvmeVioRadioButton _rbDuration6;
        private GUI.Style.Controls.EvmeVioRadioButton _rbDuration7;
        private GUI.Style.Controls.EvmeVioRadioButton _rbDuration8;
        private GUI.Style.Controls.EvmeVioRadioButton _rbDuration9;
        private GUI.Style.Controls.EvmeVioRadioButton _rbDuration10;
        private System.Windows.Forms.Label _labelLevel;
        private GUI.Style.Controls.EvmeVioRadioButtonPanel _panelLevel;
        private GUI.Style.Controls.EvmeVioRadioButton _rbLevel1;
        private GUI.Style.Controls.EvmeVioRadioButton _rbLevel2;
        private GUI.Style.Controls.EvmeVioRadioButton _rbLevel3;
        private GUI.Style.Controls.EvmeVioRadioButton _rbLevel4;
        private GUI.Style.Controls.EvmeVioRadioButton _rbLevel5;
        private GUI.Style.Controls.EvmeVioRadioButton _rbLevel6;
        private GUI.Style.Controls.EvmeVioRadioButton _rbLevel7;
        private GUI.Style.Controls.EvmeVioRadioButton _rbLevel8;
        private GUI.Style.Controls.EvmeVioRadioButton _rbLevel9;
        private GUI.Style.Controls.EvmeVioRadioButton _rbLevel10;
    }
}
