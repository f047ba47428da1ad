using System.ComponentModel;
using System.Windows.Forms;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.GUI.Style.Controls.Toolbar;

namespace EvmeVio.GUI.Controls.Configuration
{
    partial class UserInterfaceConfigurationControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        private ContentGroupBox _groupServer;
        private Label _labelWarning;
        private ComboBox _cbColors;
        private EvmeVioToolBar _evmeVioToolPanel;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserInterfaceConfigurationControl));
            this._groupServer = new EvmeVio.GUI.Controls.Common.ContentGroupBox();
            this._labelWarning = new System.Windows.Forms.Label();
            this._cbColors = new System.Windows.Forms.ComboBox();
            this._evmeVioToolPanel = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar();
            this._groupServer.SuspendLayout();
            this.SuspendLayout();
            // 
            // _groupServer
            // 
            this._groupServer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._groupServer.BackColor = System.Drawing.SystemColors.Control;
            this._groupServer.Clickable = true;
            this._groupServer.Controls.Add(this._labelWarning);
            this._groupServer.Controls.Add(this._cbColors);
            this._groupServer.DrawLine = true;
            this._groupServer.HeadlineFont = new System.Drawing.Font("Tahoma", 8.25F);
            this._groupServer.Location = new System.Drawing.Point(40, 90);
            this._groupServer.Name = "_groupServer";
            this._groupServer.Size = new System.Drawing.Size(500, 171);
            this._groupServer.TabIndex = 10;
            this._groupServer.TabStop = false;
            this._groupServer.Text = "Farbschema";
            // 
            // _labelWarning
            // 
            this._labelWarning.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._labelWarning.Location = new System.Drawing.Point(19, 74);
            this._labelWarning.Name = "_labelWarning";
            this._labelWarning.Size = new System.Drawing.Size(459, 75);
            this._labelWarning.TabIndex = 1;
            this._labelWarning.Text = resources.GetString("_labelWarning.Text");
            // 
            // _cbColors
            // 
            this._cbColors.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._cbColors.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbColors.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._cbColors.FormattingEnabled = true;
            this._cbColors.Location = new System.Drawing.Point(19, 31);
            this._cbColors.Name = "_cbColors";
            this._cbColors.Size = new System.Drawing.Size(460, 24);
            this._cbColors.TabIndex = 0;
            // 
            // _evmeVioToolPanel
            // 
            this._evmeVioToolPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this._evmeVioToolPanel.DrawBottomLine = false;
            this._evmeVioToolPanel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._evmeVioToolPanel.Location = new System.Drawing.Point(0, 0);
            this._evmeVioToolPanel.Name = "_evmeVioToolPanel";
            this._evmeVioToolPanel.Size = new System.Drawing.Size(582, 60);
            this._evmeVioToolPanel.TabIndex = 44;
            // 
            // UserInterfaceConfigurationControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this._evmeVioToolPanel);
            this.Controls.Add(this._groupServer);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "UserInterfaceConfigurationControl";
            this.Size = new System.Drawing.Size(582, 385);
            this._groupServer.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
