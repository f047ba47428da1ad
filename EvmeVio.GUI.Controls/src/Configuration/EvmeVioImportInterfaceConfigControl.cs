/*
 * A WinForms settings panel that edits one import setting: an on/off switch and the path to an
 * export file. SetConfiguration parses XML into _config, falling back to a new Config, and pushes
 * the values into the controls. GetConfiguration copies the controls back into _config and
 * serializes it. Ticking the checkbox enables the settings group, and the browse button fills the
 * read-only path box. Theme colors are applied at load time.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Configuration;
using EvmeVio.Application.Interfaces.EvmeVioImport.Configuration;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.Common;

namespace EvmeVio.GUI.Controls.Configuration
{
  public class EvmeVioImportInterfaceConfigControl : UserConfigurationControl
  {
    /// <summary>
    /// Shared by both configuration methods; GetConfig writes into it, so SetConfiguration must
    /// have run before GetConfiguration.
    /// </summary>
    private Config _config;

    protected override void OnLoad(EventArgs e)
    {
      Initialize();
      base.OnLoad(e);
    }

    private void Initialize()
    {
      // Skipped in the designer and when no application instance exists, leaving the designer
      // colors in place.
      if (!DesignMode && EvmeVioApplication.Instance != null)
      {
        SuspendLayout();
        BackColor = _importText.BackColor = GUITools.GetColor(EvmeVioColors.Background);
        _groupConfig.ForeColor = _importText.ForeColor = GUITools.GetColor(EvmeVioColors.LightText);
        _groupConfig.BackColor = GUITools.GetColor(EvmeVioColors.Background);
        _buttonSelect.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
        label1.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
        ResumeLayout(true);
      }
    }

    public EvmeVioImportInterfaceConfigControl()
    {
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();
    }

    #region EventHandlers
    private void _cbActive_CheckedChanged(object sender, EventArgs e)
    {
      // CheckedChanged only fires on a change, so an unticked load leaves the group disabled as
      // the designer set it.
      _groupConfig.Enabled = _cbActive.Checked;
    }
    private void _buttonSelect_Click(object sender, EventArgs e)
    {
      if (_selectFileDialog.ShowDialog(this) == DialogResult.OK)
      {
        // The path box is read-only, so this dialog is the only way the user changes the path.
        _tbPath.Text = _selectFileDialog.FileName;
      }
    }
    private void _linkEvmeVio_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      Process.Start(_linkEvmeVio.Tag.ToString());
    }
    #endregion

    private void FillConfig()
    {
      _tbPath.Text = _config.FileName;
      // Opens the browse dialog in the stored file's folder, e.g. C:\data\export.mce gives
      // C:\data; an empty FileName makes the FileInfo constructor throw.
      _selectFileDialog.InitialDirectory = new FileInfo(_tbPath.Text).DirectoryName;
      _cbActive.Checked = _config.IsActive;
    }
    private void GetConfig()
    {
      _config.FileName = _tbPath.Text;
      _config.IsActive = _cbActive.Checked;
    }

    public override void SetConfiguration(string xml)
    {
      // A null xml keeps any earlier _config; a null parse result falls through to a default
      // Config below.
      if (xml != null)
        _config = Config.FromXml(xml);
      if (_config == null)
        _config = new Config();

      FillConfig();
      base.SetConfiguration(xml);
    }

    public override string GetConfiguration()
    {
      GetConfig();
      // Control values are copied into _config first, so the XML reflects the current screen
      // state.
      return _config.ToXml();
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private IContainer components;
    private CheckBox _cbActive;
    private OpenFileDialog _selectFileDialog;
    private PictureBox _pbTonus;
    private Label label1;
    private ContentGroupBox _groupConfig;
    private Button _buttonSelect;
    private TouchControls.OskTextBox _tbPath;
    private LinkLabel _linkEvmeVio;
    private Label _importText;
    private Style.Controls.Toolbar.EvmeVioToolBar _evmeVioToolPanel;

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EvmeVioImportInterfaceConfigControl));
      _cbActive = new System.Windows.Forms.CheckBox();
      _selectFileDialog = new System.Windows.Forms.OpenFileDialog();
      _pbTonus = new System.Windows.Forms.PictureBox();
      _linkEvmeVio = new System.Windows.Forms.LinkLabel();
      _groupConfig = new EvmeVio.GUI.Controls.Common.ContentGroupBox();
      label1 = new System.Windows.Forms.Label();
      _buttonSelect = new System.Windows.Forms.Button();
      _tbPath = new TouchControls.OskTextBox();
      _importText = new System.Windows.Forms.Label();
      _evmeVioToolPanel = new Style.Controls.Toolbar.EvmeVioToolBar();
      ((System.ComponentModel.ISupportInitialize)(_pbTonus)).BeginInit();
      _groupConfig.SuspendLayout();
      SuspendLayout();
      // 
      // _cbActive
      // 
      _cbActive.AutoSize = true;
      _cbActive.Location = new System.Drawing.Point(30, 80);
      _cbActive.Name = "_cbActive";
      _cbActive.Size = new System.Drawing.Size(244, 17);
      _cbActive.TabIndex = 7;
      _cbActive.Text = "evmevio Datenimport Schnittstelle ist aktiv";
      _cbActive.UseVisualStyleBackColor = true;
      _cbActive.CheckedChanged += new System.EventHandler(this._cbActive_CheckedChanged);
      // 
      // _selectFileDialog
      // 
      _selectFileDialog.Filter = "evmevio Exportdateien|*.mce";
      _selectFileDialog.InitialDirectory = "C:\\Program Files\\evmevio";
      _selectFileDialog.Title = "EasyTorque Anwendungsdatei";
      // 
      // _pbTonus
      // 
      _pbTonus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      _pbTonus.Image = global::EvmeVio.GUI.Controls.Properties.Resources.evmevio_import;
      _pbTonus.Location = new System.Drawing.Point(432, 274);
      _pbTonus.Name = "_pbTonus";
      _pbTonus.Size = new System.Drawing.Size(104, 86);
      _pbTonus.TabIndex = 10;
      _pbTonus.TabStop = false;
      // 
      // _linkEvmeVio
      // 
      _linkEvmeVio.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      _linkEvmeVio.Image = global::EvmeVio.GUI.Controls.Properties.Resources.link;
      _linkEvmeVio.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      _linkEvmeVio.Location = new System.Drawing.Point(442, 363);
      _linkEvmeVio.Name = "_linkEvmeVio";
      _linkEvmeVio.Size = new System.Drawing.Size(86, 13);
      _linkEvmeVio.TabIndex = 9;
      _linkEvmeVio.TabStop = true;
      _linkEvmeVio.Tag = "http://www.product-vendor.example/";
      _linkEvmeVio.Text = "evmevio";
      _linkEvmeVio.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      _linkEvmeVio.LinkClicked += new LinkLabelLinkClickedEventHandler(this._linkEvmeVio_LinkClicked);
      // 
      // _groupConfig
      // 
      _groupConfig.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      _groupConfig.BackColor = System.Drawing.SystemColors.Control;
      _groupConfig.Clickable = true;
      _groupConfig.Controls.Add(label1);
      _groupConfig.Controls.Add(_buttonSelect);
      _groupConfig.Controls.Add(_tbPath);
      _groupConfig.DrawLine = true;
      _groupConfig.Enabled = false;
      _groupConfig.HeadlineFont = new System.Drawing.Font("Tahoma", 8.25F);
      _groupConfig.Location = new System.Drawing.Point(30, 110);
      _groupConfig.Name = "_groupConfig";
      _groupConfig.Size = new System.Drawing.Size(512, 151);
      _groupConfig.TabIndex = 8;
      _groupConfig.TabStop = false;
      _groupConfig.Text = "evmevio Datenimport-Einstellungen";
      // 
      // label1
      // 
      label1.AutoSize = true;
      label1.Location = new System.Drawing.Point(17, 38);
      label1.Name = "label1";
      label1.Size = new System.Drawing.Size(164, 13);
      label1.TabIndex = 2;
      label1.Text = "Pfad zur evmevio-Exportdatei";
      // 
      // _buttonSelect
      // 
      _buttonSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      _buttonSelect.Location = new System.Drawing.Point(390, 54);
      _buttonSelect.Name = "_buttonSelect";
      _buttonSelect.Size = new System.Drawing.Size(116, 23);
      _buttonSelect.TabIndex = 1;
      _buttonSelect.Text = "Durchsuchen...";
      _buttonSelect.UseVisualStyleBackColor = true;
      _buttonSelect.Click += new System.EventHandler(this._buttonSelect_Click);
      // 
      // _tbPath
      // 
      _tbPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      _tbPath.Location = new System.Drawing.Point(20, 56);
      _tbPath.Name = "_tbPath";
      _tbPath.ReadOnly = true;
      _tbPath.Size = new System.Drawing.Size(364, 20);
      _tbPath.TabIndex = 0;
      _tbPath.Text = "C:\\Programme\\evmevio\\data\\export.mce";
      // 
      // _importText
      // 
      _importText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      _importText.Location = new System.Drawing.Point(30, 274);
      _importText.Name = "_importText";
      _importText.Size = new System.Drawing.Size(392, 86);
      _importText.TabIndex = 11;
      _importText.Text = resources.GetString("_importText.Text");
      _importText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // _evmeVioToolPanel
      // 
      _evmeVioToolPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      _evmeVioToolPanel.DrawBottomLine = false;
      _evmeVioToolPanel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
      _evmeVioToolPanel.Location = new System.Drawing.Point(0, 0);
      _evmeVioToolPanel.Name = "_evmeVioToolPanel";
      _evmeVioToolPanel.Size = new System.Drawing.Size(570, 60);
      _evmeVioToolPanel.TabIndex = 41;
      // 
      // EvmeVioImportInterfaceConfigControl
      // 
      AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      Controls.Add(_evmeVioToolPanel);
      Controls.Add(_importText);
      Controls.Add(_cbActive);
      Controls.Add(_pbTonus);
      Controls.Add(_groupConfig);
      Controls.Add(_linkEvmeVio);
      Name = "EvmeVioImportInterfaceConfigControl";
      Size = new System.Drawing.Size(570, 400);
      ((System.ComponentModel.ISupportInitialize)(_pbTonus)).EndInit();
      _groupConfig.ResumeLayout(false);
      _groupConfig.PerformLayout();
      ResumeLayout(false);
      PerformLayout();
    }
    #endregion
  }
}
