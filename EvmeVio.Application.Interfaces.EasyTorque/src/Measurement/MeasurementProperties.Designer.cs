namespace EvmeVio.Application.Interfaces.EasyTorque.Measurement
{
    partial class MeasurementProperties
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MeasurementProperties));
            this._labelGriff = new System.Windows.Forms.Label();
            this._tbGriff = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._tbBrustpolster = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._labelBrustpolster = new System.Windows.Forms.Label();
            this._tbMesshebel = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._labelMesshebel = new System.Windows.Forms.Label();
            this._tbOberschenkelpolster = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._labelOberschenkelpolster = new System.Windows.Forms.Label();
            this._tbRueckenpolster = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._labelRueckenpolster = new System.Windows.Forms.Label();
            this._tbSeitenpolster = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._labelSeitenpolster = new System.Windows.Forms.Label();
            this._tbFusspolster = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._labelFusspolster = new System.Windows.Forms.Label();
            this._pictureHelp = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this._pictureHelp)).BeginInit();
            this.SuspendLayout();
            // 
            // _labelGriff
            // 
            this._labelGriff.Location = new System.Drawing.Point(5, 8);
            this._labelGriff.Name = "_labelGriff";
            this._labelGriff.Size = new System.Drawing.Size(113, 19);
            this._labelGriff.TabIndex = 0;
            this._labelGriff.Text = "1. Griff:";
            this._labelGriff.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _tbGriff
            // 
            this._tbGriff.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbGriff.Location = new System.Drawing.Point(133, 6);
            this._tbGriff.MaxLength = 20;
            this._tbGriff.Name = "_tbGriff";
            this._tbGriff.Size = new System.Drawing.Size(54, 23);
            this._tbGriff.TabIndex = 1;
            // 
            // _tbBrustpolster
            // 
            this._tbBrustpolster.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbBrustpolster.Location = new System.Drawing.Point(133, 35);
            this._tbBrustpolster.MaxLength = 20;
            this._tbBrustpolster.Name = "_tbBrustpolster";
            this._tbBrustpolster.Size = new System.Drawing.Size(54, 23);
            this._tbBrustpolster.TabIndex = 3;
            // 
            // _labelBrustpolster
            // 
            this._labelBrustpolster.Location = new System.Drawing.Point(5, 37);
            this._labelBrustpolster.Name = "_labelBrustpolster";
            this._labelBrustpolster.Size = new System.Drawing.Size(113, 19);
            this._labelBrustpolster.TabIndex = 2;
            this._labelBrustpolster.Text = "2. Brustpolster:";
            this._labelBrustpolster.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _tbMesshebel
            // 
            this._tbMesshebel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbMesshebel.Location = new System.Drawing.Point(133, 64);
            this._tbMesshebel.MaxLength = 20;
            this._tbMesshebel.Name = "_tbMesshebel";
            this._tbMesshebel.Size = new System.Drawing.Size(54, 23);
            this._tbMesshebel.TabIndex = 5;
            // 
            // _labelMesshebel
            // 
            this._labelMesshebel.Location = new System.Drawing.Point(5, 66);
            this._labelMesshebel.Name = "_labelMesshebel";
            this._labelMesshebel.Size = new System.Drawing.Size(113, 19);
            this._labelMesshebel.TabIndex = 4;
            this._labelMesshebel.Text = "3. Messhebel:";
            this._labelMesshebel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _tbOberschenkelpolster
            // 
            this._tbOberschenkelpolster.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbOberschenkelpolster.Location = new System.Drawing.Point(133, 93);
            this._tbOberschenkelpolster.MaxLength = 20;
            this._tbOberschenkelpolster.Name = "_tbOberschenkelpolster";
            this._tbOberschenkelpolster.Size = new System.Drawing.Size(54, 23);
            this._tbOberschenkelpolster.TabIndex = 7;
            // 
            // _labelOberschenkelpolster
            // 
            this._labelOberschenkelpolster.Location = new System.Drawing.Point(5, 95);
            this._labelOberschenkelpolster.Name = "_labelOberschenkelpolster";
            this._labelOberschenkelpolster.Size = new System.Drawing.Size(124, 19);
            this._labelOberschenkelpolster.TabIndex = 6;
            this._labelOberschenkelpolster.Text = "4. Oberschenkelpolster:";
            this._labelOberschenkelpolster.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _tbRueckenpolster
            // 
            this._tbRueckenpolster.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbRueckenpolster.Location = new System.Drawing.Point(133, 122);
            this._tbRueckenpolster.MaxLength = 20;
            this._tbRueckenpolster.Name = "_tbRueckenpolster";
            this._tbRueckenpolster.Size = new System.Drawing.Size(54, 23);
            this._tbRueckenpolster.TabIndex = 9;
            // 
            // _labelRueckenpolster
            // 
            this._labelRueckenpolster.Location = new System.Drawing.Point(5, 124);
            this._labelRueckenpolster.Name = "_labelRueckenpolster";
            this._labelRueckenpolster.Size = new System.Drawing.Size(113, 19);
            this._labelRueckenpolster.TabIndex = 8;
            this._labelRueckenpolster.Text = "5. Rückenpolster:";
            this._labelRueckenpolster.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _tbSeitenpolster
            // 
            this._tbSeitenpolster.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbSeitenpolster.Location = new System.Drawing.Point(133, 151);
            this._tbSeitenpolster.MaxLength = 20;
            this._tbSeitenpolster.Name = "_tbSeitenpolster";
            this._tbSeitenpolster.Size = new System.Drawing.Size(54, 23);
            this._tbSeitenpolster.TabIndex = 11;
            // 
            // _labelSeitenpolster
            // 
            this._labelSeitenpolster.Location = new System.Drawing.Point(5, 153);
            this._labelSeitenpolster.Name = "_labelSeitenpolster";
            this._labelSeitenpolster.Size = new System.Drawing.Size(113, 19);
            this._labelSeitenpolster.TabIndex = 10;
            this._labelSeitenpolster.Text = "6. Seitenpolster:";
            this._labelSeitenpolster.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _tbFusspolster
            // 
            this._tbFusspolster.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbFusspolster.Location = new System.Drawing.Point(133, 180);
            this._tbFusspolster.MaxLength = 20;
            this._tbFusspolster.Name = "_tbFusspolster";
            this._tbFusspolster.Size = new System.Drawing.Size(54, 23);
            this._tbFusspolster.TabIndex = 13;
            // 
            // _labelFusspolster
            // 
            this._labelFusspolster.Location = new System.Drawing.Point(5, 182);
            this._labelFusspolster.Name = "_labelFusspolster";
            this._labelFusspolster.Size = new System.Drawing.Size(113, 19);
            this._labelFusspolster.TabIndex = 12;
            this._labelFusspolster.Text = "7. Fußpolster:";
            this._labelFusspolster.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _pictureHelp
            // 
            this._pictureHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._pictureHelp.Image = ((System.Drawing.Image)(resources.GetObject("_pictureHelp.Image")));
            this._pictureHelp.Location = new System.Drawing.Point(0, 208);
            this._pictureHelp.Name = "_pictureHelp";
            this._pictureHelp.Size = new System.Drawing.Size(200, 272);
            this._pictureHelp.TabIndex = 14;
            this._pictureHelp.TabStop = false;
            // 
            // MeasurementProperties
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(233)))), ((int)(((byte)(217)))));
            this.Controls.Add(this._pictureHelp);
            this.Controls.Add(this._tbFusspolster);
            this.Controls.Add(this._labelFusspolster);
            this.Controls.Add(this._tbSeitenpolster);
            this.Controls.Add(this._labelSeitenpolster);
            this.Controls.Add(this._tbRueckenpolster);
            this.Controls.Add(this._labelRueckenpolster);
            this.Controls.Add(this._tbOberschenkelpolster);
            this.Controls.Add(this._labelOberschenkelpolster);
            this.Controls.Add(this._tbMesshebel);
            this.Controls.Add(this._labelMesshebel);
            this.Controls.Add(this._tbBrustpolster);
            this.Controls.Add(this._labelBrustpolster);
            this.Controls.Add(this._tbGriff);
            this.Controls.Add(this._labelGriff);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "MeasurementProperties";
            this.Size = new System.Drawing.Size(200, 480);
            ((System.ComponentModel.ISupportInitialize)(this._pictureHelp)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label _labelGriff;
        private EvmeVio.GUI.Controls.TouchControls.OskTextBox _tbGriff;
        private EvmeVio.GUI.Controls.TouchControls.OskTextBox _tbBrustpolster;
        private System.Windows.Forms.Label _labelBrustpolster;
        private EvmeVio.GUI.Controls.TouchControls.OskTextBox _tbMesshebel;
        private System.Windows.Forms.Label _labelMesshebel;
        private EvmeVio.GUI.Controls.TouchControls.OskTextBox _tbOberschenkelpolster;
        private System.Windows.Forms.Label _labelOberschenkelpolster;
        private EvmeVio.GUI.Controls.TouchControls.OskTextBox _tbRueckenpolster;
        private System.Windows.Forms.Label _labelRueckenpolster;
        private EvmeVio.GUI.Controls.TouchControls.OskTextBox _tbSeitenpolster;
        private System.Windows.Forms.Label _labelSeitenpolster;
        private EvmeVio.GUI.Controls.TouchControls.OskTextBox _tbFusspolster;
        private System.Windows.Forms.Label _labelFusspolster;
        private System.Windows.Forms.PictureBox _pictureHelp;
    }
}
