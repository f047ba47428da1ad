namespace EvmeVio.GUI.Controls.MainFrame {
    partial class TouchHomeControl {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button _buttonNewCheck;
        private System.Windows.Forms.Button _buttonEditCheck;
        private System.Windows.Forms.Button _buttonPrintCheck;
        private System.Windows.Forms.Label _labelVersion;

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TouchHomeControl));
            this._buttonNewCheck = new System.Windows.Forms.Button();
            this._buttonEditCheck = new System.Windows.Forms.Button();
            this._buttonPrintCheck = new System.Windows.Forms.Button();
            this._labelVersion = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // _buttonNewCheck
            // 
            this._buttonNewCheck.Anchor = System.Windows.Forms.AnchorStyles.None;
            this._buttonNewCheck.BackgroundImage = Properties.Resources.buttonBackground;
            this._buttonNewCheck.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this._buttonNewCheck.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._buttonNewCheck.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._buttonNewCheck.Image = ((System.Drawing.Image)(resources.GetObject("_buttonNewCheck.Image")));
            this._buttonNewCheck.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._buttonNewCheck.Location = new System.Drawing.Point(445, 308);
            this._buttonNewCheck.Name = "_buttonNewCheck";
            this._buttonNewCheck.Size = new System.Drawing.Size(348, 60);
            this._buttonNewCheck.TabIndex = 0;
            this._buttonNewCheck.Text = "Check-up durchführen";
            this._buttonNewCheck.UseVisualStyleBackColor = true;
            this._buttonNewCheck.Click += new System.EventHandler(this._buttonNewCheck_Click);
            // 
            // _buttonEditCheck
            // 
            this._buttonEditCheck.Anchor = System.Windows.Forms.AnchorStyles.None;
            this._buttonEditCheck.BackgroundImage = Properties.Resources.buttonBackground;
            this._buttonEditCheck.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this._buttonEditCheck.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._buttonEditCheck.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._buttonEditCheck.Image = ((System.Drawing.Image)(resources.GetObject("_buttonEditCheck.Image")));
            this._buttonEditCheck.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._buttonEditCheck.Location = new System.Drawing.Point(445, 387);
            this._buttonEditCheck.Name = "_buttonEditCheck";
            this._buttonEditCheck.Size = new System.Drawing.Size(348, 60);
            this._buttonEditCheck.TabIndex = 1;
            this._buttonEditCheck.Text = "Check-up bearbeiten";
            this._buttonEditCheck.UseVisualStyleBackColor = true;
            this._buttonEditCheck.Click += new System.EventHandler(this._buttonEditCheck_Click);
            // 
            // _buttonPrintCheck
            // 
            this._buttonPrintCheck.Anchor = System.Windows.Forms.AnchorStyles.None;
            this._buttonPrintCheck.BackgroundImage = Properties.Resources.buttonBackground;
            this._buttonPrintCheck.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this._buttonPrintCheck.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._buttonPrintCheck.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._buttonPrintCheck.Image = ((System.Drawing.Image)(resources.GetObject("_buttonPrintCheck.Image")));
            this._buttonPrintCheck.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._buttonPrintCheck.Location = new System.Drawing.Point(445, 466);
            this._buttonPrintCheck.Name = "_buttonPrintCheck";
            this._buttonPrintCheck.Size = new System.Drawing.Size(348, 60);
            this._buttonPrintCheck.TabIndex = 2;
            this._buttonPrintCheck.Text = "Check-up Drucken";
            this._buttonPrintCheck.UseVisualStyleBackColor = true;
            this._buttonPrintCheck.Click += new System.EventHandler(this._buttonPrintCheck_Click);
            // 
            // _labelVersion
            // 
            this._labelVersion.Anchor = System.Windows.Forms.AnchorStyles.None;
            this._labelVersion.BackColor = System.Drawing.Color.Transparent;
            this._labelVersion.Location = new System.Drawing.Point(580, 158);
            this._labelVersion.Name = "_labelVersion";
            this._labelVersion.Size = new System.Drawing.Size(309, 18);
            this._labelVersion.TabIndex = 19;
            this._labelVersion.Text = "Version";
            this._labelVersion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TouchHomeControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Controls.Add(this._labelVersion);
            this.Controls.Add(this._buttonPrintCheck);
            this.Controls.Add(this._buttonEditCheck);
            this.Controls.Add(this._buttonNewCheck);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "TouchHomeControl";
            this.Size = new System.Drawing.Size(1000, 596);
            this.ResumeLayout(false);
        }
    }
}
