namespace EvmeVio.Modules.OptionalModules.SimpleTest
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModuleUI));
            EvmeVio.GUI.Controls.ScaleStructure scaleStructure1 = new EvmeVio.GUI.Controls.ScaleStructure();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock1 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock2 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock3 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock4 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock5 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock6 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            this._textValue = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.labelDescription = new System.Windows.Forms.Label();
            this._panelData = new System.Windows.Forms.Panel();
            this._pictureError = new System.Windows.Forms.PictureBox();
            this._labelUnit = new System.Windows.Forms.Label();
            this._panelScale = new System.Windows.Forms.Panel();
            this._rb10_9 = new System.Windows.Forms.RadioButton();
            this._rb10_8 = new System.Windows.Forms.RadioButton();
            this._rb10_7 = new System.Windows.Forms.RadioButton();
            this._rb10_6 = new System.Windows.Forms.RadioButton();
            this._rb10_5 = new System.Windows.Forms.RadioButton();
            this._rb10_4 = new System.Windows.Forms.RadioButton();
            this._rb10_3 = new System.Windows.Forms.RadioButton();
            this._rb10_2 = new System.Windows.Forms.RadioButton();
            this._rb10_1 = new System.Windows.Forms.RadioButton();
            this._rb10_0 = new System.Windows.Forms.RadioButton();
            this._scale = new EvmeVio.GUI.Controls.Common.ScaleControl();
            this._pictureDiagram = new System.Windows.Forms.PictureBox();
            this._loadDiagramDataWorker = new System.ComponentModel.BackgroundWorker();
            this._panelData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._pictureError)).BeginInit();
            this._panelScale.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._pictureDiagram)).BeginInit();
            this.SuspendLayout();
            // 
            // _textValue
            // 
            this._textValue.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._textValue.Location = new System.Drawing.Point(140, 20);
            this._textValue.Name = "_textValue";
            this._textValue.Size = new System.Drawing.Size(100, 23);
            this._textValue.TabIndex = 1;
            this._textValue.TextChanged += new System.EventHandler(this._textValue_TextChanged);
            // 
            // labelDescription
            // 
            this.labelDescription.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
            this.labelDescription.Location = new System.Drawing.Point(106, 40);
            this.labelDescription.MaximumSize = new System.Drawing.Size(580, 0);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(370, 70);
            this.labelDescription.TabIndex = 2;
            this.labelDescription.Text = resources.GetString("labelDescription.Text");
            // 
            // _panelData
            // 
            this._panelData.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this._panelData.Controls.Add(this._pictureError);
            this._panelData.Controls.Add(this._labelUnit);
            this._panelData.Controls.Add(this._textValue);
            this._panelData.Location = new System.Drawing.Point(106, 120);
            this._panelData.Name = "_panelData";
            this._panelData.Size = new System.Drawing.Size(370, 60);
            this._panelData.TabIndex = 3;
            // 
            // _pictureError
            // 
            this._pictureError.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._pictureError.BackColor = System.Drawing.Color.Transparent;
            this._pictureError.Image = ((System.Drawing.Image)(resources.GetObject("_pictureError.Image")));
            this._pictureError.Location = new System.Drawing.Point(250, 20);
            this._pictureError.Name = "_pictureError";
            this._pictureError.Size = new System.Drawing.Size(20, 20);
            this._pictureError.TabIndex = 30;
            this._pictureError.TabStop = false;
            this._pictureError.Visible = false;
            // 
            // _labelUnit
            // 
            this._labelUnit.Location = new System.Drawing.Point(0, 0);
            this._labelUnit.Name = "_labelUnit";
            this._labelUnit.Size = new System.Drawing.Size(130, 60);
            this._labelUnit.TabIndex = 3;
            this._labelUnit.Text = "Einheit";
            this._labelUnit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _panelScale
            // 
            this._panelScale.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._panelScale.Controls.Add(this._rb10_9);
            this._panelScale.Controls.Add(this._rb10_8);
            this._panelScale.Controls.Add(this._rb10_7);
            this._panelScale.Controls.Add(this._rb10_6);
            this._panelScale.Controls.Add(this._rb10_5);
            this._panelScale.Controls.Add(this._rb10_4);
            this._panelScale.Controls.Add(this._rb10_3);
            this._panelScale.Controls.Add(this._rb10_2);
            this._panelScale.Controls.Add(this._rb10_1);
            this._panelScale.Controls.Add(this._rb10_0);
            this._panelScale.Controls.Add(this._scale);
            this._panelScale.Location = new System.Drawing.Point(106, 120);
            this._panelScale.Name = "_panelScale";
            this._panelScale.Size = new System.Drawing.Size(370, 60);
            this._panelScale.TabIndex = 4;
            // 
            // _rb10_9
            // 
            this._rb10_9.AutoSize = true;
            this._rb10_9.Location = new System.Drawing.Point(343, 10);
            this._rb10_9.Name = "_rb10_9";
            this._rb10_9.Size = new System.Drawing.Size(14, 13);
            this._rb10_9.TabIndex = 10;
            this._rb10_9.TabStop = true;
            this._rb10_9.UseVisualStyleBackColor = true;
            this._rb10_9.CheckedChanged += new System.EventHandler(this._rb10_9_CheckedChanged);
            // 
            // _rb10_8
            // 
            this._rb10_8.AutoSize = true;
            this._rb10_8.Location = new System.Drawing.Point(308, 10);
            this._rb10_8.Name = "_rb10_8";
            this._rb10_8.Size = new System.Drawing.Size(14, 13);
            this._rb10_8.TabIndex = 9;
            this._rb10_8.TabStop = true;
            this._rb10_8.UseVisualStyleBackColor = true;
            this._rb10_8.CheckedChanged += new System.EventHandler(this._rb10_8_CheckedChanged);
            // 
            // _rb10_7
            // 
            this._rb10_7.AutoSize = true;
            this._rb10_7.Location = new System.Drawing.Point(270, 10);
            this._rb10_7.Name = "_rb10_7";
            this._rb10_7.Size = new System.Drawing.Size(14, 13);
            this._rb10_7.TabIndex = 8;
            this._rb10_7.TabStop = true;
            this._rb10_7.UseVisualStyleBackColor = true;
            this._rb10_7.CheckedChanged += new System.EventHandler(this._rb10_7_CheckedChanged);
            // 
            // _rb10_6
            // 
            this._rb10_6.AutoSize = true;
            this._rb10_6.Location = new System.Drawing.Point(233, 10);
            this._rb10_6.Name = "_rb10_6";
            this._rb10_6.Size = new System.Drawing.Size(14, 13);
            this._rb10_6.TabIndex = 7;
            this._rb10_6.TabStop = true;
            this._rb10_6.UseVisualStyleBackColor = true;
            this._rb10_6.CheckedChanged += new System.EventHandler(this._rb10_6_CheckedChanged);
            // 
            // _rb10_5
            // 
            this._rb10_5.AutoSize = true;
            this._rb10_5.Location = new System.Drawing.Point(195, 10);
            this._rb10_5.Name = "_rb10_5";
            this._rb10_5.Size = new System.Drawing.Size(14, 13);
            this._rb10_5.TabIndex = 6;
            this._rb10_5.TabStop = true;
            this._rb10_5.UseVisualStyleBackColor = true;
            this._rb10_5.CheckedChanged += new System.EventHandler(this._rb10_5_CheckedChanged);
            // 
            // _rb10_4
            // 
            this._rb10_4.AutoSize = true;
            this._rb10_4.Location = new System.Drawing.Point(160, 10);
            this._rb10_4.Name = "_rb10_4";
            this._rb10_4.Size = new System.Drawing.Size(14, 13);
            this._rb10_4.TabIndex = 5;
            this._rb10_4.TabStop = true;
            this._rb10_4.UseVisualStyleBackColor = true;
            this._rb10_4.CheckedChanged += new System.EventHandler(this._rb10_4_CheckedChanged);
            // 
            // _rb10_3
            // 
            this._rb10_3.AutoSize = true;
            this._rb10_3.Location = new System.Drawing.Point(123, 10);
            this._rb10_3.Name = "_rb10_3";
            this._rb10_3.Size = new System.Drawing.Size(14, 13);
            this._rb10_3.TabIndex = 4;
            this._rb10_3.TabStop = true;
            this._rb10_3.UseVisualStyleBackColor = true;
            this._rb10_3.CheckedChanged += new System.EventHandler(this._rb10_3_CheckedChanged);
            // 
            // _rb10_2
            // 
            this._rb10_2.AutoSize = true;
            this._rb10_2.Location = new System.Drawing.Point(85, 10);
            this._rb10_2.Name = "_rb10_2";
            this._rb10_2.Size = new System.Drawing.Size(14, 13);
            this._rb10_2.TabIndex = 3;
            this._rb10_2.TabStop = true;
            this._rb10_2.UseVisualStyleBackColor = true;
            this._rb10_2.CheckedChanged += new System.EventHandler(this._rb10_2_CheckedChanged);
            // 
            // _rb10_1
            // 
            this._rb10_1.AutoSize = true;
            this._rb10_1.Location = new System.Drawing.Point(50, 10);
            this._rb10_1.Name = "_rb10_1";
            this._rb10_1.Size = new System.Drawing.Size(14, 13);
            this._rb10_1.TabIndex = 2;
            this._rb10_1.TabStop = true;
            this._rb10_1.UseVisualStyleBackColor = true;
            this._rb10_1.CheckedChanged += new System.EventHandler(this._rb10_1_CheckedChanged);
            // 
            // _rb10_0
            // 
            this._rb10_0.AutoSize = true;
            this._rb10_0.Location = new System.Drawing.Point(15, 10);
            this._rb10_0.Name = "_rb10_0";
            this._rb10_0.Size = new System.Drawing.Size(14, 13);
            this._rb10_0.TabIndex = 1;
            this._rb10_0.TabStop = true;
            this._rb10_0.UseVisualStyleBackColor = true;
            this._rb10_0.CheckedChanged += new System.EventHandler(this._rb10_0_CheckedChanged);
            // 
            // _scale
            // 
            this._scale.Animate = false;
            scaleStructure1.Blocks = new EvmeVio.GUI.Controls.ScaleBlock[] {
                defaultScaleBlock1,
                defaultScaleBlock2,
                defaultScaleBlock3,
                defaultScaleBlock4,
                defaultScaleBlock5,
                defaultScaleBlock6};
            scaleStructure1.Id = null;
            this._scale.CustomStructure = scaleStructure1;
            this._scale.Location = new System.Drawing.Point(0, 30);
            this._scale.Name = "_scale";
            this._scale.RenderValue = true;
            this._scale.ScaleStructureType = EvmeVio.Application.Statistics.ScaleType.Custom;
            this._scale.Size = new System.Drawing.Size(370, 23);
            this._scale.TabIndex = 0;
            this._scale.Value = -1;
            // 
            // _pictureDiagram
            // 
            this._pictureDiagram.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this._pictureDiagram.Cursor = System.Windows.Forms.Cursors.Hand;
            this._pictureDiagram.Location = new System.Drawing.Point(490, 30);
            this._pictureDiagram.Name = "_pictureDiagram";
            this._pictureDiagram.Size = new System.Drawing.Size(214, 160);
            this._pictureDiagram.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this._pictureDiagram.TabIndex = 5;
            this._pictureDiagram.TabStop = false;
            this._pictureDiagram.Click += new System.EventHandler(this._pictureDiagram_Click);
            // 
            // _loadDiagramDataWorker
            // 
            this._loadDiagramDataWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this._loadDiagramDataWorker_DoWork);
            this._loadDiagramDataWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this._loadDiagramDataWorker_RunWorkerCompleted);
            // 
            // ModuleUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._pictureDiagram);
            this.Controls.Add(this._panelData);
            this.Controls.Add(this._panelScale);
            this.Controls.Add(this.labelDescription);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "ModuleUI";
            this.Size = new System.Drawing.Size(802, 200);
            this.Controls.SetChildIndex(this.labelDescription, 0);
            this.Controls.SetChildIndex(this._panelScale, 0);
            this.Controls.SetChildIndex(this._panelData, 0);
            this.Controls.SetChildIndex(this._pictureDiagram, 0);
            this._panelData.ResumeLayout(false);
            this._panelData.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._pictureError)).EndInit();
            this._panelScale.ResumeLayout(false);
            this._panelScale.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._pictureDiagram)).EndInit();
            this.ResumeLayout(false);
        }

        private EvmeVio.GUI.Controls.TouchControls.OskTextBox _textValue;
        private System.Windows.Forms.Label labelDescription;
        private System.Windows.Forms.Panel _panelData;
        private System.Windows.Forms.Label _labelUnit;
        private System.Windows.Forms.Panel _panelScale;
        private EvmeVio.GUI.Controls.Common.ScaleControl _scale;
        private System.Windows.Forms.PictureBox _pictureDiagram;
        private System.ComponentModel.BackgroundWorker _loadDiagramDataWorker;
        private System.Windows.Forms.RadioButton _rb10_9;
        private System.Windows.Forms.RadioButton _rb10_8;
        private System.Windows.Forms.RadioButton _rb10_7;
        private System.Windows.Forms.RadioButton _rb10_6;
        private System.Windows.Forms.RadioButton _rb10_5;
        private System.Windows.Forms.RadioButton _rb10_4;
        private System.Windows.Forms.RadioButton _rb10_3;
        private System.Windows.Forms.RadioButton _rb10_2;
        private System.Windows.Forms.RadioButton _rb10_1;
        private System.Windows.Forms.RadioButton _rb10_0;
        private System.Windows.Forms.PictureBox _pictureError;
    }
}
