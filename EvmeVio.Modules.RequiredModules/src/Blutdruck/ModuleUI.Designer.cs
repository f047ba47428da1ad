namespace EvmeVio.Modules.RequiredModules.Blutdruck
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
      this._pictureScale = new EvmeVio.GUI.Controls.Common.ScaleControl();
      this._labelSystole = new System.Windows.Forms.Label();
      this._labelDiastole = new System.Windows.Forms.Label();
      this._textSystole = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
      this._textDiastole = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
      this._labelSystoleUnit = new System.Windows.Forms.Label();
      this._labelDiastoleUnit = new System.Windows.Forms.Label();
      this._pictureErrorSystole = new System.Windows.Forms.PictureBox();
      this._pictureErrorDiastole = new System.Windows.Forms.PictureBox();
      this._labelWarning = new EvmeVio.GUI.Controls.Common.WarningControl();
      this.panel1 = new System.Windows.Forms.Panel();
      this._buttonTallanex = new System.Windows.Forms.Button();
      this.groupBox = new EvmeVio.GUI.Controls.Common.FilledGroupBox();
      ((System.ComponentModel.ISupportInitialize)(this._pictureErrorSystole)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._pictureErrorDiastole)).BeginInit();
      this.panel1.SuspendLayout();
      this.groupBox.SuspendLayout();
      this.SuspendLayout();
      // 
      // _pictureScale
      // 
      this._pictureScale.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this._pictureScale.Animate = true;
      scaleStructure1.Blocks = new EvmeVio.GUI.Controls.ScaleBlock[] {
        defaultScaleBlock1,
        defaultScaleBlock2,
        defaultScaleBlock3,
        defaultScaleBlock4,
        defaultScaleBlock5,
        defaultScaleBlock6};
      scaleStructure1.Id = null;
      this._pictureScale.CustomStructure = scaleStructure1;
      this._pictureScale.Location = new System.Drawing.Point(267, 44);
      this._pictureScale.Name = "_pictureScale";
      this._pictureScale.RenderValue = true;
      this._pictureScale.ScaleStructureType = EvmeVio.Application.Statistics.ScaleType.Custom;
      this._pictureScale.Size = new System.Drawing.Size(314, 21);
      this._pictureScale.TabIndex = 21;
      this._pictureScale.TabStop = false;
      this._pictureScale.Value = -1;
      this._pictureScale.Click += new System.EventHandler(this._pictureScale_Click);
      // 
      // _labelSystole
      // 
      this._labelSystole.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this._labelSystole.BackColor = System.Drawing.Color.Transparent;
      this._labelSystole.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._labelSystole.Location = new System.Drawing.Point(-7, 19);
      this._labelSystole.Name = "_labelSystole";
      this._labelSystole.Size = new System.Drawing.Size(117, 24);
      this._labelSystole.TabIndex = 22;
      this._labelSystole.Text = "Systole:";
      this._labelSystole.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // _labelDiastole
      // 
      this._labelDiastole.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this._labelDiastole.BackColor = System.Drawing.Color.Transparent;
      this._labelDiastole.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._labelDiastole.Location = new System.Drawing.Point(-7, 63);
      this._labelDiastole.Name = "_labelDiastole";
      this._labelDiastole.Size = new System.Drawing.Size(117, 24);
      this._labelDiastole.TabIndex = 23;
      this._labelDiastole.Text = "Diastole:";
      this._labelDiastole.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // _textSystole
      // 
      this._textSystole.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this._textSystole.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._textSystole.Location = new System.Drawing.Point(116, 20);
      this._textSystole.Name = "_textSystole";
      this._textSystole.Size = new System.Drawing.Size(73, 23);
      this._textSystole.TabIndex = 24;
      this._textSystole.TextChanged += new System.EventHandler(this.TextSystoleTextChanged);
      this._textSystole.Enter += new System.EventHandler(this._textSystole_Enter);
      this._textSystole.Leave += new System.EventHandler(this._textSystole_Leave);
      // 
      // _textDiastole
      // 
      this._textDiastole.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this._textDiastole.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._textDiastole.Location = new System.Drawing.Point(116, 64);
      this._textDiastole.Name = "_textDiastole";
      this._textDiastole.Size = new System.Drawing.Size(73, 23);
      this._textDiastole.TabIndex = 25;
      this._textDiastole.TextChanged += new System.EventHandler(this.TextDiastoleTextChanged);
      this._textDiastole.Enter += new System.EventHandler(this._textSystole_Enter);
      this._textDiastole.Leave += new System.EventHandler(this._textSystole_Leave);
      // 
      // _labelSystoleUnit
      // 
      this._labelSystoleUnit.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this._labelSystoleUnit.AutoSize = true;
      this._labelSystoleUnit.BackColor = System.Drawing.Color.Transparent;
      this._labelSystoleUnit.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._labelSystoleUnit.Location = new System.Drawing.Point(195, 23);
      this._labelSystoleUnit.Name = "_labelSystoleUnit";
      this._labelSystoleUnit.Size = new System.Drawing.Size(36, 13);
      this._labelSystoleUnit.TabIndex = 26;
      this._labelSystoleUnit.Text = "mmHg";
      // 
      // _labelDiastoleUnit
      // 
      this._labelDiastoleUnit.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this._labelDiastoleUnit.AutoSize = true;
      this._labelDiastoleUnit.BackColor = System.Drawing.Color.Transparent;
      this._labelDiastoleUnit.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._labelDiastoleUnit.Location = new System.Drawing.Point(195, 67);
      this._labelDiastoleUnit.Name = "_labelDiastoleUnit";
      this._labelDiastoleUnit.Size = new System.Drawing.Size(36, 13);
      this._labelDiastoleUnit.TabIndex = 27;
      this._labelDiastoleUnit.Text = "mmHg";
      // 
      // _pictureErrorSystole
      // 
      this._pictureErrorSystole.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this._pictureErrorSystole.BackColor = System.Drawing.Color.Transparent;
      this._pictureErrorSystole.Image = ((System.Drawing.Image)(resources.GetObject("_pictureErrorSystole.Image")));
      this._pictureErrorSystole.Location = new System.Drawing.Point(238, 23);
      this._pictureErrorSystole.Name = "_pictureErrorSystole";
      this._pictureErrorSystole.Size = new System.Drawing.Size(20, 20);
      this._pictureErrorSystole.TabIndex = 28;
      this._pictureErrorSystole.TabStop = false;
      this._pictureErrorSystole.Visible = false;
      // 
      // _pictureErrorDiastole
      // 
      this._pictureErrorDiastole.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this._pictureErrorDiastole.BackColor = System.Drawing.Color.Transparent;
      this._pictureErrorDiastole.Image = ((System.Drawing.Image)(resources.GetObject("_pictureErrorDiastole.Image")));
      this._pictureErrorDiastole.Location = new System.Drawing.Point(238, 68);
      this._pictureErrorDiastole.Name = "_pictureErrorDiastole";
      this._pictureErrorDiastole.Size = new System.Drawing.Size(20, 20);
      this._pictureErrorDiastole.TabIndex = 29;
      this._pictureErrorDiastole.TabStop = false;
      this._pictureErrorDiastole.Visible = false;
      // 
      // _labelWarning
      // 
      this._labelWarning.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this._labelWarning.AutoSize = true;
      this._labelWarning.BackColor = System.Drawing.Color.Transparent;
      this._labelWarning.Location = new System.Drawing.Point(67, 227);
      this._labelWarning.Name = "_labelWarning";
      this._labelWarning.Size = new System.Drawing.Size(560, 101);
      this._labelWarning.TabIndex = 30;
      this._labelWarning.Warning = null;
      this._labelWarning.Enter += new System.EventHandler(this._textSystole_Enter);
      this._labelWarning.Leave += new System.EventHandler(this._textSystole_Leave);
      // 
      // panel1
      // 
      this.panel1.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
      this.panel1.Controls.Add(this._pictureErrorDiastole);
      this.panel1.Controls.Add(this._pictureErrorSystole);
      this.panel1.Controls.Add(this._labelSystole);
      this.panel1.Controls.Add(this._labelDiastoleUnit);
      this.panel1.Controls.Add(this._pictureScale);
      this.panel1.Controls.Add(this._labelSystoleUnit);
      this.panel1.Controls.Add(this._labelDiastole);
      this.panel1.Controls.Add(this._textDiastole);
      this.panel1.Controls.Add(this._textSystole);
      this.panel1.Location = new System.Drawing.Point(51, 124);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(583, 99);
      this.panel1.TabIndex = 31;
      this.panel1.Enter += new System.EventHandler(this._textSystole_Enter);
      this.panel1.Leave += new System.EventHandler(this._textSystole_Leave);
      // 
      // _buttonTallanex
      // 
      this._buttonTallanex.Cursor = System.Windows.Forms.Cursors.Hand;
      this._buttonTallanex.Image = global::EvmeVio.Modules.RequiredModules.Properties.Resources.Tallanex_KG;
      this._buttonTallanex.Location = new System.Drawing.Point(17, 28);
      this._buttonTallanex.Name = "_buttonTallanex";
      this._buttonTallanex.Size = new System.Drawing.Size(120, 40);
      this._buttonTallanex.TabIndex = 14;
      this._buttonTallanex.UseVisualStyleBackColor = true;
      this._buttonTallanex.Click += new System.EventHandler(this._buttonTallanex_Click);
      // 
      // groupBox
      // 
      this.groupBox.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this.groupBox.Collapsible = false;
      this.groupBox.Controls.Add(this._buttonTallanex);
      this.groupBox.FillWidth = -1;
      this.groupBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.groupBox.GroupBackColor = System.Drawing.Color.White;
      this.groupBox.GroupBackColorLight = System.Drawing.Color.White;
      this.groupBox.GroupBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(179)))), ((int)(((byte)(189)))));
      this.groupBox.IsCollapsed = false;
      this.groupBox.Location = new System.Drawing.Point(50, 35);
      this.groupBox.Name = "groupBox";
      this.groupBox.NotCollapsedHeight = 0;
      this.groupBox.Size = new System.Drawing.Size(584, 79);
      this.groupBox.TabIndex = 34;
      this.groupBox.TabStop = false;
      this.groupBox.Text = "Blutdruck messen";
      // 
      // ModuleUI
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.BackColor = System.Drawing.Color.White;
      this.Controls.Add(this.groupBox);
      this.Controls.Add(this._labelWarning);
      this.Controls.Add(this.panel1);
      this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Name = "ModuleUI";
      this.Size = new System.Drawing.Size(691, 330);
      this.Enter += new System.EventHandler(this._textSystole_Enter);
      this.Leave += new System.EventHandler(this._textSystole_Leave);
      this.Controls.SetChildIndex(this.panel1, 0);
      this.Controls.SetChildIndex(this._labelWarning, 0);
      this.Controls.SetChildIndex(this.groupBox, 0);
      ((System.ComponentModel.ISupportInitialize)(this._pictureErrorSystole)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._pictureErrorDiastole)).EndInit();
      this.panel1.ResumeLayout(false);
      this.panel1.PerformLayout();
      this.groupBox.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    private EvmeVio.GUI.Controls.Common.ScaleControl _pictureScale;
    private System.Windows.Forms.Label _labelSystole;
    private System.Windows.Forms.Label _labelDiastole;
    private EvmeVio.GUI.Controls.TouchControls.OskTextBox _textSystole;
    private EvmeVio.GUI.Controls.TouchControls.OskTextBox _textDiastole;
    private System.Windows.Forms.Label _labelSystoleUnit;
    private System.Windows.Forms.Label _labelDiastoleUnit;
    private System.Windows.Forms.PictureBox _pictureErrorSystole;
    private System.Windows.Forms.PictureBox _pictureErrorDiastole;
    private EvmeVio.GUI.Controls.Common.WarningControl _labelWarning;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.Button _buttonTallanex;
    private EvmeVio.GUI.Controls.Common.FilledGroupBox groupBox;
  }
}
