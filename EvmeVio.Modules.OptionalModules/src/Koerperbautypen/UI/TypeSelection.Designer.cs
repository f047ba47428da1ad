using EvmeVio.GUI.Style;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.Common;

using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using EvmeVio.Application.Globalization;
namespace EvmeVio.Modules.OptionalModules.Koerperbautypen.UI {
  
  partial class TypeSelection {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label _labelMesomorph;
        private ScaleControl _pictureScaleMesomorph;
        private RadioButton _rb1;
        private RadioButton _rb2;
        private RadioButton _rb3;
        private RadioButton _rb4;
        private RadioButton _rb5;
        private RadioButton _rb6;
        private RadioButton _rb7;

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
          EvmeVio.GUI.Controls.ScaleStructure scaleStructure1 = new EvmeVio.GUI.Controls.ScaleStructure();
          EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock1 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
          EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock2 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
          EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock3 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
          EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock4 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
          EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock5 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
          EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock6 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
          this._labelMesomorph = new System.Windows.Forms.Label();
          this._pictureScaleMesomorph = new EvmeVio.GUI.Controls.Common.ScaleControl();
          this._rb1 = new System.Windows.Forms.RadioButton();
          this._rb2 = new System.Windows.Forms.RadioButton();
          this._rb3 = new System.Windows.Forms.RadioButton();
          this._rb4 = new System.Windows.Forms.RadioButton();
          this._rb5 = new System.Windows.Forms.RadioButton();
          this._rb6 = new System.Windows.Forms.RadioButton();
          this._rb7 = new System.Windows.Forms.RadioButton();
          this.SuspendLayout();
          // 
          // _labelMesomorph
          // 
          this._labelMesomorph.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this._labelMesomorph.Location = new System.Drawing.Point(4, 21);
          this._labelMesomorph.Name = "_labelMesomorph";
          this._labelMesomorph.Size = new System.Drawing.Size(106, 24);
          this._labelMesomorph.TabIndex = 68;
          this._labelMesomorph.Text = "Mesomorph:";
          this._labelMesomorph.TextAlign = ContentAlignment.MiddleRight;
          // 
          // _pictureScaleMesomorph
          // 
          this._pictureScaleMesomorph.Animate = true;
          scaleStructure1.Blocks = new EvmeVio.GUI.Controls.ScaleBlock[] {
                                                            defaultScaleBlock1,
                                                            defaultScaleBlock2,
                                                            defaultScaleBlock3,
                                                            defaultScaleBlock4,
                                                            defaultScaleBlock5,
                                                            defaultScaleBlock6};
          scaleStructure1.Id = null;
          this._pictureScaleMesomorph.CustomStructure = scaleStructure1;
          this._pictureScaleMesomorph.Location = new System.Drawing.Point(120, 25);
          this._pictureScaleMesomorph.Name = "_pictureScaleMesomorph";
          this._pictureScaleMesomorph.RenderValue = true;
          this._pictureScaleMesomorph.ScaleStructureType = EvmeVio.Application.Statistics.ScaleType.DarkredRedOrangeYellowGreen;
          this._pictureScaleMesomorph.Size = new System.Drawing.Size(273, 21);
          this._pictureScaleMesomorph.TabIndex = 67;
          this._pictureScaleMesomorph.TabStop = false;
          this._pictureScaleMesomorph.Value = -1;
          // 
          // _rb1
          // 
          this._rb1.AutoSize = true;
          this._rb1.Location = new System.Drawing.Point(135, 10);
          this._rb1.Name = "_rb1";
          this._rb1.Size = new System.Drawing.Size(14, 13);
          this._rb1.TabIndex = 69;
          this._rb1.TabStop = true;
          this._rb1.UseVisualStyleBackColor = true;
          this._rb1.CheckedChanged += new System.EventHandler(this._rb1_CheckedChanged);
          // 
          // _rb2
          // 
          this._rb2.AutoSize = true;
          this._rb2.Location = new System.Drawing.Point(174, 10);
          this._rb2.Name = "_rb2";
          this._rb2.Size = new System.Drawing.Size(14, 13);
          this._rb2.TabIndex = 70;
          this._rb2.TabStop = true;
          this._rb2.UseVisualStyleBackColor = true;
          this._rb2.CheckedChanged += new System.EventHandler(this._rb2_CheckedChanged);
          // 
          // _rb3
          // 
          this._rb3.AutoSize = true;
          this._rb3.Location = new System.Drawing.Point(212, 10);
          this._rb3.Name = "_rb3";
          this._rb3.Size = new System.Drawing.Size(14, 13);
          this._rb3.TabIndex = 71;
          this._rb3.TabStop = true;
          this._rb3.UseVisualStyleBackColor = true;
          this._rb3.CheckedChanged += new System.EventHandler(this._rb3_CheckedChanged);
          // 
          // _rb4
          // 
          this._rb4.AutoSize = true;
          this._rb4.Location = new System.Drawing.Point(251, 10);
          this._rb4.Name = "_rb4";
          this._rb4.Size = new System.Drawing.Size(14, 13);
          this._rb4.TabIndex = 72;
          this._rb4.TabStop = true;
          this._rb4.UseVisualStyleBackColor = true;
          this._rb4.CheckedChanged += new System.EventHandler(this._rb4_CheckedChanged);
          // 
          // _rb5
          // 
          this._rb5.AutoSize = true;
          this._rb5.Location = new System.Drawing.Point(289, 10);
          this._rb5.Name = "_rb5";
          this._rb5.Size = new System.Drawing.Size(14, 13);
          this._rb5.TabIndex = 73;
          this._rb5.TabStop = true;
          this._rb5.UseVisualStyleBackColor = true;
          this._rb5.CheckedChanged += new System.EventHandler(this._rb5_CheckedChanged);
          // 
          // _rb6
          // 
          this._rb6.AutoSize = true;
          this._rb6.Location = new System.Drawing.Point(328, 10);
          this._rb6.Name = "_rb6";
          this._rb6.Size = new System.Drawing.Size(14, 13);
          this._rb6.TabIndex = 74;
          this._rb6.TabStop = true;
          this._rb6.UseVisualStyleBackColor = true;
          this._rb6.CheckedChanged += new System.EventHandler(this._rb6_CheckedChanged);
          // 
          // _rb7
          // 
          this._rb7.AutoSize = true;
          this._rb7.Location = new System.Drawing.Point(366, 10);
          this._rb7.Name = "_rb7";
          this._rb7.Size = new System.Drawing.Size(14, 13);
          this._rb7.TabIndex = 75;
          this._rb7.TabStop = true;
          this._rb7.UseVisualStyleBackColor = true;
          this._rb7.CheckedChanged += new System.EventHandler(this._rb7_CheckedChanged);
          // 
          // TypeSelection
          // 
          this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
          this.Controls.Add(this._rb7);
          this.Controls.Add(this._rb6);
          this.Controls.Add(this._rb5);
          this.Controls.Add(this._rb4);
          this.Controls.Add(this._rb3);
          this.Controls.Add(this._rb2);
          this.Controls.Add(this._rb1);
          this.Controls.Add(this._labelMesomorph);
          this.Controls.Add(this._pictureScaleMesomorph);
          this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.Name = "TypeSelection";
          this.Size = new System.Drawing.Size(438, 63);
          this.Load += new System.EventHandler(this.TypeSelection_Load);
          this.ResumeLayout(false);
          this.PerformLayout();

        }
        #endregion
    }
}
