using System.ComponentModel;
using System.Windows.Forms;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.GUI.Controls.TouchControls;
using EvmeVio.GUI.Style.Controls.Toolbar;

namespace EvmeVio.GUI.Controls.Configuration
{
    partial class SQLiteConfigControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        private EvmeVioToolBar evmeVioToolBar1;
        private EvmeVioToolbarButton _buttonDump;
        private ContentGroupBox _groupServer;
        private OskTextBox _tbLog;
        private EvmeVioToolbarButton _buttonDumpMultiFile;
        private WaitAnimation _waitanimation;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SQLiteConfigControl));
            this.evmeVioToolBar1 = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar();
            this._buttonDumpMultiFile = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
            this._buttonDump = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
            this._groupServer = new ContentGroupBox();
            this._tbLog = new OskTextBox();
            this._waitanimation = new WaitAnimation();
            this.evmeVioToolBar1.SuspendLayout();
            this._groupServer.SuspendLayout();
            this.SuspendLayout();
            // 
            // evmeVioToolBar1
            // 
            this.evmeVioToolBar1.Controls.Add(this._buttonDumpMultiFile);
            this.evmeVioToolBar1.Controls.Add(this._buttonDump);
            this.evmeVioToolBar1.Dock = DockStyle.Top;
            this.evmeVioToolBar1.DrawBackground = true;
            this.evmeVioToolBar1.DrawBottomLine = false;
            this.evmeVioToolBar1.Location = new System.Drawing.Point(0, 0);
            this.evmeVioToolBar1.Name = "evmeVioToolBar1";
            this.evmeVioToolBar1.Size = new System.Drawing.Size(540, 60);
            this.evmeVioToolBar1.TabIndex = 12;
            // 
            // _buttonDumpMultiFile
            // 
            this._buttonDumpMultiFile.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Standard;
            this._buttonDumpMultiFile.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._buttonDumpMultiFile.ForeColor = System.Drawing.Color.White;
            this._buttonDumpMultiFile.GlobalShortCut = Keys.None;
            this._buttonDumpMultiFile.Image = ((System.Drawing.Image)(resources.GetObject("_buttonDumpMultiFile.Image")));
            this._buttonDumpMultiFile.ImageId = "icon_load";
            this._buttonDumpMultiFile.IsSelected = false;
            this._buttonDumpMultiFile.Location = new System.Drawing.Point(236, 0);
            this._buttonDumpMultiFile.Name = "_buttonDumpMultiFile";
            this._buttonDumpMultiFile.ProcessGlobalKeyEvents = true;
            this._buttonDumpMultiFile.Size = new System.Drawing.Size(170, 40);
            this._buttonDumpMultiFile.TabIndex = 6;
            this._buttonDumpMultiFile.Text = "Dump in Tabellendateien";
            this._buttonDumpMultiFile.UseVisualStyleBackColor = true;
            this._buttonDumpMultiFile.Click += new System.EventHandler(this._buttonDumpMultiFile_Click);
            // 
            // _buttonDump
            // 
            this._buttonDump.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Standard;
            this._buttonDump.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._buttonDump.ForeColor = System.Drawing.Color.White;
            this._buttonDump.GlobalShortCut = Keys.None;
            this._buttonDump.Image = ((System.Drawing.Image)(resources.GetObject("_buttonDump.Image")));
            this._buttonDump.ImageId = "icon_load";
            this._buttonDump.IsSelected = false;
            this._buttonDump.Location = new System.Drawing.Point(60, 0);
            this._buttonDump.Name = "_buttonDump";
            this._buttonDump.ProcessGlobalKeyEvents = true;
            this._buttonDump.Size = new System.Drawing.Size(170, 40);
            this._buttonDump.TabIndex = 5;
            this._buttonDump.Text = "Dump erstellen";
            this._buttonDump.UseVisualStyleBackColor = true;
            this._buttonDump.Click += new System.EventHandler(this._buttonDump_Click);
            // 
            // _groupServer
            // 
            this._groupServer.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this._groupServer.BackColor = System.Drawing.SystemColors.Control;
            this._groupServer.Clickable = true;
            this._groupServer.Controls.Add(this._waitanimation);
            this._groupServer.Controls.Add(this._tbLog);
            this._groupServer.DrawLine = true;
            this._groupServer.HeadlineFont = new System.Drawing.Font("Tahoma", 8.25F);
            this._groupServer.Location = new System.Drawing.Point(60, 60);
            this._groupServer.Name = "_groupServer";
            this._groupServer.Size = new System.Drawing.Size(470, 300);
            this._groupServer.TabIndex = 13;
            this._groupServer.TabStop = false;
            this._groupServer.Text = "Datenbankserverstatus:";
            // 
            // _tbLog
            // 
            this._tbLog.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this._tbLog.Location = new System.Drawing.Point(0, 20);
            this._tbLog.Multiline = true;
            this._tbLog.Name = "_tbLog";
            this._tbLog.ReadOnly = true;
            this._tbLog.ScrollBars = ScrollBars.Vertical;
            this._tbLog.Size = new System.Drawing.Size(470, 280);
            this._tbLog.TabIndex = 0;
            // 
            // _waitanimation
            // 
            this._waitanimation.Anchor = AnchorStyles.Top;
            this._waitanimation.Bordered = false;
            this._waitanimation.IsSmallAnimation = false;
            this._waitanimation.Location = new System.Drawing.Point(155, 70);
            this._waitanimation.Name = "_waitanimation";
            this._waitanimation.Size = new System.Drawing.Size(160, 160);
            this._waitanimation.TabIndex = 2;
            this._waitanimation.Text = "Bitte warten ...";
            this._waitanimation.Visible = false;
            // 
            // SQLiteConfigControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this._groupServer);
            this.Controls.Add(this.evmeVioToolBar1);
            this.Name = "SQLiteConfigControl";
            this.Size = new System.Drawing.Size(540, 362);
            this.evmeVioToolBar1.ResumeLayout(false);
            this._groupServer.ResumeLayout(false);
            this._groupServer.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
