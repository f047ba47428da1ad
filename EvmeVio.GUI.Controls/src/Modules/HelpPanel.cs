/*
 * Shows HTML help pages in an embedded web browser. ShowHelp maps a help id to an .htm file, using
 * the language folder first and then the general help folder, and shows about:blank when no file
 * is found or navigation throws. Links with the scheme "external" are not opened in the panel;
 * they are passed to the operating system as https addresses.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Globalization;

namespace EvmeVio.GUI.Controls.Modules
{
	/// <summary>
	/// See <see cref="UserControl"/>.
	/// </summary>
	public class HelpPanel : UserControl
	{
		private string _helpId = "";
		public HelpPanel()
		{
			InitializeComponent();
			Initialize();
			this._browser.Navigated += new WebBrowserNavigatedEventHandler(_browser_Navigated);
            this._browser.Navigating += new WebBrowserNavigatingEventHandler(_browser_Navigating);
		}

        void _browser_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            // Cancelling stops the embedded browser. The scheme is swapped by keeping everything
            // after its name, so "external:rest" becomes "https:rest".
            if (e.Url.Scheme == "external")
            {
                e.Cancel = true;
                Process.Start("https" + e.Url.ToString().Substring(e.Url.Scheme.Length));
            }
        }
		
		public string HelpId
		{
			get { return _helpId; }
		}

        void _browser_Navigated(object sender, WebBrowserNavigatedEventArgs e)
        {
        }

		private void Initialize()
		{
			if (DesignMode) return;
		}

		public void ShowHelpFromUri(string uri)
		{
			if (!_browser.IsDisposed)
			{
				// This does not update _helpId, so a later ShowHelp with the last stored id does
				// nothing even though another page is shown.
				_browser.Navigate(uri);
			}
		}

		public void ShowHelp(string helpId)
		{
			// Repeating the current id does nothing. The id is stored before the file lookup, so
			// an id without a file is not looked up again until another id is shown.
			if (!_browser.IsDisposed && _helpId != helpId)
			{
				_helpId = helpId;
				string helpFile = ApplicationHelperTools.ProcessPath("$APPLICATION_PATH" + Path.DirectorySeparatorChar +"help"+ Path.DirectorySeparatorChar + GlobalizationManager.LanguageCode + Path.DirectorySeparatorChar + helpId + ".htm");
				// Falls back from help/<language code>/<id>.htm to help/<id>.htm.
				if (!File.Exists(helpFile))
					helpFile = ApplicationHelperTools.ProcessPath("$APPLICATION_PATH" + Path.DirectorySeparatorChar + "help" + Path.DirectorySeparatorChar + helpId + ".htm");

				if (File.Exists(helpFile))
				{
					try
					{
						// The local path becomes a file URL by turning directory separators into
						// forward slashes.
						_browser.Navigate("file://" + helpFile.Replace(Path.DirectorySeparatorChar, '/'));
					}
					catch (Exception)
					{
						_browser.Navigate("about:blank");
					}
				}
				else
					_browser.Navigate("about:blank");
			}
		}

		#region Component Designer generated code

		/// <summary>
		/// See <see cref="Control.Dispose"/>.
		/// </summary>
		/// <param name="disposing">See base class.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{ }
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Component Designer generated code

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private IContainer components;

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this._browser = new System.Windows.Forms.WebBrowser();
			this.SuspendLayout();
			// 
			// _browser
			// 
			this._browser.AllowWebBrowserDrop = false;
			this._browser.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
							| System.Windows.Forms.AnchorStyles.Left)
							| System.Windows.Forms.AnchorStyles.Right)));
			this._browser.IsWebBrowserContextMenuEnabled = false;
			this._browser.Location = new System.Drawing.Point(3, 3);
			this._browser.MinimumSize = new System.Drawing.Size(20, 20);
			this._browser.Name = "_browser";
			this._browser.Size = new System.Drawing.Size(678, 482);
			this._browser.TabIndex = 1;
			this._browser.WebBrowserShortcutsEnabled = false;
			// 
			// HelpPanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this._browser);
			this.Name = "HelpPanel";
			this.Size = new System.Drawing.Size(684, 488);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.WebBrowser _browser;
	}
}
