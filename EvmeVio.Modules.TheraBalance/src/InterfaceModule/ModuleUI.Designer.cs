namespace EvmeVio.Modules.TheraBalance.InterfaceModule
{
    partial class ModuleUI
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox _pictureBox;
        private InterfaceProperties _properties;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this._pictureBox = new System.Windows.Forms.PictureBox();
            this._properties = new InterfaceProperties();
            ((System.ComponentModel.ISupportInitialize)(this._pictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // _pictureBox
            // 
            this._pictureBox.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._pictureBox.Image = global::EvmeVio.Modules.TheraBalance.Properties.Resources.therabalance;
            this._pictureBox.Location = new System.Drawing.Point(73, 31);
            this._pictureBox.Name = "_pictureBox";
            this._pictureBox.Size = new System.Drawing.Size(205, 300);
            this._pictureBox.TabIndex = 5;
            this._pictureBox.TabStop = false;
            // 
            // _properties
            // 
            this._properties.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._properties.Duration = 5;
            this._properties.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._properties.Level = 5;
            this._properties.Location = new System.Drawing.Point(276, 57);
            this._properties.Name = "_properties";
            this._properties.Size = new System.Drawing.Size(369, 170);
            this._properties.TabIndex = 6;
            // 
            // ModuleUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._properties);
            this.Controls.Add(this._pictureBox);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ModuleUI";
            this.Size = new System.Drawing.Size(691, 339);
            this.Controls.SetChildIndex(this._pictureBox, 0);
            this.Controls.SetChildIndex(this._properties, 0);
            ((System.ComponentModel.ISupportInitialize)(this._pictureBox)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
