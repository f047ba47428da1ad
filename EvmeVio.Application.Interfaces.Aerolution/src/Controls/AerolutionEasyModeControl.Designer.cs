namespace EvmeVio.Application.Interfaces.Aerolution.Controls
{
	partial class AerolutionEasyModeControl
	{
		/// <summary> 
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Verwendete Ressourcen bereinigen.
		/// </summary>
		/// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Komponenten-Designer generierter Code

		/// <summary> 
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.buttonOther = new System.Windows.Forms.Button();
			this.buttonRuhe = new System.Windows.Forms.Button();
			this.buttonCross = new System.Windows.Forms.Button();
			this.buttonLaufband = new System.Windows.Forms.Button();
			this.buttonRudern = new System.Windows.Forms.Button();
			this.buttonRad = new System.Windows.Forms.Button();
			this.pictureBoxLogo = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).BeginInit();
			this.SuspendLayout();
			// 
			// buttonOther
			// 
			this.buttonOther.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.buttonOther.BackgroundImage = global::EvmeVio.Application.Interfaces.Aerolution.Properties.Resources.evmevio_Illustrationen_anderes_Gerät;
			this.buttonOther.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.buttonOther.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonOther.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonOther.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.buttonOther.Location = new System.Drawing.Point(265, 324);
			this.buttonOther.Name = "buttonOther";
			this.buttonOther.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
			this.buttonOther.Size = new System.Drawing.Size(120, 120);
			this.buttonOther.TabIndex = 26;
			this.buttonOther.Text = "anderes Gerät";
			this.buttonOther.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.buttonOther.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.buttonOther.UseVisualStyleBackColor = true;
			this.buttonOther.Click += new System.EventHandler(this.DeviceSelected);
			this.buttonOther.Enter += new System.EventHandler(this.OnButtonGotFocus);
			this.buttonOther.Leave += new System.EventHandler(this.OnButtonLostFocus);
			// 
			// buttonRuhe
			// 
			this.buttonRuhe.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.buttonRuhe.BackgroundImage = global::EvmeVio.Application.Interfaces.Aerolution.Properties.Resources.evmevio_Illustrationen_Ruhemessung;
			this.buttonRuhe.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.buttonRuhe.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonRuhe.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonRuhe.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.buttonRuhe.Location = new System.Drawing.Point(13, 324);
			this.buttonRuhe.Name = "buttonRuhe";
			this.buttonRuhe.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
			this.buttonRuhe.Size = new System.Drawing.Size(120, 120);
			this.buttonRuhe.TabIndex = 24;
			this.buttonRuhe.Text = "Ruhemessung";
			this.buttonRuhe.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.buttonRuhe.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.buttonRuhe.UseVisualStyleBackColor = true;
			this.buttonRuhe.Click += new System.EventHandler(this.DeviceSelected);
			this.buttonRuhe.Enter += new System.EventHandler(this.OnButtonGotFocus);
			this.buttonRuhe.Leave += new System.EventHandler(this.OnButtonLostFocus);
			// 
			// buttonCross
			// 
			this.buttonCross.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.buttonCross.BackgroundImage = global::EvmeVio.Application.Interfaces.Aerolution.Properties.Resources.evmevio_Illustrationen_Crosstrainer;
			this.buttonCross.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.buttonCross.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonCross.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonCross.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.buttonCross.Location = new System.Drawing.Point(139, 324);
			this.buttonCross.Name = "buttonCross";
			this.buttonCross.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
			this.buttonCross.Size = new System.Drawing.Size(120, 120);
			this.buttonCross.TabIndex = 25;
			this.buttonCross.Text = "Cross Trainer";
			this.buttonCross.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.buttonCross.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.buttonCross.UseVisualStyleBackColor = true;
			this.buttonCross.Click += new System.EventHandler(this.DeviceSelected);
			this.buttonCross.Enter += new System.EventHandler(this.OnButtonGotFocus);
			this.buttonCross.Leave += new System.EventHandler(this.OnButtonLostFocus);
			// 
			// buttonLaufband
			// 
			this.buttonLaufband.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.buttonLaufband.BackgroundImage = global::EvmeVio.Application.Interfaces.Aerolution.Properties.Resources.evmevio_Illustrationen_Laufband;
			this.buttonLaufband.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.buttonLaufband.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonLaufband.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonLaufband.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.buttonLaufband.Location = new System.Drawing.Point(13, 198);
			this.buttonLaufband.Name = "buttonLaufband";
			this.buttonLaufband.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
			this.buttonLaufband.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.buttonLaufband.Size = new System.Drawing.Size(120, 120);
			this.buttonLaufband.TabIndex = 21;
			this.buttonLaufband.Text = "Laufband";
			this.buttonLaufband.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.buttonLaufband.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.buttonLaufband.UseVisualStyleBackColor = true;
			this.buttonLaufband.Click += new System.EventHandler(this.DeviceSelected);
			this.buttonLaufband.Enter += new System.EventHandler(this.OnButtonGotFocus);
			this.buttonLaufband.Leave += new System.EventHandler(this.OnButtonLostFocus);
			// 
			// buttonRudern
			// 
			this.buttonRudern.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.buttonRudern.BackgroundImage = global::EvmeVio.Application.Interfaces.Aerolution.Properties.Resources.evmevio_Illustrationen_Rudergeraet;
			this.buttonRudern.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.buttonRudern.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonRudern.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonRudern.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.buttonRudern.Location = new System.Drawing.Point(265, 198);
			this.buttonRudern.Name = "buttonRudern";
			this.buttonRudern.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
			this.buttonRudern.Size = new System.Drawing.Size(120, 120);
			this.buttonRudern.TabIndex = 23;
			this.buttonRudern.Text = "Ruderergometer";
			this.buttonRudern.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.buttonRudern.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.buttonRudern.UseVisualStyleBackColor = true;
			this.buttonRudern.Click += new System.EventHandler(this.DeviceSelected);
			this.buttonRudern.Enter += new System.EventHandler(this.OnButtonGotFocus);
			this.buttonRudern.Leave += new System.EventHandler(this.OnButtonLostFocus);
			// 
			// buttonRad
			// 
			this.buttonRad.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.buttonRad.BackgroundImage = global::EvmeVio.Application.Interfaces.Aerolution.Properties.Resources.evmevio_Illustrationen_Fahrradergometer;
			this.buttonRad.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.buttonRad.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonRad.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonRad.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.buttonRad.Location = new System.Drawing.Point(139, 198);
			this.buttonRad.Name = "buttonRad";
			this.buttonRad.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
			this.buttonRad.Size = new System.Drawing.Size(120, 120);
			this.buttonRad.TabIndex = 22;
			this.buttonRad.Text = "Fahrradergometer";
			this.buttonRad.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.buttonRad.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.buttonRad.UseVisualStyleBackColor = true;
			this.buttonRad.Click += new System.EventHandler(this.DeviceSelected);
			this.buttonRad.Enter += new System.EventHandler(this.OnButtonGotFocus);
			this.buttonRad.Leave += new System.EventHandler(this.OnButtonLostFocus);
			// 
			// pictureBoxLogo
			// 
			this.pictureBoxLogo.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.pictureBoxLogo.Image = global::EvmeVio.Application.Interfaces.Aerolution.Properties.Resources.AerolutionBackground2;
			this.pictureBoxLogo.Location = new System.Drawing.Point(49, 3);
			this.pictureBoxLogo.Name = "pictureBoxLogo";
			this.pictureBoxLogo.Size = new System.Drawing.Size(300, 189);
			this.pictureBoxLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBoxLogo.TabIndex = 29;
			this.pictureBoxLogo.TabStop = false;
			// 
			// AerolutionEasyModeControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.Controls.Add(this.buttonOther);
			this.Controls.Add(this.buttonRuhe);
			this.Controls.Add(this.buttonCross);
			this.Controls.Add(this.buttonLaufband);
			this.Controls.Add(this.buttonRudern);
			this.Controls.Add(this.buttonRad);
			this.Controls.Add(this.pictureBoxLogo);
			this.DoubleBuffered = true;
			this.Name = "AerolutionEasyModeControl";
			this.Size = new System.Drawing.Size(399, 459);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Button buttonRad;
		private System.Windows.Forms.Button buttonRudern;
		private System.Windows.Forms.Button buttonLaufband;
		private System.Windows.Forms.Button buttonCross;
		private System.Windows.Forms.Button buttonRuhe;
		private System.Windows.Forms.Button buttonOther;
		private System.Windows.Forms.PictureBox pictureBoxLogo;
	}
}
