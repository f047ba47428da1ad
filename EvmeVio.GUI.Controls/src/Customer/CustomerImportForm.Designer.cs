namespace EvmeVio.GUI.Controls.Customer
{
	partial class CustomerImportForm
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomerImportForm));
			this._bottomPanel = new EvmeVio.GUI.Style.Controls.BottomPanel();
			this._buttonCancel = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.contentGroupBox1 = new EvmeVio.GUI.Controls.Common.ContentGroupBox();
			this._buttonImportEvmeVio = new EvmeVio.GUI.Controls.Common.NaviButton();
			this._buttonImportKVK = new EvmeVio.GUI.Controls.Common.NaviButton();
			this.contentGroupBox2 = new EvmeVio.GUI.Controls.Common.ContentGroupBox();
			this._buttonImportThedexTheorg = new EvmeVio.GUI.Controls.Common.NaviButton();
			this.panel1 = new System.Windows.Forms.Panel();
			this._backgroundWorkerEvmeVioList = new System.ComponentModel.BackgroundWorker();
			this._bottomPanel.SuspendLayout();
			this.contentGroupBox1.SuspendLayout();
			this.contentGroupBox2.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// _bottomPanel
			// 
			this._bottomPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this._bottomPanel.Controls.Add(this._buttonCancel);
			this._bottomPanel.Location = new System.Drawing.Point(-1, 463);
			this._bottomPanel.Name = "_bottomPanel";
			this._bottomPanel.Size = new System.Drawing.Size(666, 50);
			this._bottomPanel.TabIndex = 6;
			// 
			// _buttonCancel
			// 
			this._buttonCancel.Image = EvmeVio.GUI.Controls.Properties.Resources.back;
			this._buttonCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this._buttonCancel.Location = new System.Drawing.Point(14, 10);
			this._buttonCancel.Name = "_buttonCancel";
			this._buttonCancel.Size = new System.Drawing.Size(102, 31);
			this._buttonCancel.TabIndex = 4;
			this._buttonCancel.Text = "Zurück";
			this._buttonCancel.UseVisualStyleBackColor = true;
			this._buttonCancel.Click += new System.EventHandler(this.ButtonCancelClick);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.Location = new System.Drawing.Point(24, 11);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(188, 19);
			this.label1.TabIndex = 7;
			this.label1.Text = "Kundendaten importieren";
			// 
			// contentGroupBox1
			// 
			this.contentGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.contentGroupBox1.Clickable = true;
			this.contentGroupBox1.Controls.Add(this._buttonImportEvmeVio);
			this.contentGroupBox1.Controls.Add(this._buttonImportKVK);
			this.contentGroupBox1.DrawLine = true;
			this.contentGroupBox1.HeadlineFont = new System.Drawing.Font("Tahoma", 8.25F);
			this.contentGroupBox1.Location = new System.Drawing.Point(3, 3);
			this.contentGroupBox1.Name = "contentGroupBox1";
			this.contentGroupBox1.Size = new System.Drawing.Size(503, 404);
			this.contentGroupBox1.TabIndex = 8;
			this.contentGroupBox1.TabStop = false;
			this.contentGroupBox1.Text = "Lokal";
			// 
			// _buttonImportEvmeVio
			// 
			this._buttonImportEvmeVio.ActionId = null;
			this._buttonImportEvmeVio.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this._buttonImportEvmeVio.BorderColorActive = System.Drawing.Color.DarkRed;
			this._buttonImportEvmeVio.BorderColorOver = System.Drawing.Color.DarkGray;
			this._buttonImportEvmeVio.Description = "Importiert Kundendaten, die aus einer alten evmevio Version exportiert wurden.";
			this._buttonImportEvmeVio.DescriptionColor = System.Drawing.Color.Gray;
			this._buttonImportEvmeVio.DescriptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this._buttonImportEvmeVio.FillColorActive = System.Drawing.Color.Red;
			this._buttonImportEvmeVio.FillColorOver = System.Drawing.Color.Gray;
			this._buttonImportEvmeVio.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._buttonImportEvmeVio.Image = ((System.Drawing.Image)(resources.GetObject("_buttonImportEvmeVio.Image")));
			this._buttonImportEvmeVio.IsActive = false;
			this._buttonImportEvmeVio.Location = new System.Drawing.Point(41, 111);
			this._buttonImportEvmeVio.Name = "_buttonImportEvmeVio";
			this._buttonImportEvmeVio.SelectedImage = null;
			this._buttonImportEvmeVio.Size = new System.Drawing.Size(456, 85);
			this._buttonImportEvmeVio.TabIndex = 4;
			this._buttonImportEvmeVio.Text = "Kundendaten aus evmevio Datenexport importieren";
			this._buttonImportEvmeVio.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this._buttonImportEvmeVio.UseVisualStyleBackColor = true;
			this._buttonImportEvmeVio.Click += new System.EventHandler(this.ButtonImportEvmeVioClick);
			// 
			// _buttonImportKVK
			// 
			this._buttonImportKVK.ActionId = null;
			this._buttonImportKVK.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this._buttonImportKVK.BorderColorActive = System.Drawing.Color.DarkRed;
			this._buttonImportKVK.BorderColorOver = System.Drawing.Color.DarkGray;
			this._buttonImportKVK.Description = "Sie werden aufgefordert, die Krankenkassenkarte des aktuellen Klienten/Kunden/Patienten einzulegen. Bitte halten Sie diese bereit.";
			this._buttonImportKVK.DescriptionColor = System.Drawing.Color.Gray;
			this._buttonImportKVK.DescriptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this._buttonImportKVK.FillColorActive = System.Drawing.Color.Red;
			this._buttonImportKVK.FillColorOver = System.Drawing.Color.Gray;
			this._buttonImportKVK.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._buttonImportKVK.Image = ((System.Drawing.Image)(resources.GetObject("_buttonImportKVK.Image")));
			this._buttonImportKVK.IsActive = false;
			this._buttonImportKVK.Location = new System.Drawing.Point(41, 202);
			this._buttonImportKVK.Name = "_buttonImportKVK";
			this._buttonImportKVK.SelectedImage = null;
			this._buttonImportKVK.Size = new System.Drawing.Size(456, 85);
			this._buttonImportKVK.TabIndex = 2;
			this._buttonImportKVK.Text = "Kundendaten über die Krankenkassenkarte auslesen";
			this._buttonImportKVK.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this._buttonImportKVK.UseVisualStyleBackColor = true;
			this._buttonImportKVK.Visible = false;
			this._buttonImportKVK.Click += new System.EventHandler(this.ButtonImportKvkClick);
			// 
			// contentGroupBox2
			// 
			this.contentGroupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.contentGroupBox2.Clickable = true;
			this.contentGroupBox2.Controls.Add(this._buttonImportThedexTheorg);
			this.contentGroupBox2.DrawLine = true;
			this.contentGroupBox2.HeadlineFont = new System.Drawing.Font("Tahoma", 8.25F);
			this.contentGroupBox2.Location = new System.Drawing.Point(3, 413);
			this.contentGroupBox2.Name = "contentGroupBox2";
			this.contentGroupBox2.Size = new System.Drawing.Size(503, 115);
			this.contentGroupBox2.TabIndex = 9;
			this.contentGroupBox2.TabStop = false;
			this.contentGroupBox2.Text = "Netzwerk";
			this.contentGroupBox2.Visible = false;
			// 
			// _buttonImportThedexTheorg
			// 
			this._buttonImportThedexTheorg.ActionId = null;
			this._buttonImportThedexTheorg.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this._buttonImportThedexTheorg.BorderColorActive = System.Drawing.Color.DarkRed;
			this._buttonImportThedexTheorg.BorderColorOver = System.Drawing.Color.DarkGray;
			this._buttonImportThedexTheorg.Description = "Importiert den Kunden über die integrierte Thedex Schnittstelle. Die Thedex Schnittstelle muss dafür in den Einstellugen konfiguriert sein.";
			this._buttonImportThedexTheorg.DescriptionColor = System.Drawing.Color.Gray;
			this._buttonImportThedexTheorg.DescriptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this._buttonImportThedexTheorg.FillColorActive = System.Drawing.Color.Red;
			this._buttonImportThedexTheorg.FillColorOver = System.Drawing.Color.Gray;
			this._buttonImportThedexTheorg.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._buttonImportThedexTheorg.Image = ((System.Drawing.Image)(resources.GetObject("_buttonImportThedexTheorg.Image")));
			this._buttonImportThedexTheorg.IsActive = false;
			this._buttonImportThedexTheorg.Location = new System.Drawing.Point(44, 19);
			this._buttonImportThedexTheorg.Name = "_buttonImportThedexTheorg";
			this._buttonImportThedexTheorg.SelectedImage = null;
			this._buttonImportThedexTheorg.Size = new System.Drawing.Size(407, 112);
			this._buttonImportThedexTheorg.TabIndex = 1;
			this._buttonImportThedexTheorg.Text = "Kundendaten aus Theorg importieren";
			this._buttonImportThedexTheorg.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this._buttonImportThedexTheorg.UseVisualStyleBackColor = true;
			this._buttonImportThedexTheorg.Click += new System.EventHandler(this.ImportThedexTheorgClick);
			// 
			// panel1
			// 
			this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.panel1.AutoScroll = true;
			this.panel1.Controls.Add(this.contentGroupBox2);
			this.panel1.Controls.Add(this.contentGroupBox1);
			this.panel1.Location = new System.Drawing.Point(13, 34);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(633, 423);
			this.panel1.TabIndex = 11;
			// 
			// _backgroundWorkerEvmeVioList
			// 
			this._backgroundWorkerEvmeVioList.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BackgroundWorkerEvmeVioListDoWork);
			this._backgroundWorkerEvmeVioList.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BackgroundWorkerEvmeVioListRunWorkerCompleted);
			// 
			// CustomerImportForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.label1);
			this.Controls.Add(this._bottomPanel);
			this.Name = "CustomerImportForm";
			this.Size = new System.Drawing.Size(664, 512);
			this._bottomPanel.ResumeLayout(false);
			this.contentGroupBox1.ResumeLayout(false);
			this.contentGroupBox2.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private EvmeVio.GUI.Controls.Common.NaviButton _buttonImportThedexTheorg;
		private EvmeVio.GUI.Controls.Common.NaviButton _buttonImportKVK;
		private EvmeVio.GUI.Style.Controls.BottomPanel _bottomPanel;
		private System.Windows.Forms.Button _buttonCancel;
		private System.Windows.Forms.Label label1;
		private EvmeVio.GUI.Controls.Common.ContentGroupBox contentGroupBox1;
		private EvmeVio.GUI.Controls.Common.ContentGroupBox contentGroupBox2;
		private EvmeVio.GUI.Controls.Common.NaviButton _buttonImportEvmeVio;
		private System.Windows.Forms.Panel panel1;
		private System.ComponentModel.BackgroundWorker _backgroundWorkerEvmeVioList;
	}
}
