namespace EvmeVio.Modules.RequiredModules.Koerperdaten
{
    partial class ModuleUI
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
            EvmeVio.GUI.Controls.ScaleStructure scaleStructure1 = new EvmeVio.GUI.Controls.ScaleStructure();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock1 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock2 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock3 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock4 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock5 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock6 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModuleUI));
            this._textSize = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._textWeight = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._labelSizeUnit = new System.Windows.Forms.Label();
            this._labelWeightUnit = new System.Windows.Forms.Label();
            this._lbaleBMI = new System.Windows.Forms.Label();
            this._textBMI = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._pictureScale = new EvmeVio.GUI.Controls.Common.ScaleControl();
            this._labelSize = new System.Windows.Forms.Label();
            this._labelWeight = new System.Windows.Forms.Label();
            this._groupInterfaces = new EvmeVio.GUI.Controls.Common.FilledGroupBox();
            this._buttonInbody2017 = new System.Windows.Forms.Button();
            this._buttonInBody = new System.Windows.Forms.Button();
            this._butTanita = new System.Windows.Forms.Button();
            this.buttonEvderel = new System.Windows.Forms.Button();
            this._buttonTallanex = new System.Windows.Forms.Button();
            this._butBodyMetrix = new System.Windows.Forms.Button();
            this._panelControlsBelowInterfaces = new System.Windows.Forms.Panel();
            this._errorPictureWeight = new System.Windows.Forms.PictureBox();
            this._pictureErrorSize = new System.Windows.Forms.PictureBox();
            this._groupInterfaces.SuspendLayout();
            this._panelControlsBelowInterfaces.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._errorPictureWeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pictureErrorSize)).BeginInit();
            this.SuspendLayout();
            // 
            // _textSize
            // 
            this._textSize.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._textSize.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._textSize.Location = new System.Drawing.Point(159, 12);
            this._textSize.Name = "_textSize";
            this._textSize.Size = new System.Drawing.Size(78, 23);
            this._textSize.TabIndex = 3;
            this._textSize.TextChanged += new System.EventHandler(this.TextSizeTextChanged);
            // 
            // _textWeight
            // 
            this._textWeight.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._textWeight.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._textWeight.Location = new System.Drawing.Point(159, 45);
            this._textWeight.Name = "_textWeight";
            this._textWeight.Size = new System.Drawing.Size(78, 23);
            this._textWeight.TabIndex = 4;
            this._textWeight.TextChanged += new System.EventHandler(this.TextWeightTextChanged);
            // 
            // _labelSizeUnit
            // 
            this._labelSizeUnit.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._labelSizeUnit.AutoSize = true;
            this._labelSizeUnit.BackColor = System.Drawing.Color.Transparent;
            this._labelSizeUnit.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelSizeUnit.Location = new System.Drawing.Point(240, 17);
            this._labelSizeUnit.Name = "_labelSizeUnit";
            this._labelSizeUnit.Size = new System.Drawing.Size(20, 13);
            this._labelSizeUnit.TabIndex = 5;
            this._labelSizeUnit.Text = "cm";
            // 
            // _labelWeightUnit
            // 
            this._labelWeightUnit.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._labelWeightUnit.AutoSize = true;
            this._labelWeightUnit.BackColor = System.Drawing.Color.Transparent;
            this._labelWeightUnit.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelWeightUnit.Location = new System.Drawing.Point(239, 51);
            this._labelWeightUnit.Name = "_labelWeightUnit";
            this._labelWeightUnit.Size = new System.Drawing.Size(19, 13);
            this._labelWeightUnit.TabIndex = 6;
            this._labelWeightUnit.Text = "Kg";
            // 
            // _lbaleBMI
            // 
            this._lbaleBMI.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._lbaleBMI.BackColor = System.Drawing.Color.Transparent;
            this._lbaleBMI.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lbaleBMI.Location = new System.Drawing.Point(49, 84);
            this._lbaleBMI.Name = "_lbaleBMI";
            this._lbaleBMI.Size = new System.Drawing.Size(104, 26);
            this._lbaleBMI.TabIndex = 7;
            this._lbaleBMI.Text = "BMI:";
            this._lbaleBMI.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _textBMI
            // 
            this._textBMI.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._textBMI.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._textBMI.Location = new System.Drawing.Point(159, 87);
            this._textBMI.Name = "_textBMI";
            this._textBMI.ReadOnly = true;
            this._textBMI.Size = new System.Drawing.Size(78, 23);
            this._textBMI.TabIndex = 8;
            // 
            // _pictureScale
            // 
            this._pictureScale.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._pictureScale.Animate = true;
            this._pictureScale.BackColor = System.Drawing.Color.White;
            scaleStructure1.Blocks = new EvmeVio.GUI.Controls.ScaleBlock[] {
        defaultScaleBlock1,
        defaultScaleBlock2,
        defaultScaleBlock3,
        defaultScaleBlock4,
        defaultScaleBlock5,
        defaultScaleBlock6};
            scaleStructure1.Id = null;
            this._pictureScale.CustomStructure = scaleStructure1;
            this._pictureScale.Location = new System.Drawing.Point(260, 90);
            this._pictureScale.Name = "_pictureScale";
            this._pictureScale.RenderValue = true;
            this._pictureScale.ScaleStructureType = EvmeVio.Application.Statistics.ScaleType.Custom;
            this._pictureScale.Size = new System.Drawing.Size(314, 21);
            this._pictureScale.TabIndex = 9;
            this._pictureScale.TabStop = false;
            this._pictureScale.Value = 0;
            // 
            // _labelSize
            // 
            this._labelSize.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._labelSize.BackColor = System.Drawing.Color.Transparent;
            this._labelSize.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelSize.Location = new System.Drawing.Point(49, 11);
            this._labelSize.Name = "_labelSize";
            this._labelSize.Size = new System.Drawing.Size(104, 26);
            this._labelSize.TabIndex = 1;
            this._labelSize.Text = "Körpergröße:";
            this._labelSize.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _labelWeight
            // 
            this._labelWeight.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._labelWeight.BackColor = System.Drawing.Color.Transparent;
            this._labelWeight.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelWeight.Location = new System.Drawing.Point(49, 43);
            this._labelWeight.Name = "_labelWeight";
            this._labelWeight.Size = new System.Drawing.Size(104, 27);
            this._labelWeight.TabIndex = 2;
            this._labelWeight.Text = "Gewicht:";
            this._labelWeight.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _groupInterfaces
            // 
            this._groupInterfaces.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._groupInterfaces.Collapsible = false;
            this._groupInterfaces.Controls.Add(this._buttonInbody2017);
            this._groupInterfaces.Controls.Add(this._buttonInBody);
            this._groupInterfaces.Controls.Add(this._butTanita);
            this._groupInterfaces.Controls.Add(this.buttonEvderel);
            this._groupInterfaces.Controls.Add(this._buttonTallanex);
            this._groupInterfaces.Controls.Add(this._butBodyMetrix);
            this._groupInterfaces.FillWidth = -1;
            this._groupInterfaces.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._groupInterfaces.GroupBackColor = System.Drawing.Color.White;
            this._groupInterfaces.GroupBackColorLight = System.Drawing.Color.White;
            this._groupInterfaces.GroupBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(179)))), ((int)(((byte)(189)))));
            this._groupInterfaces.IsCollapsed = false;
            this._groupInterfaces.Location = new System.Drawing.Point(50, 35);
            this._groupInterfaces.Name = "_groupInterfaces";
            this._groupInterfaces.NotCollapsedHeight = 0;
            this._groupInterfaces.Size = new System.Drawing.Size(584, 79);
            this._groupInterfaces.TabIndex = 20;
            this._groupInterfaces.TabStop = false;
            this._groupInterfaces.Text = "Schnittstellen";
            // 
            // _buttonInbody2017
            // 
            this._buttonInbody2017.Cursor = System.Windows.Forms.Cursors.Hand;
            this._buttonInbody2017.Image = global::EvmeVio.Modules.RequiredModules.Properties.Resources.InBody2017Logo;
            this._buttonInbody2017.Location = new System.Drawing.Point(21, 26);
            this._buttonInbody2017.Name = "_buttonInbody2017";
            this._buttonInbody2017.Size = new System.Drawing.Size(120, 45);
            this._buttonInbody2017.TabIndex = 19;
            this._buttonInbody2017.UseVisualStyleBackColor = true;
            this._buttonInbody2017.Click += new System.EventHandler(this._buttonInbody2017_Click);
            // 
            // _buttonInBody
            // 
            this._buttonInBody.Cursor = System.Windows.Forms.Cursors.Hand;
            this._buttonInBody.Image = global::EvmeVio.Modules.RequiredModules.Properties.Resources.InBodyLogo;
            this._buttonInBody.Location = new System.Drawing.Point(162, 26);
            this._buttonInBody.Name = "_buttonInBody";
            this._buttonInBody.Size = new System.Drawing.Size(120, 45);
            this._buttonInBody.TabIndex = 17;
            this._buttonInBody.UseVisualStyleBackColor = true;
            this._buttonInBody.Click += new System.EventHandler(this.ButtonInBodyClick);
            // 
            // _butTanita
            // 
            this._butTanita.Cursor = System.Windows.Forms.Cursors.Hand;
            this._butTanita.Image = global::EvmeVio.Modules.RequiredModules.Properties.Resources.TanitaButton;
            this._butTanita.Location = new System.Drawing.Point(301, 26);
            this._butTanita.Name = "_butTanita";
            this._butTanita.Size = new System.Drawing.Size(120, 45);
            this._butTanita.TabIndex = 15;
            this._butTanita.UseVisualStyleBackColor = true;
            this._butTanita.Click += new System.EventHandler(this.ButTanitaClick);
            // 
            // buttonEvderel
            // 
            this.buttonEvderel.BackColor = System.Drawing.Color.White;
            this.buttonEvderel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonEvderel.Image = global::EvmeVio.Modules.RequiredModules.Properties.Resources.BodyAnalyzerLogo;
            this.buttonEvderel.Location = new System.Drawing.Point(439, 26);
            this.buttonEvderel.Name = "buttonEvderel";
            this.buttonEvderel.Size = new System.Drawing.Size(120, 45);
            this.buttonEvderel.TabIndex = 18;
            this.buttonEvderel.UseVisualStyleBackColor = false;
            this.buttonEvderel.Click += new System.EventHandler(this.ButtonEvderelClick);
            // 
            // _buttonTallanex
            // 
            this._buttonTallanex.Cursor = System.Windows.Forms.Cursors.Hand;
            this._buttonTallanex.Image = global::EvmeVio.Modules.RequiredModules.Properties.Resources.Tallanex_KG;
            this._buttonTallanex.Location = new System.Drawing.Point(21, 26);
            this._buttonTallanex.Name = "_buttonTallanex";
            this._buttonTallanex.Size = new System.Drawing.Size(120, 45);
            this._buttonTallanex.TabIndex = 14;
            this._buttonTallanex.UseVisualStyleBackColor = true;
            this._buttonTallanex.Click += new System.EventHandler(this.ButtonTallanexClick);
            // 
            // _butBodyMetrix
            // 
            this._butBodyMetrix.BackColor = System.Drawing.Color.White;
            this._butBodyMetrix.Cursor = System.Windows.Forms.Cursors.Hand;
            this._butBodyMetrix.Enabled = false;
            this._butBodyMetrix.Image = global::EvmeVio.Modules.RequiredModules.Properties.Resources.BodyMetrix;
            this._butBodyMetrix.Location = new System.Drawing.Point(439, 26);
            this._butBodyMetrix.Name = "_butBodyMetrix";
            this._butBodyMetrix.Size = new System.Drawing.Size(120, 45);
            this._butBodyMetrix.TabIndex = 16;
            this._butBodyMetrix.UseVisualStyleBackColor = false;
            this._butBodyMetrix.Visible = false;
            // 
            // _panelControlsBelowInterfaces
            // 
            this._panelControlsBelowInterfaces.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._panelControlsBelowInterfaces.Controls.Add(this._labelSize);
            this._panelControlsBelowInterfaces.Controls.Add(this._labelWeight);
            this._panelControlsBelowInterfaces.Controls.Add(this._pictureScale);
            this._panelControlsBelowInterfaces.Controls.Add(this._textBMI);
            this._panelControlsBelowInterfaces.Controls.Add(this._labelSizeUnit);
            this._panelControlsBelowInterfaces.Controls.Add(this._labelWeightUnit);
            this._panelControlsBelowInterfaces.Controls.Add(this._errorPictureWeight);
            this._panelControlsBelowInterfaces.Controls.Add(this._textWeight);
            this._panelControlsBelowInterfaces.Controls.Add(this._pictureErrorSize);
            this._panelControlsBelowInterfaces.Controls.Add(this._textSize);
            this._panelControlsBelowInterfaces.Controls.Add(this._lbaleBMI);
            this._panelControlsBelowInterfaces.Location = new System.Drawing.Point(50, 120);
            this._panelControlsBelowInterfaces.Name = "_panelControlsBelowInterfaces";
            this._panelControlsBelowInterfaces.Size = new System.Drawing.Size(584, 124);
            this._panelControlsBelowInterfaces.TabIndex = 21;
            // 
            // _errorPictureWeight
            // 
            this._errorPictureWeight.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._errorPictureWeight.BackColor = System.Drawing.Color.Transparent;
            this._errorPictureWeight.Image = ((System.Drawing.Image)(resources.GetObject("_errorPictureWeight.Image")));
            this._errorPictureWeight.Location = new System.Drawing.Point(268, 49);
            this._errorPictureWeight.Name = "_errorPictureWeight";
            this._errorPictureWeight.Size = new System.Drawing.Size(22, 22);
            this._errorPictureWeight.TabIndex = 18;
            this._errorPictureWeight.TabStop = false;
            this._errorPictureWeight.Visible = false;
            // 
            // _pictureErrorSize
            // 
            this._pictureErrorSize.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._pictureErrorSize.BackColor = System.Drawing.Color.Transparent;
            this._pictureErrorSize.Image = ((System.Drawing.Image)(resources.GetObject("_pictureErrorSize.Image")));
            this._pictureErrorSize.Location = new System.Drawing.Point(270, 15);
            this._pictureErrorSize.Name = "_pictureErrorSize";
            this._pictureErrorSize.Size = new System.Drawing.Size(22, 20);
            this._pictureErrorSize.TabIndex = 17;
            this._pictureErrorSize.TabStop = false;
            this._pictureErrorSize.Visible = false;
            // 
            // ModuleUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._groupInterfaces);
            this.Controls.Add(this._panelControlsBelowInterfaces);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ModuleUI";
            this.Size = new System.Drawing.Size(691, 256);
            this.Controls.SetChildIndex(this._panelControlsBelowInterfaces, 0);
            this.Controls.SetChildIndex(this._groupInterfaces, 0);
            this._groupInterfaces.ResumeLayout(false);
            this._panelControlsBelowInterfaces.ResumeLayout(false);
            this._panelControlsBelowInterfaces.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._errorPictureWeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pictureErrorSize)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private EvmeVio.GUI.Controls.TouchControls.OskTextBox _textSize;
        private EvmeVio.GUI.Controls.TouchControls.OskTextBox _textWeight;
        private System.Windows.Forms.Label _labelSizeUnit;
        private System.Windows.Forms.Label _labelWeightUnit;
        private System.Windows.Forms.Label _lbaleBMI;
        private EvmeVio.GUI.Controls.TouchControls.OskTextBox _textBMI;
        private EvmeVio.GUI.Controls.Common.ScaleControl _pictureScale;
        private System.Windows.Forms.PictureBox _pictureErrorSize;
        private System.Windows.Forms.PictureBox _errorPictureWeight;
        private System.Windows.Forms.Button _buttonInBody;
        private System.Windows.Forms.Button _butTanita;
        private System.Windows.Forms.Button buttonEvderel;
        private System.Windows.Forms.Button _buttonTallanex;
        private System.Windows.Forms.Button _butBodyMetrix;
        private System.Windows.Forms.Label _labelSize;
        private System.Windows.Forms.Label _labelWeight;
        private EvmeVio.GUI.Controls.Common.FilledGroupBox _groupInterfaces;
        private System.Windows.Forms.Panel _panelControlsBelowInterfaces;
        private System.Windows.Forms.Button _buttonInbody2017;
    }
}
