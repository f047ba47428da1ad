using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using log4net;
using EvmeVio.Application;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.Actions;
using EvmeVio.GUI.Style.Controls.ActionBar;
using EvmeVio.GUI.Style.Controls.Toolbar;
using EvmeVio.Localization;
using EvmeVio.Application.Database;
using System.Security.Permissions;
using EvmeVio.Application.Interfaces.PWCi;

namespace EvmeVio.Application.Interfaces.PWCi.Configuration {
	partial class PWCEvaluation {
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PWCEvaluation));
			this._labelHeadline = new System.Windows.Forms.Label();
			this._toolBar = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar();
			this._buttonImport = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
			this._browser = new System.Windows.Forms.WebBrowser();
			this.fileDlg = new System.Windows.Forms.OpenFileDialog();
			this._actionBar = new EvmeVio.GUI.Style.Controls.ActionBar.EvmeVioActionBar();
			this._toolBar.SuspendLayout();
			this.SuspendLayout();
			// 
			// _labelHeadline
			// 
			this._labelHeadline.AutoSize = true;
			this._labelHeadline.BackColor = System.Drawing.Color.Transparent;
			this._labelHeadline.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._labelHeadline.Location = new System.Drawing.Point(30, 10);
			this._labelHeadline.Name = "_labelHeadline";
			this._labelHeadline.Size = new System.Drawing.Size(132, 19);
			this._labelHeadline.TabIndex = 22;
			this._labelHeadline.Text = "PWC Auswertung";
			// 
			// _toolBar
			// 
			this._toolBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this._toolBar.Controls.Add(this._buttonImport);
			this._toolBar.Controls.Add(this._labelHeadline);
			this._toolBar.DrawBackground = true;
			this._toolBar.DrawBottomLine = false;
			this._toolBar.Location = new System.Drawing.Point(0, 0);
			this._toolBar.Name = "_toolBar";
			this._toolBar.Size = new System.Drawing.Size(700, 60);
			this._toolBar.TabIndex = 23;
			// 
			// _buttonImport
			// 
			this._buttonImport.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Default;
			this._buttonImport.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._buttonImport.Image = ((System.Drawing.Image)(resources.GetObject("_buttonImport.Image")));
			this._buttonImport.ImageId = "icon_checkup";
			this._buttonImport.IsSelected = false;
			this._buttonImport.Location = new System.Drawing.Point(260, 0);
			this._buttonImport.Name = "_buttonImport";
			this._buttonImport.Size = new System.Drawing.Size(210, 40);
			this._buttonImport.TabIndex = 21;
			this._buttonImport.Text = "Daten importieren...";
			this._buttonImport.UseVisualStyleBackColor = true;
			this._buttonImport.Click += new System.EventHandler(this._buttonImport_Click);
			// 
			// _browser
			// 
			this._browser.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this._browser.Location = new System.Drawing.Point(60, 60);
			this._browser.MinimumSize = new System.Drawing.Size(20, 20);
			this._browser.Name = "_browser";
			this._browser.Size = new System.Drawing.Size(640, 440);
			this._browser.TabIndex = 24;
			this._browser.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this._browser_DocumentCompleted);
			// 
			// fileDlg
			// 
			this.fileDlg.Filter = "XML-Dateien|*.xml";
			this.fileDlg.Title = "Zielspulstabelle importieren";
			// 
			// _actionBar
			// 
			this._actionBar.DisplayStyle = EvmeVio.GUI.Style.Controls.ActionBar.EvmeVioActionBar.ActionBarDisplayStyle.IconOnly;
			this._actionBar.Location = new System.Drawing.Point(0, 80);
			this._actionBar.Name = "_actionBar";
			this._actionBar.Size = new System.Drawing.Size(40, 200);
			this._actionBar.TabIndex = 25;
			// 
			// PWCEvaluation
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this._actionBar);
			this.Controls.Add(this._browser);
			this.Controls.Add(this._toolBar);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "PWCEvaluation";
			this.Size = new System.Drawing.Size(700, 500);
			this._toolBar.ResumeLayout(false);
			this._toolBar.PerformLayout();
			this.ResumeLayout(false);
		
		}
		
		#endregion

		private Label _labelHeadline;
		private EvmeVioToolBar _toolBar;
		private EvmeVioToolbarButton _buttonImport;
		private WebBrowser _browser;
		private OpenFileDialog fileDlg;
		private EvmeVioActionBar _actionBar;
	}
}
