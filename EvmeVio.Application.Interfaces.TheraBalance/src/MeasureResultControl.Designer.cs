namespace EvmeVio.Application.Interfaces.TheraBalance
{
    partial class MeasureResultControl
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
            global::EvmeVio.GUI.Controls.ScaleStructure scaleStructure1 = new global::EvmeVio.GUI.Controls.ScaleStructure();
            global::EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock1 = new global::EvmeVio.GUI.Controls.DefaultScaleBlock();
            global::EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock2 = new global::EvmeVio.GUI.Controls.DefaultScaleBlock();
            global::EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock3 = new global::EvmeVio.GUI.Controls.DefaultScaleBlock();
            global::EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock4 = new global::EvmeVio.GUI.Controls.DefaultScaleBlock();
            global::EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock5 = new global::EvmeVio.GUI.Controls.DefaultScaleBlock();
            global::EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock6 = new global::EvmeVio.GUI.Controls.DefaultScaleBlock();
            this._tbDescription = new global::EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this._tbBeurteilung = new global::EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._labelPoints = new System.Windows.Forms.Label();
            this._tbPoints = new global::EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._tabControl = new global::EvmeVio.GUI.Style.Controls.Tabbing.EvmeVioTabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this._imgResult = new System.Windows.Forms.PictureBox();
            this._tabAllocation = new System.Windows.Forms.TabPage();
            this._pictureAllocation = new System.Windows.Forms.PictureBox();
            this._pictureScale = new global::EvmeVio.GUI.Controls.Common.ScaleControl();
            this._tabControl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._imgResult)).BeginInit();
            this._tabAllocation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._pictureAllocation)).BeginInit();
            this.SuspendLayout();
            // 
            // _tbDescription
            // 
            this._tbDescription.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbDescription.Location = new System.Drawing.Point(19, 136);
            this._tbDescription.Multiline = true;
            this._tbDescription.Name = "_tbDescription";
            this._tbDescription.ReadOnly = true;
            this._tbDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this._tbDescription.Size = new System.Drawing.Size(240, 181);
            this._tbDescription.TabIndex = 46;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(139, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(120, 24);
            this.label1.TabIndex = 44;
            this.label1.Text = "Beurteilung:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // _tbBeurteilung
            // 
            this._tbBeurteilung.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbBeurteilung.Location = new System.Drawing.Point(140, 44);
            this._tbBeurteilung.Name = "_tbBeurteilung";
            this._tbBeurteilung.ReadOnly = true;
            this._tbBeurteilung.Size = new System.Drawing.Size(119, 23);
            this._tbBeurteilung.TabIndex = 43;
            // 
            // _labelPoints
            // 
            this._labelPoints.Location = new System.Drawing.Point(18, 17);
            this._labelPoints.Name = "_labelPoints";
            this._labelPoints.Size = new System.Drawing.Size(102, 24);
            this._labelPoints.TabIndex = 42;
            this._labelPoints.Text = "Punkte:";
            this._labelPoints.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // _tbPoints
            // 
            this._tbPoints.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbPoints.Location = new System.Drawing.Point(19, 44);
            this._tbPoints.Name = "_tbPoints";
            this._tbPoints.ReadOnly = true;
            this._tbPoints.Size = new System.Drawing.Size(101, 23);
            this._tbPoints.TabIndex = 41;
            // 
            // _tabControl
            // 
            this._tabControl.Controls.Add(this.tabPage1);
            this._tabControl.Controls.Add(this._tabAllocation);
            this._tabControl.ItemSize = new System.Drawing.Size(73, 30);
            this._tabControl.Location = new System.Drawing.Point(274, 7);
            this._tabControl.Name = "_tabControl";
            this._tabControl.SelectedIndex = 0;
            this._tabControl.Size = new System.Drawing.Size(315, 344);
            this._tabControl.TabIndex = 47;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this._imgResult);
            this.tabPage1.Location = new System.Drawing.Point(4, 34);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(307, 306);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Spektogramm";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // _imgResult
            // 
            this._imgResult.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this._imgResult.Location = new System.Drawing.Point(3, 3);
            this._imgResult.Name = "_imgResult";
            this._imgResult.Size = new System.Drawing.Size(300, 300);
            this._imgResult.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this._imgResult.TabIndex = 0;
            this._imgResult.TabStop = false;
            // 
            // _tabAllocation
            // 
            this._tabAllocation.Controls.Add(this._pictureAllocation);
            this._tabAllocation.Location = new System.Drawing.Point(4, 34);
            this._tabAllocation.Name = "_tabAllocation";
            this._tabAllocation.Padding = new System.Windows.Forms.Padding(3);
            this._tabAllocation.Size = new System.Drawing.Size(307, 306);
            this._tabAllocation.TabIndex = 1;
            this._tabAllocation.Text = "Richtungsanalyse";
            this._tabAllocation.UseVisualStyleBackColor = true;
            // 
            // _pictureAllocation
            // 
            this._pictureAllocation.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this._pictureAllocation.Location = new System.Drawing.Point(3, 3);
            this._pictureAllocation.Name = "_pictureAllocation";
            this._pictureAllocation.Size = new System.Drawing.Size(300, 300);
            this._pictureAllocation.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this._pictureAllocation.TabIndex = 1;
            this._pictureAllocation.TabStop = false;
            // 
            // _pictureScale
            // 
            this._pictureScale.Animate = true;
            scaleStructure1.Blocks = new global::EvmeVio.GUI.Controls.ScaleBlock[] {
                defaultScaleBlock1,
                defaultScaleBlock2,
                defaultScaleBlock3,
                defaultScaleBlock4,
                defaultScaleBlock5,
                defaultScaleBlock6};
            scaleStructure1.Id = null;
            this._pictureScale.CustomStructure = scaleStructure1;
            this._pictureScale.Location = new System.Drawing.Point(19, 91);
            this._pictureScale.Name = "_pictureScale";
            this._pictureScale.RenderValue = true;
            this._pictureScale.ScaleStructureType = global::EvmeVio.Application.Statistics.ScaleType.Custom;
            this._pictureScale.Size = new System.Drawing.Size(240, 21);
            this._pictureScale.TabIndex = 45;
            this._pictureScale.TabStop = false;
            this._pictureScale.Value = -1;
            // 
            // MeasureResultControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this._tabControl);
            this.Controls.Add(this._tbDescription);
            this.Controls.Add(this._pictureScale);
            this.Controls.Add(this.label1);
            this.Controls.Add(this._tbBeurteilung);
            this.Controls.Add(this._labelPoints);
            this.Controls.Add(this._tbPoints);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "MeasureResultControl";
            this.Size = new System.Drawing.Size(688, 357);
            this._tabControl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._imgResult)).EndInit();
            this._tabAllocation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._pictureAllocation)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.PictureBox _imgResult;
        private global::EvmeVio.GUI.Controls.TouchControls.OskTextBox _tbDescription;
        private global::EvmeVio.GUI.Controls.Common.ScaleControl _pictureScale;
        private System.Windows.Forms.Label label1;
        private global::EvmeVio.GUI.Controls.TouchControls.OskTextBox _tbBeurteilung;
        private System.Windows.Forms.Label _labelPoints;
        private global::EvmeVio.GUI.Controls.TouchControls.OskTextBox _tbPoints;
        private global::EvmeVio.GUI.Style.Controls.Tabbing.EvmeVioTabControl _tabControl;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage _tabAllocation;
        private System.Windows.Forms.PictureBox _pictureAllocation;
    }
}
