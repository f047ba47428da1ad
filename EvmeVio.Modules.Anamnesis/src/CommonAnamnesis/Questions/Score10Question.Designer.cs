using System.ComponentModel;

namespace EvmeVio.Modules.Anamnesis.CommonAnamnesis.Questions
{
    partial class Score10Question {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        private System.Windows.Forms.RadioButton _rb6;
        private System.Windows.Forms.RadioButton _rb5;
        private System.Windows.Forms.RadioButton _rb4;
        private System.Windows.Forms.RadioButton _rb3;
        private System.Windows.Forms.RadioButton _rb2;
        private System.Windows.Forms.RadioButton _rb1;
        private GUI.Controls.Common.ScaleControl _pictureScale;
        private System.Windows.Forms.RadioButton _rb7;
        private System.Windows.Forms.RadioButton _rb8;
        private System.Windows.Forms.RadioButton _rb9;
        private System.Windows.Forms.RadioButton _rb10;
        private System.Windows.Forms.RadioButton _rb0;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            GUI.Controls.ScaleStructure scaleStructure1 = new GUI.Controls.ScaleStructure();
            GUI.Controls.DefaultScaleBlock defaultScaleBlock1 = new GUI.Controls.DefaultScaleBlock();
            GUI.Controls.DefaultScaleBlock defaultScaleBlock2 = new GUI.Controls.DefaultScaleBlock();
            GUI.Controls.DefaultScaleBlock defaultScaleBlock3 = new GUI.Controls.DefaultScaleBlock();
            GUI.Controls.DefaultScaleBlock defaultScaleBlock4 = new GUI.Controls.DefaultScaleBlock();
            GUI.Controls.DefaultScaleBlock defaultScaleBlock5 = new GUI.Controls.DefaultScaleBlock();
            GUI.Controls.DefaultScaleBlock defaultScaleBlock6 = new GUI.Controls.DefaultScaleBlock();
            this._rb6 = new System.Windows.Forms.RadioButton();
            this._rb5 = new System.Windows.Forms.RadioButton();
            this._rb4 = new System.Windows.Forms.RadioButton();
            this._rb3 = new System.Windows.Forms.RadioButton();
            this._rb2 = new System.Windows.Forms.RadioButton();
            this._rb1 = new System.Windows.Forms.RadioButton();
            this._pictureScale = new GUI.Controls.Common.ScaleControl();
            this._rb7 = new System.Windows.Forms.RadioButton();
            this._rb8 = new System.Windows.Forms.RadioButton();
            this._rb9 = new System.Windows.Forms.RadioButton();
            this._rb10 = new System.Windows.Forms.RadioButton();
            this._rb0 = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // _rb6
            // 
            this._rb6.AutoSize = true;
            this._rb6.Location = new System.Drawing.Point(280, 76);
            this._rb6.Name = "_rb6";
            this._rb6.Size = new System.Drawing.Size(31, 17);
            this._rb6.TabIndex = 58;
            this._rb6.TabStop = true;
            this._rb6.Text = "6";
            this._rb6.UseVisualStyleBackColor = true;
            this._rb6.CheckedChanged += new System.EventHandler(this._rb6_CheckedChanged);
            // 
            // _rb5
            // 
            this._rb5.AutoSize = true;
            this._rb5.Location = new System.Drawing.Point(238, 76);
            this._rb5.Name = "_rb5";
            this._rb5.Size = new System.Drawing.Size(31, 17);
            this._rb5.TabIndex = 57;
            this._rb5.TabStop = true;
            this._rb5.Text = "5";
            this._rb5.UseVisualStyleBackColor = true;
            this._rb5.CheckedChanged += new System.EventHandler(this._rb5_CheckedChanged);
            // 
            // _rb4
            // 
            this._rb4.AutoSize = true;
            this._rb4.Location = new System.Drawing.Point(199, 76);
            this._rb4.Name = "_rb4";
            this._rb4.Size = new System.Drawing.Size(31, 17);
            this._rb4.TabIndex = 56;
            this._rb4.TabStop = true;
            this._rb4.Text = "4";
            this._rb4.UseVisualStyleBackColor = true;
            this._rb4.CheckedChanged += new System.EventHandler(this._rb4_CheckedChanged);
            // 
            // _rb3
            // 
            this._rb3.AutoSize = true;
            this._rb3.Location = new System.Drawing.Point(157, 76);
            this._rb3.Name = "_rb3";
            this._rb3.Size = new System.Drawing.Size(31, 17);
            this._rb3.TabIndex = 55;
            this._rb3.TabStop = true;
            this._rb3.Text = "3";
            this._rb3.UseVisualStyleBackColor = true;
            this._rb3.CheckedChanged += new System.EventHandler(this._rb3_CheckedChanged);
            // 
            // _rb2
            // 
            this._rb2.AutoSize = true;
            this._rb2.Location = new System.Drawing.Point(116, 76);
            this._rb2.Name = "_rb2";
            this._rb2.Size = new System.Drawing.Size(31, 17);
            this._rb2.TabIndex = 54;
            this._rb2.TabStop = true;
            this._rb2.Text = "2";
            this._rb2.UseVisualStyleBackColor = true;
            this._rb2.CheckedChanged += new System.EventHandler(this._rb2_CheckedChanged);
            // 
            // _rb1
            // 
            this._rb1.AutoSize = true;
            this._rb1.Location = new System.Drawing.Point(74, 76);
            this._rb1.Name = "_rb1";
            this._rb1.Size = new System.Drawing.Size(31, 17);
            this._rb1.TabIndex = 53;
            this._rb1.TabStop = true;
            this._rb1.Text = "1";
            this._rb1.UseVisualStyleBackColor = true;
            this._rb1.CheckedChanged += new System.EventHandler(this._rb1_CheckedChanged);
            // 
            // _pictureScale
            // 
            this._pictureScale.Animate = true;
            scaleStructure1.Blocks = new GUI.Controls.ScaleBlock[] {
        defaultScaleBlock1,
        defaultScaleBlock2,
        defaultScaleBlock3,
        defaultScaleBlock4,
        defaultScaleBlock5,
        defaultScaleBlock6};
            scaleStructure1.Id = null;
            this._pictureScale.CustomStructure = scaleStructure1;
            this._pictureScale.Location = new System.Drawing.Point(71, 93);
            this._pictureScale.Name = "_pictureScale";
            this._pictureScale.RenderValue = true;
            this._pictureScale.ScaleStructureType = EvmeVio.Application.Statistics.ScaleType.RedToGreenToRed0To10Scale;
            this._pictureScale.Size = new System.Drawing.Size(412, 21);
            this._pictureScale.TabIndex = 52;
            this._pictureScale.TabStop = false;
            this._pictureScale.Value = -1;
            // 
            // _rb7
            // 
            this._rb7.AutoSize = true;
            this._rb7.Location = new System.Drawing.Point(321, 76);
            this._rb7.Name = "_rb7";
            this._rb7.Size = new System.Drawing.Size(31, 17);
            this._rb7.TabIndex = 59;
            this._rb7.TabStop = true;
            this._rb7.Text = "7";
            this._rb7.UseVisualStyleBackColor = true;
            this._rb7.CheckedChanged += new System.EventHandler(this._rb7_CheckedChanged);
            // 
            // _rb8
            // 
            this._rb8.AutoSize = true;
            this._rb8.Location = new System.Drawing.Point(362, 76);
            this._rb8.Name = "_rb8";
            this._rb8.Size = new System.Drawing.Size(31, 17);
            this._rb8.TabIndex = 60;
            this._rb8.TabStop = true;
            this._rb8.Text = "8";
            this._rb8.UseVisualStyleBackColor = true;
            this._rb8.CheckedChanged += new System.EventHandler(this._rb8_CheckedChanged);
            // 
            // _rb9
            // 
            this._rb9.AutoSize = true;
            this._rb9.Location = new System.Drawing.Point(402, 76);
            this._rb9.Name = "_rb9";
            this._rb9.Size = new System.Drawing.Size(31, 17);
            this._rb9.TabIndex = 61;
            this._rb9.TabStop = true;
            this._rb9.Text = "9";
            this._rb9.UseVisualStyleBackColor = true;
            this._rb9.CheckedChanged += new System.EventHandler(this._rb9_CheckedChanged);
            // 
            // _rb10
            // 
            this._rb10.AutoSize = true;
            this._rb10.Location = new System.Drawing.Point(443, 76);
            this._rb10.Name = "_rb10";
            this._rb10.Size = new System.Drawing.Size(37, 17);
            this._rb10.TabIndex = 62;
            this._rb10.TabStop = true;
            this._rb10.Text = "10";
            this._rb10.UseVisualStyleBackColor = true;
            this._rb10.CheckedChanged += new System.EventHandler(this._rb10_CheckedChanged);
            // 
            // _rb0
            // 
            this._rb0.AutoSize = true;
            this._rb0.Location = new System.Drawing.Point(36, 76);
            this._rb0.Name = "_rb0";
            this._rb0.Size = new System.Drawing.Size(31, 17);
            this._rb0.TabIndex = 63;
            this._rb0.TabStop = true;
            this._rb0.Text = "0";
            this._rb0.UseVisualStyleBackColor = true;
            this._rb0.CheckedChanged += new System.EventHandler(this._rb0_CheckedChanged);
            // 
            // Score10Question
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._rb0);
            this.Controls.Add(this._rb10);
            this.Controls.Add(this._rb9);
            this.Controls.Add(this._rb8);
            this.Controls.Add(this._rb7);
            this.Controls.Add(this._rb6);
            this.Controls.Add(this._rb5);
            this.Controls.Add(this._rb4);
            this.Controls.Add(this._rb3);
            this.Controls.Add(this._rb2);
            this.Controls.Add(this._rb1);
            this.Controls.Add(this._pictureScale);
            this.Name = "Score10Question";
            this.Size = new System.Drawing.Size(624, 121);
            this.Controls.SetChildIndex(this._pictureScale, 0);
            this.Controls.SetChildIndex(this._rb1, 0);
            this.Controls.SetChildIndex(this._rb2, 0);
            this.Controls.SetChildIndex(this._rb3, 0);
            this.Controls.SetChildIndex(this._rb4, 0);
            this.Controls.SetChildIndex(this._rb5, 0);
            this.Controls.SetChildIndex(this._rb6, 0);
            this.Controls.SetChildIndex(this._rb7, 0);
            this.Controls.SetChildIndex(this._rb8, 0);
            this.Controls.SetChildIndex(this._rb9, 0);
            this.Controls.SetChildIndex(this._rb10, 0);
            this.Controls.SetChildIndex(this._rb0, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
