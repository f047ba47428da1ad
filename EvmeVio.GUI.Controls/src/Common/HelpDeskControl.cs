/*
 * Hosts a web browser that fills the control, with its context menu and drag-and-drop disabled.
 * Initialize loads the help desk start page. The internal methods navigate the same browser to the
 * add page or to the knowledge base, optionally with a search term appended to the query.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EvmeVio.GUI.Controls.Common
{
    public class HelpDeskControl : UserControl
    {
        private IContainer components;
        private WebBrowser _browser;

        public HelpDeskControl()
        {
            InitializeComponent();
        }

        public void Initialize()
        {
            _browser.Navigate("http://helpdesk.vendor.example");
        }

        internal void ShowTicket()
        {
            _browser.Navigate("http://helpdesk.vendor.example/index.php?a=add");
        }

        internal void ShowKnowledgebase()
        {
            _browser.Navigate("http://helpdesk.vendor.example/knowledgebase.php");
        }

        internal void ShowKnowledgebase(String search)
        {
            // The search text is appended to the query string exactly as given.
            _browser.Navigate("http://helpdesk.vendor.example/knowledgebase.php?search=" + search);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            _browser = new WebBrowser();
            SuspendLayout();
            _browser.AllowWebBrowserDrop = false;
            _browser.Dock = DockStyle.Fill;
            _browser.IsWebBrowserContextMenuEnabled = false;
            _browser.Location = new Point(0, 0);
            _browser.MinimumSize = new Size(20, 20);
            _browser.Name = "_browser";
            _browser.Size = new Size(892, 450);
            _browser.TabIndex = 0;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(_browser);
            Name = "HelpDeskControl";
            Size = new Size(892, 450);
            ResumeLayout(false);
        }
    }
}
