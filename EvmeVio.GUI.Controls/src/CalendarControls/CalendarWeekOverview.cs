/*
 * Shows one week as HTML, produced by the application's local HTTP service and displayed in an
 * embedded web browser. On load it picks a date, builds a request URL with that date and the
 * current user's name, and navigates the browser to it. A wait animation is laid over the
 * browser's area in the constructor. The Navigating and DocumentCompleted handlers switch that
 * animation and the wait cursor on and off while a page loads.
 */
using System;
using System.Windows.Forms;
using EvmeVio.GUI.Controls.Actions;
using EvmeVio.Localization;
using EvmeVio.Application;
using EvmeVio.Application.Calendar;
using EvmeVio.GUI.Controls.MainFrame;
using EvmeVio.Application.DataObjects;

namespace EvmeVio.GUI.Controls.CalendarControls
{
    /// <summary>
    /// EvmeVio week overview form which displays a whole week.
    /// </summary>
    public class CalendarWeekOverview : ActionForm
    {
        private Style.Controls.Toolbar.EvmeVioToolBar _evmeVioToolPanel;
        private System.Windows.Forms.WebBrowser _webBrowser;
        private System.ComponentModel.IContainer components;
        private EvmeVio.GUI.Controls.Common.WaitAnimation _waitAnimationContent;

        /// <summary>
        /// Constructor.
        /// </summary>
        public CalendarWeekOverview()
        {
            this.InitializeComponent();

            // The designer gives the overlay slightly different bounds than the browser, so they
            // are copied here after InitializeComponent to cover the browser exactly; BringToFront
            // keeps it above the browser in z-order.
            this._waitAnimationContent.Location = new System.Drawing.Point(this._webBrowser.Location.X, this._webBrowser.Location.Y);
            this._waitAnimationContent.Size = new System.Drawing.Size(this._webBrowser.Size.Width, this._webBrowser.Size.Height);
            this._waitAnimationContent.BringToFront();
        }

        protected override void OnLoad (EventArgs e)
        {
            base.OnLoad (e);

            // Shown before Navigate so the overlay is already up for the first request.
            this._waitAnimationContent.Visible = true;
            var date = DateTime.Now;
            // Falls back to DateTime.Now when CalendarManager.DateCache has no entry under the
            // "default" key.
            if(CalendarManager.DateCache.ContainsKey("default"))
            {
                date = CalendarManager.DateCache["default"];
            }

            User user = EvmeVioApplication.Instance.UserManager.GetCurrentUser();

            // The page comes from the loopback address on the port reported by the application's
            // HttpService.
            string host = "http://127.0.0.1:" + EvmeVioApplication.Instance.HttpService.Port;
            // The date is formatted with ToShortDateString, so it follows the current culture; in
            // a German culture 20 October 2014 becomes 20.10.2014.
            string url = string.Format("{0}/getWeekView:date={1},highlightUser={2},showHours=false", host, date.ToShortDateString(), user.Name);

            this._webBrowser.Navigate(url + ",file");
        }

        private void WebBrowserDocumentCompleted (object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // Counterpart of WebBrowserNavigating: once the page has loaded, the cursor and the
            // overlay are reset.
            this.Cursor = Cursors.Default;
            this._waitAnimationContent.Visible = false;
        }
        private void WebBrowserNavigating (object sender, WebBrowserNavigatingEventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            this._waitAnimationContent.Visible = true;
        }

        /// <summary>
        /// If disposing equals true, it disposes all resources held by all the managed objects that this component references.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit Dispose and only if it
            // exists; base.Dispose still runs in every case.
            if(disposing && components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        # region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._webBrowser = new System.Windows.Forms.WebBrowser();
            this._evmeVioToolPanel = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar();
            this._waitAnimationContent = new EvmeVio.GUI.Controls.Common.WaitAnimation();
            this.SuspendLayout();
            //
            // _webBrowser
            //
            this._webBrowser.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;
            this._webBrowser.Location = new System.Drawing.Point(60, 50);
            this._webBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this._webBrowser.Name = "_webBrowser";
            this._webBrowser.ScrollBarsEnabled = false;
            this._webBrowser.Size = new System.Drawing.Size(1140, 718);
            this._webBrowser.TabIndex = 0;
            this._webBrowser.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.WebBrowserDocumentCompleted);
            this._webBrowser.Navigating += new System.Windows.Forms.WebBrowserNavigatingEventHandler(this.WebBrowserNavigating);
            //
            // _evmeVioToolPanel
            //
            this._evmeVioToolPanel.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
            this._evmeVioToolPanel.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._evmeVioToolPanel.DrawBackground = true;
            this._evmeVioToolPanel.DrawBottomLine = false;
            this._evmeVioToolPanel.Location = new System.Drawing.Point(0, 0);
            this._evmeVioToolPanel.Name = "_evmeVioToolPanel";
            this._evmeVioToolPanel.Size = new System.Drawing.Size(1200, 50);
            this._evmeVioToolPanel.TabIndex = 10;
            //
            // _waitAnimationContent
            //
            this._waitAnimationContent.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right | AnchorStyles.Bottom;
            this._waitAnimationContent.Bordered = false;
            this._waitAnimationContent.IsSmallAnimation = false;
            this._waitAnimationContent.Location = new System.Drawing.Point(70, 50);
            this._waitAnimationContent.Name = "_waitAnimationContent";
            this._waitAnimationContent.Size = new System.Drawing.Size(1100, 720);
            this._waitAnimationContent.TabIndex = 42;
            this._waitAnimationContent.Text = "Wochenansicht wird erstellt...";
            this._waitAnimationContent.Visible = false;
            //
            // CalendarWeekOverview
            //
            this.AutoScaleMode = AutoScaleMode.None;
            this.AutoScroll = true;
            this.Controls.Add(this._waitAnimationContent);
            this.Controls.Add(this._evmeVioToolPanel);
            this.Controls.Add(this._webBrowser);
            this.Name = "CalendarWeekOverview";
            this.Size = new System.Drawing.Size(1200, 768);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
