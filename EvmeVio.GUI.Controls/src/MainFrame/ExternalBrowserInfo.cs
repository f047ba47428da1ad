using System.Drawing;
using System.Resources;
using System.Windows.Forms;

using EvmeVio.Application;
using EvmeVio.Application.Actions;
using EvmeVio.GUI.Style;
using EvmeVio.GUI.Style.Controls;
using EvmeVio.GUI.Style.Controls.Toolbar;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.GUI.Controls.Actions;

namespace EvmeVio.GUI.Controls.MainFrame
{
  /// <summary>
  /// Shows a fixed URL in the built-in browser view; the address is taken at construction and
  /// loaded on each activation.
  /// </summary>
  public class ExternalBrowserInfo : ActionForm
	{
	  private string _navigateURL;
	  private InformationBrowserView _browser;
	  /// <summary>
	  /// Erforderliche Designervariable.
	  /// </summary>
	  private System.ComponentModel.Container components = null;

	  public ExternalBrowserInfo(string navigateURL)
		{
		  _navigateURL = navigateURL;

		  //
		  // Erforderlich für die Windows Form-Designerunterstützung.
		  //
		  InitializeComponent();
		}

	  #region Public Methods

	  public override void SetActive()
	  {
		// Navigates on every activation, so the page is reloaded each time the view comes to the
		// front, even though the control itself is kept.
		base.SetActive();
		_browser.ShowUrl(_navigateURL);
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
		this._browser = new EvmeVio.GUI.Controls.Common.InformationBrowserView();
		this.SuspendLayout();
		// 
		// _browser
		// 
		this._browser.Dock = System.Windows.Forms.DockStyle.Fill;
		this._browser.Location = new System.Drawing.Point(0, 0);
		this._browser.MinimumSize = new System.Drawing.Size(20, 20);
		this._browser.Name = "_browser";
		this._browser.Padding = new System.Windows.Forms.Padding(30);
		this._browser.Size = new System.Drawing.Size(802, 573);
		this._browser.TabIndex = 3;
		// 
		// ExternalBrowserInfo
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(144F, 144F);
		this.AutoScaleMode = AutoScaleMode.Dpi;
		this.Controls.Add(this._browser);
		this.Font = new System.Drawing.Font("Tahoma", 8.25F);
		this.Name = "ExternalBrowserInfo";
		this.Size = new System.Drawing.Size(802, 573);
		this.ResumeLayout(false);

	  }
	  #endregion
	}
}
