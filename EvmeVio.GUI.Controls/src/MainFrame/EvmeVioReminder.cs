using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using log4net;
using EvmeVio.Application;
using EvmeVio.Application.Actions;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Reminder;
using EvmeVio.Application.Tools.WebServer;
using EvmeVio.Localization;
using EvmeVio.GUI.Controls.Actions;
using EvmeVio.GUI.Controls.Reminder;
using EvmeVio.GUI.Style;
using EvmeVio.GUI.Style.Controls;
using EvmeVio.GUI.Style.Controls.ListBox;
using EvmeVio.GUI.Style.Controls.Toolbar;
using EvmeVio.Application.Globalization;

namespace EvmeVio.GUI.Controls.MainFrame
{
    using Configuration = EvmeVio.Application.Reminder.Configuration;
  /// <summary>
  /// Zusammenfassung für EvmeVioReminder.
	/// </summary>
	public class EvmeVioReminder : System.Windows.Forms.UserControl 
	{
		private EvmeVio.Application.DataObjects.User _currentUser;
    /// <summary>
    /// Erforderliche Designervariable.
    /// </summary>
    private System.ComponentModel.Container components = null;
    private System.Windows.Forms.WebBrowser _browser;
    private System.Windows.Forms.Panel _panelSync;
    private System.Windows.Forms.Label _labelSync;
    private System.Windows.Forms.ProgressBar _progressBar;

		public EvmeVioReminder()
		{
			//
			// Erforderlich für die Windows Form-Designerunterstützung.
			//
      InitializeComponent();

      // Without an application instance the label keeps the text set in InitializeComponent.
      if (EvmeVioApplication.Instance != null)
      {
        _labelSync.Text = GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "HomeControl.Reminder.sync");
      }
		}

    public event EventHandler<ReminderAppointmentArrangedEventArgs> AppointmentArranged;

    private void _browser_Navigating(object sender, System.Windows.Forms.WebBrowserNavigatingEventArgs e)
    {
      string url = e.Url.ToString();

      if (url.StartsWith("action://"))
			{
				url = url.Substring(9);
				// The lower-casing makes the command name case-insensitive. Substring(12) assumes
				// exactly one separator character follows the name.
				if (url.ToLower().StartsWith("showjournal"))
				{
					// The link must carry at least four comma-separated values. A comma inside the
					// headline cuts the headline at that comma, because only the fourth part is
					// used.
					string[] para = url.Substring(12).Split(new Char[] {','});
					string reminderId = para[0];
					string customer = para[1];
					string itemType = para[2];
					string headline = para[3];
					ShowJournal(reminderId, customer, itemType, headline);
				}
				e.Cancel = true;
			}
    }

    private void ShowJournal(string id, string customer, string itemType, string headline)
    {
      ReminderJournalData rjd = new ReminderJournalData();
      rjd.Dock = DockStyle.Fill;
      rjd.CurrentUser = _currentUser;
      rjd.CurrentCustomer = customer;
      rjd.ReminderItemId = id;
      rjd.ReminderType = itemType;
      rjd.HeadlineText = headline;
      rjd.AppointmentArranged += ReminderJournalDataAppointmentArranged;
      // ReSync runs once ShowDialog returns and reloads the reminder page.
      EvmeVioUI.Instance.ShowDialog(rjd, headline, 800, 600, true, true);

      ReSync();
    }

    /// <summary>
    /// Passes category, customer and reminder item as the CreateAppointment action's arguments. If
    /// the result asks to switch to the calendar, the handler goes to the organization main menu.
    /// </summary>
    private static void ReminderJournalDataAppointmentArranged(object sender, ReminderAppointmentArrangedEventArgs e)
    {
      EvmeVioUI.Instance.RunAction("CreateAppointment", delegate(IAction action, ActionEventArgs result)
        {
          CreateAppointmentEventArgs args = result as CreateAppointmentEventArgs;
          if (args != null && args.SwitchToCalendar)
          {
            EvmeVioUI.Instance.GoToMainMenu("organization", null);
          }
        },
        new object[] {e.Category, e.Customer, e.ReminderItem });
    }

    public void ReSync()
    {
      // update=true reloads the current page instead of navigating again, so a user must already
      // be set.
      DoSyncPanel(_currentUser, true);
    }
    /// <summary>
    /// Matches DoSyncPanel's signature so UserLoggedIn can pass it to Invoke.
    /// </summary>
    private delegate void SyncPanelDelegate(User user, bool refresh);

    private void BrowserNavigated(object sender, WebBrowserNavigatedEventArgs e)
    {
			_panelSync.Visible = false;
			_browser.Visible = true;
    }

    public void UserLoggedIn(User user)
    {
      if (InvokeRequired)
      {
        // Invoke blocks until DoSyncPanel has run on the UI thread.
        Invoke(new SyncPanelDelegate(DoSyncPanel), user, false);
        return;
      }

      DoSyncPanel(user, false);
    }

    private void DoSyncPanel(User user, bool update = false)
    {      
      ReminderConfig config = Configuration.GetConfiguration(false);
      // The user is stored before the check, so a null user clears _currentUser even though
      // nothing is shown.
      _currentUser = user;
			if (_currentUser == null || !config.IsActive)
      {
        return;
      }

			_browser.Visible = false;
      _panelSync.Visible = true;
			if (update)
			{
				// The refresh path hides the panel straight away rather than waiting for
				// Navigated.
				_browser.Refresh(WebBrowserRefreshOption.Completely);
				_panelSync.Visible = false;
				_browser.Visible = true;
				return;
			}
			
      string navigateTo = "http://127.0.0.1:" + EvmeVioApplication.Instance.HttpService.Port.ToString();
			
      navigateTo = navigateTo + "/getReminderItems:" + _currentUser.Id + ",true";
      _browser.Navigate(navigateTo);
    }

		protected override void Dispose( bool disposing )
		{
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Vom Komponenten-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this._browser = new System.Windows.Forms.WebBrowser();
			this._panelSync = new System.Windows.Forms.Panel();
			this._labelSync = new System.Windows.Forms.Label();
			this._progressBar = new System.Windows.Forms.ProgressBar();
			this._panelSync.SuspendLayout();
			this.SuspendLayout();
			// 
			// _browser
			// 
			this._browser.AllowWebBrowserDrop = false;
			this._browser.Dock = System.Windows.Forms.DockStyle.Fill;
			this._browser.Location = new System.Drawing.Point(0, 0);
			this._browser.MinimumSize = new System.Drawing.Size(20, 20);
			this._browser.Name = "_browser";
			this._browser.Size = new System.Drawing.Size(614, 453);
			this._browser.TabIndex = 7;
			this._browser.WebBrowserShortcutsEnabled = false;
			this._browser.Navigating += new System.Windows.Forms.WebBrowserNavigatingEventHandler(this._browser_Navigating);
			this._browser.Navigated += new System.Windows.Forms.WebBrowserNavigatedEventHandler(this.BrowserNavigated);
			//
			// _panelSync
			//
			this._panelSync.Anchor = ((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this._panelSync.BackColor = System.Drawing.Color.Transparent;
			this._panelSync.Controls.Add(this._labelSync);
			this._panelSync.Controls.Add(this._progressBar);
			this._panelSync.Location = new System.Drawing.Point(188, 202);
			this._panelSync.Name = "_panelSync";
			this._panelSync.Size = new System.Drawing.Size(238, 48);
			this._panelSync.TabIndex = 8;
			this._panelSync.Visible = false;
			//
			// _labelSync
			//
			this._labelSync.AutoSize = true;
			this._labelSync.Location = new System.Drawing.Point(3, 9);
			this._labelSync.Name = "_labelSync";
			this._labelSync.Size = new System.Drawing.Size(171, 17);
			this._labelSync.TabIndex = 1;
			this._labelSync.Text = "Synchronisiere Aufgaben...";
			// 
			// _progressBar
			// 
			this._progressBar.Dock = System.Windows.Forms.DockStyle.Bottom;
			this._progressBar.Location = new System.Drawing.Point(0, 25);
			this._progressBar.MarqueeAnimationSpeed = 40;
			this._progressBar.Name = "_progressBar";
			this._progressBar.Size = new System.Drawing.Size(238, 23);
			this._progressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
			this._progressBar.TabIndex = 0;
			// 
			// EvmeVioReminder
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this._panelSync);
			this.Controls.Add(this._browser);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "EvmeVioReminder";
			this.Size = new System.Drawing.Size(614, 453);
			this._panelSync.ResumeLayout(false);
			this._panelSync.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
