/*
 * A panel that paints a frame from eight edge and corner images around a docked web browser, and
 * routes navigation requests. OnPaint draws the corners at fixed positions and tiles the edge
 * images between them, using clipping so the tiles never cover a corner. ShowUrl and the
 * Navigating handler both send "external" URLs to the system browser as https. ShowUrl opens
 * "about:" pages directly and resolves any other name under the application's help path.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.GUI.Controls.Properties;
using Math = System.Math;

namespace EvmeVio.GUI.Controls.Common
{
    public class InformationBrowserView : Panel
    {
        /// <summary>
        /// The eight frame pieces, loaded once in the constructor and drawn on every paint.
        /// </summary>
        private Image _bottomCenter;
        private Image _bottomLeft;
        private Image _bottomRight;
        private Image _middleLeft;
        private Image _middleRight;
        private Image _topCenter;
        private Image _topLeft;
        private Image _topRight;
        private IContainer components;
        private WebBrowser _browser;
    
        public InformationBrowserView()
        {
            InitializeComponent();
            // User painting with double buffering keeps the tiled frame from flickering, and
            // ResizeRedraw repaints the whole frame on every size change instead of only the newly
            // exposed part.
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            _topLeft = Resources.frame_top_left;
            _topRight = Resources.frame_top_right;
            _topCenter = Resources.frame_top__center;
            _middleLeft = Resources.frame_middle_left;
            _middleRight = Resources.frame_middle_right;
            _bottomLeft = Resources.frame_bottom_left;
            _bottomRight = Resources.frame_bottom_right;
            _bottomCenter = Resources.frame_bottom_center;
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            Graphics gdi = pe.Graphics;

            gdi.Clear(Color.White);

            // TOP LEFT EDGE
            gdi.DrawImage(_topLeft, 0, 0);
            // The clip stops the top tiles before the top-right corner. For example, with a width
            // of 300, a 20-pixel left corner, 10-pixel tiles and a 20-pixel right corner, tiles
            // start at 20, 30 and so on up to 290, and everything past 280 is cut off.
            gdi.SetClip(new Rectangle(0, 0, Width - _topRight.Width, Height));
            var updatedTop = _topLeft.Width;
            while (updatedTop < Width)
            {
                gdi.DrawImage(_topCenter, updatedTop, 0);
                updatedTop += _topCenter.Width;
            }

            gdi.ResetClip();
            gdi.DrawImage(_topRight, Width - _topRight.Width, 0);

            // The middle band lies between the tallest top piece and the tallest bottom piece.
            var top = Math.Max(Math.Max(_topLeft.Height, _topRight.Height), _topCenter.Height);
            var remainingHeight = Height - top - Math.Max(Math.Max(_bottomLeft.Height, _bottomRight.Height), _bottomCenter.Height);
            //  MIDDLE LEFT AND RIGHT EDGES
            gdi.SetClip(new Rectangle(0, top, Width, remainingHeight));
            var updatedMiddleLeft = top;
            // The loop runs down to the full height, but the clip set above keeps the side tiles
            // inside the middle band.
            while (updatedMiddleLeft <= Height)
            {
                gdi.DrawImage(_middleLeft, 0, updatedMiddleLeft);
                gdi.DrawImage(_middleRight, Width - _middleRight.Width, updatedMiddleLeft);
                updatedMiddleLeft += _middleLeft.Height;
            }
            
            gdi.ResetClip();
            gdi.DrawImage(_bottomLeft, 0, Height - _bottomLeft.Height);
            // Same clipping as the top row, so the bottom tiles stop where the bottom-right corner
            // starts.
            gdi.SetClip(new Rectangle(0, 0, Width - _bottomRight.Width, Height));
            var updated = _bottomLeft.Width;
            while (updated < Width)
            {
                gdi.DrawImage(_bottomCenter, updated, Height - _bottomCenter.Height);
                updated += _bottomCenter.Width;
            }

            gdi.ResetClip();
            gdi.DrawImage(_bottomRight, Width - _bottomRight.Width, Height - _bottomRight.Height);
    }

        public void ShowFile(string file)
        {
            _browser.Navigate("file://" + file);
        }

        public WebBrowser Browser
        {
            get { return _browser;  }
        }

        public string DocumentText
        {
            get { return _browser.DocumentText; }
            set { _browser.DocumentText = value; }
        }


        public HtmlDocument Document
        {
            get { return _browser.Document;  }
        }

        public void ShowUrl(string filename)
        {
            // Checked case-insensitively, unlike the scheme test in the Navigating handler.
            if (filename.ToLower().Contains("external://"))
            {
                CallExternalBrowser(filename);
                return;
            }

            if (filename.Contains("about:"))
            {
                _browser.Navigate(filename);
            }
            else
            {
                // Without an application instance the call does nothing.
                if (EvmeVioApplication.Instance != null)
                {
                    var directoryPath = ApplicationHelperTools.ProcessURLPath(Path.Combine(Path.Combine("$APPLICATION_URL", "help"),
                                                                              filename));
                    directoryPath = Localization.Tools.ConvertUnglobalizedURI(directoryPath);
                    _browser.Navigate(directoryPath);
                }
            }

        }

        /// <summary>
        /// Catches "external" links clicked inside the page, cancels the in-place navigation and
        /// opens them in the system browser instead.
        /// </summary>
        private void _browser_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            if (e.Url.Scheme == "external")
            {
                e.Cancel = true;
                CallExternalBrowser(e.Url.ToString());
            }
        }

      

        private static void CallExternalBrowser(string url)
        {
            // Replace acts on every occurrence of "external" in the string, not only on the
            // scheme.
            url = url.Replace("external", "https");
            Process.Start(url);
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
            _browser.Dock = DockStyle.Fill;
            _browser.Location = new Point(30, 30);
            _browser.Margin = new Padding(0);
            _browser.MinimumSize = new Size(20, 20);
            _browser.Name = "_browser";
            _browser.ScriptErrorsSuppressed = true;
            _browser.Size = new Size(140, 40);
            _browser.TabIndex = 0;
            _browser.Navigating += _browser_Navigating;
            Controls.Add(_browser);
            Padding = new Padding(30);
            ResumeLayout(false);
        }
    }

}
