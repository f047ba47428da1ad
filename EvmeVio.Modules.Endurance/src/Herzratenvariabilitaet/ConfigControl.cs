/*
 * A Windows Forms user control that lets the user see and edit the path to the Stresspilot
 * executable, alongside a label, a search button and a screenshot image. The constructor first
 * builds the child controls through InitializeComponent. Initialize then puts localized texts on
 * them. When running inside a live application, it also sets the background colour and fills the
 * text box with a default path under Program Files.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Configuration;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.Application.Globalization;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.GUI.Controls.TouchControls;
using EvmeVio.Localization;

namespace EvmeVio.Modules.Endurance.Herzratenvariabilitaet
{
    /// <summary>
    /// Konfigurationsansicht für Herzratenvariabilitätstest
    /// </summary>
    public class ConfigControl : UserConfigurationControl
    {
        #region Private Felder

        /// <summary>
        /// Container for designer components, released in Dispose only when it is not null.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Shows the HRVScreen resource image, anchored to the top edge only, so it stays
        /// horizontally in place when the control widens.
        /// </summary>
        private PictureBox _pbScreenShot;
        private Button _buttonSearch;
        private Label _labelPath;
        /// <summary>
        /// Holds the executable path as plain text; nothing here checks that the file exists.
        /// </summary>
        private OskTextBox _tbPath;
        /// <summary>
        /// Configured with a filter that matches only files named stresspilot.exe, and with exe as
        /// the default extension.
        /// </summary>
        private OpenFileDialog _openDlg;
        #endregion


        /// <summary>
        /// Erstellt eine neue Instanz der Kontrollansicht
        /// </summary>
        public ConfigControl()
        {
            // Initialize sets texts on controls created by InitializeComponent, so it must run
            // afterwards.
            InitializeComponent();

            Initialize();
        }

        #region Private Funktionen

        /// <summary>
        /// Intialisiert die Kontrollansicht
        /// </summary>
        private void Initialize()
        {
            // The label and button texts come from the localization resources and replace the
            // designer texts.
            _labelPath.Text = Localization.Application.UserConfig_HRVStresspilotPathLabel;
            _buttonSearch.Text = Localization.Common.Search;

            // Colours and the default path are skipped when no application instance exists, for
            // example in the designer.
            if (DesignMode == false && EvmeVioApplication.Instance != null)
            {
                // Layout is suspended around the colour change, and ResumeLayout(true) then runs
                // any layout requests queued meanwhile.
                SuspendLayout();
                BackColor = GUITools.GetColor(EvmeVioColors.Background);
                
                ResumeLayout(true);

                // Resolves to stresspilot.exe in a Stresspilot folder under the Program Files
                // folder this process sees. The path is written on every construction, with no
                // condition on an earlier value.
                _tbPath.Text = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), "Stresspilot" + Path.DirectorySeparatorChar + "stresspilot.exe");
            }
        }
        #endregion

        #region Events

        /// <summary>
        /// Behandelt das Klick-Event der Button-Instanz der Kontrollansicht
        /// </summary>
        /// <param name="sender">Referenz zum auslösenden Objekt</param>
        /// <param name="e">Ereignisparameter</param>
        private void _buttonSearch_Click(object sender, EventArgs e)
        {
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Managed resources go only when disposing is true; the base call then disposes the
        /// control itself and its children.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._buttonSearch = new System.Windows.Forms.Button();
            this._labelPath = new System.Windows.Forms.Label();
            this._tbPath = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._openDlg = new System.Windows.Forms.OpenFileDialog();
            this._pbScreenShot = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this._pbScreenShot)).BeginInit();
            this.SuspendLayout();
            // 
            // _buttonSearch
            // 
            this._buttonSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._buttonSearch.Location = new System.Drawing.Point(579, 35);
            this._buttonSearch.Name = "_buttonSearch";
            this._buttonSearch.Size = new System.Drawing.Size(116, 30);
            this._buttonSearch.TabIndex = 1;
            this._buttonSearch.Text = "Durchsuchen...";
            this._buttonSearch.UseVisualStyleBackColor = true;
            this._buttonSearch.Click += new System.EventHandler(this._buttonSearch_Click);
            // 
            // _labelPath
            // 
            this._labelPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._labelPath.Location = new System.Drawing.Point(37, 15);
            this._labelPath.Name = "_labelPath";
            this._labelPath.Size = new System.Drawing.Size(658, 17);
            this._labelPath.TabIndex = 2;
            this._labelPath.Text = "Pfad zur Stresspilot plus Software";
            this._labelPath.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _tbPath
            // 
            this._tbPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._tbPath.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbPath.Location = new System.Drawing.Point(37, 41);
            this._tbPath.Name = "_tbPath";
            this._tbPath.Size = new System.Drawing.Size(527, 23);
            this._tbPath.TabIndex = 3;
            // 
            // _openDlg
            // 
            this._openDlg.DefaultExt = "exe";
            this._openDlg.Filter = "Stresspilot|stresspilot.exe";
            // 
            // _pbScreenShot
            // 
            this._pbScreenShot.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._pbScreenShot.Image = global::EvmeVio.Modules.Endurance.Properties.Resources.HRVScreen;
            this._pbScreenShot.Location = new System.Drawing.Point(170, 104);
            this._pbScreenShot.Name = "_pbScreenShot";
            this._pbScreenShot.Size = new System.Drawing.Size(402, 254);
            this._pbScreenShot.TabIndex = 0;
            this._pbScreenShot.TabStop = false;
            // 
            // ConfigControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._tbPath);
            this.Controls.Add(this._labelPath);
            this.Controls.Add(this._buttonSearch);
            this.Controls.Add(this._pbScreenShot);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ConfigControl";
            this.Size = new System.Drawing.Size(722, 378);
            ((System.ComponentModel.ISupportInitialize)(this._pbScreenShot)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
