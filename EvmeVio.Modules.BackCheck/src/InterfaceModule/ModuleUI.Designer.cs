namespace EvmeVio.Modules.BackCheck.InterfaceModule
{
    partial class ModuleUI
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            EvmeVio.GUI.Controls.ScaleStructure scaleStructure1 = new EvmeVio.GUI.Controls.ScaleStructure();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock1 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock2 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock3 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock4 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock5 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock6 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.ScaleStructure scaleStructure2 = new EvmeVio.GUI.Controls.ScaleStructure();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock7 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock8 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock9 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock10 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock11 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock12 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.ScaleStructure scaleStructure3 = new EvmeVio.GUI.Controls.ScaleStructure();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock13 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock14 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock15 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock16 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock17 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock18 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.ScaleStructure scaleStructure4 = new EvmeVio.GUI.Controls.ScaleStructure();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock19 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock20 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock21 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock22 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock23 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock24 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.ScaleStructure scaleStructure5 = new EvmeVio.GUI.Controls.ScaleStructure();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock25 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock26 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock27 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock28 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock29 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock30 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            this._buttonStartMeasure = new System.Windows.Forms.Button();
            this._textGesamt = new System.Windows.Forms.TextBox();
            this._labelGesamt = new System.Windows.Forms.Label();
            this._scaleGesamt = new EvmeVio.GUI.Controls.Common.ScaleControl2();
            this._textUpperBody = new System.Windows.Forms.TextBox();
            this._textCervical = new System.Windows.Forms.TextBox();
            this._textCore = new System.Windows.Forms.TextBox();
            this._labelHarmonie = new System.Windows.Forms.Label();
            this._labelSymmetrie = new System.Windows.Forms.Label();
            this._labelRoM = new System.Windows.Forms.Label();
            this._scaleUpperBody = new EvmeVio.GUI.Controls.Common.ScaleControl2();
            this._scaleCervical = new EvmeVio.GUI.Controls.Common.ScaleControl2();
            this._scaleCore = new EvmeVio.GUI.Controls.Common.ScaleControl2();
            this._textLowerBody = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this._scaleLowerBody = new EvmeVio.GUI.Controls.Common.ScaleControl2();
            this._line = new EvmeVio.GUI.Controls.Common.HorizontalLine();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // _buttonStartMeasure
            // 
            this._buttonStartMeasure.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._buttonStartMeasure.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._buttonStartMeasure.Location = new System.Drawing.Point(387, 46);
            this._buttonStartMeasure.Name = "_buttonStartMeasure";
            this._buttonStartMeasure.Size = new System.Drawing.Size(303, 60);
            this._buttonStartMeasure.TabIndex = 2;
            this._buttonStartMeasure.Text = "Messung starten...";
            this._buttonStartMeasure.UseVisualStyleBackColor = true;
            this._buttonStartMeasure.Click += new System.EventHandler(this._buttonStartMeasure_Click);
            // 
            // _textGesamt
            // 
            this._textGesamt.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._textGesamt.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._textGesamt.Location = new System.Drawing.Point(217, 149);
            this._textGesamt.Name = "_textGesamt";
            this._textGesamt.ReadOnly = true;
            this._textGesamt.Size = new System.Drawing.Size(67, 23);
            this._textGesamt.TabIndex = 25;
            // 
            // _labelGesamt
            // 
            this._labelGesamt.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._labelGesamt.AutoSize = true;
            this._labelGesamt.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelGesamt.Location = new System.Drawing.Point(92, 152);
            this._labelGesamt.Name = "_labelGesamt";
            this._labelGesamt.Size = new System.Drawing.Size(117, 16);
            this._labelGesamt.TabIndex = 24;
            this._labelGesamt.Text = "Gesamtergebnis:";
            // 
            // _scaleGesamt
            // 
            this._scaleGesamt.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._scaleGesamt.Animate = true;
            scaleStructure1.Blocks = new EvmeVio.GUI.Controls.ScaleBlock[] {
        defaultScaleBlock1,
        defaultScaleBlock2,
        defaultScaleBlock3,
        defaultScaleBlock4,
        defaultScaleBlock5,
        defaultScaleBlock6};
            scaleStructure1.Id = null;
            this._scaleGesamt.CustomStructure = scaleStructure1;
            this._scaleGesamt.Location = new System.Drawing.Point(387, 149);
            this._scaleGesamt.Name = "_scaleGesamt";
            this._scaleGesamt.Render1stValue = true;
            this._scaleGesamt.Render2ndValue = false;
            this._scaleGesamt.ScaleStructureType = EvmeVio.Application.Statistics.ScaleType.Colored100PercentScale;
            this._scaleGesamt.Size = new System.Drawing.Size(303, 21);
            this._scaleGesamt.TabIndex = 23;
            this._scaleGesamt.Value1st = -1;
            this._scaleGesamt.Value2nd = -1;
            // 
            // _textUpperBody
            // 
            this._textUpperBody.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._textUpperBody.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._textUpperBody.Location = new System.Drawing.Point(217, 288);
            this._textUpperBody.Name = "_textUpperBody";
            this._textUpperBody.ReadOnly = true;
            this._textUpperBody.Size = new System.Drawing.Size(67, 23);
            this._textUpperBody.TabIndex = 34;
            // 
            // _textCervical
            // 
            this._textCervical.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._textCervical.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._textCervical.Location = new System.Drawing.Point(217, 248);
            this._textCervical.Name = "_textCervical";
            this._textCervical.ReadOnly = true;
            this._textCervical.Size = new System.Drawing.Size(67, 23);
            this._textCervical.TabIndex = 33;
            // 
            // _textCore
            // 
            this._textCore.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._textCore.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._textCore.Location = new System.Drawing.Point(217, 208);
            this._textCore.Name = "_textCore";
            this._textCore.ReadOnly = true;
            this._textCore.Size = new System.Drawing.Size(67, 23);
            this._textCore.TabIndex = 32;
            // 
            // _labelHarmonie
            // 
            this._labelHarmonie.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._labelHarmonie.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelHarmonie.Location = new System.Drawing.Point(99, 289);
            this._labelHarmonie.Name = "_labelHarmonie";
            this._labelHarmonie.Size = new System.Drawing.Size(110, 20);
            this._labelHarmonie.TabIndex = 31;
            this._labelHarmonie.Text = "Upper-Body-Score:";
            this._labelHarmonie.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _labelSymmetrie
            // 
            this._labelSymmetrie.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._labelSymmetrie.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelSymmetrie.Location = new System.Drawing.Point(99, 249);
            this._labelSymmetrie.Name = "_labelSymmetrie";
            this._labelSymmetrie.Size = new System.Drawing.Size(110, 20);
            this._labelSymmetrie.TabIndex = 30;
            this._labelSymmetrie.Text = "Cervical-Score:";
            this._labelSymmetrie.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _labelRoM
            // 
            this._labelRoM.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._labelRoM.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelRoM.Location = new System.Drawing.Point(99, 209);
            this._labelRoM.Name = "_labelRoM";
            this._labelRoM.Size = new System.Drawing.Size(110, 20);
            this._labelRoM.TabIndex = 29;
            this._labelRoM.Text = "Core-Score:";
            this._labelRoM.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this._labelRoM.Click += new System.EventHandler(this._labelRoM_Click);
            // 
            // _scaleUpperBody
            // 
            this._scaleUpperBody.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._scaleUpperBody.Animate = true;
            scaleStructure2.Blocks = new EvmeVio.GUI.Controls.ScaleBlock[] {
        defaultScaleBlock7,
        defaultScaleBlock8,
        defaultScaleBlock9,
        defaultScaleBlock10,
        defaultScaleBlock11,
        defaultScaleBlock12};
            scaleStructure2.Id = null;
            this._scaleUpperBody.CustomStructure = scaleStructure2;
            this._scaleUpperBody.Location = new System.Drawing.Point(387, 288);
            this._scaleUpperBody.Name = "_scaleUpperBody";
            this._scaleUpperBody.Render1stValue = true;
            this._scaleUpperBody.Render2ndValue = false;
            this._scaleUpperBody.ScaleStructureType = EvmeVio.Application.Statistics.ScaleType.Colored100PercentScale;
            this._scaleUpperBody.Size = new System.Drawing.Size(303, 21);
            this._scaleUpperBody.TabIndex = 28;
            this._scaleUpperBody.Value1st = -1;
            this._scaleUpperBody.Value2nd = -1;
            // 
            // _scaleCervical
            // 
            this._scaleCervical.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._scaleCervical.Animate = true;
            scaleStructure3.Blocks = new EvmeVio.GUI.Controls.ScaleBlock[] {
        defaultScaleBlock13,
        defaultScaleBlock14,
        defaultScaleBlock15,
        defaultScaleBlock16,
        defaultScaleBlock17,
        defaultScaleBlock18};
            scaleStructure3.Id = null;
            this._scaleCervical.CustomStructure = scaleStructure3;
            this._scaleCervical.Location = new System.Drawing.Point(387, 248);
            this._scaleCervical.Name = "_scaleCervical";
            this._scaleCervical.Render1stValue = true;
            this._scaleCervical.Render2ndValue = false;
            this._scaleCervical.ScaleStructureType = EvmeVio.Application.Statistics.ScaleType.Colored100PercentScale;
            this._scaleCervical.Size = new System.Drawing.Size(303, 21);
            this._scaleCervical.TabIndex = 27;
            this._scaleCervical.Value1st = -1;
            this._scaleCervical.Value2nd = -1;
            // 
            // _scaleCore
            // 
            this._scaleCore.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._scaleCore.Animate = true;
            scaleStructure4.Blocks = new EvmeVio.GUI.Controls.ScaleBlock[] {
        defaultScaleBlock19,
        defaultScaleBlock20,
        defaultScaleBlock21,
        defaultScaleBlock22,
        defaultScaleBlock23,
        defaultScaleBlock24};
            scaleStructure4.Id = null;
            this._scaleCore.CustomStructure = scaleStructure4;
            this._scaleCore.Location = new System.Drawing.Point(387, 208);
            this._scaleCore.Name = "_scaleCore";
            this._scaleCore.Render1stValue = true;
            this._scaleCore.Render2ndValue = false;
            this._scaleCore.ScaleStructureType = EvmeVio.Application.Statistics.ScaleType.Colored100PercentScale;
            this._scaleCore.Size = new System.Drawing.Size(303, 21);
            this._scaleCore.TabIndex = 26;
            this._scaleCore.Value1st = -1;
            this._scaleCore.Value2nd = -1;
            // 
            // _textLowerBody
            // 
            this._textLowerBody.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._textLowerBody.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._textLowerBody.Location = new System.Drawing.Point(217, 327);
            this._textLowerBody.Name = "_textLowerBody";
            this._textLowerBody.ReadOnly = true;
            this._textLowerBody.Size = new System.Drawing.Size(67, 23);
            this._textLowerBody.TabIndex = 37;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(99, 328);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(110, 20);
            this.label1.TabIndex = 36;
            this.label1.Text = "Lower-Body- Score:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _scaleLowerBody
            // 
            this._scaleLowerBody.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._scaleLowerBody.Animate = true;
            scaleStructure5.Blocks = new EvmeVio.GUI.Controls.ScaleBlock[] {
        defaultScaleBlock25,
        defaultScaleBlock26,
        defaultScaleBlock27,
        defaultScaleBlock28,
        defaultScaleBlock29,
        defaultScaleBlock30};
            scaleStructure5.Id = null;
            this._scaleLowerBody.CustomStructure = scaleStructure5;
            this._scaleLowerBody.Location = new System.Drawing.Point(387, 327);
            this._scaleLowerBody.Name = "_scaleLowerBody";
            this._scaleLowerBody.Render1stValue = true;
            this._scaleLowerBody.Render2ndValue = false;
            this._scaleLowerBody.ScaleStructureType = EvmeVio.Application.Statistics.ScaleType.Colored100PercentScale;
            this._scaleLowerBody.Size = new System.Drawing.Size(303, 21);
            this._scaleLowerBody.TabIndex = 35;
            this._scaleLowerBody.Value1st = -1;
            this._scaleLowerBody.Value2nd = -1;
            // 
            // _line
            // 
            this._line.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._line.Location = new System.Drawing.Point(95, 180);
            this._line.Name = "_line";
            this._line.Size = new System.Drawing.Size(607, 19);
            this._line.TabIndex = 38;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pictureBox1.Image = global::EvmeVio.Modules.BackCheck.Properties.Resources.drwolfflogo;
            this.pictureBox1.InitialImage = global::EvmeVio.Modules.BackCheck.Properties.Resources.drwolfflogo;
            this.pictureBox1.Location = new System.Drawing.Point(65, 46);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(303, 97);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 39;
            this.pictureBox1.TabStop = false;
            // 
            // ModuleUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this._line);
            this.Controls.Add(this._textLowerBody);
            this.Controls.Add(this.label1);
            this.Controls.Add(this._scaleLowerBody);
            this.Controls.Add(this._textUpperBody);
            this.Controls.Add(this._textCervical);
            this.Controls.Add(this._textCore);
            this.Controls.Add(this._labelHarmonie);
            this.Controls.Add(this._labelSymmetrie);
            this.Controls.Add(this._labelRoM);
            this.Controls.Add(this._scaleUpperBody);
            this.Controls.Add(this._scaleCervical);
            this.Controls.Add(this._scaleCore);
            this.Controls.Add(this._textGesamt);
            this.Controls.Add(this._labelGesamt);
            this.Controls.Add(this._scaleGesamt);
            this.Controls.Add(this._buttonStartMeasure);
            this.Name = "ModuleUI";
            this.Size = new System.Drawing.Size(715, 377);
            this.Controls.SetChildIndex(this._buttonStartMeasure, 0);
            this.Controls.SetChildIndex(this._scaleGesamt, 0);
            this.Controls.SetChildIndex(this._labelGesamt, 0);
            this.Controls.SetChildIndex(this._textGesamt, 0);
            this.Controls.SetChildIndex(this._scaleCore, 0);
            this.Controls.SetChildIndex(this._scaleCervical, 0);
            this.Controls.SetChildIndex(this._scaleUpperBody, 0);
            this.Controls.SetChildIndex(this._labelRoM, 0);
            this.Controls.SetChildIndex(this._labelSymmetrie, 0);
            this.Controls.SetChildIndex(this._labelHarmonie, 0);
            this.Controls.SetChildIndex(this._textCore, 0);
            this.Controls.SetChildIndex(this._textCervical, 0);
            this.Controls.SetChildIndex(this._textUpperBody, 0);
            this.Controls.SetChildIndex(this._scaleLowerBody, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this._textLowerBody, 0);
            this.Controls.SetChildIndex(this._line, 0);
            this.Controls.SetChildIndex(this.pictureBox1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        
        private EvmeVio.GUI.Controls.Common.ScaleControl2 _scaleGesamt;

        private System.Windows.Forms.Button _buttonStartMeasure;

        private System.Windows.Forms.TextBox _textGesamt;

        private System.Windows.Forms.Label _labelGesamt;

        private System.Windows.Forms.TextBox _textUpperBody;

        private System.Windows.Forms.TextBox _textCervical;

        private System.Windows.Forms.TextBox _textCore;

        private System.Windows.Forms.Label _labelHarmonie;

        private System.Windows.Forms.Label _labelSymmetrie;

        private System.Windows.Forms.Label _labelRoM;

        private EvmeVio.GUI.Controls.Common.ScaleControl2 _scaleUpperBody;

        private EvmeVio.GUI.Controls.Common.ScaleControl2 _scaleCervical;

        private EvmeVio.GUI.Controls.Common.ScaleControl2 _scaleCore;
        private System.Windows.Forms.TextBox _textLowerBody;
        private System.Windows.Forms.Label label1;
        private EvmeVio.GUI.Controls.Common.ScaleControl2 _scaleLowerBody;
        private EvmeVio.GUI.Controls.Common.HorizontalLine _line;
        private System.Windows.Forms.PictureBox pictureBox1;
    }
}
