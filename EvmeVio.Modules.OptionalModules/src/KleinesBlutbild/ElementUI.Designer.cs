using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using EvmeVio.GUI.Style;
using EvmeVio.GUI.Controls.TouchControls;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.GUI.Controls;

namespace EvmeVio.Modules.OptionalModules.KleinesBlutbild {
  partial class ElementUI {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        private System.Windows.Forms.Label _displayName;
        private OskTextBox _enteredValue;
        private ScaleControl _pictureScale;
        private PictureBox _pictureError;
        private Label _unit;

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
          System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ElementUI));
          EvmeVio.GUI.Controls.ScaleStructure scaleStructure1 = new EvmeVio.GUI.Controls.ScaleStructure();
          EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock1 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
          EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock2 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
          EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock3 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
          EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock4 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
          EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock5 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
          EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock6 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
          this._displayName = new System.Windows.Forms.Label();
          this._enteredValue = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
          this._pictureScale = new EvmeVio.GUI.Controls.Common.ScaleControl();
          this._pictureError = new System.Windows.Forms.PictureBox();
          this._unit = new System.Windows.Forms.Label();
          ((System.ComponentModel.ISupportInitialize)(this._pictureError)).BeginInit();
          this.SuspendLayout();
          // 
          // _displayName
          // 
          this._displayName.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
          this._displayName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this._displayName.Location = new System.Drawing.Point(3, 0);
          this._displayName.Name = "_displayName";
          this._displayName.Size = new System.Drawing.Size(290, 38);
          this._displayName.TabIndex = 0;
          this._displayName.Text = "Name";
          this._displayName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
          // 
          // _enteredValue
          // 
          this._enteredValue.Anchor = System.Windows.Forms.AnchorStyles.Right;
          this._enteredValue.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this._enteredValue.Location = new System.Drawing.Point(290, 7);
          this._enteredValue.Name = "_enteredValue";
          this._enteredValue.Size = new System.Drawing.Size(75, 23);
          this._enteredValue.TabIndex = 1;
          this._enteredValue.TextChanged += new System.EventHandler(this._enteredValue_TextChanged);
          this._enteredValue.Enter+=new System.EventHandler(_enteredValue_Enter);
          this._enteredValue.Leave+=new System.EventHandler(_enteredValue_Leave);
          // 
          // _pictureError
          // 
          this._pictureError.Anchor = System.Windows.Forms.AnchorStyles.Right;
          this._pictureError.Image = ((System.Drawing.Image)(resources.GetObject("_pictureError.Image")));
          this._pictureError.Location = new System.Drawing.Point(408, 9);
          this._pictureError.Name = "_pictureError";
          this._pictureError.Size = new System.Drawing.Size(20, 20);
          this._pictureError.TabIndex = 63;
          this._pictureError.TabStop = false;
          this._pictureError.Visible = false;
          // 
          // _unit
          // 
          this._unit.Anchor = System.Windows.Forms.AnchorStyles.Right;
          this._unit.AutoSize = true;
          this._unit.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this._unit.Location = new System.Drawing.Point(371, 11);
          this._unit.Name = "_unit";
          this._unit.Size = new System.Drawing.Size(20, 13);
          this._unit.TabIndex = 62;
          this._unit.Text = "cm";
          // 
          // _pictureScale
          // 
          this._pictureScale.Anchor = System.Windows.Forms.AnchorStyles.Right;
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
          this._pictureScale.Location = new System.Drawing.Point(432, 8);
          this._pictureScale.Name = "_pictureScale";
          this._pictureScale.RenderValue = true;
          this._pictureScale.ScaleStructureType = EvmeVio.Application.Statistics.ScaleType.GreenYellowRed;
          this._pictureScale.Size = new System.Drawing.Size(197, 21);
          this._pictureScale.TabIndex = 64;
          this._pictureScale.TabStop = false;
          this._pictureScale.Value = -1;
          // 
          // ElementUI
          // 
          this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
          this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
          this.Controls.Add(this._pictureScale);
          this.Controls.Add(this._pictureError);
          this.Controls.Add(this._unit);
          this.Controls.Add(this._enteredValue);
          this.Controls.Add(this._displayName);
          this.Name = "ElementUI";
          this.Size = new System.Drawing.Size(642, 38);
          ((System.ComponentModel.ISupportInitialize)(this._pictureError)).EndInit();
          this.ResumeLayout(false);
          this.PerformLayout();

        }

        #endregion
	}
}
