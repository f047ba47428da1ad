using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EvmeVio.Installation.UserSettingsEditor.Wizzard;

namespace EvmeVio.Installation.UserSettingsEditor
{
    partial class WizzardPageUserConfig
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WizzardPageUserConfig));
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this._rbSaveInDatabase = new System.Windows.Forms.RadioButton();
            this._rbConfigAsFile = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(24, 43);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(551, 31);
            this.label2.TabIndex = 4;
            this.label2.Text = "Speicherort für Programmeinstellungen";
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.ForeColor = System.Drawing.Color.DarkGray;
            this.label3.Location = new System.Drawing.Point(48, 168);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(496, 52);
            this.label3.TabIndex = 14;
            this.label3.Text = resources.GetString("label3.Text");
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.ForeColor = System.Drawing.Color.DarkGray;
            this.label1.Location = new System.Drawing.Point(48, 114);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(496, 29);
            this.label1.TabIndex = 13;
            this.label1.Text = "Die Standardkonfiguration speichert die Programmeinstellungen im evmevio Datene" +
                "rdner lokal auf dem Computer.";
            // 
            // _rbSaveInDatabase
            // 
            this._rbSaveInDatabase.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._rbSaveInDatabase.Font = new System.Drawing.Font("Tahoma", 12F);
            this._rbSaveInDatabase.Location = new System.Drawing.Point(28, 144);
            this._rbSaveInDatabase.Name = "_rbSaveInDatabase";
            this._rbSaveInDatabase.Size = new System.Drawing.Size(531, 24);
            this._rbSaveInDatabase.TabIndex = 12;
            this._rbSaveInDatabase.Text = "In Datenbank speichern (empfohlen)";
            this._rbSaveInDatabase.UseVisualStyleBackColor = true;
            this._rbSaveInDatabase.CheckedChanged += new System.EventHandler(this._rbSaveInDatabase_CheckedChanged);
            // 
            // _rbConfigAsFile
            // 
            this._rbConfigAsFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._rbConfigAsFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._rbConfigAsFile.Location = new System.Drawing.Point(28, 91);
            this._rbConfigAsFile.Name = "_rbConfigAsFile";
            this._rbConfigAsFile.Size = new System.Drawing.Size(531, 24);
            this._rbConfigAsFile.TabIndex = 11;
            this._rbConfigAsFile.Text = "Als Datei im evmevio Datenordner speichern";
            this._rbConfigAsFile.UseVisualStyleBackColor = true;
            this._rbConfigAsFile.CheckedChanged += new System.EventHandler(this._rbConfigAsFile_CheckedChanged);
            // 
            // WizzardPageUserConfig
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this._rbSaveInDatabase);
            this.Controls.Add(this._rbConfigAsFile);
            this.Controls.Add(this.label2);
            this.Name = "WizzardPageUserConfig";
            this.Size = new System.Drawing.Size(620, 331);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton _rbSaveInDatabase;
        private System.Windows.Forms.RadioButton _rbConfigAsFile;
    }
}
