/*
 * Displays database server output in a read-only log box and lets the user write a database dump
 * to a chosen file. A caller adds output and error lines with AppendOutput and AppendError, then
 * calls RefreshText to copy the collected lines into the box. The dump button asks for a target
 * path, runs the dump through the application's data connector and appends any text it returns
 * straight to the box. The string buffer is the only state kept between these calls.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Configuration;
using EvmeVio.Application.Database.MySqlConnection;
using EvmeVio.GUI.Controls.Common;
using System.Text;
using EvmeVio.Localization;
using EvmeVio.GUI.Controls.TouchControls;

namespace EvmeVio.GUI.Controls.Configuration
{
  /// <summary>
  /// The buffer is never cleared, so each refresh shows every line collected since the control was
  /// constructed.
  /// </summary>
  public class MySqlServerConfigControl : UserConfigurationControl, IMySqlConfigUIInterface
  {
    #region Fields

    /// <summary>
    /// Collects server output and error lines; nothing shows until RefreshText is called.
    /// </summary>
    private readonly StringBuilder sb = new StringBuilder();

    #endregion

    #region Constructor


    protected override void OnLoad(EventArgs e)
    {
      // Without an application instance the designer colours stay in place.
      if (EvmeVioApplication.Instance != null)
      {
        BackColor = GUITools.GetColor(EvmeVioColors.Background);
        _tbLog.BackColor = GUITools.GetColor(EvmeVioColors.Background);
        _groupServer.BackColor = GUITools.GetColor(EvmeVioColors.Background);
        _groupServer.ForeColor = GUITools.GetColor(EvmeVioColors.EvmeVioCI);
      }

      // The base call raises Load after the colours are applied, so Load handlers see the themed
      // colours.
      base.OnLoad(e);
    }

    public MySqlServerConfigControl()
    {
      // This call creates the child controls, so it must run before the text assignments below,
      // which would otherwise fail on null fields.
      InitializeComponent();

      // Text
      _groupServer.Text = Localization.Application.UserConfig_MySQLStatus;
      _buttonDump.Text = Localization.Application.UserConfig_MySQLButtonDump;
      _waitanimation.Text = Localization.Common.WaitAnimation;
    }

    #endregion

    #region Methods

    /// <summary>
    /// Each call adds one line ending, so output "started" becomes "started" plus
    /// Environment.NewLine in the buffer.
    /// </summary>
    public void AppendOutput(string data)
    {
      sb.AppendLine(data);
    }

    public void AppendError(string data)
    {
      // Errors go into the same buffer as output, in arrival order, with no marker.
      sb.AppendLine(data);
    }

    public void RefreshText()
    {
      // Replaces the whole log text, so dump output appended to the box earlier is lost.
      _tbLog.Text = sb.ToString();
    }

    private delegate void AppendDataDelegate(string data);

    #endregion

    #region Eventhandler

    private void ButtonDumpClick(object sender, EventArgs e)
    {
      saveFileDialog.DefaultExt = ".sql";
      // The default name carries the current date in the local short format, so it changes with
      // culture.
      saveFileDialog.FileName = "evmevio_MySQLDatabase_Dump_" + DateTime.Now.ToShortDateString();
      saveFileDialog.Filter = "SQL-Dateien (*.sql)|*.sql";

      // Cancelling leaves the log and the wait animation unchanged.
      if (saveFileDialog.ShowDialog(this) != DialogResult.OK)
        return;

      _waitanimation.Visible = true;

      // Assumes the connector is a MySQLDataConnector; any other type throws an
      // InvalidCastException. The dump runs on the UI thread.
      string dumpOutput = ((MySQLDataConnector)EvmeVioApplication.Instance.Datalayer.Connector).DumpDatabase(saveFileDialog.FileName);
      // Dump output goes straight into the box, not into the buffer.
      if (!String.IsNullOrEmpty(dumpOutput))
        _tbLog.Text += "\r\n" + dumpOutput;

      _waitanimation.Visible = false;

      // The confirmation appears whatever the dump returned.
      EvmeVioUI.Instance.ShowConfirm(this, Localization.Application.UserConfig_MySQLDumpDone);
    }

    #endregion

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // InitializeComponent never assigns components, so this branch is skipped and the child
      // controls are disposed through base.Dispose.
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    private IContainer components;
    private TouchControls.OskTextBox _tbLog;
    private Common.ContentGroupBox _groupServer;
    private SaveFileDialog saveFileDialog;
    private Style.Controls.Toolbar.EvmeVioToolBar evmeVioToolBar1;
    private Style.Controls.Toolbar.EvmeVioToolbarButton _buttonDump;
    /// <summary>
    /// The animation is added to Controls first, so it sits in front of the group box when shown.
    /// </summary>
    private WaitAnimation _waitanimation;

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MySqlServerConfigControl));
      this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
      this.evmeVioToolBar1 = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar();
      this._buttonDump = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
      this._groupServer = new EvmeVio.GUI.Controls.Common.ContentGroupBox();
      this._tbLog = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
      this._waitanimation = new EvmeVio.GUI.Controls.Common.WaitAnimation();
      this.evmeVioToolBar1.SuspendLayout();
      this._groupServer.SuspendLayout();
      this.SuspendLayout();
      // 
      // saveFileDialog
      // 
      this.saveFileDialog.DefaultExt = "sql";
      // 
      // evmeVioToolBar1
      // 
      this.evmeVioToolBar1.Controls.Add(this._buttonDump);
      this.evmeVioToolBar1.Dock = System.Windows.Forms.DockStyle.Top;
      this.evmeVioToolBar1.DrawBackground = true;
      this.evmeVioToolBar1.DrawBottomLine = false;
      this.evmeVioToolBar1.Location = new System.Drawing.Point(0, 0);
      this.evmeVioToolBar1.Name = "evmeVioToolBar1";
      this.evmeVioToolBar1.Size = new System.Drawing.Size(540, 60);
      this.evmeVioToolBar1.TabIndex = 11;
      // 
      // _buttonDump
      // 
      this._buttonDump.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Button;
      this._buttonDump.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._buttonDump.ForeColor = System.Drawing.Color.White;
      this._buttonDump.GlobalShortCut = System.Windows.Forms.Keys.None;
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
      this._buttonDump.Click += new System.EventHandler(this.ButtonDumpClick);
      // 
      // _groupServer
      // 
      this._groupServer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this._groupServer.BackColor = System.Drawing.SystemColors.Control;
      this._groupServer.Clickable = true;
      this._groupServer.Controls.Add(this._tbLog);
      this._groupServer.DrawLine = true;
      this._groupServer.HeadlineFont = new System.Drawing.Font("Tahoma", 8.25F);
      this._groupServer.Location = new System.Drawing.Point(60, 60);
      this._groupServer.Name = "_groupServer";
      this._groupServer.Size = new System.Drawing.Size(470, 300);
      this._groupServer.TabIndex = 9;
      this._groupServer.TabStop = false;
      this._groupServer.Text = "Datenbankserverstatus:";
      // 
      // _tbLog
      // 
      this._tbLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this._tbLog.Location = new System.Drawing.Point(0, 20);
      this._tbLog.Multiline = true;
      this._tbLog.Name = "_tbLog";
      this._tbLog.ReadOnly = true;
      this._tbLog.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
      this._tbLog.Size = new System.Drawing.Size(470, 280);
      this._tbLog.TabIndex = 0;
      // 
      // _waitanimation
      // 
      this._waitanimation.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this._waitanimation.Bordered = false;
      this._waitanimation.IsSmallAnimation = false;
      this._waitanimation.Location = new System.Drawing.Point(190, 101);
      this._waitanimation.Name = "_waitanimation";
      this._waitanimation.Size = new System.Drawing.Size(160, 160);
      this._waitanimation.TabIndex = 12;
      this._waitanimation.Text = "Bitte warten ...";
      this._waitanimation.Visible = false;
      // 
      // MySqlServerConfigControl
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.Controls.Add(this._waitanimation);
      this.Controls.Add(this._groupServer);
      this.Controls.Add(this.evmeVioToolBar1);
      this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Name = "MySqlServerConfigControl";
      this.Size = new System.Drawing.Size(540, 362);
      this.evmeVioToolBar1.ResumeLayout(false);
      this._groupServer.ResumeLayout(false);
      this._groupServer.PerformLayout();
      this.ResumeLayout(false);
    }

    #endregion

  }
}
