/*
 * Edits a table of load scheme rules shown in an embedded web page served by the application's
 * local HTTP service, converting between that page and XML. XML assigned to XmlData waits until
 * the page finishes loading, then is pushed in row by row through script calls. Imported files
 * take the same path. Reading XmlData walks the page's table cells back into a LoadSchemeTable
 * document, addressing every cell by position.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using EvmeVio.Application;
using EvmeVio.Application.Interfaces.PWCi;
using EvmeVio.GUI.Controls;
using EvmeVio.Localization;
using EvmeVio.GUI.Style.Controls.ActionBar;
using EvmeVio.GUI.Style.Controls.Toolbar;
using EvmeVio.GUI.Controls.Actions;
using System.Security.Permissions;
using System.Runtime.InteropServices;

namespace EvmeVio.Application.Interfaces.PWCi.Configuration
{
	/// <summary>
	/// Exposes the rule table as XML; once the page has loaded the getter rebuilds it from the
	/// page, before that it returns the stored value.
	/// </summary>
	internal interface IConfigDataGetter
	{

		string XmlData { get; }

	}

	/// <summary>
	/// COM visibility is needed because the form is handed to the page as its scripting object.
	/// </summary>
	[PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
	[ComVisibleAttribute(true)]
	public class LoadScheme : ActionForm, IConfigDataGetter
	{
		public LoadScheme()
		{
			InitializeComponent();
			_browser.ObjectForScripting = this;

            // These actions call page script, so they need a loaded document in the browser.
            _actionBar.AddAction(Localization.Application.UserConfig_PWCiAddNewLine, GUITools.GetImage("internal::icon_add_20_white", false), () => _browser.Document.InvokeScript("addRow"));
            _actionBar.AddAction(Localization.Application.UserConfig_PWCiDeleteMarkedLines, GUITools.GetImage("internal::icon_delete_20_white", false), () => _browser.Document.InvokeScript("deleteRows"));

            _labelHeadline.Text = Localization.Application.UserConfig_PWCiLoadSchemeTitle;
            _buttonImport.Text = Localization.Application.UserConfig_PWCiButtonImport;
            fileDlg.Filter = Localization.Application.UserConfig_PWCiFileFilterString;
            fileDlg.Title = Localization.Application.UserConfig_PWCiFileFilterString;
		}

		/// <summary>
		/// XML waiting to be loaded into the page; null until assigned.
		/// </summary>
		string _xmlData;
		/// <summary>
		/// Set once the page is filled; from then on the getter reads the page instead.
		/// </summary>
		bool _pageLoaded;

		/// <summary>
		/// With nothing stored and no document yet, the getter returns an empty LoadSchemeTable
		/// built by CollectData.
		/// </summary>
		public string XmlData
		{
			// Reading returns the current page contents once the page has loaded (the stored XML
			// before), while writing only stores XML to be loaded once the page has finished loading.
			get { return _pageLoaded || _xmlData == null ? CollectData() : _xmlData; }
			set { _xmlData = value; }
		}

		protected override void OnLoad(EventArgs e)
		{
			string url = "http://127.0.0.1:" + EvmeVioApplication.Instance.HttpService.Port.ToString();
			url += "/getPWCiFrame:loadScheme";
			_browser.Navigate(url);
			base.OnLoad(e);
		}

		private void _browser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
		{
			// The page is initialized before any rows are added, and the flag is set only after
			// the stored rows are in, which switches the getter to reading the page.
			_browser.Document.InvokeScript("init");
			if (_xmlData != null)
			{
				LoadFromXmlData(_xmlData);
			}
			_pageLoaded = true;
		}

		private void _buttonImport_Click(object sender, System.EventArgs e)
		{
			if (fileDlg.ShowDialog(this) == DialogResult.OK)
			{
				LoadFromFile(fileDlg.FileName);
			}
		}

		private void LoadFromXmlData(string xml)
		{
			XmlDocument doc = new XmlDocument();
			// Without a resolver, external DTDs and entities are not fetched.
			doc.XmlResolver = null;
			// Any exception is swallowed, so bad input leaves the table with whatever rows were
			// added before the failure.
			try
			{
				doc.LoadXml(xml);
				FillFromXmlDocument(doc);
			}
			catch (Exception)
			{
			}
		}

		private void LoadFromFile(string file)
		{
			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;
			try
			{
				doc.Load(file);
				FillFromXmlDocument(doc);
			}
			catch (Exception)
			{
			}
		}

		private void FillFromXmlDocument(XmlDocument doc)
		{
			// Each LoadSchemeDefinitions element anywhere in the document becomes one row, in
			// document order.
			XmlNodeList nodes = doc.GetElementsByTagName("LoadSchemeDefinitions");

			foreach (XmlElement el in nodes)
			{
				// Child nodes are read by position, so the scheme must come first and the gender
				// second, as CollectData writes them; missing attributes are passed as empty
				// strings.
				_browser.Document.InvokeScript("addRowWithData",
					new object[] {
                        el.ChildNodes[1].InnerText, //Gender
						el.GetAttribute("MinAge"),
						el.GetAttribute("MaxAge"),
						el.GetAttribute("MaxWeightUntrained"),
						el.GetAttribute("MaxWeightSomewhatTrained"),
						el.GetAttribute("MaxWeightModeratelyTrained"),
						el.GetAttribute("MaxWeightWellTrained"),
						el.GetAttribute("MaxWeightVeryWellTrained"),
						el.ChildNodes[0].InnerText //loadsheme
						}
				);
			}

		}

		string CollectData()
		{
			XmlDocument doc = new XmlDocument();
			XmlNode root = doc.AppendChild(doc.CreateElement("LoadSchemeTable"));
			if (_browser.Document != null)
			{
				HtmlElement table = _browser.Document.GetElementById("content");
				foreach (HtmlElement el in table.Children)
				{

					XmlElement definition = doc.CreateElement("LoadSchemeDefinitions");
					XmlElement scheme = doc.CreateElement("LoadScheme");
					// Cell 1 holds the gender, cells 2 and 3 the age range, cell 6 the scheme, and
					// cell 5 the five weight inputs at its child positions 0, 2, 4, 6 and 8.
					scheme.AppendChild(doc.CreateTextNode(el.Children[6].FirstChild.GetAttribute("value")));
					XmlElement gender = doc.CreateElement("Gender");
					gender.AppendChild(doc.CreateTextNode(el.Children[1].FirstChild.GetAttribute("value")));
					definition.SetAttribute("MaxWeightVeryWellTrained", el.Children[5].Children[8].GetAttribute("value"));
					definition.SetAttribute("MaxWeightWellTrained", el.Children[5].Children[6].GetAttribute("value"));
					definition.SetAttribute("MaxWeightModeratelyTrained", el.Children[5].Children[4].GetAttribute("value"));
					definition.SetAttribute("MaxWeightSomewhatTrained", el.Children[5].Children[2].GetAttribute("value"));
					definition.SetAttribute("MaxWeightUntrained", el.Children[5].Children[0].GetAttribute("value"));
					definition.SetAttribute("MaxAge", el.Children[3].FirstChild.GetAttribute("value"));
					definition.SetAttribute("MinAge", el.Children[2].FirstChild.GetAttribute("value"));
					// Scheme goes before gender because FillFromXmlDocument reads them back as
					// child nodes 0 and 1.
					definition.AppendChild(scheme);
					definition.AppendChild(gender);
					root.AppendChild(definition);
				}
			}

			using (StringWriter sw = new StringWriter())
			{
				doc.Save(sw);
				return sw.ToString();
			}
		}
		#region Dispose

		/// <summary> 
		/// Verwendete Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Designer components are released only on explicit disposal.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Designer-generierter Code

		private System.ComponentModel.IContainer components;
		private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar _toolBar;
		private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton _buttonImport;
		/// <summary>
		/// Hosts the rule table page; its DocumentCompleted handler loads the stored XML.
		/// </summary>
		private System.Windows.Forms.WebBrowser _browser;
		private System.Windows.Forms.Label _labelHeadline;
		private System.Windows.Forms.OpenFileDialog fileDlg;
		private EvmeVio.GUI.Style.Controls.ActionBar.EvmeVioActionBar _actionBar;

		/// <summary> 
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoadScheme));
			this._toolBar = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar();
			this._buttonImport = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
			this._labelHeadline = new System.Windows.Forms.Label();
			this._browser = new System.Windows.Forms.WebBrowser();
			this.fileDlg = new System.Windows.Forms.OpenFileDialog();
			this._actionBar = new EvmeVio.GUI.Style.Controls.ActionBar.EvmeVioActionBar();
			this._toolBar.SuspendLayout();
			this.SuspendLayout();
			// 
			// _toolBar
			// 
			this._toolBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this._toolBar.Controls.Add(this._buttonImport);
			this._toolBar.Controls.Add(this._labelHeadline);
			this._toolBar.DrawBottomLine = false;
			this._toolBar.Location = new System.Drawing.Point(0, 0);
			this._toolBar.Name = "_toolBar";
			this._toolBar.Size = new System.Drawing.Size(700, 60);
			this._toolBar.TabIndex = 20;
			// 
			// _buttonImport
			// 
			this._buttonImport.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Default;
			this._buttonImport.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._buttonImport.Image = ((System.Drawing.Image)(resources.GetObject("_buttonImport.Image")));
			this._buttonImport.ImageId = "icon_checkup";
			this._buttonImport.IsSelected = false;
			this._buttonImport.Location = new System.Drawing.Point(300, 0);
			this._buttonImport.Name = "_buttonImport";
			this._buttonImport.Size = new System.Drawing.Size(170, 40);
			this._buttonImport.TabIndex = 21;
			this._buttonImport.Text = "Daten importieren...";
			this._buttonImport.UseVisualStyleBackColor = true;
			this._buttonImport.Click += new System.EventHandler(this._buttonImport_Click);
			// 
			// _labelHeadline
			// 
			this._labelHeadline.AutoSize = true;
			this._labelHeadline.BackColor = System.Drawing.Color.Transparent;
			this._labelHeadline.Font = new System.Drawing.Font("Tahoma", 12F);
			this._labelHeadline.Location = new System.Drawing.Point(30, 10);
			this._labelHeadline.Name = "_labelHeadline";
			this._labelHeadline.Size = new System.Drawing.Size(236, 19);
			this._labelHeadline.TabIndex = 21;
			this._labelHeadline.Text = "PWCi Belastungsschemaauswahl";
			// 
			// _browser
			// 
			this._browser.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this._browser.Location = new System.Drawing.Point(60, 60);
			this._browser.MinimumSize = new System.Drawing.Size(20, 20);
			this._browser.Name = "_browser";
			this._browser.Size = new System.Drawing.Size(640, 440);
			this._browser.TabIndex = 22;
			this._browser.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this._browser_DocumentCompleted);
			// 
			// fileDlg
			// 
			this.fileDlg.Filter = "XML-Dateien|*.xml";
			this.fileDlg.Title = "Zielspulstabelle importieren";
			// 
			// _actionBar
			// 
			this._actionBar.Location = new System.Drawing.Point(0, 80);
			this._actionBar.Name = "_actionBar";
			this._actionBar.Size = new System.Drawing.Size(40, 200);
			this._actionBar.TabIndex = 26;
			// 
			// LoadScheme
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this._actionBar);
			this.Controls.Add(this._toolBar);
			this.Controls.Add(this._browser);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.Name = "LoadScheme";
			this.Size = new System.Drawing.Size(700, 500);
			this._toolBar.ResumeLayout(false);
			this._toolBar.PerformLayout();
			this.ResumeLayout(false);

		}

        #endregion
    }
}
