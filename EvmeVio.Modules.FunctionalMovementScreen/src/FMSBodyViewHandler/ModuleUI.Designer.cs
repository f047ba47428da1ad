namespace EvmeVio.Modules.FunctionalMovementScreen.FMSBodyViewHandler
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
            this._pbBodyView = new System.Windows.Forms.PictureBox();
            this._buttonRevokeManualValues = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this._pbBodyView)).BeginInit();
            this.SuspendLayout();
            // 
            // _pbBodyView
            // 
            this._pbBodyView.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._pbBodyView.Location = new System.Drawing.Point(93, 35);
            this._pbBodyView.Name = "_pbBodyView";
            this._pbBodyView.Size = new System.Drawing.Size(290, 444);
            this._pbBodyView.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this._pbBodyView.TabIndex = 1;
            this._pbBodyView.TabStop = false;
            this._pbBodyView.MouseMove += new System.Windows.Forms.MouseEventHandler(this._pbBodyView_MouseMove);
            this._pbBodyView.MouseUp += new System.Windows.Forms.MouseEventHandler(this._pbBodyView_MouseUp);
            // 
            // _buttonRevokeManualValues
            // 
            this._buttonRevokeManualValues.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._buttonRevokeManualValues.Location = new System.Drawing.Point(153, 485);
            this._buttonRevokeManualValues.Name = "_buttonRevokeManualValues";
            this._buttonRevokeManualValues.Size = new System.Drawing.Size(170, 42);
            this._buttonRevokeManualValues.TabIndex = 2;
            this._buttonRevokeManualValues.Text = "Sperre für manuelle Bewertungen aufheben";
            this._buttonRevokeManualValues.UseVisualStyleBackColor = true;
            this._buttonRevokeManualValues.Click += new System.EventHandler(this._buttonRevokeManualValues_Click);
            // 
            // ModuleUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this._buttonRevokeManualValues);
            this.Controls.Add(this._pbBodyView);
            this.Name = "ModuleUI";
            this.Size = new System.Drawing.Size(507, 920);
            this.Controls.SetChildIndex(this._pbBodyView, 0);
            this.Controls.SetChildIndex(this._buttonRevokeManualValues, 0);
            ((System.ComponentModel.ISupportInitialize)(this._pbBodyView)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.PictureBox _pbBodyView;
        private System.Windows.Forms.Button _buttonRevokeManualValues;
    }
}
