/*
 * Help screen with a topic list on the left and an information browser on the right. OnLoad fills
 * the list from an embedded text resource for the current UI language, falling back to the German
 * resource. Selecting index 0 afterwards raises the selection handler, which shows the first
 * topic. The handler decodes "%3D;" to "=" in the target. Targets in square brackets open in the
 * external browser while a local placeholder page is shown. Any other target loads in the embedded
 * view.
 */
using System;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Windows.Forms;

using EvmeVio.Application;
using EvmeVio.Application.Actions;
using EvmeVio.Application.Tools.IniFiles;
using EvmeVio.Localization;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.GUI.Controls.Actions;
using EvmeVio.GUI.Style;
using EvmeVio.GUI.Style.Controls;
using EvmeVio.GUI.Style.Controls.ListBox;
using EvmeVio.GUI.Style.Controls.Toolbar;

namespace EvmeVio.GUI.Controls.MainFrame
{
	/// <summary>
	/// Zusammenfassung für HelpView.
	/// </summary>
	public class HelpView : ActionForm
	{
	  private VerticalControlSpace _spacer;
	  private EvmeVioListBox _menu;
	  private EvmeVioToolBar _toolbarLeft;
	  private EvmeVioToolBar _toolbarRight;
	  private Label _headline;
	  private InformationBrowserView _browser;
	  /// <summary>
	  /// Erforderliche Designervariable.
	  /// </summary>
	  private System.ComponentModel.Container components = null;

	  public HelpView()
		{
		  //
		  // Erforderlich für die Windows Form-Designerunterstützung.
		  //
		  InitializeComponent();
		}

	  protected override void OnLoad(EventArgs e)
		{
		  base.OnLoad (e);
		  if (EvmeVioApplication.Instance != null)
		  {
			// Example: culture en-US gives "HelpViewConfiguration_en.txt". The resource name is
			// resolved relative to this type's namespace.
			string resource = "HelpViewConfiguration_" + LocalizationProperties.CurrentCulture.TwoLetterISOLanguageName.ToLower() + ".txt";
			Stream stream = GetType().Assembly.GetManifestResourceStream(GetType(), resource);

			if (stream == null)
			{
			  resource = "HelpViewConfiguration_de.txt";
			  stream = GetType().Assembly.GetManifestResourceStream(GetType(), resource);
			}
			// If neither resource exists, the menu stays empty and nothing is selected.
			if (stream == null)
			{
			  return;
			}
			using (stream)
			{
			  IniFileParser parser = new IniFileParser(stream, null);
			  foreach (string[] elems in parser.GetList())
			  {
				// Lines with any other field count are skipped. The first field is unused, and the
				// second and third go into the list item; the handler reads the target from the
				// item's DataObject.
				if(elems.Length == 3)
				{
				  _menu.Items.Add(new SimpleTextListItem(elems[1], elems[2]));
				}
			  }
			}
			if (_menu.Items.Count > 0)
			{
			  // Setting the index raises SelectedIndexChanged, so the first topic is displayed at
			  // once.
			  _menu.SelectedIndex = 0;
			}
		  }
		}

	  #region Public Methods

	  public override void SetActive()
	  {
		base.SetActive();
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

	  private void _menu_SelectedIndexChanged(object sender, EventArgs e)
	  {
		if (_menu.SelectedItem == null)
		{
		  return;
		}
		// A null data object gives null here, and the handler then returns without navigating.
		string navigateTo = ((SimpleTextListItem) _menu.SelectedItem).DataObject?.ToString()?.Trim();
		if (navigateTo == null)
		{
		  return;
		}
		// Evtl. vorhanden REPLACE-BLOCK aus CONFIG-INI munteln
		if (navigateTo.Contains("%3D;"))
		{
		  // Example: "page.htm?x%3D;1" becomes "page.htm?x=1".
		  navigateTo = navigateTo.Replace("%3D;", "=");
		}
		
		if (navigateTo.StartsWith("[") && navigateTo.EndsWith("]")) 
		{
		  // Example: "[target]" is passed on as "target".
		  ApplicationHelperTools.ExternalBrowserNavigate(navigateTo.Substring(1, navigateTo.Length - 2));
		  _browser.ShowUrl("Help_external.htm");
		  return;
		}

		_browser.ShowUrl(navigateTo);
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
		this._spacer = new EvmeVio.GUI.Style.Controls.VerticalControlSpace();
		this._menu = new EvmeVio.GUI.Style.Controls.ListBox.EvmeVioListBox();
		this._toolbarLeft = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar();
		this._headline = new System.Windows.Forms.Label();
		this._toolbarRight = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar();
		_browser = new EvmeVio.GUI.Controls.Common.InformationBrowserView();
		this._toolbarLeft.SuspendLayout();
		this.SuspendLayout();
		// 
		// _spacer
		// 
		this._spacer.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
		  | AnchorStyles.Left)));
		this._spacer.Location = new System.Drawing.Point(250, 0);
		this._spacer.Name = "_spacer";
		this._spacer.Size = new System.Drawing.Size(10, 396);
		this._spacer.SpacerMode = EvmeVio.GUI.Style.Controls.SpacerMode.SpacerWhite;
		this._spacer.TabIndex = 50;
		this._spacer.Text = "_spacer";
		// 
		// _menu
		// 
		this._menu.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
		  | AnchorStyles.Left)));
		this._menu.BorderStyle = System.Windows.Forms.BorderStyle.None;
		this._menu.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
		this._menu.FocusOnMouseOver = false;
		this._menu.FormattingEnabled = true;
		this._menu.Location = new System.Drawing.Point(0, 60);
		this._menu.Name = "_menu";
		this._menu.Size = new System.Drawing.Size(250, 336);
		this._menu.TabIndex = 51;
		this._menu.SelectedIndexChanged += new System.EventHandler(this._menu_SelectedIndexChanged);
		// 
		// _toolbarLeft
		// 
		this._toolbarLeft.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
		this._toolbarLeft.Controls.Add(this._headline);
		this._toolbarLeft.DrawBackground = true;
		this._toolbarLeft.DrawBottomLine = true;
		this._toolbarLeft.Location = new System.Drawing.Point(0, 0);
		this._toolbarLeft.Name = "_toolbarLeft";
		this._toolbarLeft.Size = new System.Drawing.Size(250, 60);
		this._toolbarLeft.TabIndex = 52;
		// 
		// _headline
		// 
		this._headline.BackColor = System.Drawing.Color.Transparent;
		this._headline.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
		this._headline.Location = new System.Drawing.Point(10, 10);
		this._headline.Name = "_headline";
		this._headline.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
		this._headline.Size = new System.Drawing.Size(230, 41);
		this._headline.TabIndex = 1;
		this._headline.Text = "Hilfethemen:";
		this._headline.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// _toolbarRight
		// 
		this._toolbarRight.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
		  | AnchorStyles.Right)));
		this._toolbarRight.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
		this._toolbarRight.DrawBackground = true;
		this._toolbarRight.DrawBottomLine = false;
		this._toolbarRight.Location = new System.Drawing.Point(260, 0);
		this._toolbarRight.Name = "_toolbarRight";
		this._toolbarRight.Size = new System.Drawing.Size(540, 60);
		this._toolbarRight.TabIndex = 53;
		// 
		// _browser
		// 
		this._browser.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
		  | AnchorStyles.Left) 
		  | AnchorStyles.Right)));
		this._browser.Location = new System.Drawing.Point(260, 3);
		this._browser.Name = "_browser";
		this._browser.Padding = new System.Windows.Forms.Padding(30);
		this._browser.Size = new System.Drawing.Size(537, 390);
		this._browser.TabIndex = 54;
		// 
		// HelpView
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
		this.AutoScaleMode = AutoScaleMode.Dpi;
		this.BackColor = System.Drawing.Color.White;
		this.Controls.Add(this._browser);
		this.Controls.Add(this._toolbarRight);
		this.Controls.Add(this._toolbarLeft);
		this.Controls.Add(this._menu);
		this.Controls.Add(this._spacer);
		this.Font = new System.Drawing.Font("Tahoma", 8.25F);
		this.Name = "HelpView";
		this.Size = new System.Drawing.Size(800, 396);
		this._toolbarLeft.ResumeLayout(false);
		this.ResumeLayout(false);

	  }
	  #endregion

	}
}
