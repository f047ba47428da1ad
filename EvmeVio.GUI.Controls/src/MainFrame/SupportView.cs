using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Windows.Forms;

using EvmeVio.Application;
using EvmeVio.Application.Actions;
using EvmeVio.Localization;
using EvmeVio.GUI.Style;
using EvmeVio.GUI.Style.Controls;
using EvmeVio.GUI.Style.Controls.Toolbar;
using EvmeVio.GUI.Controls.Actions;
using log4net;


namespace EvmeVio.GUI.Controls.MainFrame
{
  public class SupportView : ActionForm
	{
	  private System.ComponentModel.Container components = null;
	  private EvmeVioToolBar _toolbar;
	  private System.Windows.Forms.WebBrowser _browser;

	  public SupportView()
		{
		  InitializeComponent();
		}

	  #region Public Methods

	  public override void SetActive()
	  {
		base.SetActive();
		string navigateTo = "http://127.0.0.1:" + EvmeVioApplication.Instance.HttpService.Port.ToString();
		navigateTo += "/showInfoPage:SoftwareSupport.xslt";
		_browser.Navigate(navigateTo);
	  }

	  #endregion

	  #region Properties

	  /// <summary>
	  /// Flag, das definiert ob das Control temporär bei einem Dialog immer gehalten werden soll
	  /// oder die Resourcen bei jedem Öffnen neu geladen werden sollen.
	  /// </summary>
	  public override bool AvoidDisposing
	  {
		get
		{
		  return true;
		}
	  }

	  #endregion

	  private void _browser_Navigating(object sender, System.Windows.Forms.WebBrowserNavigatingEventArgs e)
	  {
		// The match is case-insensitive but exact, including the trailing slash that the browser
		// adds to the URL.
		if (e.Url.OriginalString.ToLower() == "action://startteamviewer/")
		{
		  e.Cancel = true;
		  // The path starts with the "$APPLICATION_PATH" token and is passed through
		  // ApplicationHelperTools.ProcessPath before the process is started.
		  Process.Start(ApplicationHelperTools.ProcessPath(Path.Combine(Path.Combine("$APPLICATION_PATH", "thirdparty"), "TeamViewerQS_de.exe")));
		}
		if (e.Url.OriginalString.ToLower() == "action://openonlinesupport/")
		{
			e.Cancel = true;
			// Exceptions from opening the page are logged rather than propagated to the browser
			// event.
			try
			{
				Process.Start("https://www.vendor-support.example/terminvereinbarung");
			}
			catch (Exception ex) {
				ILog logger = LogManager.GetLogger(typeof(SupportView));
				logger.Error(ex);
			}
		}
	  }

	  protected override void Dispose( bool disposing )
	  {
		if(disposing && (components != null))
		{
		  components.Dispose();
		}
		base.Dispose( disposing );
	  }

	  #region Vom Komponenten-Designer generierter Code
	  /// <summary>
	  /// Erforderliche Methode für die Designerunterstützung. Der Inhalt der Methode darf niemals
	  /// mit dem Code-Editor geändert werden.
	  /// </summary>
	  private void InitializeComponent()
	  {
		this._toolbar = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar();
		this._browser = new System.Windows.Forms.WebBrowser();
		this.SuspendLayout();
		// 
		// _toolbar
		// 
		this._toolbar.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
		this._toolbar.Dock = System.Windows.Forms.DockStyle.Top;
		this._toolbar.DrawBackground = true;
		this._toolbar.DrawBottomLine = false;
		this._toolbar.Location = new System.Drawing.Point(0, 0);
		this._toolbar.Name = "_toolbar";
		this._toolbar.Size = new System.Drawing.Size(800, 60);
		this._toolbar.TabIndex = 0;
		// 
		// _browser
		// 
		this._browser.Dock = System.Windows.Forms.DockStyle.Fill;
		this._browser.Location = new System.Drawing.Point(0, 60);
		this._browser.MinimumSize = new System.Drawing.Size(20, 20);
		this._browser.Name = "_browser";
		this._browser.Size = new System.Drawing.Size(800, 540);
		this._browser.TabIndex = 1;
		this._browser.Navigating += new System.Windows.Forms.WebBrowserNavigatingEventHandler(this._browser_Navigating);
		// 
		// SupportView
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
		this.AutoScaleMode = AutoScaleMode.Dpi;
		this.Controls.Add(this._browser);
		this.Controls.Add(this._toolbar);
		this.Name = "SupportView";
		this.Size = new System.Drawing.Size(800, 600);
		this.ResumeLayout(false);

	  }
	  #endregion

	}
}
