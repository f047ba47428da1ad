namespace EvmeVio.Modules.DravoNo.InterfaceModule
{
    partial class ModuleUI
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button _buttonStartMeasure;
        private System.Windows.Forms.PictureBox pictureBox1;
        private EvmeVio.GUI.Controls.Common.ScaleControl2 _scaleGesamt;
        private System.Windows.Forms.Label _labelGesamt;
        private EvmeVio.GUI.Controls.Common.ScaleControl2 _scaleRoM;
        private EvmeVio.GUI.Controls.Common.ScaleControl2 _scaleSymmetrie;
        private EvmeVio.GUI.Controls.Common.ScaleControl2 _scaleHarmonie;
        private System.Windows.Forms.Label _labelRoM;
        private System.Windows.Forms.Label _labelSymmetrie;
        private System.Windows.Forms.Label _labelHarmonie;
        private System.Windows.Forms.TextBox _textRoM;
        private System.Windows.Forms.TextBox _textSymmetrie;
        private System.Windows.Forms.TextBox _textHarmonie;
        private System.Windows.Forms.TextBox _textGesamt;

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
            this._buttonStartMeasure = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this._scaleGesamt = new EvmeVio.GUI.Controls.Common.ScaleControl2();
            this._labelGesamt = new System.Windows.Forms.Label();
            this._scaleRoM = new EvmeVio.GUI.Controls.Common.ScaleControl2();
            this._scaleSymmetrie = new EvmeVio.GUI.Controls.Common.ScaleControl2();
            this._scaleHarmonie = new EvmeVio.GUI.Controls.Common.ScaleControl2();
            this._labelRoM = new System.Windows.Forms.Label();
            this._labelSymmetrie = new System.Windows.Forms.Label();
            this._labelHarmonie = new System.Windows.Forms.Label();
            this._textRoM = new System.Windows.Forms.TextBox();
            this._textSymmetrie = new System.Windows.Forms.TextBox();
            this._textHarmonie = new System.Windows.Forms.TextBox();
            this._textGesamt = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // _buttonStartMeasure
            // 
            this._buttonStartMeasure.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._buttonStartMeasure.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._buttonStartMeasure.Location = new System.Drawing.Point(275, 40);
            this._buttonStartMeasure.Name = "_buttonStartMeasure";
            this._buttonStartMeasure.Size = new System.Drawing.Size(300, 60);
            this._buttonStartMeasure.TabIndex = 1;
            this._buttonStartMeasure.Text = "Messung starten...";
            this._buttonStartMeasure.UseVisualStyleBackColor = true;
            this._buttonStartMeasure.Click += new System.EventHandler(this._buttonStartMeasure_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pictureBox1.Image = global::EvmeVio.Modules.DravoNo.Properties.Resources.dravono_icon;
            this.pictureBox1.Location = new System.Drawing.Point(95, 40);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(150, 144);
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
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
            this._scaleGesamt.Location = new System.Drawing.Point(275, 160);
            this._scaleGesamt.Name = "_scaleGesamt";
            this._scaleGesamt.Render1stValue = true;
            this._scaleGesamt.Render2ndValue = false;
            this._scaleGesamt.ScaleStructureType = EvmeVio.Application.Statistics.ScaleType.Custom;
            this._scaleGesamt.Size = new System.Drawing.Size(303, 21);
            this._scaleGesamt.TabIndex = 11;
            this._scaleGesamt.Value1st = -1;
            this._scaleGesamt.Value2nd = -1;
            // 
            // _labelGesamt
            // 
            this._labelGesamt.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._labelGesamt.AutoSize = true;
            this._labelGesamt.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelGesamt.Location = new System.Drawing.Point(275, 130);
            this._labelGesamt.Name = "_labelGesamt";
            this._labelGesamt.Size = new System.Drawing.Size(117, 16);
            this._labelGesamt.TabIndex = 12;
            this._labelGesamt.Text = "Gesamtergebnis:";
            // 
            // _scaleRoM
            // 
            this._scaleRoM.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._scaleRoM.Animate = true;
            scaleStructure2.Blocks = new EvmeVio.GUI.Controls.ScaleBlock[] {
        defaultScaleBlock7,
        defaultScaleBlock8,
        defaultScaleBlock9,
        defaultScaleBlock10,
        defaultScaleBlock11,
        defaultScaleBlock12};
            scaleStructure2.Id = null;
            this._scaleRoM.CustomStructure = scaleStructure2;
            this._scaleRoM.Location = new System.Drawing.Point(275, 230);
            this._scaleRoM.Name = "_scaleRoM";
            this._scaleRoM.Render1stValue = true;
            this._scaleRoM.Render2ndValue = false;
            this._scaleRoM.ScaleStructureType = EvmeVio.Application.Statistics.ScaleType.Custom;
            this._scaleRoM.Size = new System.Drawing.Size(303, 21);
            this._scaleRoM.TabIndex = 13;
            this._scaleRoM.Value1st = -1;
            this._scaleRoM.Value2nd = -1;
            // 
            // _scaleSymmetrie
            // 
            this._scaleSymmetrie.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._scaleSymmetrie.Animate = true;
            scaleStructure3.Blocks = new EvmeVio.GUI.Controls.ScaleBlock[] {
        defaultScaleBlock13,
        defaultScaleBlock14,
        defaultScaleBlock15,
        defaultScaleBlock16,
        defaultScaleBlock17,
        defaultScaleBlock18};
            scaleStructure3.Id = null;
            this._scaleSymmetrie.CustomStructure = scaleStructure3;
            this._scaleSymmetrie.Location = new System.Drawing.Point(275, 270);
            this._scaleSymmetrie.Name = "_scaleSymmetrie";
            this._scaleSymmetrie.Render1stValue = true;
            this._scaleSymmetrie.Render2ndValue = false;
            this._scaleSymmetrie.ScaleStructureType = EvmeVio.Application.Statistics.ScaleType.Custom;
            this._scaleSymmetrie.Size = new System.Drawing.Size(303, 21);
            this._scaleSymmetrie.TabIndex = 14;
            this._scaleSymmetrie.Value1st = -1;
            this._scaleSymmetrie.Value2nd = -1;
            // 
            // _scaleHarmonie
            // 
            this._scaleHarmonie.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._scaleHarmonie.Animate = true;
            scaleStructure4.Blocks = new EvmeVio.GUI.Controls.ScaleBlock[] {
        defaultScaleBlock19,
        defaultScaleBlock20,
        defaultScaleBlock21,
        defaultScaleBlock22,
        defaultScaleBlock23,
        defaultScaleBlock24};
            scaleStructure4.Id = null;
            this._scaleHarmonie.CustomStructure = scaleStructure4;
            this._scaleHarmonie.Location = new System.Drawing.Point(275, 310);
            this._scaleHarmonie.Name = "_scaleHarmonie";
            this._scaleHarmonie.Render1stValue = true;
            this._scaleHarmonie.Render2ndValue = false;
            this._scaleHarmonie.ScaleStructureType = EvmeVio.Application.Statistics.ScaleType.Custom;
            this._scaleHarmonie.Size = new System.Drawing.Size(303, 21);
            this._scaleHarmonie.TabIndex = 15;
            this._scaleHarmonie.Value1st = -1;
            this._scaleHarmonie.Value2nd = -1;
            // 
            // _labelRoM
            // 
            this._labelRoM.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._labelRoM.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelRoM.Location = new System.Drawing.Point(90, 230);
            this._labelRoM.Name = "_labelRoM";
            this._labelRoM.Size = new System.Drawing.Size(110, 20);
            this._labelRoM.TabIndex = 16;
            this._labelRoM.Text = "Range of motion:";
            this._labelRoM.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this._labelRoM.Click += new System.EventHandler(this.label2_Click);
            // 
            // _labelSymmetrie
            // 
            this._labelSymmetrie.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._labelSymmetrie.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelSymmetrie.Location = new System.Drawing.Point(90, 270);
            this._labelSymmetrie.Name = "_labelSymmetrie";
            this._labelSymmetrie.Size = new System.Drawing.Size(110, 20);
            this._labelSymmetrie.TabIndex = 17;
            this._labelSymmetrie.Text = "Symmetrie:";
            this._labelSymmetrie.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _labelHarmonie
            // 
            this._labelHarmonie.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._labelHarmonie.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelHarmonie.Location = new System.Drawing.Point(90, 310);
            this._labelHarmonie.Name = "_labelHarmonie";
            this._labelHarmonie.Size = new System.Drawing.Size(110, 20);
            this._labelHarmonie.TabIndex = 18;
            this._labelHarmonie.Text = "Harmonie:";
            this._labelHarmonie.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _textRoM
            // 
            this._textRoM.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._textRoM.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._textRoM.Location = new System.Drawing.Point(210, 230);
            this._textRoM.Name = "_textRoM";
            this._textRoM.ReadOnly = true;
            this._textRoM.Size = new System.Drawing.Size(50, 23);
            this._textRoM.TabIndex = 19;
            // 
            // _textSymmetrie
            // 
            this._textSymmetrie.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._textSymmetrie.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._textSymmetrie.Location = new System.Drawing.Point(210, 270);
            this._textSymmetrie.Name = "_textSymmetrie";
            this._textSymmetrie.ReadOnly = true;
            this._textSymmetrie.Size = new System.Drawing.Size(50, 23);
            this._textSymmetrie.TabIndex = 20;
            // 
            // _textHarmonie
            // 
            this._textHarmonie.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._textHarmonie.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._textHarmonie.Location = new System.Drawing.Point(210, 310);
            this._textHarmonie.Name = "_textHarmonie";
            this._textHarmonie.ReadOnly = true;
            this._textHarmonie.Size = new System.Drawing.Size(50, 23);
            this._textHarmonie.TabIndex = 21;
            // 
            // _textGesamt
            // 
            this._textGesamt.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._textGesamt.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._textGesamt.Location = new System.Drawing.Point(425, 128);
            this._textGesamt.Name = "_textGesamt";
            this._textGesamt.ReadOnly = true;
            this._textGesamt.Size = new System.Drawing.Size(50, 23);
            this._textGesamt.TabIndex = 22;
            // 
            // ModuleUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._textGesamt);
            this.Controls.Add(this._textHarmonie);
            this.Controls.Add(this._textSymmetrie);
            this.Controls.Add(this._textRoM);
            this.Controls.Add(this._labelHarmonie);
            this.Controls.Add(this._labelSymmetrie);
            this.Controls.Add(this._labelRoM);
            this.Controls.Add(this._scaleHarmonie);
            this.Controls.Add(this._scaleSymmetrie);
            this.Controls.Add(this._scaleRoM);
            this.Controls.Add(this._labelGesamt);
            this.Controls.Add(this._scaleGesamt);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this._buttonStartMeasure);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "ModuleUI";
            this.Size = new System.Drawing.Size(700, 379);
            this.Controls.SetChildIndex(this._buttonStartMeasure, 0);
            this.Controls.SetChildIndex(this.pictureBox1, 0);
            this.Controls.SetChildIndex(this._scaleGesamt, 0);
            this.Controls.SetChildIndex(this._labelGesamt, 0);
            this.Controls.SetChildIndex(this._scaleRoM, 0);
            this.Controls.SetChildIndex(this._scaleSymmetrie, 0);
            this.Controls.SetChildIndex(this._scaleHarmonie, 0);
            this.Controls.SetChildIndex(this._labelRoM, 0);
            this.Controls.SetChildIndex(this._labelSymmetrie, 0);
            this.Controls.SetChildIndex(this._labelHarmonie, 0);
            this.Controls.SetChildIndex(this._textRoM, 0);
            this.Controls.SetChildIndex(this._textSymmetrie, 0);
            this.Controls.SetChildIndex(this._textHarmonie, 0);
            this.Controls.SetChildIndex(this._textGesamt, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
