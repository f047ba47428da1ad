/*
 * Hosts an HTML table editor in a WebBrowser for rows of gender, age range, PWC range, evaluation
 * and faktor, and converts those rows to and from a TrainPulseTable XML string. OnLoad points the
 * browser at a page on the application's local HTTP service. When that page finishes loading, its
 * init script runs and any XML stored through XmlData is pushed in row by row. The action-bar
 * buttons call the page's addRow and deleteRows scripts, and the import button sends an XML file
 * through the same fill path.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using log4net;
using EvmeVio.Application;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.Actions;
using EvmeVio.GUI.Style.Controls.ActionBar;
using EvmeVio.GUI.Style.Controls.Toolbar;
using EvmeVio.Localization;
using EvmeVio.Application.Database;
using System.Security.Permissions;
using System.Runtime.InteropServices;
using EvmeVio.Application.Interfaces.PWCi;

namespace EvmeVio.Application.Interfaces.PWCi.Configuration {
	[PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
	[ComVisible(true)]
	public partial class PWCEvaluation : ActionForm, IConfigDataGetter { 
		/// <summary>
		/// Holds XML set before the page exists; it is replayed into the page on DocumentCompleted.
		/// </summary>
		private String _xmlData = null;
		private bool _pageLoaded;

		/// <summary>
		/// Reading rebuilds the XML from the page rows once the page has loaded; before that it
		/// returns the stored value.
		/// </summary>
		public String XmlData {
			get {
				// Example: if XML is set before load, a read returns that same string; after load,
				// or with nothing set, CollectData runs, which gives an empty TrainPulseTable root
				// while the browser has no document.
				return _pageLoaded || _xmlData == null ? CollectData() : _xmlData;
			}

			set {
				_xmlData = value;
			}
		}

		public PWCEvaluation() {
			InitializeComponent();
			
			// Lets page script call into this control; WebBrowser accepts only a COM-visible
			// object here, hence the ComVisible attribute on the class.
			_browser.ObjectForScripting = this;

			// ActionBar
			_actionBar.AddAction(EvmeVio.Localization.Application.UserConfig_PWCiAddNewLine, GUITools.GetImage("internal::icon_add_20_white", false), delegate {
				_browser.Document.InvokeScript("addRow");
			});

			_actionBar.AddAction(EvmeVio.Localization.Application.UserConfig_PWCiDeleteMarkedLines, GUITools.GetImage("internal::icon_delete_20_white", false), delegate {
				_browser.Document.InvokeScript("deleteRows");
			});

			// Toolbar
			_labelHeadline.Text = EvmeVio.Localization.Application.UserConfig_PWCiEvalTitle;
			_buttonImport.Text = EvmeVio.Localization.Application.UserConfig_PWCiButtonImport;

			fileDlg.Filter = EvmeVio.Localization.Application.UserConfig_PWCiFileFilterString;
			fileDlg.Title = EvmeVio.Localization.Application.UserConfig_PWCiFileFilterString;
		}

		protected override void OnLoad(EventArgs e) {
			String path = "http://127.0.0.1:" + EvmeVioApplication.Instance.HttpService.Port;
			path += @"/getPWCiFrame:pwcEvaluation";
			_browser.Navigate(path);
			
			base.OnLoad(e);
		}

		private void _buttonFinish_Click(object sender, EventArgs e) {
			OnActionFinished(ActionFormResult.Ok);
		}

		private void _browser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e) {
			_browser.Document.InvokeScript("init");
			if (_xmlData != null) {
				LoadFromXmlData(_xmlData);
			}
			// Set only after the stored rows are replayed, so XmlData keeps returning the stored
			// string until the page holds them.
			_pageLoaded = true;
		}

		private void _buttonImport_Click(object sender, EventArgs e) {
			if (fileDlg.ShowDialog(this) == DialogResult.OK) {
				LoadFromFile(fileDlg.FileName);
			}
		}

		private void LoadFromXmlData(String xml) {
			XmlDocument doc = new XmlDocument();
			// A null resolver keeps the parser from fetching external DTDs or entities; any parse
			// or script error below is swallowed, and rows already added stay in the page.
			doc.XmlResolver = null;
			try {
				doc.LoadXml(xml);
				FillFromXmlDocument(doc);
			} catch (Exception) {
			}
		}

		private void LoadFromFile(String file) {
			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;
			try {
				doc.Load(file);
				FillFromXmlDocument(doc);
			} catch (Exception) {
			}
		}

		private void FillFromXmlDocument(XmlDocument doc) {
			XmlNodeList list = doc.GetElementsByTagName("trainPulseRows");
			foreach (XmlElement node in list) {
				// The argument order must match the page's addRowWithData; the first child node is
				// read as gender, and a missing attribute is passed as an empty string.
				_browser.Document.InvokeScript("addRowWithData", new Object[] { node.ChildNodes[0].InnerText, node.GetAttribute("minAge"), node.GetAttribute("maxAge"), node.GetAttribute("minPWC"), node.GetAttribute("maxPWC"), node.GetAttribute("evaluation"), node.GetAttribute("faktor") });
			}
		}

		private String CollectData() {
			XmlDocument doc = new XmlDocument();

			// Root
			XmlNode root = (doc.AppendChild(doc.CreateElement("TrainPulseTable")));

			if (_browser.Document != null) {
				// Each child of the content element is one row; cells 1 to 7 hold gender, minAge,
				// maxAge, minPWC, maxPWC, evaluation and faktor in the order FillFromXmlDocument
				// sends them, and cell 0 is not read.
				foreach (HtmlElement node in _browser.Document.GetElementById("content").Children) {
					XmlElement rowElement = doc.CreateElement("trainPulseRows");

					XmlElement genderElement = doc.CreateElement("Gender");
					genderElement.AppendChild(doc.CreateTextNode(node.Children[1].FirstChild.GetAttribute("value")));

					rowElement.SetAttribute("maxAge", node.Children[3].FirstChild.GetAttribute("value"));
					rowElement.SetAttribute("minAge", node.Children[2].FirstChild.GetAttribute("value"));
					rowElement.SetAttribute("maxPWC", node.Children[5].FirstChild.GetAttribute("value"));
					rowElement.SetAttribute("minPWC", node.Children[4].FirstChild.GetAttribute("value"));
					rowElement.SetAttribute("evaluation", node.Children[6].FirstChild.GetAttribute("value"));
					rowElement.SetAttribute("faktor", node.Children[7].FirstChild.GetAttribute("value"));

					// Gender is appended as the row's only child, so ChildNodes[0] finds it when
					// this XML is loaded back.
					rowElement.AppendChild(genderElement);

					root.AppendChild(rowElement);
				}
			}

			using (StringWriter stringWriter = new StringWriter()) {
				doc.Save(stringWriter);
				return stringWriter.ToString();
			}
		}
	}
}
