namespace EvmeVio.Modules.Endurance.Herzratenvariabilitaet
{
   partial class ModuleUI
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
			EvmeVio.GUI.Controls.ScaleStructure scaleStructure1 = new EvmeVio.GUI.Controls.ScaleStructure();
			EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock1 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
			EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock2 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
			EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock3 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
			EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock4 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
			EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock5 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
			EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock6 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModuleUI));
			this._pictureScale = new EvmeVio.GUI.Controls.Common.ScaleControl();
			this._labelUnit = new System.Windows.Forms.Label();
			this._textRSA = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
			this._labelRSA = new System.Windows.Forms.Label();
			this._labelDescription = new System.Windows.Forms.Label();
			this.groupBox = new EvmeVio.GUI.Controls.Common.FilledGroupBox();
			this._buttonTallanex = new System.Windows.Forms.Button();
			this._pbImage = new System.Windows.Forms.PictureBox();
			this._pictureErrorPuls = new System.Windows.Forms.PictureBox();
			this.groupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._pbImage)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._pictureErrorPuls)).BeginInit();
			this.SuspendLayout();
			// 
			// _pictureScale
			// 
			this._pictureScale.Anchor = System.Windows.Forms.AnchorStyles.Top;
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
			this._pictureScale.Location = new System.Drawing.Point(320, 194);
			this._pictureScale.Name = "_pictureScale";
			this._pictureScale.RenderValue = true;
			this._pictureScale.ScaleStructureType = EvmeVio.Application.Statistics.ScaleType.Colored100PercentScale;
			this._pictureScale.Size = new System.Drawing.Size(314, 21);
			this._pictureScale.TabIndex = 27;
			this._pictureScale.TabStop = false;
			this._pictureScale.Value = -1;
			// 
			// _labelUnit
			// 
			this._labelUnit.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this._labelUnit.AutoSize = true;
			this._labelUnit.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this._labelUnit.Location = new System.Drawing.Point(243, 198);
			this._labelUnit.Name = "_labelUnit";
			this._labelUnit.Size = new System.Drawing.Size(33, 13);
			this._labelUnit.TabIndex = 25;
			this._labelUnit.Text = "S/min";
			// 
			// _textRSA
			// 
			this._textRSA.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this._textRSA.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this._textRSA.Location = new System.Drawing.Point(164, 194);
			this._textRSA.Name = "_textRSA";
			this._textRSA.ReadOnly = true;
			this._textRSA.Size = new System.Drawing.Size(73, 23);
			this._textRSA.TabIndex = 24;
			this._textRSA.TextChanged += new System.EventHandler(this.TextRSATextChanged);
			this._textRSA.Enter += new System.EventHandler(this.TextRSAEnter);
			this._textRSA.Leave += new System.EventHandler(this.TextRSALeave);
			// 
			// _labelRSA
			// 
			this._labelRSA.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this._labelRSA.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this._labelRSA.Location = new System.Drawing.Point(50, 194);
			this._labelRSA.Name = "_labelRSA";
			this._labelRSA.Size = new System.Drawing.Size(98, 23);
			this._labelRSA.TabIndex = 23;
			this._labelRSA.Text = "RSA:";
			this._labelRSA.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// _labelDescription
			// 
			this._labelDescription.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this._labelDescription.AutoSize = true;
			this._labelDescription.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(179)))), ((int)(((byte)(189)))));
			this._labelDescription.Location = new System.Drawing.Point(161, 231);
			this._labelDescription.Name = "_labelDescription";
			this._labelDescription.Size = new System.Drawing.Size(199, 13);
			this._labelDescription.TabIndex = 28;
			this._labelDescription.Text = "(RSA: Respiratorische Sinusarrhythmie )";
			// 
			// groupBox
			// 
			this.groupBox.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.groupBox.Collapsible = false;
			this.groupBox.Controls.Add(this._buttonTallanex);
			this.groupBox.Controls.Add(this._pbImage);
			this.groupBox.FillWidth = -1;
			this.groupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.groupBox.GroupBackColor = System.Drawing.Color.White;
			this.groupBox.GroupBackColorLight = System.Drawing.Color.White;
			this.groupBox.GroupBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(179)))), ((int)(((byte)(189)))));
			this.groupBox.IsCollapsed = false;
			this.groupBox.Location = new System.Drawing.Point(50, 35);
			this.groupBox.Name = "groupBox";
			this.groupBox.NotCollapsedHeight = 0;
			this.groupBox.Size = new System.Drawing.Size(584, 138);
			this.groupBox.TabIndex = 33;
			this.groupBox.TabStop = false;
			this.groupBox.Text = "Stress Pilot Plus Anbindung";
			this.groupBox.Enter += new System.EventHandler(this.filledGroupBox1_Enter);
			// 
			// _buttonTallanex
			// 
			this._buttonTallanex.BackColor = System.Drawing.Color.White;
			this._buttonTallanex.Cursor = System.Windows.Forms.Cursors.Hand;
			this._buttonTallanex.Enabled = false;
			this._buttonTallanex.Image = global::EvmeVio.Modules.Endurance.Properties.Resources._01_stresspilot_plus_frei;
			this._buttonTallanex.Location = new System.Drawing.Point(415, 21);
			this._buttonTallanex.Name = "_buttonTallanex";
			this._buttonTallanex.Size = new System.Drawing.Size(159, 104);
			this._buttonTallanex.TabIndex = 14;
			this._buttonTallanex.UseVisualStyleBackColor = false;
			this._buttonTallanex.Click += new System.EventHandler(this.ButtonTallanexClick);
			// 
			// _pbImage
			// 
			this._pbImage.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this._pbImage.Image = global::EvmeVio.Modules.Endurance.Properties.Resources.HRV;
			this._pbImage.Location = new System.Drawing.Point(4, 19);
			this._pbImage.Name = "_pbImage";
			this._pbImage.Size = new System.Drawing.Size(302, 109);
			this._pbImage.TabIndex = 1;
			this._pbImage.TabStop = false;
			// 
			// _pictureErrorPuls
			// 
			this._pictureErrorPuls.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this._pictureErrorPuls.Image = ((System.Drawing.Image)(resources.GetObject("_pictureErrorPuls.Image")));
			this._pictureErrorPuls.Location = new System.Drawing.Point(288, 195);
			this._pictureErrorPuls.Name = "_pictureErrorPuls";
			this._pictureErrorPuls.Size = new System.Drawing.Size(20, 20);
			this._pictureErrorPuls.TabIndex = 26;
			this._pictureErrorPuls.TabStop = false;
			this._pictureErrorPuls.Visible = false;
			// 
			// ModuleUI
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.groupBox);
			this.Controls.Add(this._labelDescription);
			this.Controls.Add(this._pictureScale);
			this.Controls.Add(this._pictureErrorPuls);
			this.Controls.Add(this._labelUnit);
			this.Controls.Add(this._textRSA);
			this.Controls.Add(this._labelRSA);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "ModuleUI";
			this.Size = new System.Drawing.Size(691, 284);
			this.Controls.SetChildIndex(this._labelRSA, 0);
			this.Controls.SetChildIndex(this._textRSA, 0);
			this.Controls.SetChildIndex(this._labelUnit, 0);
			this.Controls.SetChildIndex(this._pictureErrorPuls, 0);
			this.Controls.SetChildIndex(this._pictureScale, 0);
			this.Controls.SetChildIndex(this._labelDescription, 0);
			this.Controls.SetChildIndex(this.groupBox, 0);
			this.groupBox.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._pbImage)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._pictureErrorPuls)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

      }

      #endregion

      private System.Windows.Forms.PictureBox _pbImage;
      private EvmeVio.GUI.Controls.Common.ScaleControl _pictureScale;
      private System.Windows.Forms.PictureBox _pictureErrorPuls;
      private System.Windows.Forms.Label _labelUnit;
      private EvmeVio.GUI.Controls.TouchControls.OskTextBox _textRSA;
      private System.Windows.Forms.Label _labelRSA;
      private System.Windows.Forms.Label _labelDescription;
      private System.Windows.Forms.Button _buttonTallanex;
		private EvmeVio.GUI.Controls.Common.FilledGroupBox groupBox;
   }
}
