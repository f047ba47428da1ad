namespace EvmeVio.Modules.Endurance.Auswertung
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
			this._lPWCOutput = new System.Windows.Forms.Label();
			this._gbPWC = new EvmeVio.GUI.Controls.Common.FilledGroupBox();
			this._textEmpfehlung = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
			this._lPWCEmpfehlung = new System.Windows.Forms.Label();
			this._pictureScale = new EvmeVio.GUI.Controls.Common.ScaleControl();
			this._tbPWC = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
			this._lPWCUnit = new System.Windows.Forms.Label();
			this._tDiagrams = new EvmeVio.GUI.Style.Controls.Tabbing.EvmeVioTabControl();
			this._tbStufentestDiagram = new System.Windows.Forms.TabPage();
			this._diagramm = new EvmeVio.Modules.Endurance.Auswertung.Controls.Diagramm();
			this._tbAerolutionDiagram = new System.Windows.Forms.TabPage();
			this._pictureAerolution = new System.Windows.Forms.PictureBox();
			this._labelSender = new System.Windows.Forms.Label();
			this._senderLogo = new System.Windows.Forms.PictureBox();
			this._gbPWC.SuspendLayout();
			this._tDiagrams.SuspendLayout();
			this._tbStufentestDiagram.SuspendLayout();
			this._tbAerolutionDiagram.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._pictureAerolution)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._senderLogo)).BeginInit();
			this.SuspendLayout();
			// 
			// _lPWCOutput
			// 
			this._lPWCOutput.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this._lPWCOutput.AutoSize = true;
			this._lPWCOutput.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._lPWCOutput.Location = new System.Drawing.Point(6, 35);
			this._lPWCOutput.Name = "_lPWCOutput";
			this._lPWCOutput.Size = new System.Drawing.Size(55, 13);
			this._lPWCOutput.TabIndex = 2;
			this._lPWCOutput.Text = "PWC 130:";
			this._lPWCOutput.Enter += new System.EventHandler(this.LpwcOutputEnter);
			this._lPWCOutput.Leave += new System.EventHandler(this.LpwcOutputLeave);
			// 
			// _gbPWC
			// 
			this._gbPWC.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this._gbPWC.BackColor = System.Drawing.Color.White;
			this._gbPWC.Collapsible = false;
			this._gbPWC.Controls.Add(this._textEmpfehlung);
			this._gbPWC.Controls.Add(this._lPWCEmpfehlung);
			this._gbPWC.Controls.Add(this._pictureScale);
			this._gbPWC.Controls.Add(this._tbPWC);
			this._gbPWC.Controls.Add(this._lPWCUnit);
			this._gbPWC.Controls.Add(this._lPWCOutput);
			this._gbPWC.FillWidth = -1;
			this._gbPWC.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._gbPWC.GroupBackColor = System.Drawing.Color.White;
			this._gbPWC.GroupBackColorLight = System.Drawing.Color.White;
			this._gbPWC.GroupBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(179)))), ((int)(((byte)(189)))));
			this._gbPWC.IsCollapsed = false;
			this._gbPWC.Location = new System.Drawing.Point(50, 593);
			this._gbPWC.Name = "_gbPWC";
			this._gbPWC.NotCollapsedHeight = 0;
			this._gbPWC.Size = new System.Drawing.Size(581, 144);
			this._gbPWC.TabIndex = 14;
			this._gbPWC.TabStop = false;
			this._gbPWC.Text = "PWC-Auswertung";
			this._gbPWC.Enter += new System.EventHandler(this.LpwcOutputEnter);
			this._gbPWC.Leave += new System.EventHandler(this.LpwcOutputLeave);
			// 
			// _textEmpfehlung
			// 
			this._textEmpfehlung.AcceptsReturn = true;
			this._textEmpfehlung.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this._textEmpfehlung.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._textEmpfehlung.Location = new System.Drawing.Point(198, 72);
			this._textEmpfehlung.Multiline = true;
			this._textEmpfehlung.Name = "_textEmpfehlung";
			this._textEmpfehlung.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this._textEmpfehlung.Size = new System.Drawing.Size(361, 63);
			this._textEmpfehlung.TabIndex = 34;
			// 
			// _lPWCEmpfehlung
			// 
			this._lPWCEmpfehlung.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._lPWCEmpfehlung.Location = new System.Drawing.Point(38, 72);
			this._lPWCEmpfehlung.Name = "_lPWCEmpfehlung";
			this._lPWCEmpfehlung.Size = new System.Drawing.Size(151, 23);
			this._lPWCEmpfehlung.TabIndex = 33;
			this._lPWCEmpfehlung.Text = "Trainingsempfehlung:";
			this._lPWCEmpfehlung.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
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
			this._pictureScale.Location = new System.Drawing.Point(245, 35);
			this._pictureScale.Name = "_pictureScale";
			this._pictureScale.RenderValue = true;
			this._pictureScale.ScaleStructureType = EvmeVio.Application.Statistics.ScaleType.DarkredRedOrangeYellowGreen;
			this._pictureScale.Size = new System.Drawing.Size(314, 21);
			this._pictureScale.TabIndex = 32;
			this._pictureScale.TabStop = false;
			this._pictureScale.Value = -1;
			// 
			// _tbPWC
			// 
			this._tbPWC.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this._tbPWC.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._tbPWC.Location = new System.Drawing.Point(85, 30);
			this._tbPWC.Name = "_tbPWC";
			this._tbPWC.ReadOnly = true;
			this._tbPWC.Size = new System.Drawing.Size(66, 23);
			this._tbPWC.TabIndex = 4;
			this._tbPWC.Enter += new System.EventHandler(this.LpwcOutputEnter);
			this._tbPWC.Leave += new System.EventHandler(this.LpwcOutputLeave);
			// 
			// _lPWCUnit
			// 
			this._lPWCUnit.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this._lPWCUnit.AutoSize = true;
			this._lPWCUnit.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._lPWCUnit.Location = new System.Drawing.Point(157, 35);
			this._lPWCUnit.Name = "_lPWCUnit";
			this._lPWCUnit.Size = new System.Drawing.Size(32, 13);
			this._lPWCUnit.TabIndex = 3;
			this._lPWCUnit.Text = "W/kg";
			this._lPWCUnit.Enter += new System.EventHandler(this.LpwcOutputEnter);
			this._lPWCUnit.Leave += new System.EventHandler(this.LpwcOutputLeave);
			// 
			// _tDiagrams
			// 
			this._tDiagrams.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this._tDiagrams.Controls.Add(this._tbStufentestDiagram);
			this._tDiagrams.Controls.Add(this._tbAerolutionDiagram);
			this._tDiagrams.ItemSize = new System.Drawing.Size(73, 35);
			this._tDiagrams.Location = new System.Drawing.Point(0, 36);
			this._tDiagrams.Name = "_tDiagrams";
			this._tDiagrams.SelectedIndex = 0;
			this._tDiagrams.Size = new System.Drawing.Size(691, 528);
			this._tDiagrams.TabIndex = 15;
			// 
			// _tbStufentestDiagram
			// 
			this._tbStufentestDiagram.Controls.Add(this._diagramm);
			this._tbStufentestDiagram.Location = new System.Drawing.Point(4, 39);
			this._tbStufentestDiagram.Margin = new System.Windows.Forms.Padding(0);
			this._tbStufentestDiagram.Name = "_tbStufentestDiagram";
			this._tbStufentestDiagram.Size = new System.Drawing.Size(683, 485);
			this._tbStufentestDiagram.TabIndex = 0;
			this._tbStufentestDiagram.Text = "Stufentest";
			this._tbStufentestDiagram.UseVisualStyleBackColor = true;
			// 
			// _diagramm
			// 
			this._diagramm.Dock = System.Windows.Forms.DockStyle.Fill;
			this._diagramm.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
			this._diagramm.ImeMode = System.Windows.Forms.ImeMode.On;
			this._diagramm.Location = new System.Drawing.Point(0, 0);
			this._diagramm.Margin = new System.Windows.Forms.Padding(0);
			this._diagramm.Name = "_diagramm";
			this._diagramm.Size = new System.Drawing.Size(683, 485);
			this._diagramm.TabIndex = 1;
			this._diagramm.WatcherActive = true;
			this._diagramm.Enter += new System.EventHandler(this.LpwcOutputEnter);
			this._diagramm.Leave += new System.EventHandler(this.LpwcOutputLeave);
			// 
			// _tbAerolutionDiagram
			// 
			this._tbAerolutionDiagram.Controls.Add(this._pictureAerolution);
			this._tbAerolutionDiagram.Location = new System.Drawing.Point(4, 39);
			this._tbAerolutionDiagram.Margin = new System.Windows.Forms.Padding(0);
			this._tbAerolutionDiagram.Name = "_tbAerolutionDiagram";
			this._tbAerolutionDiagram.Size = new System.Drawing.Size(683, 485);
			this._tbAerolutionDiagram.TabIndex = 1;
			this._tbAerolutionDiagram.Text = "aerolution";
			this._tbAerolutionDiagram.UseVisualStyleBackColor = true;
			// 
			// _pictureAerolution
			// 
			this._pictureAerolution.Dock = System.Windows.Forms.DockStyle.Fill;
			this._pictureAerolution.Location = new System.Drawing.Point(0, 0);
			this._pictureAerolution.Name = "_pictureAerolution";
			this._pictureAerolution.Size = new System.Drawing.Size(683, 485);
			this._pictureAerolution.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this._pictureAerolution.TabIndex = 0;
			this._pictureAerolution.TabStop = false;
			this._pictureAerolution.Click += new System.EventHandler(this._pictureAerolution_Click);
			// 
			// _labelSender
			// 
			this._labelSender.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this._labelSender.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._labelSender.Location = new System.Drawing.Point(96, 572);
			this._labelSender.Name = "_labelSender";
			this._labelSender.Size = new System.Drawing.Size(104, 24);
			this._labelSender.TabIndex = 39;
			this._labelSender.Text = "ermittelt durch:";
			this._labelSender.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this._labelSender.Visible = false;
			// 
			// _senderLogo
			// 
			this._senderLogo.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this._senderLogo.Image = global::EvmeVio.Modules.Endurance.Properties.Resources.aerolution_Logo103;
			this._senderLogo.Location = new System.Drawing.Point(204, 573);
			this._senderLogo.Name = "_senderLogo";
			this._senderLogo.Size = new System.Drawing.Size(119, 40);
			this._senderLogo.TabIndex = 38;
			this._senderLogo.TabStop = false;
			this._senderLogo.Visible = false;
			// 
			// ModuleUI
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this._labelSender);
			this.Controls.Add(this._tDiagrams);
			this.Controls.Add(this._senderLogo);
			this.Controls.Add(this._gbPWC);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "ModuleUI";
			this.Size = new System.Drawing.Size(691, 769);
			this.Controls.SetChildIndex(this._gbPWC, 0);
			this.Controls.SetChildIndex(this._senderLogo, 0);
			this.Controls.SetChildIndex(this._tDiagrams, 0);
			this.Controls.SetChildIndex(this._labelSender, 0);
			this._gbPWC.ResumeLayout(false);
			this._gbPWC.PerformLayout();
			this._tDiagrams.ResumeLayout(false);
			this._tbStufentestDiagram.ResumeLayout(false);
			this._tbAerolutionDiagram.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._pictureAerolution)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._senderLogo)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private Controls.Diagramm _diagramm;
		private System.Windows.Forms.Label _lPWCOutput;
		private GUI.Controls.Common.FilledGroupBox _gbPWC;
		private GUI.Controls.TouchControls.OskTextBox _tbPWC;
		private System.Windows.Forms.Label _lPWCUnit;
		private GUI.Controls.Common.ScaleControl _pictureScale;
		private System.Windows.Forms.Label _lPWCEmpfehlung;
		private GUI.Controls.TouchControls.OskTextBox _textEmpfehlung;
		private GUI.Style.Controls.Tabbing.EvmeVioTabControl _tDiagrams;
		private System.Windows.Forms.TabPage _tbStufentestDiagram;
		private System.Windows.Forms.TabPage _tbAerolutionDiagram;
		private System.Windows.Forms.PictureBox _pictureAerolution;
		private System.Windows.Forms.Label _labelSender;
		private System.Windows.Forms.PictureBox _senderLogo;
	}
}
