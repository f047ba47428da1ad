	#pragma warning disable 1591

	namespace EvmeVio.GUI.Controls.Printing
	{
		partial class DisclaimerEditor
		{
			/// <summary> 
			/// Required designer variable.
			/// </summary>
			private System.ComponentModel.IContainer components = null;

			/// <summary> 
			/// Clean up any resources being used.
			/// </summary>
			/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
			protected override void Dispose(bool disposing)
			{
				if (disposing && (components != null))
				{
					components.Dispose();
				}
				base.Dispose(disposing);
			}

			#region Component Designer generated code

			/// <summary> 
			/// Required method for Designer support - do not modify 
			/// the contents of this method with the code editor.
			/// </summary>
			private void InitializeComponent()
			{
				this.filledGroupBox1 = new EvmeVio.GUI.Controls.Common.FilledGroupBox();
				this._btnSignotecTest2 = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
				this._cbEnableBlock2 = new System.Windows.Forms.CheckBox();
				this._cbCustomer2 = new System.Windows.Forms.CheckBox();
				this._cbTrainer2 = new System.Windows.Forms.CheckBox();
				this._tbHeadline2 = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
				this._tbDisclaimer2 = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
				this.groupBlock1 = new EvmeVio.GUI.Controls.Common.FilledGroupBox();
				this._btnSignotecTest1 = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
				this._cbCustomer1 = new System.Windows.Forms.CheckBox();
				this._cbTrainer1 = new System.Windows.Forms.CheckBox();
				this._tbHeadline1 = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
				this._tbDisclaimer1 = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
				this.filledGroupBox1.SuspendLayout();
				this.groupBlock1.SuspendLayout();
				this.SuspendLayout();
				// 
				// filledGroupBox1
				// 
				this.filledGroupBox1.Anchor = ( (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right );
				this.filledGroupBox1.Collapsible = false;
				this.filledGroupBox1.Controls.Add(this._btnSignotecTest2);
				this.filledGroupBox1.Controls.Add(this._cbEnableBlock2);
				this.filledGroupBox1.Controls.Add(this._cbCustomer2);
				this.filledGroupBox1.Controls.Add(this._cbTrainer2);
				this.filledGroupBox1.Controls.Add(this._tbHeadline2);
				this.filledGroupBox1.Controls.Add(this._tbDisclaimer2);
				this.filledGroupBox1.FillWidth = -1;
				this.filledGroupBox1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
				this.filledGroupBox1.GroupBackColor = System.Drawing.Color.White;
				this.filledGroupBox1.GroupBackColorLight = System.Drawing.Color.White;
				this.filledGroupBox1.GroupBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(179)))), ((int)(((byte)(189)))));
				this.filledGroupBox1.IsCollapsed = false;
				this.filledGroupBox1.Location = new System.Drawing.Point(18, 307);
				this.filledGroupBox1.Name = "filledGroupBox1";
				this.filledGroupBox1.NotCollapsedHeight = 0;
				this.filledGroupBox1.Size = new System.Drawing.Size(567, 296);
				this.filledGroupBox1.TabIndex = 1;
				this.filledGroupBox1.TabStop = false;
				this.filledGroupBox1.Text = "Textblock 2";
				// 
				// _btnSignotecTest2
				// 
				this._btnSignotecTest2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
				this._btnSignotecTest2.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
				this._btnSignotecTest2.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Action;
				this._btnSignotecTest2.CenterText = false;
				this._btnSignotecTest2.GlobalShortCut = System.Windows.Forms.Keys.None;
				this._btnSignotecTest2.ImageId = null;
				this._btnSignotecTest2.IsSelected = false;
				this._btnSignotecTest2.Location = new System.Drawing.Point(426, 43);
				this._btnSignotecTest2.Name = "_btnSignotecTest2";
				this._btnSignotecTest2.ProcessGlobalKeyEvents = true;
				this._btnSignotecTest2.Size = new System.Drawing.Size(122, 36);
				this._btnSignotecTest2.TabIndex = 11;
				this._btnSignotecTest2.Text = "Signaturpad Test";
				this._btnSignotecTest2.UseVisualStyleBackColor = true;
				this._btnSignotecTest2.Visible = false;
				this._btnSignotecTest2.Click += new System.EventHandler(this._btnSignotecTest2_Click);
				// 
				// _cbEnableBlock2
				// 
				this._cbEnableBlock2.AutoSize = true;
				this._cbEnableBlock2.BackColor = System.Drawing.Color.White;
				this._cbEnableBlock2.Font = new System.Drawing.Font("Tahoma", 8.25F);
				this._cbEnableBlock2.Location = new System.Drawing.Point(19, 30);
				this._cbEnableBlock2.Name = "_cbEnableBlock2";
				this._cbEnableBlock2.Size = new System.Drawing.Size(129, 17);
				this._cbEnableBlock2.TabIndex = 6;
				this._cbEnableBlock2.Text = "Textblock 2 benutzen";
				this._cbEnableBlock2.UseVisualStyleBackColor = false;
				this._cbEnableBlock2.CheckedChanged += new System.EventHandler(this.CbEnableBlock2CheckedChanged);
				// 
				// _cbCustomer2
				// 
				this._cbCustomer2.Anchor = ( (System.Windows.Forms.AnchorStyles)( (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right) ) );
				this._cbCustomer2.AutoSize = true;
				this._cbCustomer2.BackColor = System.Drawing.Color.White;
				this._cbCustomer2.Enabled = false;
				this._cbCustomer2.Font = new System.Drawing.Font("Tahoma", 8.25F);
				this._cbCustomer2.Location = new System.Drawing.Point(426, 263);
				this._cbCustomer2.Name = "_cbCustomer2";
				this._cbCustomer2.Size = new System.Drawing.Size(116, 17);
				this._cbCustomer2.TabIndex = 10;
				this._cbCustomer2.Text = "Unterschrift Kunde";
				this._cbCustomer2.UseVisualStyleBackColor = false;
				// 
				// _cbTrainer2
				// 
				this._cbTrainer2.Anchor = ( (System.Windows.Forms.AnchorStyles)( (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) ) );
				this._cbTrainer2.AutoSize = true;
				this._cbTrainer2.BackColor = System.Drawing.Color.White;
				this._cbTrainer2.Enabled = false;
				this._cbTrainer2.Font = new System.Drawing.Font("Tahoma", 8.25F);
				this._cbTrainer2.Location = new System.Drawing.Point(19, 263);
				this._cbTrainer2.Name = "_cbTrainer2";
				this._cbTrainer2.Size = new System.Drawing.Size(120, 17);
				this._cbTrainer2.TabIndex = 9;
				this._cbTrainer2.Text = "Unterschrift Trainer";
				this._cbTrainer2.UseVisualStyleBackColor = false;
				// 
				// _tbHeadline2
				// 
				this._tbHeadline2.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right) ) );
				this._tbHeadline2.Enabled = false;
				this._tbHeadline2.Location = new System.Drawing.Point(19, 58);
				this._tbHeadline2.Name = "_tbHeadline2";
				this._tbHeadline2.Size = new System.Drawing.Size(529, 21);
				this._tbHeadline2.TabIndex = 7;
				// 
				// _tbDisclaimer2
				// 
				this._tbDisclaimer2.AcceptsReturn = true;
				this._tbDisclaimer2.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right) ) );
				this._tbDisclaimer2.Enabled = false;
				this._tbDisclaimer2.Font = new System.Drawing.Font("Tahoma", 8.25F);
				this._tbDisclaimer2.Location = new System.Drawing.Point(19, 85);
				this._tbDisclaimer2.Multiline = true;
				this._tbDisclaimer2.Name = "_tbDisclaimer2";
				this._tbDisclaimer2.Size = new System.Drawing.Size(529, 172);
				this._tbDisclaimer2.TabIndex = 8;
				// 
				// groupBlock1
				// 
				this.groupBlock1.Anchor = ( (System.Windows.Forms.AnchorStyles)( (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right) );
				this.groupBlock1.Collapsible = false;
				this.groupBlock1.Controls.Add(this._btnSignotecTest1);
				this.groupBlock1.Controls.Add(this._cbCustomer1);
				this.groupBlock1.Controls.Add(this._cbTrainer1);
				this.groupBlock1.Controls.Add(this._tbHeadline1);
				this.groupBlock1.Controls.Add(this._tbDisclaimer1);
				this.groupBlock1.FillWidth = -1;
				this.groupBlock1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
				this.groupBlock1.GroupBackColor = System.Drawing.Color.White;
				this.groupBlock1.GroupBackColorLight = System.Drawing.Color.White;
				this.groupBlock1.GroupBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(179)))), ((int)(((byte)(189)))));
				this.groupBlock1.IsCollapsed = false;
				this.groupBlock1.Location = new System.Drawing.Point(18, 13);
				this.groupBlock1.Name = "groupBlock1";
				this.groupBlock1.NotCollapsedHeight = 0;
				this.groupBlock1.Size = new System.Drawing.Size(567, 286);
				this.groupBlock1.TabIndex = 0;
				this.groupBlock1.TabStop = false;
				this.groupBlock1.Text = "Textblock 1";
				// 
				// _btnSignotecTest1
				// 
				this._btnSignotecTest1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
				this._btnSignotecTest1.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
				this._btnSignotecTest1.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Action;
				this._btnSignotecTest1.CenterText = false;
				this._btnSignotecTest1.GlobalShortCut = System.Windows.Forms.Keys.None;
				this._btnSignotecTest1.ImageId = null;
				this._btnSignotecTest1.IsSelected = false;
				this._btnSignotecTest1.Location = new System.Drawing.Point(426, 31);
				this._btnSignotecTest1.Name = "_btnSignotecTest1";
				this._btnSignotecTest1.ProcessGlobalKeyEvents = true;
				this._btnSignotecTest1.Size = new System.Drawing.Size(122, 37);
				this._btnSignotecTest1.TabIndex = 6;
				this._btnSignotecTest1.Text = "Signaturpad Test";
				this._btnSignotecTest1.UseVisualStyleBackColor = true;
				this._btnSignotecTest1.Visible = false;
				this._btnSignotecTest1.Click += new System.EventHandler(this._btnSignotecTest1_Click);
				// 
				// _cbCustomer1
				// 
				this._cbCustomer1.Anchor = ( (System.Windows.Forms.AnchorStyles)( (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right) ) );
				this._cbCustomer1.AutoSize = true;
				this._cbCustomer1.BackColor = System.Drawing.Color.White;
				this._cbCustomer1.Font = new System.Drawing.Font("Tahoma", 8.25F);
				this._cbCustomer1.Location = new System.Drawing.Point(426, 253);
				this._cbCustomer1.Name = "_cbCustomer1";
				this._cbCustomer1.Size = new System.Drawing.Size(116, 17);
				this._cbCustomer1.TabIndex = 5;
				this._cbCustomer1.Text = "Unterschrift Kunde";
				this._cbCustomer1.UseVisualStyleBackColor = false;
				// 
				// _cbTrainer1
				// 
				this._cbTrainer1.Anchor = ( (System.Windows.Forms.AnchorStyles)( (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) ) );
				this._cbTrainer1.AutoSize = true;
				this._cbTrainer1.BackColor = System.Drawing.Color.White;
				this._cbTrainer1.Font = new System.Drawing.Font("Tahoma", 8.25F);
				this._cbTrainer1.Location = new System.Drawing.Point(19, 253);
				this._cbTrainer1.Name = "_cbTrainer1";
				this._cbTrainer1.Size = new System.Drawing.Size(120, 17);
				this._cbTrainer1.TabIndex = 4;
				this._cbTrainer1.Text = "Unterschrift Trainer";
				this._cbTrainer1.UseVisualStyleBackColor = false;
				// 
				// _tbHeadline1
				// 
				this._tbHeadline1.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right) ) );
				this._tbHeadline1.Location = new System.Drawing.Point(19, 47);
				this._tbHeadline1.Name = "_tbHeadline1";
				this._tbHeadline1.Size = new System.Drawing.Size(529, 21);
				this._tbHeadline1.TabIndex = 2;
				// 
				// _tbDisclaimer1
				// 
				this._tbDisclaimer1.AcceptsReturn = true;
				this._tbDisclaimer1.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right) ) );
				this._tbDisclaimer1.Font = new System.Drawing.Font("Tahoma", 8.25F);
				this._tbDisclaimer1.Location = new System.Drawing.Point(19, 74);
				this._tbDisclaimer1.Multiline = true;
				this._tbDisclaimer1.Name = "_tbDisclaimer1";
				this._tbDisclaimer1.Size = new System.Drawing.Size(529, 173);
				this._tbDisclaimer1.TabIndex = 3;
				// 
				// DisclaimerEditor
				// 
				this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;

				this.Controls.Add(this.filledGroupBox1);
				this.Controls.Add(this.groupBlock1);
				this.Font = new System.Drawing.Font("Tahoma", 8.25F);
				this.Name = "DisclaimerEditor";
				this.Size = new System.Drawing.Size(607, 607);
				this.filledGroupBox1.ResumeLayout(false);
				this.filledGroupBox1.PerformLayout();
				this.groupBlock1.ResumeLayout(false);
				this.groupBlock1.PerformLayout();
				this.ResumeLayout(false);
			}

			#endregion
			private EvmeVio.GUI.Controls.Common.FilledGroupBox groupBlock1;
			private System.Windows.Forms.CheckBox _cbCustomer1;
			private System.Windows.Forms.CheckBox _cbTrainer1;
			private EvmeVio.GUI.Controls.TouchControls.OskTextBox _tbHeadline1;
			private EvmeVio.GUI.Controls.TouchControls.OskTextBox _tbDisclaimer1;
			private EvmeVio.GUI.Controls.Common.FilledGroupBox filledGroupBox1;
			private System.Windows.Forms.CheckBox _cbCustomer2;
			private System.Windows.Forms.CheckBox _cbTrainer2;
			private EvmeVio.GUI.Controls.TouchControls.OskTextBox _tbHeadline2;
			private EvmeVio.GUI.Controls.TouchControls.OskTextBox _tbDisclaimer2;
			private System.Windows.Forms.CheckBox _cbEnableBlock2;
			private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton _btnSignotecTest1;
			private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton _btnSignotecTest2;

		}
	}

	#pragma warning restore 1591
