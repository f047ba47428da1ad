namespace EvmeVio.Modules.DravoNo.ResultModule
{
    partial class ModuleUI
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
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
            EvmeVio.GUI.Controls.ScaleStructure scaleStructure1 = new EvmeVio.GUI.Controls.ScaleStructure();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock1 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock2 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock3 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock4 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock5 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock6 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            this._scale = new EvmeVio.GUI.Controls.Common.ScaleControl2();
            this._line = new EvmeVio.GUI.Controls.Common.HorizontalLine();
            this._labelRight = new System.Windows.Forms.Label();
            this._labelLeft = new System.Windows.Forms.Label();
            this._textDegreeLeft = new System.Windows.Forms.TextBox();
            this._textPointsLeft = new System.Windows.Forms.TextBox();
            this._textDegreeRight = new System.Windows.Forms.TextBox();
            this._textPointsRight = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this._buttonReset = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // _scale
            // 
            this._scale.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._scale.Animate = true;
            scaleStructure1.Blocks = new EvmeVio.GUI.Controls.ScaleBlock[] {
        defaultScaleBlock1,
        defaultScaleBlock2,
        defaultScaleBlock3,
        defaultScaleBlock4,
        defaultScaleBlock5,
        defaultScaleBlock6};
            scaleStructure1.Id = null;
            this._scale.CustomStructure = scaleStructure1;
            this._scale.Location = new System.Drawing.Point(275, 61);
            this._scale.Name = "_scale";
            this._scale.Render1stValue = true;
            this._scale.Render2ndValue = false;
            this._scale.ScaleStructureType = EvmeVio.Application.Statistics.ScaleType.Colored100PercentScale;
            this._scale.Size = new System.Drawing.Size(303, 21);
            this._scale.TabIndex = 14;
            this._scale.Value1st = -1;
            this._scale.Value2nd = -1;
            // 
            // _line
            // 
            this._line.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._line.Location = new System.Drawing.Point(92, 62);
            this._line.Name = "_line";
            this._line.Size = new System.Drawing.Size(516, 19);
            this._line.TabIndex = 21;
            // 
            // _labelRight
            // 
            this._labelRight.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._labelRight.Location = new System.Drawing.Point(90, 85);
            this._labelRight.Name = "_labelRight";
            this._labelRight.Size = new System.Drawing.Size(110, 22);
            this._labelRight.TabIndex = 23;
            this._labelRight.Text = "Rechts";
            this._labelRight.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _labelLeft
            // 
            this._labelLeft.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._labelLeft.Location = new System.Drawing.Point(90, 35);
            this._labelLeft.Name = "_labelLeft";
            this._labelLeft.Size = new System.Drawing.Size(110, 22);
            this._labelLeft.TabIndex = 22;
            this._labelLeft.Text = "Links";
            this._labelLeft.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _textDegreeLeft
            // 
            this._textDegreeLeft.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._textDegreeLeft.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._textDegreeLeft.Location = new System.Drawing.Point(210, 35);
            this._textDegreeLeft.Name = "_textDegreeLeft";
            this._textDegreeLeft.ReadOnly = true;
            this._textDegreeLeft.Size = new System.Drawing.Size(50, 23);
            this._textDegreeLeft.TabIndex = 24;
            // 
            // _textPointsLeft
            // 
            this._textPointsLeft.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._textPointsLeft.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._textPointsLeft.Location = new System.Drawing.Point(280, 35);
            this._textPointsLeft.Name = "_textPointsLeft";
            this._textPointsLeft.ReadOnly = true;
            this._textPointsLeft.Size = new System.Drawing.Size(50, 23);
            this._textPointsLeft.TabIndex = 25;
            // 
            // _textDegreeRight
            // 
            this._textDegreeRight.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._textDegreeRight.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._textDegreeRight.Location = new System.Drawing.Point(210, 85);
            this._textDegreeRight.Name = "_textDegreeRight";
            this._textDegreeRight.ReadOnly = true;
            this._textDegreeRight.Size = new System.Drawing.Size(50, 23);
            this._textDegreeRight.TabIndex = 26;
            // 
            // _textPointsRight
            // 
            this._textPointsRight.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._textPointsRight.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._textPointsRight.Location = new System.Drawing.Point(280, 85);
            this._textPointsRight.Name = "_textPointsRight";
            this._textPointsRight.ReadOnly = true;
            this._textPointsRight.Size = new System.Drawing.Size(50, 23);
            this._textPointsRight.TabIndex = 27;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(260, 35);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(10, 22);
            this.label1.TabIndex = 28;
            this.label1.Text = "°";
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(260, 85);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(10, 22);
            this.label2.TabIndex = 29;
            this.label2.Text = "°";
            // 
            // _buttonReset
            // 
            this._buttonReset.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._buttonReset.Location = new System.Drawing.Point(584, 60);
            this._buttonReset.Name = "_buttonReset";
            this._buttonReset.Size = new System.Drawing.Size(100, 23);
            this._buttonReset.TabIndex = 32;
            this._buttonReset.Text = "Zurücksetzen";
            this._buttonReset.UseVisualStyleBackColor = true;
            this._buttonReset.Click += new System.EventHandler(this._buttonReset_Click);
            // 
            // ModuleUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._buttonReset);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this._textPointsRight);
            this.Controls.Add(this._textDegreeRight);
            this.Controls.Add(this._textPointsLeft);
            this.Controls.Add(this._textDegreeLeft);
            this.Controls.Add(this._labelRight);
            this.Controls.Add(this._labelLeft);
            this.Controls.Add(this._scale);
            this.Controls.Add(this._line);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "ModuleUI";
            this.Size = new System.Drawing.Size(700, 120);
            this.Controls.SetChildIndex(this._line, 0);
            this.Controls.SetChildIndex(this._scale, 0);
            this.Controls.SetChildIndex(this._labelLeft, 0);
            this.Controls.SetChildIndex(this._labelRight, 0);
            this.Controls.SetChildIndex(this._textDegreeLeft, 0);
            this.Controls.SetChildIndex(this._textPointsLeft, 0);
            this.Controls.SetChildIndex(this._textDegreeRight, 0);
            this.Controls.SetChildIndex(this._textPointsRight, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this._buttonReset, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private EvmeVio.GUI.Controls.Common.ScaleControl2 _scale;
        private EvmeVio.GUI.Controls.Common.HorizontalLine _line;
        private System.Windows.Forms.Label _labelRight;
        private System.Windows.Forms.Label _labelLeft;
        private System.Windows.Forms.TextBox _textDegreeLeft;
        private System.Windows.Forms.TextBox _textPointsLeft;
        private System.Windows.Forms.TextBox _textDegreeRight;
        private System.Windows.Forms.TextBox _textPointsRight;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button _buttonReset;


    }
}
