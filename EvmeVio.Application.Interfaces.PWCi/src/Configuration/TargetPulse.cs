/*
 * Hosts an embedded browser that shows a target pulse table page served by the application's own
 * local web server, and moves row data between that page and XML. Data comes in through the
 * XmlData setter and is pushed into the page once the document has finished loading. Data also
 * comes in through the import button, which reads an XML file. Data goes out through the XmlData
 * getter, which rebuilds a TargetPulseSelection document from the page's table cells. The page
 * must define the script functions init, addRow, deleteRows and addRowWithData, plus an element
 * with id "content", for these calls to work.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Xml;
using EvmeVio.Application;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.Actions;
using EvmeVio.GUI.Style.Controls.ActionBar;
using EvmeVio.GUI.Style.Controls.Toolbar;
using System.Windows.Forms;

namespace EvmeVio.Application.Interfaces.PWCi.Configuration
{
    /// <summary>
    /// UI for the Target Pulse Options
    /// </summary>
    [ComVisible(true), PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
    public class TargetPulse : ActionForm, IConfigDataGetter
    {
        #region Private Members

        /// <summary>
        /// XML handed in from outside. It is read into the page only when the document completes,
        /// and until then the getter returns it unchanged.
        /// </summary>
        private String _xmlData;
        /// <summary>
        /// Becomes true after init has run and any stored XML has been added. From then on the
        /// getter reads the page and ignores _xmlData.
        /// </summary>
        private bool _pageLoaded;

        private EvmeVioToolBar _toolBar;
        private Label _labelHeadline;
        private WebBrowser _browser;
        private EvmeVioToolbarButton _buttonImport;
        private OpenFileDialog fileDlg;
        private EvmeVioActionBar _actionBar;

        public String XmlData
        {
            // Example: XML set before the page loads comes back as the same string. XML set after
            // the page has loaded is stored but not returned, because CollectData reads the table
            // instead. A null _xmlData also makes the getter read the page.
            get { return _pageLoaded || _xmlData == null ? CollectData() : _xmlData; }
            set { _xmlData = value; }
        }

        #endregion Private Members

        #region Initialization

        public TargetPulse()
        {
            InitializeComponent();
            // Lets the page's script call public members of this form through window.external.
            _browser.ObjectForScripting = this;
            // Row add and delete are done by the page's script functions, so these names must
            // match the page.
            _actionBar.AddAction(Localization.Application.UserConfig_PWCiAddNewLine, GUITools.GetImage("internal::icon_add_20_white", false), (() => _browser.Document.InvokeScript("addRow")));
            _actionBar.AddAction(Localization.Application.UserConfig_PWCiDeleteMarkedLines, GUITools.GetImage("internal::icon_delete_20_white", false), (() => _browser.Document.InvokeScript("deleteRows")));

            // These localized texts replace the German defaults that InitializeComponent assigns.
            _labelHeadline.Text = Localization.Application.UserConfig_PWCiTargetPulseTitle;
            _buttonImport.Text = Localization.Application.UserConfig_PWCiButtonImport;
            fileDlg.Filter = Localization.Application.UserConfig_PWCiFileFilterString;
            fileDlg.Title = Localization.Application.UserConfig_PWCiFileFilterString;


        }

        #endregion Initialization

        #region overrides

        protected override void OnLoad(EventArgs e)
        {
            //if accessed, show Browserwindow
            string browserPath = "http://127.0.0.1:" + EvmeVioApplication.Instance.HttpService.Port.ToString();
            // The frame name after the colon selects the embedded page
            // "targetPulse_<language>.htm".
            browserPath += "/getPWCiFrame:targetPulse";
            // Navigation is asynchronous, so the table is not available here. Filling it with data
            // waits for _browser_DocumentCompleted.
            _browser.Navigate(browserPath);
            base.OnLoad(e);
        }

        #endregion overrides

        #region events

        /// <summary>
        /// Runs every time this event fires. If it fires again, init runs again and the stored XML
        /// is added again.
        /// </summary>
        private void _browser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            //load initial values
            _browser.Document.InvokeScript("init");
            //if data exists, load it (overrides initial vlaues)
            if (_xmlData != null)
                LoadFromXmlData(_xmlData);
            // Set even when the stored XML failed to load, because LoadFromXmlData swallows its
            // errors.
            _pageLoaded = true;
        }

        #endregion events

        #region Fill/collect Data

        //import button clicked
        private void _buttonImport_Click(object sender, EventArgs e)
        {
            // A cancelled dialog leaves the table unchanged.
            if (fileDlg.ShowDialog(this) == DialogResult.OK)
                LoadFromFile(fileDlg.FileName);
        }

        //fills the table with the data
        private void LoadFromXmlData(string xml)
        {
            var xmldoc = new XmlDocument();
            // No resolver, so external DTDs and entities in imported files are not fetched.
            xmldoc.XmlResolver = null;
            try
            {
                xmldoc.LoadXml(xml);
                // Any parse or script error is swallowed, leaving the table as it was.
                FillFromXmlDocument(xmldoc);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same as LoadFromXmlData but reads a file path. A missing file, unreadable file or
        /// invalid XML is ignored silently.
        /// </summary>
        private void LoadFromFile(string file)
        {
            var xmldoc = new XmlDocument();
            xmldoc.XmlResolver = null;
            try
            {
                xmldoc.Load(file);
                FillFromXmlDocument(xmldoc);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Passes data to javascript inteface
        /// </summary>
        private void FillFromXmlDocument(XmlDocument doc)
        {
            // Rows are appended, so importing a file adds to the existing rows rather than
            // replacing them.
            var nl = doc.GetElementsByTagName("TargetPulseRows");
            // Matches TargetPulseRows elements at any depth, not just under the root. An attribute
            // that is absent is passed as an empty string, because XmlElement.GetAttribute returns
            // "" for it.
            foreach (XmlElement node in nl)
            {
                // Argument order must match the script function's parameter order.
                _browser.Document.InvokeScript("addRowWithData",
                   new object[]
                                {
                                    node.GetAttribute("gender"),
                                    node.GetAttribute("minAge"),
                                    node.GetAttribute("maxAge"),
                                    node.GetAttribute("NeutralHeartRateMin"),
                                    node.GetAttribute("NeutralHeartRateMax"),
                                    node.GetAttribute("TargetPulseNoTraining"),
                                    node.GetAttribute("TargetPulseSomeTraining"),
                                    node.GetAttribute("TargetPulseModerateTraining"),
                                    node.GetAttribute("TargetPulseGoodTraining"),
                                    node.GetAttribute("TargetPulseVeryGoodTraining")
                                });
            }
        }

        /// <summary>
        /// Produces the layout that FillFromXmlDocument reads back: TargetPulseRows elements
        /// carrying the same attribute names under a TargetPulseSelection root. Because of this,
        /// output from the XmlData getter can be fed back in through the setter.
        /// </summary>
        private string CollectData()
        {
            var doc = new XmlDocument();
            XmlNode root = doc.AppendChild(doc.CreateElement("TargetPulseSelection"));
            // Before the page loads, an empty TargetPulseSelection root is still returned, so the
            // data keeps its type keyword.
            if (_browser.Document != null)
            {
                var table = _browser.Document.GetElementById("content");

                // Each child of "content" is one row; the cell indices below depend on the page's
                // markup, and the pulse inputs sit at even positions 0 to 8 of cell 7, with
                // separators between them.
                foreach (HtmlElement e in table.Children)
                {
                    // Attributes are written in the reverse order of the import argument list.
                    // This has no effect on import, which looks each attribute up by name.
                    XmlElement inner = doc.CreateElement("TargetPulseRows");
                    inner.SetAttribute("TargetPulseVeryGoodTraining", e.Children[7].Children[8].GetAttribute("value"));
                    inner.SetAttribute("TargetPulseGoodTraining", e.Children[7].Children[6].GetAttribute("value"));
                    inner.SetAttribute("TargetPulseModerateTraining", e.Children[7].Children[4].GetAttribute("value"));
                    inner.SetAttribute("TargetPulseSomeTraining", e.Children[7].Children[2].GetAttribute("value"));
                    inner.SetAttribute("TargetPulseNoTraining", e.Children[7].Children[0].GetAttribute("value"));
                    // Cells 1 to 5 each hold a single input as their first child. Cell 0 and cell
                    // 6 are not read.
                    inner.SetAttribute("NeutralHeartRateMax", e.Children[5].FirstChild.GetAttribute("value"));
                    inner.SetAttribute("NeutralHeartRateMin", e.Children[4].FirstChild.GetAttribute("value"));
                    inner.SetAttribute("maxAge", e.Children[3].FirstChild.GetAttribute("value"));
                    inner.SetAttribute("minAge", e.Children[2].FirstChild.GetAttribute("value"));
                    inner.SetAttribute("gender", e.Children[1].FirstChild.GetAttribute("value"));
                    root.AppendChild(inner);
                }
            }
            string result;
            using (StringWriter sw = new StringWriter())
            {
                // Saving through a StringWriter produces a UTF-16 XML declaration.
                doc.Save(sw);
                result = sw.ToString();
            }
            return result;
        }

        #endregion Fill/collect Data


        #region Designer generated Code

        /// <summary>
        /// Nothing ever assigns components, so only the base class disposal runs here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Creates the controls, sets their layout, and attaches the Click handler for import and
        /// the DocumentCompleted handler for the browser. Several of the texts set here are
        /// overwritten by the constructor afterwards.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TargetPulse));
            this._toolBar = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar();
            this._buttonImport = new GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
            this._labelHeadline = new System.Windows.Forms.Label();
            this._browser = new System.Windows.Forms.WebBrowser();
            this.fileDlg = new System.Windows.Forms.OpenFileDialog();
            this._actionBar = new global::EvmeVio.GUI.Style.Controls.ActionBar.EvmeVioActionBar();
            this._toolBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // _toolBar
            // 
            this._toolBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._toolBar.Controls.Add(this._buttonImport);
            this._toolBar.Controls.Add(this._labelHeadline);
            this._toolBar.DrawBackground = true;
            this._toolBar.DrawBottomLine = false;
            this._toolBar.Location = new System.Drawing.Point(0, 0);
            this._toolBar.Name = "_toolBar";
            this._toolBar.Size = new System.Drawing.Size(700, 60);
            this._toolBar.TabIndex = 0;
            // 
            // _buttonImport
            // 
            this._buttonImport.ButtonStyle = GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.OnlyIcons;
            this._buttonImport.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._buttonImport.Image = ((System.Drawing.Image)(resources.GetObject("_buttonImport.Image")));
            this._buttonImport.ImageId = "icon_checkup";
            this._buttonImport.IsSelected = false;
            this._buttonImport.Location = new System.Drawing.Point(280, 0);
            this._buttonImport.Name = "_buttonImport";
            this._buttonImport.Size = new System.Drawing.Size(168, 40);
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
            this._labelHeadline.Size = new System.Drawing.Size(193, 19);
            this._labelHeadline.TabIndex = 18;
            this._labelHeadline.Text = "PWCi Zielpulsbestimmung";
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
            this._browser.TabIndex = 19;
            this._browser.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this._browser_DocumentCompleted);
            // 
            // fileDlg
            // 
            this.fileDlg.Filter = "XML-Dateien|*.xml";
            this.fileDlg.Title = "Zielspulstabelle importieren";
            // 
            // _actionBar
            // 
            this._actionBar.DisplayStyle = global::EvmeVio.GUI.Style.Controls.ActionBar.EvmeVioActionBar.ActionBarDisplayStyle.Icons;
            this._actionBar.Location = new System.Drawing.Point(0, 80);
            this._actionBar.Name = "_actionBar";
            this._actionBar.Size = new System.Drawing.Size(40, 200);
            this._actionBar.TabIndex = 27;
            // 
            // TargetPulse
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._actionBar);
            this.Controls.Add(this._browser);
            this.Controls.Add(this._toolBar);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "TargetPulse";
            this.Size = new System.Drawing.Size(700, 500);
            this._toolBar.ResumeLayout(false);
            this._toolBar.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
