/*
 * Dialog that hosts the import control docked over its whole client area. It closes itself when
 * the control raises either ImportFinished or ImportCanceled, so both outcomes end the dialog the
 * same way.
 */
using System;
using System.Windows.Forms;

namespace EvmeVio.Installation.DataImport
{
    /// <summary>
    /// Configuration import form
    /// </summary>
    public class ConfigurationImportForm : Form
    {
        private System.ComponentModel.IContainer components = null;
        private EvmeVio.Installation.DataImport.GUI.ConfigurationImportControl _panelImport;

        /// <summary>
        /// Default constructor
        /// </summary>
        public ConfigurationImportForm()
        {
            InitializeComponent();
        }

        private void _panelImport_ImportFinished(object sender, EventArgs e)
        {
            this.Close();
        }

        private void _panelImport_ImportCanceled(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is released here; the import control is a child in the
            // form's Controls collection and is disposed along with the form in base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigurationImportForm));
            this._panelImport = new EvmeVio.Installation.DataImport.GUI.ConfigurationImportControl();
            this.SuspendLayout();
            // 
            // _panelImport
            // 
            this._panelImport.BackColor = System.Drawing.Color.White;
            this._panelImport.Dock = System.Windows.Forms.DockStyle.Fill;
            this._panelImport.Location = new System.Drawing.Point(0, 0);
            this._panelImport.Name = "_panelImport";
            this._panelImport.Size = new System.Drawing.Size(705, 488);
            this._panelImport.TabIndex = 0;
            this._panelImport.ImportFinished += new System.EventHandler(this._panelImport_ImportFinished);
            this._panelImport.ImportCanceled += new System.EventHandler(this._panelImport_ImportCanceled);
            // 
            // ConfigurationImportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(705, 488);
            this.Controls.Add(this._panelImport);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfigurationImportForm";
            this.Text = "evmevio Konfigurationsimport";
            this.ResumeLayout(false);
        }
    }
}
