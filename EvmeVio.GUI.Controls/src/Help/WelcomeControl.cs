/*
 * Shows a list of help pages in an embedded web browser, one at a time, with back, next and close
 * buttons and a checkbox about showing it again. When the control loads, the page list is read
 * from the XML file named in the application's common configuration. ShowPage then drives
 * everything: it records the current index, sets which arrow buttons are enabled and sends the
 * browser to that page's path. Links whose scheme is external are not followed inside the browser
 * but handed to the system with https in place of that word.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.Xml.Serialization;

using EvmeVio.Application;
using EvmeVio.GUI.Style;
using Localization = EvmeVio.Localization;

namespace EvmeVio.GUI.Controls.Help
{
  [XmlRoot("startupHelp")]
  public class WelcomeConfiguration
  {
    [XmlElement("page")]
    public string[] Pages = new string[0];

    /// <summary>
    /// Reads the whole file into a new configuration, with each page element becoming one entry in
    /// Pages in document order; the stream is closed once reading ends.
    /// </summary>
    public static WelcomeConfiguration FromXml(string file)
    {
      XmlSerializer s = new XmlSerializer(typeof(WelcomeConfiguration));
      using (Stream stream = new FileStream(file, FileMode.Open, FileAccess.Read))
        return s.Deserialize(stream) as WelcomeConfiguration;
    }
  }

  ///<summary>
  /// A Usercontrol designed for first start instructions
  ///</summary>
  public class WelcomeControl : UserControl
  {
    #region Properties

    /// <summary>
    /// Gibt an, ob die anzeige diese Ansicht beim nächsten Programmstart anzeigen soll
    /// </summary>
    public bool ShowNextTime
    {
      // The property is the inverse of the checkbox: a checked box means the view should not be
      // shown again.
      get { return !_cbDontShow.Checked; }
      set { _cbDontShow.Checked = !value; }
    }
    #endregion

    #region Members
    private WelcomeConfiguration _config;
    private int _currentPage = 0;
    #endregion

    ///<summary>
    /// Der Startscreen für einen ersten Start
    ///</summary>
    public WelcomeControl()
    {
      InitializeComponent();
      Init();
    }

    private void Init()
    {
      _cbDontShow.Text = Localization.Common.DontShowAgain;
      _buttonNext.Text = Localization.Common.Next;
      _buttonBack.Text = Localization.Common.Previous;
      _buttonClose.Text = Localization.Common.Quit;
    }

    #region Events
    protected override void OnLoad(EventArgs e)
    {
      // Paths from the configuration and from each page entry pass through ProcessPath before use.
      _config = WelcomeConfiguration.FromXml(ApplicationHelperTools.ProcessPath(EvmeVioApplication.Instance.Configuration.CommonConfig.StartUpHelp));

      if (_config != null)
        ShowPage(_currentPage);

      base.OnLoad(e);
    }

    private void ShowPage(int index)
    {
      _currentPage = index;

      // With three pages, index 0 disables Back and index 2 disables Next, because 2 < 3 - 1 is
      // false. These button states are what keep the clicks within the page range.
      _buttonBack.Enabled = index != 0;
      _buttonNext.Enabled = index < (_config.Pages.Length - 1);

      string filename = ApplicationHelperTools.ProcessPath(_config.Pages[_currentPage]);
      _help.Navigate(filename);
    }

    private void _browser_Navigating(object sender, WebBrowserNavigatingEventArgs e)
    {
      if (e.Url.Scheme == "external")
      {
        // Cancelling keeps the browser on the current page while Process.Start opens the rewritten
        // address.
        e.Cancel = true;
        Process.Start(e.Url.ToString().Replace("external", "https"));
      }
    }

    private void ButtonNextClick(object sender, EventArgs e)
    {
      ShowPage(_currentPage + 1); 
    }

    private void ButtonBackClick(object sender, EventArgs e)
    {
      ShowPage(_currentPage - 1);
    }


    private void _buttonClose_Click(object sender, EventArgs e)
    {
      if (ParentForm != null)
      {
        // The owning form is closed with DialogResult.OK; when the control has no parent form, the
        // click does nothing.
        ParentForm.DialogResult = DialogResult.OK;
        ParentForm.Close();
      }
    }
    #endregion

    #region Windows Form Designer generated code

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WelcomeControl));
            this._help = new System.Windows.Forms.WebBrowser();
            this._cbDontShow = new System.Windows.Forms.CheckBox();
            this._bottomPanel = new EvmeVio.GUI.Style.Controls.BottomPanel();
            this._buttonClose = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
            this._buttonNext = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioArrowButton();
            this._buttonBack = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioArrowButton();
            this._bottomPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _help
            // 
            this._help.AllowWebBrowserDrop = false;
            this._help.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._help.IsWebBrowserContextMenuEnabled = false;
            this._help.Location = new System.Drawing.Point(0, 0);
            this._help.MinimumSize = new System.Drawing.Size(20, 20);
            this._help.Name = "_help";
            this._help.Size = new System.Drawing.Size(775, 360);
            this._help.TabIndex = 0;
            this._help.WebBrowserShortcutsEnabled = false;
            this._help.Navigating += new System.Windows.Forms.WebBrowserNavigatingEventHandler(this._browser_Navigating);
            // 
            // _cbDontShow
            // 
            this._cbDontShow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._cbDontShow.AutoSize = true;
            this._cbDontShow.BackColor = System.Drawing.Color.Transparent;
            this._cbDontShow.Location = new System.Drawing.Point(20, 16);
            this._cbDontShow.Name = "_cbDontShow";
            this._cbDontShow.Size = new System.Drawing.Size(248, 21);
            this._cbDontShow.TabIndex = 1;
            this._cbDontShow.Text = "Dieses Fenster  nicht mehr anzeigen";
            this._cbDontShow.UseVisualStyleBackColor = false;
            // 
            // _bottomPanel
            // 
            this._bottomPanel.Controls.Add(this._buttonClose);
            this._bottomPanel.Controls.Add(this._buttonNext);
            this._bottomPanel.Controls.Add(this._cbDontShow);
            this._bottomPanel.Controls.Add(this._buttonBack);
            this._bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._bottomPanel.Location = new System.Drawing.Point(0, 360);
            this._bottomPanel.Name = "_bottomPanel";
            this._bottomPanel.Size = new System.Drawing.Size(775, 60);
            this._bottomPanel.TabIndex = 31;
            // 
            // _buttonClose
            // 
            this._buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._buttonClose.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._buttonClose.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Green;
            this._buttonClose.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._buttonClose.Image = ((System.Drawing.Image)(resources.GetObject("_buttonClose.Image")));
            this._buttonClose.ImageId = "icon_okay";
            this._buttonClose.IsSelected = false;
            this._buttonClose.Location = new System.Drawing.Point(610, 10);
            this._buttonClose.Name = "_buttonClose";
            this._buttonClose.ProcessGlobalKeyEvents = true;
            this._buttonClose.Size = new System.Drawing.Size(140, 40);
            this._buttonClose.TabIndex = 33;
            this._buttonClose.Text = "Schließen";
            this._buttonClose.UseVisualStyleBackColor = true;
            this._buttonClose.Click += new System.EventHandler(this._buttonClose_Click);
            // 
            // _buttonNext
            // 
            this._buttonNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._buttonNext.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._buttonNext.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Normal;
            this._buttonNext.Direction = System.Windows.Forms.ArrowDirection.Right;
            this._buttonNext.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._buttonNext.Image = ((System.Drawing.Image)(resources.GetObject("_buttonNext.Image")));
            this._buttonNext.ImageId = "icon_arrowcontinue";
            this._buttonNext.IsSelected = false;
            this._buttonNext.Location = new System.Drawing.Point(472, 10);
            this._buttonNext.Name = "_buttonNext";
            this._buttonNext.ProcessGlobalKeyEvents = true;
            this._buttonNext.Size = new System.Drawing.Size(120, 40);
            this._buttonNext.TabIndex = 32;
            this._buttonNext.Text = "Weiter";
            this._buttonNext.UseVisualStyleBackColor = true;
            this._buttonNext.Click += new System.EventHandler(this.ButtonNextClick);
            // 
            // _buttonBack
            // 
            this._buttonBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._buttonBack.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._buttonBack.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Normal;
            this._buttonBack.Direction = System.Windows.Forms.ArrowDirection.Left;
            this._buttonBack.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._buttonBack.Image = ((System.Drawing.Image)(resources.GetObject("_buttonBack.Image")));
            this._buttonBack.ImageId = "icon_arrowback";
            this._buttonBack.IsSelected = false;
            this._buttonBack.Location = new System.Drawing.Point(332, 10);
            this._buttonBack.Name = "_buttonBack";
            this._buttonBack.ProcessGlobalKeyEvents = true;
            this._buttonBack.Size = new System.Drawing.Size(120, 40);
            this._buttonBack.TabIndex = 31;
            this._buttonBack.Text = "Zurück";
            this._buttonBack.UseVisualStyleBackColor = true;
            this._buttonBack.Click += new System.EventHandler(this.ButtonBackClick);
            // 
            // WelcomeControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this._bottomPanel);
            this.Controls.Add(this._help);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "WelcomeControl";
            this.Size = new System.Drawing.Size(775, 420);
            this._bottomPanel.ResumeLayout(false);
            this._bottomPanel.PerformLayout();
            this.ResumeLayout(false);

        }

    private System.Windows.Forms.WebBrowser _help;
    private System.Windows.Forms.CheckBox _cbDontShow;
    #endregion
    private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioArrowButton _buttonNext;
    private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioArrowButton _buttonBack;
    private EvmeVio.GUI.Style.Controls.BottomPanel _bottomPanel;
    private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton _buttonClose;
  }
}
