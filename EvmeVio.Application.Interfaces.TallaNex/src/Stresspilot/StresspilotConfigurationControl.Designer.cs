using System;
using System.Drawing;
using System.Windows.Forms;
using EvmeVio.Application.Configuration;
using EvmeVio.GUI.Style.Controls.Toolbar;
using EvmeVio.GUI.Controls.Common;

namespace EvmeVio.Application.Interfaces.TallaNex.Stresspilot
{
    partial class StresspilotConfigurationControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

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
            this._tbPath = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._labelPath = new System.Windows.Forms.Label();
            this._buttonSearch = new System.Windows.Forms.Button();
            this._openDlg = new System.Windows.Forms.OpenFileDialog();
            this._infoBrowser = new EvmeVio.GUI.Controls.Common.InformationBrowserView();
            this._evmeVioToolPanel = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar();
            this.SuspendLayout();
            // 
            // _tbPath
            // 
            this._tbPath.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbPath.Location = new System.Drawing.Point(28, 92);
            this._tbPath.Name = "_tbPath";
            this._tbPath.Size = new System.Drawing.Size(331, 21);
            this._tbPath.TabIndex = 7;
            // 
            // _labelPath
            // 
            this._labelPath.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelPath.Location = new System.Drawing.Point(29, 66);
            this._labelPath.Name = "_labelPath";
            this._labelPath.Size = new System.Drawing.Size(330, 23);
            this._labelPath.TabIndex = 6;
            this._labelPath.Text = "Pfad zur Stress Pilot Plus-Software";
            this._labelPath.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _buttonSearch
            // 
            this._buttonSearch.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._buttonSearch.Location = new System.Drawing.Point(249, 119);
            this._buttonSearch.Name = "_buttonSearch";
            this._buttonSearch.Size = new System.Drawing.Size(110, 37);
            this._buttonSearch.TabIndex = 5;
            this._buttonSearch.Text = "Durchsuchen...";
            this._buttonSearch.UseVisualStyleBackColor = true;
            this._buttonSearch.Click += new System.EventHandler(this.ButtonSearchClick);
            // 
            // _openDlg
            // 
            this._openDlg.DefaultExt = "exe";
            this._openDlg.Filter = "Stresspilot|StresspilotPlus.exe";
            // 
            // _infoBrowser
            // 
            this._infoBrowser.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._infoBrowser.Location = new System.Drawing.Point(400, 50);
            this._infoBrowser.Name = "_infoBrowser";
            this._infoBrowser.Padding = new System.Windows.Forms.Padding(30);
            this._infoBrowser.Size = new System.Drawing.Size(616, 390);
            this._infoBrowser.TabIndex = 13;
            // 
            // _evmeVioToolPanel
            // 
            this._evmeVioToolPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this._evmeVioToolPanel.DrawBottomLine = false;
            this._evmeVioToolPanel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._evmeVioToolPanel.Location = new System.Drawing.Point(0, 0);
            this._evmeVioToolPanel.Name = "_evmeVioToolPanel";
            this._evmeVioToolPanel.Size = new System.Drawing.Size(1016, 60);
            this._evmeVioToolPanel.TabIndex = 44;
            // 
            // StresspilotConfigurationControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this._infoBrowser);
            this.Controls.Add(this._evmeVioToolPanel);
            this.Controls.Add(this._tbPath);
            this.Controls.Add(this._labelPath);
            this.Controls.Add(this._buttonSearch);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "StresspilotConfigurationControl";
            this.Size = new System.Drawing.Size(1016, 440);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        private EvmeVio.GUI.Controls.TouchControls.OskTextBox _tbPath;
        private System.Windows.Forms.Label _labelPath;
        private System.Windows.Forms.Button _buttonSearch;
        private OpenFileDialog _openDlg;
        private InformationBrowserView _infoBrowser;
        private EvmeVioToolBar _evmeVioToolPanel;
    }
}
