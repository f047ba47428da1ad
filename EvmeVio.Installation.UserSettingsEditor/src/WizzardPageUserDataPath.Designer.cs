using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EvmeVio.Installation.UserSettingsEditor.Wizzard;

namespace EvmeVio.Installation.UserSettingsEditor
{
    partial class WizzardPageUserDataPath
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
            this._tbPath = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this._buttonSelectPath = new System.Windows.Forms.Button();
            this._folderBrowser = new System.Windows.Forms.FolderBrowserDialog();
            this.SuspendLayout();
            // 
            // _tbPath
            // 
            this._tbPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._tbPath.Location = new System.Drawing.Point(31, 129);
            this._tbPath.Name = "_tbPath";
            this._tbPath.ReadOnly = true;
            this._tbPath.Size = new System.Drawing.Size(409, 20);
            this._tbPath.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.Location = new System.Drawing.Point(28, 74);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(551, 36);
            this.label1.TabIndex = 1;
            this.label1.Text = "Hier können Sie festlegen, in welchem Ordner evmevio die Benutzerdaten wie Ein" +
                "stellungen und Datenbanken ablegt.";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(24, 43);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(551, 34);
            this.label2.TabIndex = 2;
            this.label2.Text = "Speicherort für Benutzerdaten";
            // 
            // _buttonSelectPath
            // 
            this._buttonSelectPath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._buttonSelectPath.Location = new System.Drawing.Point(450, 120);
            this._buttonSelectPath.Name = "_buttonSelectPath";
            this._buttonSelectPath.Size = new System.Drawing.Size(122, 33);
            this._buttonSelectPath.TabIndex = 3;
            this._buttonSelectPath.Text = "Ordner auswählen...";
            this._buttonSelectPath.UseVisualStyleBackColor = true;
            this._buttonSelectPath.Click += new System.EventHandler(this._buttonSelectPath_Click);
            // 
            // WizzardPageUserDataPath
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._buttonSelectPath);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this._tbPath);
            this.Name = "WizzardPageUserDataPath";
            this.Size = new System.Drawing.Size(620, 331);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox _tbPath;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button _buttonSelectPath;
        private System.Windows.Forms.FolderBrowserDialog _folderBrowser;
    }
}
