/*
 * Displays the home news page by pointing an embedded browser at the local HTTP service's
 * getHomeInformation command each time the view becomes active. Every other link is kept out of
 * the embedded browser. Absolute http, https and mailto links go to the system's default handler,
 * and the rest are simply cancelled.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

using EvmeVio.Application;
using EvmeVio.Application.Actions;
using EvmeVio.Localization;
using EvmeVio.GUI.Style;
using EvmeVio.GUI.Style.Controls;
using EvmeVio.GUI.Style.Controls.Toolbar;
using EvmeVio.GUI.Controls.Actions;


namespace EvmeVio.GUI.Controls.MainFrame
{
  public class NewsView : ActionForm
	{
	  private System.Windows.Forms.WebBrowser _browser;
	  private System.ComponentModel.Container components = null;
	  private EvmeVioToolBar _toolbar;

	  public NewsView()
	  {
		InitializeComponent();
	  }

	  #region Public Methods

	  public override void SetActive()
	  {
		base.SetActive();
		string navigateTo = "http://127.0.0.1:" + EvmeVioApplication.Instance.HttpService.Port.ToString();
		navigateTo = navigateTo + "/getHomeInformation:";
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
		// The view's own page must pass, or the initial navigation would be cancelled as well.
		if(e.Url.OriginalString.Contains("/getHomeInformation:"))
		{
		  return;
		}
		if (e.Url.IsAbsoluteUri &&
		    (e.Url.Scheme == Uri.UriSchemeHttp || e.Url.Scheme == Uri.UriSchemeHttps || e.Url.Scheme == Uri.UriSchemeMailto))
		{
		  // Relative URLs and other schemes skip this launch but are still cancelled below.
		  Process.Start(e.Url.OriginalString);
		}
		e.Cancel = true;
	  }

	  protected override void Dispose( bool disposing )
	  {
		if(disposing && (components != null))
		{
		  components.Dispose();
		}
		base.Dispose( disposing );
	  }

		private void InitializeComponent()
		{
			this._browser = new System.Windows.Forms.WebBrowser();
			this._toolbar = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar();
			this.SuspendLayout();
			// 
			// _browser
			// 
			this._browser.Dock = System.Windows.Forms.DockStyle.Fill;
			this._browser.Location = new System.Drawing.Point(0, 60);
			this._browser.MinimumSize = new System.Drawing.Size(20, 20);
			this._browser.Name = "_browser";
			this._browser.Size = new System.Drawing.Size(802, 513);
			this._browser.TabIndex = 3;
			this._browser.Navigating += new System.Windows.Forms.WebBrowserNavigatingEventHandler(this._browser_Navigating);
			// 
			// _toolbar
			// 
			this._toolbar.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
			this._toolbar.Dock = System.Windows.Forms.DockStyle.Top;
			this._toolbar.DrawBackground = true;
			this._toolbar.DrawBottomLine = false;
			this._toolbar.Location = new System.Drawing.Point(0, 0);
			this._toolbar.Name = "_toolbar";
			this._toolbar.Size = new System.Drawing.Size(802, 60);
			this._toolbar.TabIndex = 2;
			// 
			// NewsView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.Controls.Add(this._browser);
			this.Controls.Add(this._toolbar);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.Name = "NewsView";
			this.Size = new System.Drawing.Size(802, 573);
			this.ResumeLayout(false);

		}
	}
}
