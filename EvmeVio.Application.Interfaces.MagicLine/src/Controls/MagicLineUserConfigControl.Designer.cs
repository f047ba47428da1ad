using EvmeVio.Localization;

namespace EvmeVio.Application.Interfaces.MagicLine.Controls
{
	partial class MagicLineUserConfigControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;


		private System.Windows.Forms.CheckBox _cbActive;
		private System.Windows.Forms.OpenFileDialog _openDlg;
		private GUI.Controls.Common.FilledGroupBox _groupData;
		private System.Windows.Forms.CheckBox _cbAllowLocal;
		private GUI.Style.Controls.Toolbar.EvmeVioToolBar evmeVioToolBar1;
		private System.Windows.Forms.Panel _panelConfigContent;
		private System.Windows.Forms.Label _labelKundenNr;
		private System.Windows.Forms.TextBox _tbKundenNr;
		private GUI.Controls.Common.InformationBrowserView _information;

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
        private SubStudioConfig _studio9;
        private SubStudioConfig _studio8;
        private SubStudioConfig _studio7;
        private SubStudioConfig _studio6;
        private SubStudioConfig _studio5;
        private SubStudioConfig _studio4;
        private SubStudioConfig _studio3;
        private SubStudioConfig _studio2;
        private SubStudioConfig _studio1;
        private System.Windows.Forms.Panel _autoscrollPanel;

        #region Vom Komponentendesigner generierter Code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
		private void InitializeComponent()
        {
            this.evmeVioToolBar1 = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar();
            this._cbActive = new System.Windows.Forms.CheckBox();
            this._openDlg = new System.Windows.Forms.OpenFileDialog();
            this._cbAllowLocal = new System.Windows.Forms.CheckBox();
            this._groupData = new EvmeVio.GUI.Controls.Common.FilledGroupBox();
            this._iconCompleteSync = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
            this._labelIntervallDescription = new System.Windows.Forms.Label();
            this._textIntervall = new System.Windows.Forms.TextBox();
            this._labelIntervall = new System.Windows.Forms.Label();
            this._labelKundenNr = new System.Windows.Forms.Label();
            this._tbKundenNr = new System.Windows.Forms.TextBox();
            this._information = new EvmeVio.GUI.Controls.Common.InformationBrowserView();
            this._panelConfigContent = new System.Windows.Forms.Panel();
            this._studio9 = new EvmeVio.Application.Interfaces.MagicLine.Controls.SubStudioConfig();
            this._studio8 = new EvmeVio.Application.Interfaces.MagicLine.Controls.SubStudioConfig();
            this._studio7 = new EvmeVio.Application.Interfaces.MagicLine.Controls.SubStudioConfig();
            this._studio6 = new EvmeVio.Application.Interfaces.MagicLine.Controls.SubStudioConfig();
            this._studio5 = new EvmeVio.Application.Interfaces.MagicLine.Controls.SubStudioConfig();
            this._studio4 = new EvmeVio.Application.Interfaces.MagicLine.Controls.SubStudioConfig();
            this._studio3 = new EvmeVio.Application.Interfaces.MagicLine.Controls.SubStudioConfig();
            this._studio2 = new EvmeVio.Application.Interfaces.MagicLine.Controls.SubStudioConfig();
            this._studio1 = new EvmeVio.Application.Interfaces.MagicLine.Controls.SubStudioConfig();
            this._autoscrollPanel = new System.Windows.Forms.Panel();
            this._groupData.SuspendLayout();
            this._panelConfigContent.SuspendLayout();
            this._autoscrollPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // evmeVioToolBar1
            // 
            this.evmeVioToolBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.evmeVioToolBar1.DrawBackground = true;
            this.evmeVioToolBar1.DrawBottomLine = false;
            this.evmeVioToolBar1.Location = new System.Drawing.Point(0, 0);
            this.evmeVioToolBar1.Name = "evmeVioToolBar1";
            this.evmeVioToolBar1.Size = new System.Drawing.Size(900, 60);
            this.evmeVioToolBar1.TabIndex = 16;
            // 
            // _cbActive
            // 
            this._cbActive.AutoCheck = false;
            this._cbActive.AutoSize = true;
            this._cbActive.Location = new System.Drawing.Point(20, 60);
            this._cbActive.Name = "_cbActive";
            this._cbActive.Size = new System.Drawing.Size(173, 17);
            this._cbActive.TabIndex = 0;
            this._cbActive.Text = "MagicLine Schnittstelle ist aktiv";
            this._cbActive.UseVisualStyleBackColor = true;
            this._cbActive.CheckedChanged += new System.EventHandler(this._cbActive_CheckedChanged);
            this._cbActive.Click += new System.EventHandler(this._cbActive_Click);
            // 
            // _openDlg
            // 
            this._openDlg.DefaultExt = "exe";
            this._openDlg.Filter = "dravono|TDXcallCore.exe";
            this._openDlg.InitialDirectory = "C:\\Program Files (x86)\\SportMed\\unicore";
            // 
            // _cbAllowLocal
            // 
            this._cbAllowLocal.AutoSize = true;
            this._cbAllowLocal.Enabled = false;
            this._cbAllowLocal.Location = new System.Drawing.Point(40, 90);
            this._cbAllowLocal.Name = "_cbAllowLocal";
            this._cbAllowLocal.Size = new System.Drawing.Size(221, 17);
            this._cbAllowLocal.TabIndex = 1;
            this._cbAllowLocal.Text = "Lokale Stammdatenänderungen zulassen";
            this._cbAllowLocal.UseVisualStyleBackColor = true;
            // 
            // _groupData
            // 
            this._groupData.Collapsible = false;
            this._groupData.Controls.Add(this._iconCompleteSync);
            this._groupData.Controls.Add(this._labelIntervallDescription);
            this._groupData.Controls.Add(this._textIntervall);
            this._groupData.Controls.Add(this._labelIntervall);
            this._groupData.Controls.Add(this._labelKundenNr);
            this._groupData.Controls.Add(this._tbKundenNr);
            this._groupData.Enabled = false;
            this._groupData.FillWidth = -1;
            this._groupData.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._groupData.GroupBackColor = System.Drawing.Color.White;
            this._groupData.GroupBackColorLight = System.Drawing.Color.White;
            this._groupData.GroupBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(179)))), ((int)(((byte)(189)))));
            this._groupData.IsCollapsed = false;
            this._groupData.Location = new System.Drawing.Point(20, 120);
            this._groupData.Name = "_groupData";
            this._groupData.NotCollapsedHeight = 0;
            this._groupData.Size = new System.Drawing.Size(350, 180);
            this._groupData.TabIndex = 2;
            this._groupData.TabStop = false;
            this._groupData.Text = "Schnittstellendaten";
            // 
            // _iconCompleteSync
            // 
            this._iconCompleteSync.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Default;
            this._iconCompleteSync.ImageId = "icon_update";
            this._iconCompleteSync.IsSelected = true;
            this._iconCompleteSync.Location = new System.Drawing.Point(20, 130);
            this._iconCompleteSync.Name = "_iconCompleteSync";
            this._iconCompleteSync.Size = new System.Drawing.Size(310, 40);
            this._iconCompleteSync.TabIndex = 6;
            this._iconCompleteSync.Text = "Jetzt komplett synchronisieren";
            this._iconCompleteSync.UseVisualStyleBackColor = true;
            this._iconCompleteSync.Click += new System.EventHandler(this._iconCompleteSync_Click);
            // 
            // _labelIntervallDescription
            // 
            this._labelIntervallDescription.BackColor = System.Drawing.Color.White;
            this._labelIntervallDescription.Location = new System.Drawing.Point(190, 70);
            this._labelIntervallDescription.Name = "_labelIntervallDescription";
            this._labelIntervallDescription.Size = new System.Drawing.Size(150, 50);
            this._labelIntervallDescription.TabIndex = 5;
            this._labelIntervallDescription.Text = "Intervall in Sekunden , in dem Änderungen bei MagicLine angefragt werden.";
            // 
            // _textIntervall
            // 
            this._textIntervall.Location = new System.Drawing.Point(110, 70);
            this._textIntervall.Name = "_textIntervall";
            this._textIntervall.Size = new System.Drawing.Size(70, 21);
            this._textIntervall.TabIndex = 4;
            // 
            // _labelIntervall
            // 
            this._labelIntervall.BackColor = System.Drawing.Color.White;
            this._labelIntervall.Location = new System.Drawing.Point(10, 70);
            this._labelIntervall.Name = "_labelIntervall";
            this._labelIntervall.Size = new System.Drawing.Size(90, 23);
            this._labelIntervall.TabIndex = 3;
            this._labelIntervall.Text = "Synchronisation:";
            this._labelIntervall.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _labelKundenNr
            // 
            this._labelKundenNr.BackColor = System.Drawing.Color.White;
            this._labelKundenNr.Location = new System.Drawing.Point(10, 30);
            this._labelKundenNr.Name = "_labelKundenNr";
            this._labelKundenNr.Size = new System.Drawing.Size(90, 23);
            this._labelKundenNr.TabIndex = 2;
            this._labelKundenNr.Text = "Kundennummer:";
            this._labelKundenNr.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _tbKundenNr
            // 
            this._tbKundenNr.Location = new System.Drawing.Point(110, 32);
            this._tbKundenNr.Name = "_tbKundenNr";
            this._tbKundenNr.Size = new System.Drawing.Size(220, 21);
            this._tbKundenNr.TabIndex = 1;
            // 
            // _information
            // 
            this._information.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this._information.Location = new System.Drawing.Point(400, 50);
            this._information.Name = "_information";
            this._information.Padding = new System.Windows.Forms.Padding(30);
            this._information.Size = new System.Drawing.Size(500, 1092);
            this._information.TabIndex = 17;
            // 
            // _panelConfigContent
            // 
            this._panelConfigContent.AutoSize = true;
            this._panelConfigContent.Controls.Add(this._studio9);
            this._panelConfigContent.Controls.Add(this._studio8);
            this._panelConfigContent.Controls.Add(this._studio7);
            this._panelConfigContent.Controls.Add(this._studio6);
            this._panelConfigContent.Controls.Add(this._studio5);
            this._panelConfigContent.Controls.Add(this._studio4);
            this._panelConfigContent.Controls.Add(this._studio3);
            this._panelConfigContent.Controls.Add(this._studio2);
            this._panelConfigContent.Controls.Add(this._studio1);
            this._panelConfigContent.Dock = System.Windows.Forms.DockStyle.Top;
            this._panelConfigContent.Location = new System.Drawing.Point(0, 0);
            this._panelConfigContent.Name = "_panelConfigContent";
            this._panelConfigContent.Size = new System.Drawing.Size(350, 813);
            this._panelConfigContent.TabIndex = 0;
            // 
            // _studio9
            // 
            this._studio9.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._studio9.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._studio9.Headline = "Studio 9";
            this._studio9.Location = new System.Drawing.Point(0, 720);
            this._studio9.LocationId = "";
            this._studio9.Name = "_studio9";
            this._studio9.ProfileId = "";
            this._studio9.Size = new System.Drawing.Size(350, 90);
            this._studio9.TabIndex = 18;
            // 
            // _studio8
            // 
            this._studio8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._studio8.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._studio8.Headline = "Studio 8";
            this._studio8.Location = new System.Drawing.Point(0, 630);
            this._studio8.LocationId = "";
            this._studio8.Name = "_studio8";
            this._studio8.ProfileId = "";
            this._studio8.Size = new System.Drawing.Size(350, 90);
            this._studio8.TabIndex = 17;
            // 
            // _studio7
            // 
            this._studio7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._studio7.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._studio7.Headline = "Studio 7";
            this._studio7.Location = new System.Drawing.Point(0, 540);
            this._studio7.LocationId = "";
            this._studio7.Name = "_studio7";
            this._studio7.ProfileId = "";
            this._studio7.Size = new System.Drawing.Size(350, 90);
            this._studio7.TabIndex = 16;
            // 
            // _studio6
            // 
            this._studio6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._studio6.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._studio6.Headline = "Studio 6";
            this._studio6.Location = new System.Drawing.Point(0, 450);
            this._studio6.LocationId = "";
            this._studio6.Name = "_studio6";
            this._studio6.ProfileId = "";
            this._studio6.Size = new System.Drawing.Size(350, 90);
            this._studio6.TabIndex = 15;
            // 
            // _studio5
            // 
            this._studio5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._studio5.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._studio5.Headline = "Studio 5";
            this._studio5.Location = new System.Drawing.Point(0, 360);
            this._studio5.LocationId = "";
            this._studio5.Name = "_studio5";
            this._studio5.ProfileId = "";
            this._studio5.Size = new System.Drawing.Size(350, 90);
            this._studio5.TabIndex = 14;
            // 
            // _studio4
            // 
            this._studio4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._studio4.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._studio4.Headline = "Studio 4";
            this._studio4.Location = new System.Drawing.Point(0, 270);
            this._studio4.LocationId = "";
            this._studio4.Name = "_studio4";
            this._studio4.ProfileId = "";
            this._studio4.Size = new System.Drawing.Size(350, 90);
            this._studio4.TabIndex = 13;
            // 
            // _studio3
            // 
            this._studio3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._studio3.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._studio3.Headline = "Studio 3";
            this._studio3.Location = new System.Drawing.Point(0, 180);
            this._studio3.LocationId = "";
            this._studio3.Name = "_studio3";
            this._studio3.ProfileId = "";
            this._studio3.Size = new System.Drawing.Size(350, 90);
            this._studio3.TabIndex = 12;
            // 
            // _studio2
            // 
            this._studio2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._studio2.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._studio2.Headline = "Studio 2";
            this._studio2.Location = new System.Drawing.Point(0, 90);
            this._studio2.LocationId = "";
            this._studio2.Name = "_studio2";
            this._studio2.ProfileId = "";
            this._studio2.Size = new System.Drawing.Size(350, 90);
            this._studio2.TabIndex = 11;
            // 
            // _studio1
            // 
            this._studio1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._studio1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._studio1.Headline = "Studio 1";
            this._studio1.Location = new System.Drawing.Point(0, 0);
            this._studio1.LocationId = "";
            this._studio1.Name = "_studio1";
            this._studio1.ProfileId = "";
            this._studio1.Size = new System.Drawing.Size(350, 90);
            this._studio1.TabIndex = 10;
            // 
            // _autoscrollPanel
            // 
            this._autoscrollPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this._autoscrollPanel.AutoScroll = true;
            this._autoscrollPanel.Controls.Add(this._panelConfigContent);
            this._autoscrollPanel.Location = new System.Drawing.Point(20, 310);
            this._autoscrollPanel.Name = "_autoscrollPanel";
            this._autoscrollPanel.Size = new System.Drawing.Size(350, 820);
            this._autoscrollPanel.TabIndex = 3;
            // 
            // MagicLineUserConfigControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._autoscrollPanel);
            this.Controls.Add(this._cbAllowLocal);
            this.Controls.Add(this._groupData);
            this.Controls.Add(this._information);
            this.Controls.Add(this.evmeVioToolBar1);
            this.Controls.Add(this._cbActive);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "MagicLineUserConfigControl";
            this.Size = new System.Drawing.Size(900, 1142);
            this.Load += new System.EventHandler(this.MagicLineUserConfigControl_Load);
            this._groupData.ResumeLayout(false);
            this._groupData.PerformLayout();
            this._panelConfigContent.ResumeLayout(false);
            this._autoscrollPanel.ResumeLayout(false);
            this._autoscrollPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

        private System.Windows.Forms.Label _labelIntervallDescription;
        private System.Windows.Forms.TextBox _textIntervall;
        private System.Windows.Forms.Label _labelIntervall;
        private GUI.Style.Controls.Toolbar.EvmeVioToolbarButton _iconCompleteSync;
	}
}
