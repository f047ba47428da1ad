namespace EvmeVio.Installation.UserSettingsEditor
{
	partial class WizzardPageDongle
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WizzardPageDongle));
			this.label2 = new System.Windows.Forms.Label();
			this._picDongle = new System.Windows.Forms.PictureBox();
			this._pbCard = new System.Windows.Forms.PictureBox();
			this.label1 = new System.Windows.Forms.Label();
			this._rbStickDongle = new System.Windows.Forms.RadioButton();
			this._rbSCardDongle = new System.Windows.Forms.RadioButton();
			this._pbSystemBound = new System.Windows.Forms.PictureBox();
			this._rbSystemBound = new System.Windows.Forms.RadioButton();
			((System.ComponentModel.ISupportInitialize)(this._picDongle)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._pbCard)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._pbSystemBound)).BeginInit();
			this.SuspendLayout();
			// 
			// label2
			// 
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.label2.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label2.Location = new System.Drawing.Point(24, 43);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(551, 27);
			this.label2.TabIndex = 4;
			this.label2.Text = "Welche Autorisierungshardware haben Sie bekommen?";
			// 
			// _picDongle
			// 
			this._picDongle.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this._picDongle.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this._picDongle.Image = ((System.Drawing.Image)(resources.GetObject("_picDongle.Image")));
			this._picDongle.Location = new System.Drawing.Point(162, 122);
			this._picDongle.Name = "_picDongle";
			this._picDongle.Size = new System.Drawing.Size(102, 132);
			this._picDongle.TabIndex = 5;
			this._picDongle.TabStop = false;
			this._picDongle.Click += new System.EventHandler(this._picDongle_Click);
			// 
			// _pbCard
			// 
			this._pbCard.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this._pbCard.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this._pbCard.Image = ((System.Drawing.Image)(resources.GetObject("_pbCard.Image")));
			this._pbCard.Location = new System.Drawing.Point(335, 122);
			this._pbCard.Name = "_pbCard";
			this._pbCard.Size = new System.Drawing.Size(102, 132);
			this._pbCard.TabIndex = 6;
			this._pbCard.TabStop = false;
			this._pbCard.Visible = false;
			this._pbCard.Click += new System.EventHandler(this.pictureBox1_Click);
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.label1.Location = new System.Drawing.Point(28, 74);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(572, 41);
			this.label1.TabIndex = 7;
			this.label1.Text = "evmevio wird entweder mit einem USB-Dongle ausgeliefert oder die Lizenz wird durch Hardwarebindung aktiviert.\r\nWelche Variante setzen Sie ein?";
			// 
			// _rbStickDongle
			// 
			this._rbStickDongle.AutoSize = true;
			this._rbStickDongle.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._rbStickDongle.Location = new System.Drawing.Point(162, 260);
			this._rbStickDongle.Name = "_rbStickDongle";
			this._rbStickDongle.Size = new System.Drawing.Size(95, 23);
			this._rbStickDongle.TabIndex = 8;
			this._rbStickDongle.TabStop = true;
			this._rbStickDongle.Text = "USB-Stick";
			this._rbStickDongle.UseVisualStyleBackColor = true;
			this._rbStickDongle.CheckedChanged += new System.EventHandler(this._rbStickDongle_CheckedChanged);
			// 
			// _rbSCardDongle
			// 
			this._rbSCardDongle.AutoSize = true;
			this._rbSCardDongle.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._rbSCardDongle.Location = new System.Drawing.Point(335, 260);
			this._rbSCardDongle.Name = "_rbSCardDongle";
			this._rbSCardDongle.Size = new System.Drawing.Size(105, 23);
			this._rbSCardDongle.TabIndex = 9;
			this._rbSCardDongle.TabStop = true;
			this._rbSCardDongle.Text = "Kartenleser";
			this._rbSCardDongle.UseVisualStyleBackColor = true;
			this._rbSCardDongle.Visible = false;
			this._rbSCardDongle.CheckedChanged += new System.EventHandler(this._rbSCardDongle_CheckedChanged);
			// 
			// _pbSystemBound
			// 
			this._pbSystemBound.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this._pbSystemBound.BackColor = System.Drawing.SystemColors.Control;
			this._pbSystemBound.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this._pbSystemBound.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this._pbSystemBound.Image = ((System.Drawing.Image)(resources.GetObject("_pbSystemBound.Image")));
			this._pbSystemBound.Location = new System.Drawing.Point(335, 122);
			this._pbSystemBound.Name = "_pbSystemBound";
			this._pbSystemBound.Size = new System.Drawing.Size(102, 132);
			this._pbSystemBound.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this._pbSystemBound.TabIndex = 10;
			this._pbSystemBound.TabStop = false;
			// 
			// _rbSystemBound
			// 
			this._rbSystemBound.AutoSize = true;
			this._rbSystemBound.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._rbSystemBound.Location = new System.Drawing.Point(335, 260);
			this._rbSystemBound.Name = "_rbSystemBound";
			this._rbSystemBound.Size = new System.Drawing.Size(153, 23);
			this._rbSystemBound.TabIndex = 11;
			this._rbSystemBound.TabStop = true;
			this._rbSystemBound.Text = "Hardwarebindung";
			this._rbSystemBound.UseVisualStyleBackColor = true;
			// 
			// WizzardPageDongle
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this._rbSystemBound);
			this.Controls.Add(this._pbSystemBound);
			this.Controls.Add(this._rbSCardDongle);
			this.Controls.Add(this._rbStickDongle);
			this.Controls.Add(this.label1);
			this.Controls.Add(this._pbCard);
			this.Controls.Add(this._picDongle);
			this.Controls.Add(this.label2);
			this.Name = "WizzardPageDongle";
			this.Size = new System.Drawing.Size(620, 327);
			((System.ComponentModel.ISupportInitialize)(this._picDongle)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._pbCard)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._pbSystemBound)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.PictureBox _picDongle;
		private System.Windows.Forms.PictureBox _pbCard;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.RadioButton _rbStickDongle;
		private System.Windows.Forms.RadioButton _rbSCardDongle;
		private System.Windows.Forms.PictureBox _pbSystemBound;
		private System.Windows.Forms.RadioButton _rbSystemBound;
	}
}
