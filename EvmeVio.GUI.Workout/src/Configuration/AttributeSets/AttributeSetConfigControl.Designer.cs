namespace EvmeVio.GUI.Workout.Configuration.AttributeSets
{
	partial class AttributeSetConfigControl
	{
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AttributeSetConfigControl));
            this._comboTemplates = new System.Windows.Forms.ComboBox();
            this._labelDesign = new System.Windows.Forms.Label();
            this._rbDefault = new System.Windows.Forms.RadioButton();
            this.evmeVioToolBar1 = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar();
            this.evmeVioToolbarButtonClearConfig = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
            this._contentPanel = new System.Windows.Forms.Panel();
            this.evmeVioToolBar1.SuspendLayout();
            this.SuspendLayout();
            // 
            // _comboTemplates
            // 
            this._comboTemplates.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._comboTemplates.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._comboTemplates.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._comboTemplates.FormattingEnabled = true;
            this._comboTemplates.Location = new System.Drawing.Point(116, 11);
            this._comboTemplates.Name = "_comboTemplates";
            this._comboTemplates.Size = new System.Drawing.Size(627, 29);
            this._comboTemplates.TabIndex = 1;
            this._comboTemplates.SelectedIndexChanged += new System.EventHandler(this._comboTemplates_SelectedIndexChanged);
            // 
            // _labelDesign
            // 
            this._labelDesign.BackColor = System.Drawing.Color.Transparent;
            this._labelDesign.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelDesign.Location = new System.Drawing.Point(10, 10);
            this._labelDesign.Name = "_labelDesign";
            this._labelDesign.Size = new System.Drawing.Size(100, 21);
            this._labelDesign.TabIndex = 2;
            this._labelDesign.Text = "Designvorlage:";
            this._labelDesign.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _rbDefault
            // 
            this._rbDefault.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._rbDefault.AutoSize = true;
            this._rbDefault.BackColor = System.Drawing.Color.Transparent;
            this._rbDefault.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._rbDefault.Location = new System.Drawing.Point(675, 12);
            this._rbDefault.Name = "_rbDefault";
            this._rbDefault.Size = new System.Drawing.Size(284, 25);
            this._rbDefault.TabIndex = 3;
            this._rbDefault.TabStop = true;
            this._rbDefault.Text = "als Standardvorlage definiert";
            this._rbDefault.UseVisualStyleBackColor = false;
            this._rbDefault.CheckedChanged += new System.EventHandler(this._rbDefault_CheckedChanged);
            // 
            // evmeVioToolBar1
            // 
            this.evmeVioToolBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.evmeVioToolBar1.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.evmeVioToolBar1.Controls.Add(this.evmeVioToolbarButtonClearConfig);
            this.evmeVioToolBar1.Controls.Add(this._labelDesign);
            this.evmeVioToolBar1.Controls.Add(this._rbDefault);
            this.evmeVioToolBar1.Controls.Add(this._comboTemplates);
            this.evmeVioToolBar1.DrawBackground = true;
            this.evmeVioToolBar1.DrawBottomLine = false;
            this.evmeVioToolBar1.Location = new System.Drawing.Point(0, 0);
            this.evmeVioToolBar1.Name = "evmeVioToolBar1";
            this.evmeVioToolBar1.Size = new System.Drawing.Size(1020, 60);
            this.evmeVioToolBar1.TabIndex = 53;
            // 
            // evmeVioToolbarButtonClearConfig
            // 
            this.evmeVioToolbarButtonClearConfig.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.evmeVioToolbarButtonClearConfig.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.evmeVioToolbarButtonClearConfig.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Default;
            this.evmeVioToolbarButtonClearConfig.CenterText = false;
            this.evmeVioToolbarButtonClearConfig.GlobalShortCut = System.Windows.Forms.Keys.None;
            this.evmeVioToolbarButtonClearConfig.Image = ((System.Drawing.Image)(resources.GetObject("evmeVioToolbarButtonClearConfig.Image")));
            this.evmeVioToolbarButtonClearConfig.ImageId = "icon_settingsgeneral";
            this.evmeVioToolbarButtonClearConfig.IsSelected = false;
            this.evmeVioToolbarButtonClearConfig.Location = new System.Drawing.Point(965, 2);
            this.evmeVioToolbarButtonClearConfig.MaximumSize = new System.Drawing.Size(45, 45);
            this.evmeVioToolbarButtonClearConfig.MinimumSize = new System.Drawing.Size(45, 45);
            this.evmeVioToolbarButtonClearConfig.Name = "evmeVioToolbarButtonClearConfig";
            this.evmeVioToolbarButtonClearConfig.ProcessGlobalKeyEvents = true;
            this.evmeVioToolbarButtonClearConfig.Size = new System.Drawing.Size(45, 45);
            this.evmeVioToolbarButtonClearConfig.TabIndex = 4;
            this.evmeVioToolbarButtonClearConfig.UseVisualStyleBackColor = true;
            this.evmeVioToolbarButtonClearConfig.Click += new System.EventHandler(this.evmeVioToolbarButtonClearConfig_Click);
            // 
            // _contentPanel
            // 
            this._contentPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._contentPanel.AutoScroll = true;
            this._contentPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._contentPanel.Location = new System.Drawing.Point(10, 60);
            this._contentPanel.Name = "_contentPanel";
            this._contentPanel.Size = new System.Drawing.Size(1000, 394);
            this._contentPanel.TabIndex = 54;
            // 
            // AttributeSetConfigControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this._contentPanel);
            this.Controls.Add(this.evmeVioToolBar1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "AttributeSetConfigControl";
            this.Size = new System.Drawing.Size(1025, 469);
            this.evmeVioToolBar1.ResumeLayout(false);
            this.evmeVioToolBar1.PerformLayout();
            this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.ComboBox _comboTemplates;
		private System.Windows.Forms.Label _labelDesign;
		private System.Windows.Forms.RadioButton _rbDefault;
		private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar evmeVioToolBar1;
		private System.Windows.Forms.Panel _contentPanel;
		private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton evmeVioToolbarButtonClearConfig;
	}
}
