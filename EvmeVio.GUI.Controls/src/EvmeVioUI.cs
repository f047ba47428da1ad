/*
 * Connects the application core to the main WinForms control. The private constructor, reached
 * only through Create, registers the GUI configuration pages. Create then attaches reminder
 * providers and the application, user-manager and interface events to static handlers, and those
 * handlers all go through the static Instance. Handlers and public Show* methods move work onto
 * the control's UI thread: InvokeSafe when nothing is returned, and a blocking Invoke when a
 * DialogResult or string must come back. Login state lives in _currentUser and CurrentState, which
 * the login and logoff handlers switch, and update offers end in a PrepareUpdate progress dialog
 * that OnUpdateAutoUpdaterFinished closes and disposes.
 */
using System;
using System.Windows.Forms;
using EvmeVio.Application.Actions;
using EvmeVio.Application.AutoUpdate;
using EvmeVio.Application.Dongle;
using EvmeVio.Application.Dongle.UserManagement;
using EvmeVio.GUI.Controls.Dialogs;
using System.Globalization;
using EvmeVio.Application;
using log4net;
using EvmeVio.Application.Tools;
using System.Drawing;
using EvmeVio.Application.DataObjects;
using System.Runtime.InteropServices;
using EvmeVio.Application.DPIAwarenessTools;
using EvmeVio.Application.Interfaces;
using EvmeVio.Application.Broker;
using EvmeVio.Application.Reminder;
using EvmeVio.Application.SyncServices;
using EvmeVio.GUI.Controls.Actions;
using EvmeVio.GUI.Controls.Check;
using EvmeVio.GUI.Controls.Configuration;
using EvmeVio.GUI.Controls.Configuration.BackOffice;
using EvmeVio.GUI.Controls.Configuration.BGF;
using EvmeVio.GUI.Controls.Configuration.Cockpit;
using EvmeVio.GUI.Controls.Configuration.CRMProgram;
using EvmeVio.GUI.Controls.Configuration.Email;
using EvmeVio.GUI.Controls.Configuration.Marketing;
using EvmeVio.GUI.Controls.Configuration.Networking;
using EvmeVio.GUI.Controls.Configuration.SyncServices;
using EvmeVio.GUI.Controls.Configuration.UserDefinedModules;
using EvmeVio.GUI.Controls.Cockpit;
using EvmeVio.GUI.Controls.Customer;
using EvmeVio.GUI.Controls.Help;
using EvmeVio.GUI.Controls.Modules;
using EvmeVio.GUI.Controls.Properties;
using EvmeVio.GUI.Controls.Reminder;
using EvmeVio.Application.Extensions;









using EvmeVio.Application.Interfaces.Thedex.Configuration;
using ConfigurationManager = EvmeVio.Application.Interfaces.Thedex.Configuration.ConfigurationManager;

using EvmeVioApplication = EvmeVio.Application.EvmeVioApplication;
using ApplicationSettings = EvmeVio.GUI.Controls.Properties.Settings;
using EvmeVio.Localization;

namespace EvmeVio.GUI.Controls
{
	using Application = EvmeVio.Localization.Application;

	/// <summary>
	/// Create must run before any event handler fires, because most static handlers dereference
	/// Instance without a null check.
	/// </summary>
	public class EvmeVioUI
	{
		/// <summary>
		/// Held in CurrentState. This class assigns only None (after logoff) and Main (after a
		/// login with a user). Check and Workout come only through the public setter.
		/// healtcareManager_DataReceived warns about incoming data unless the state is Check.
		/// </summary>
		public enum GUIState
		{
			None,
			Main,
			Check,
			Workout
		}

		private static readonly ILog Logger = LogManager.GetLogger(typeof(EvmeVioUI));

		/// <summary>
		/// Null while no user is logged in. UserManager_UserLoggedIn acts only when it is null, so
		/// a second login event with a user already recorded is ignored until DoUserLogedOff clears
		/// it.
		/// </summary>
		private static User _currentUser;

		public GUIState CurrentState { get; set; }
        /// <summary>
        /// Set by Create. The update flow checks it for null because TryAutoUpdate is static and
        /// can run without it; most other handlers do not check.
        /// </summary>
        public static EvmeVioUI Instance { get; private set; }
		/// <summary>
		/// Holds the progress dialog between Instance_OnUpdateAvailable and the
		/// OnUpdateAutoUpdaterFinished callback, which closes it, disposes it and sets this back to
		/// null.
		/// </summary>
		private static PrepareUpdate _updateDlg;
		/// <summary>
		/// Once set, every later update notification only records the version and returns. Nothing
		/// here resets it.
		/// </summary>
		private static bool _updateWasUserCancelled;
		/// <summary>
		/// Asks DPIAwarenessTools for the DPI on every read.
		/// </summary>
		public SizeF AutoScaleDimensions
		{
			get
			{
				return DPIAwarenessTools.GetDPI();
			}
		}

		/// <summary>
		/// Passes through to the controller singleton so callers can reach it through
		/// EvmeVioUI.Instance.
		/// </summary>
		public SummaryController SummaryController
		{
			get { return SummaryController.Instance; }
		}

		public CheckUpController CheckUpController
		{
			get { return CheckUpController.Instance; }
		}

		/// <summary>
		/// Reads and writes go straight to the hosted control, so a wait cursor set here affects
		/// only that control.
		/// </summary>
		public Cursor Cursor
		{
			get { return _appControl.Cursor; }
			set { _appControl.Cursor = value; }
		}

		/// <summary>
		/// The form that contains the control; it is null while the control is not yet on a form.
		/// </summary>
		public IWin32Window MainForm
		{
			get { return _appControl.ParentForm; }
		}

		/// <summary>
		/// Every UI operation ends here. It is also the target for each InvokeRequired check, which
		/// ties the marshalling to this control's thread.
		/// </summary>
		private readonly EvmeVioApplicationControl _appControl;

		/// <summary>
		/// Registers configuration pages by category key, and nothing at all when there is no
		/// application instance. The pages under "common", "organisation", "softwareinterfaces" and
		/// "checkup" are added unconditionally except for three groups: BGF needs content level 3
		/// or more, the calendar pages need enableCalendar, and the multi-user ConfigurationManager
		/// needs isMultiUser.
		/// </summary>
		private EvmeVioUI(EvmeVioApplicationControl appControl)
		{
			_appControl = appControl;

            //register GUI Configurations
			if (EvmeVioApplication.Instance != null)
			{
				EvmeVioApplication.Instance.Configuration.RegisterConfigurableElement("common", new EmailUserConfiguration());
				EvmeVioApplication.Instance.Configuration.RegisterConfigurableElement("common", new NetworkingConfiguration());
				EvmeVioApplication.Instance.Configuration.RegisterConfigurableElement("common", new CockpitConfiguration());
				EvmeVioApplication.Instance.Configuration.RegisterConfigurableElement("common", new MarketingConfiguration());
				// Level 3 or above registers the BGF page; level 2 does not.
				if (EvmeVioApplication.Instance.UserManager.ContentLevel >= 3)
				{
					EvmeVioApplication.Instance.Configuration.RegisterConfigurableElement("common", new BgfConfiguration());
				}

				// The nullable cast turns a null enableCalendar entry into null bool?, which is
				// not equal to true, so the calendar pages are skipped instead of an exception
				// being thrown.
				if ((bool?)EvmeVioApplication.Instance["enableCalendar"] == true)
				{
					EvmeVioApplication.Instance.Configuration.RegisterConfigurableElement("organisation", new Configuration.Calendar.CalendarConfiguration());
                    EvmeVioApplication.Instance.Configuration.RegisterConfigurableElement("organisation", new Configuration.Calendar.AppointmentCategoryConfiguration());
					EvmeVioApplication.Instance.Configuration.RegisterConfigurableElement("organisation", new Configuration.Calendar.WorkShiftCategoryConfiguration());
                    EvmeVioApplication.Instance.Configuration.RegisterConfigurableElement("organisation", new Configuration.Calendar.ResourcesConfiguration());
                    EvmeVioApplication.Instance.Configuration.RegisterConfigurableElement("organisation", new Configuration.Calendar.AppointmentResultConfigurationHook());
				}

				EvmeVioApplication.Instance.Configuration.RegisterConfigurableElement("organisation", new CRMProgramConfigurationHandler());

				EvmeVioApplication.Instance.Configuration.RegisterConfigurableElement("softwareinterfaces", new SyncServiceConfigurationControl());

                // This casts to a non-nullable bool, so isMultiUser must hold a boxed bool;
                // unboxing a null entry throws.
                if ((bool)EvmeVioApplication.Instance["isMultiUser"])
				    EvmeVioApplication.Instance.Configuration.RegisterConfigurableElement("softwareinterfaces", new ConfigurationManager());

				EvmeVioApplication.Instance.Configuration.RegisterConfigurableElement("checkup", new UserModulesConfiguration());
			}
		}

		/// <summary>
		/// Returns true whenever the check reports a version with a major part other than 0,
		/// whether or not the user accepts and whether or not the update then runs. Returns false
		/// only for major 0. In both cases UpdateManager.VersionOfAvailableUpdate is updated first.
		/// </summary>
		public static bool TryAutoUpdate()
		{
			Version newVersion = UpdateManager.CheckForUpdate();
			// Major 0 is treated as no update: the stored version is set to empty and false is
			// returned.
			if (newVersion.Major == 0)
			{
				UpdateManager.VersionOfAvailableUpdate = string.Empty;
				return false;
			}

			Version currentVersion = ApplicationHelperTools.GetVersion();
			UpdateManager.VersionOfAvailableUpdate = newVersion.ToString();

			// With no current team member, both canUpdate and isActive become true, so the
			// question is always offered; with a member, either the CanUpdate right or the Administrator
			// state (the dongle user) alone is enough.
			ITeamMember teamMember = EvmeVioApplication.Instance.UserManager.GetCurrentTeamMember(false);
			bool canUpdate = teamMember == null || teamMember.UserRights.CanUpdate;
			bool isActive = teamMember == null || teamMember.UserState == UserState.Administrator;

			// On Yes, Instance_OnUpdateAvailable runs. When Instance is set it asks its own update
			// question again, so the user answers twice.
			if ((canUpdate || isActive) && DialogQuestion.Show(null, string.Format(Application.UpdateAfterErrorQuestion, currentVersion, newVersion), true) == DialogResult.Yes)
			{
				Instance_OnUpdateAvailable(currentVersion, newVersion);
			}

			return true;
		}

		public void ShowTutorial(string tutorialId)
		{
			MessageBox.Show("Es würde das Tutorial "+ tutorialId+" gezeigt");
		}

		/// <summary>
		/// With an application instance, this registers three reminder providers, subscribes to
		/// user-manager and application events, prepares the reminder cache, hooks the
		/// HealthcareManager interface and pushes the initial online state. It ends in the
		/// logged-off state. Without an instance, only Instance is set.
		/// </summary>
		internal static void Create(EvmeVioApplicationControl appControl)
		{
            Instance = new EvmeVioUI(appControl);
			if (EvmeVioApplication.Instance != null)
			{
				//register reminder
				EvmeVioApplication.Instance.Reminder.RegisterReminderProvider(new CheckReminderProvider());
				EvmeVioApplication.Instance.Reminder.RegisterReminderProvider(new CustomerReminderProvider());
				EvmeVioApplication.Instance.Reminder.RegisterReminderProvider(new EvmeVioChatReminderProvider());

				EvmeVioApplication.Instance.UserManager.UserLoggedOff += UserManager_UserLoggedOff;
				// The login handler takes no parameters, so a lambda adapts it to the event
				// signature.
				EvmeVioApplication.Instance.UserManager.UserLoggedIn += (s, e) =>
					UserManager_UserLoggedIn();
				EvmeVioApplication.Instance.UserManager.DonglePlugged += UserManager_DonglePlugged;
				EvmeVioApplication.Instance.UserManager.DongleUnplugged += UserManager_DongleUnplugged;

				EvmeVioApplication.Instance.PasswordRequired += Instance_PasswordRequired;
				EvmeVioApplication.Instance.QuitSignal += Instance_QuitSignal;
				// The category key here is read from CommonConfig rather than written as a fixed
				// string.
				EvmeVioApplication.Instance.Configuration.RegisterConfigurableElement(EvmeVioApplication.Instance.Configuration.CommonConfig.ModuleConfigurationCategory, new CheckTemplateConfiguration());

				EvmeVioApplication.Instance.ShowReminderApplicationChanged += Instance_ShowReminderApplicationChanged;
				EvmeVioApplication.Instance.OnlineStateChanged += Instance_OnlineStateChanged;
				EvmeVioApplication.Instance.StatusBarIconChanged += Instance_StatusBarIconChanged;
				EvmeVioApplication.Instance.StatusBarTextChanged += Instance_StatusBartextChanges;
				EvmeVioApplication.Instance.OnUpdateAvailable += Instance_OnUpdateAvailable;

				EvmeVioApplication.Instance.Configuration.RegisterConfigurableElement("BackOffice", new BackOfficeConfigurationControl());
				EvmeVioApplication.Instance.OnAlert += Instance_OnAlert;

                // Add reminder cache before interfaces creation, because files are sends to the HM
                // if the interface is not created properly, the reminder items are not loaded to the UI
                if (!EvmeVioApplication.Instance.Reminder.TeamSyncEnabled)
                    EvmeVioApplication.Instance.Reminder.CreateReminderCache(true);

				// Failures while looking up interfaces are logged and do not stop Create. Without
				// the subscription, incoming health data produces no warning.
				try
				{
					if (EvmeVioApplication.Instance.Interfaces.InterfacesAvailable)
					{
						if (EvmeVioApplication.Instance.Interfaces.IsInterfaceAvailable("HealthcareManager"))
						{ 
							EvmeVioApplication.Instance.Interfaces.GetInterface("HealthcareManager").DataReceived += healtcareManager_DataReceived;
						}
					}
				}
				catch (Exception ex)
				{
					Logger.Error(ex);
				}

				// Pushes the current online status once, so the status bar has a value before any
				// OnlineStateChanged event arrives.
				Instance.PerformStatusInfoChange(Instance, new StateInfoEventArgs(StatusInfoType.OnlineState, EvmeVioApplication.Instance.OnlineStatus));
				// The null-conditional skips the icon refresh while no MCSyncService instance
				// exists.
				MCSyncService.Instance?.RefreshStatusBarIcon();
				

				// Startup finishes logged off: user cleared, state None, no-user view shown. A
				// later UserLoggedIn event switches to Main.
				DoUserLogedOff();
			}
		}

		/// <summary>
		/// Forwarded without marshalling, so ShowAlert runs on whichever thread raised OnAlert.
		/// </summary>
		private static void Instance_OnAlert(object sender, AlertType alert, string description)
		{
			Instance._appControl.ShowAlert(alert, description);
		}

		/// <summary>
		/// Steps, in order: record the version, return if the user declined earlier, ask, collect
		/// the names of installed security products, ask again if any were found, show the quit
		/// notice, then start the updater download while the progress dialog is modal. Only a No at
		/// the first question sets _updateWasUserCancelled. A No at the security question returns
		/// without setting it, so the next notification asks again.
		/// </summary>
		private static void Instance_OnUpdateAvailable(Version current, Version newVersion)
		{
			// diese Meldung sollte nur einmal je Sitzung kommen. Wenn der Benutzer das Update einmal abbricht, ist das ok.
			// eine neue Sitzung wird immer erzwungen.			
			UpdateManager.VersionOfAvailableUpdate = newVersion.ToString();
			if (_updateWasUserCancelled) return;

			// With no Instance the first question is skipped and the flow goes on as if the answer
			// were Yes.
			if(Instance == null || Instance.ShowQuestion(string.Format(Application.EvmeVioUI_UpdateMessageLine1, current, newVersion)+"\n\n"+Application.EvmeVioUI_UpdateMessageLine2) == DialogResult.Yes)
			{
				string antiVirus, firewall, antiSpyware;
				// Each lookup reads displayName for one product category. If any of the three
				// throws, all three are read again through the XP variant. If that also fails, all
				// three are null and no security notice is shown.
				try
				{
					antiSpyware = SecuritySoftwareDetector.GetAntiVirusInfo("AntiSpywareProduct")["displayName"];
					antiVirus = SecuritySoftwareDetector.GetAntiVirusInfo("AntiVirusProduct")["displayName"];
					firewall = SecuritySoftwareDetector.GetAntiVirusInfo("FirewallProduct")["displayName"];
				}
				catch (Exception)
				{
					// if failed, try the XP version
					try
					{
						antiSpyware = SecuritySoftwareDetector.GetAntiVirusInfoXP("AntiSpywareProduct")["displayName"];
						antiVirus = SecuritySoftwareDetector.GetAntiVirusInfoXP("AntiVirusProduct")["displayName"];
						firewall = SecuritySoftwareDetector.GetAntiVirusInfoXP("FirewallProduct")["displayName"];
					}
					catch (Exception xpex)
					{
						Logger.Error(xpex);
						antiVirus = null;
						firewall = null;
						antiSpyware = null;
					}
				}

				// Two built-in product names are removed with a case-sensitive Replace, then
				// spaces and commas are trimmed. A value that names only those products, say one
				// built-in name followed by a comma, ends up empty and does not trigger the
				// notice.
				if (!string.IsNullOrEmpty(antiVirus))
				{
					antiVirus = antiVirus.Replace("Microsoft Security Essentials", string.Empty).Replace("Windows Defender", string.Empty).Trim().Trim(",".ToCharArray());
				}
				if (!string.IsNullOrEmpty(firewall))
				{
					firewall = firewall.Replace("Microsoft Security Essentials", string.Empty).Replace("Windows Defender", string.Empty).Trim().Trim(",".ToCharArray());
				}
				if (!string.IsNullOrEmpty(antiSpyware))
				{
					antiSpyware = antiSpyware.Replace("Microsoft Security Essentials", string.Empty).Replace("Windows Defender", string.Empty).Trim().Trim(",".ToCharArray());
				}

				// The format arguments are passed in the order antivirus, antispyware, firewall,
				// with null replaced by an empty string; the resource strings decide where each
				// one appears.
				if (!string.IsNullOrEmpty(antiSpyware) || !string.IsNullOrEmpty(antiVirus) || !string.IsNullOrEmpty(firewall))
				{
					var message = string.Format(Application.Updater_ScanMessage1 + "\r\n\r\n" + Application.Updater_Antivirus + "\r\n" + Application.Updater_Antispy + "\r\n" +
					                            Application.Updater_Firewall + "\n\r\n\r" + Application.Updater_ScanMessage2 + "\r\n\r\n" + Application.Updater_ScanMessage3, antiVirus ?? String.Empty, antiSpyware ?? String.Empty, firewall ?? String.Empty);

					// Without an Instance this returns, so when no UI exists, finding any security
					// product stops the update.
					if (Instance == null || Instance.ShowQuestion(message) == DialogResult.No)
						return;
				}

				// The confirm result is not examined; the update continues after the call returns.
				if (Instance != null) Instance.ShowConfirm(null, Application.EvmeVioUI_UpdateQuitSoftwareDescription);

				try
				{
					// The dialog is created first so that its UpdateProgress can be passed as the
					// progress callback. ShowDialog then blocks here until the dialog closes,
					// which OnUpdateAutoUpdaterFinished does.
					_updateDlg = new PrepareUpdate {NewVersion = newVersion, CurrentVersion = current};
					UpdateManager.UpdateAutoUpdater(OnUpdateAutoUpdaterFinished, _updateDlg.UpdateProgress);
					_updateDlg.ShowDialog();
				}
				catch (Exception ex)
				{
					// With a UI the failure becomes a warning showing the exception message;
					// without one it is rethrown to the caller.
					if (Instance != null)
						Instance.ShowWarning(Application.EvmeVioUI_UpdateFail, ex.Message);
					else
						throw ex;
				}
			}
			else _updateWasUserCancelled = true;
		}

		/// <summary>
		/// Expects Instance and _updateDlg to be set. A null filename is handled as a failure and
		/// only shows a warning. Otherwise RunUpdate receives the two versions stored on the
		/// dialog, which is why the dialog is read before Dispose. Setting the field to null lets a
		/// later update create a fresh dialog.
		/// </summary>
		private static void OnUpdateAutoUpdaterFinished(string filename)
		{
			_updateDlg.Close();

			if (filename == null)
			{
				Instance.ShowWarning(Application.EvmeVioUI_UpdateFail, Application.EvmeVioUI_UpdateFail2);
			}
			else
			{
				UpdateManager.RunUpdate(_updateDlg.CurrentVersion, _updateDlg.NewVersion, filename);
			}

			_updateDlg.Dispose();
			_updateDlg = null;
		}

		/// <summary>
		/// Wraps the text as a Text status entry for the control.
		/// </summary>
		private static void Instance_StatusBartextChanges(object sender, string text)
		{
			Instance.PerformStatusInfoChange(Instance, new StateInfoEventArgs(StatusInfoType.Text, text));
		}

		/// <summary>
		/// Wraps text, id and icon into one IconText status entry.
		/// </summary>
		private static void Instance_StatusBarIconChanged(object sender, string text, string id, Image icon)
		{
			Instance.PerformStatusInfoChange(Instance, new StateInfoEventArgs(StatusInfoType.IconText, text, id, icon));
		}

		/// <summary>
		/// Passes the flag to the control with no thread marshalling.
		/// </summary>
		private static void Instance_ShowReminderApplicationChanged(object sender, bool show)
		{
			Instance._appControl.ConfigureReminder(show);
		}

		/// <summary>
		/// Updates both the status-bar entry and the control's own online indicator, in that order.
		/// </summary>
		private static void Instance_OnlineStateChanged(object sender, global::EvmeVio.Application.Tools.OnlineObserver.OnlineStatus onlineStatus)
		{
			Instance.PerformStatusInfoChange(Instance, new StateInfoEventArgs(StatusInfoType.OnlineState, onlineStatus));
			Instance._appControl.SetOnlineState(onlineStatus);
		}

		public static void InitFinished()
		{
		}

		/// <summary>
		/// When raised off the UI thread, the unplug work is handed to the UI thread through
		/// InvokeSafe.
		/// </summary>
		private static void UserManager_DongleUnplugged(object sender, EventArgs e)
		{
			if (Instance._appControl.InvokeRequired)
			{
				Instance._appControl.InvokeSafe(DoSetDongleUnplugged);
			}
			else
			{
				DoSetDongleUnplugged();
			}
		}

		/// <summary>
		/// Unlike unplugging, plugging uses a blocking Invoke. An exception while setting the
		/// plugged state on the UI thread is logged, shown as a critical error and then ends the
		/// application through the quit signal, which Instance_QuitSignal turns into
		/// Application.Exit. On the UI thread itself, exceptions go to the caller.
		/// </summary>
		private static void UserManager_DonglePlugged(object sender, EventArgs e)
		{
			if (Instance._appControl.InvokeRequired)
			{
				try
				{
					Instance._appControl.Invoke(new Action(DoSetDonglePlugged));
				}
				catch (Exception ex)
				{
					Logger.Error(ex);
					Instance.ShowError(Application.EvmeVioUI_CriticalError, ex.ToString(), ex);
					EvmeVioApplication.SendQuitSignal();
				}
			}
			else
			{
				DoSetDonglePlugged();
			}
		}

		/// <summary>
		/// Re-enters itself on the UI thread when needed. There it fetches the current user, passes
		/// it to SetUser and, if a user exists, shows the login text and dongle information, sets
		/// state Main and turns update checks on.
		/// </summary>
		private static void UserManager_UserLoggedIn()
		{
			if (Instance._appControl.InvokeRequired)
			{
				Instance._appControl.InvokeSafe(UserManager_UserLoggedIn);
			}
			else
			{
				if (_currentUser == null)
				{
					_currentUser = EvmeVioApplication.Instance.UserManager.GetCurrentUser();

					// Runs even when GetCurrentUser returned null. SetUser(null) is then called
					// and _currentUser stays null, so the next login event tries again.
					DoHideNoUserDialog();

					if (_currentUser != null)
					{
						Instance.PerformStatusInfoChange(Instance, new StateInfoEventArgs(StatusInfoType.Text, String.Format(Application.EvmeVioUI_LoginMessage, _currentUser.Name)));
						Instance.PerformStatusInfoChange(Instance, new StateInfoEventArgs(StatusInfoType.Dongle, EvmeVioApplication.Instance.Configuration.CommonConfig.DongleConfig.Type, EvmeVioApplication.Instance.UserManager.DongleDescriptionString));

						Instance.CurrentState = GUIState.Main;
						EvmeVioApplication.Instance.EnableUpdateCheck = true;
					}
				}
			}
		}

		/// <summary>
		/// Clears the login state first, then turns update checks off.
		/// </summary>
		private static void UserManager_UserLoggedOff(object sender, EventArgs e)
		{
			DoUserLogedOff();
			EvmeVioApplication.Instance.EnableUpdateCheck = false;
		}

		private static void DoSetDonglePlugged()
		{
			Instance._appControl.SetDonglePlugged();
		}

		private static void DoSetDongleUnplugged()
		{
			Instance._appControl.SetDongleUnplugged();
		}

		/// <summary>
		/// Shared by the logoff event and Create. It clears the user, writes the no-login text into
		/// both the Text and the Dongle status entries (with DongleType.None), sets state None, and
		/// only then shows the no-user view on the UI thread. The status changes happen on the
		/// calling thread.
		/// </summary>
		private static void DoUserLogedOff()
		{
			_currentUser = null;
			Instance.PerformStatusInfoChange(Instance, new StateInfoEventArgs(StatusInfoType.Text, Application.EvmeVioUI_NoLoginMessage));
			Instance.PerformStatusInfoChange(Instance, new StateInfoEventArgs(StatusInfoType.Dongle, DongleType.None, Application.EvmeVioUI_NoLoginMessage));

			Instance.CurrentState = GUIState.None;

			if (Instance._appControl.InvokeRequired)
			{
				Instance._appControl.InvokeSafe(DoShowNoUserDialog);
			}
			else
			{
				DoShowNoUserDialog();
			}
		}

		private static void DoHideNoUserDialog()
		{
			Instance.SetUser(_currentUser);
		}

		/// <summary>
		/// Aborts any running action before SetUser(null). A failed abort is logged and does not
		/// prevent the view change.
		/// </summary>
		private static void DoShowNoUserDialog()
		{
			try
			{
				EvmeVioApplication.Instance.Actions.AbortCurrentAction();
			}
			catch(Exception ex)
			{
				Logger.Error(ex);
			}

			Instance.SetUser(null);
		}

		/// <summary>
		/// Ends the WinForms message loops; any exception from Exit is discarded.
		/// </summary>
		private static void Instance_QuitSignal(object sender, EventArgs args)
		{
			try
			{
				System.Windows.Forms.Application.Exit();
			}
			catch
			{
			}
		}

		/// <summary>
		/// Hands the QueryEventArgs to the control's PasswordRequired on the UI thread.
		/// </summary>
		private static void Instance_PasswordRequired(object sender, QueryEventArgs args)
		{
			if (Instance._appControl.InvokeRequired)
			{
				Instance._appControl.InvokeSafe(() => DoPasswordRequired(args));
			}
			else
			{
				DoPasswordRequired(args);
			}
		}

		private static void DoPasswordRequired(QueryEventArgs args)
		{
			Instance._appControl.PasswordRequired(args);
		}

		/// <summary>
		/// Enables or disables the sub-menu and the main menu together.
		/// </summary>
		public void SetMenusEnabled(bool enabled)
		{
			_appControl.SubMenu.Enabled = enabled;
			_appControl.MainMenu.Enabled = enabled;
		}

		/// <summary>
		/// Only notifies the user manager; no UI work is done here.
		/// </summary>
		public void Activate()
		{
			EvmeVioApplication.Instance.UserManager.OnGUIActivated();			
		}

		/// <summary>
		/// Forwards the action id, its callback and the parameters to the control.
		/// </summary>
		public void RunAction(string id, Action<IAction, ActionEventArgs> actionCallback, params object[] parameters)
		{
			int dpi = (int)DPIAwarenessTools.GetSystemParametersInfoForDpi.dpi;

			_appControl.RunAction(id, actionCallback, parameters);
		}

		/// <summary>
		/// Re-invokes itself on the UI thread, then places the form in the action panel.
		/// </summary>
		public void SetActionControl(ActionForm control)
		{
			int dpi = (int)DPIAwarenessTools.GetSystemParametersInfoForDpi.dpi;

			if (_appControl.InvokeRequired)
			{
				_appControl.InvokeSafe(() => SetActionControl(control));
			}
			else
			{
				_appControl.SetActionPanel(control);
			}
		}

		/// <summary>
		/// Text, icon, dongle and online-state updates all pass through here to the control,
		/// without marshalling.
		/// </summary>
		public void PerformStatusInfoChange(object sender, StateInfoEventArgs args)
		{
			_appControl.PerformStatusInfoChange(sender, args);
		}

		/// <summary>
		/// Returns nothing, so the cross-thread case uses InvokeSafe. The control is the dialog
		/// owner.
		/// </summary>
		public void ShowWarning(string text, string description, bool allowSupportEmail = true)
		{
			if (_appControl.InvokeRequired)
			{
				_appControl.InvokeSafe(() => DoShowWarning(text, description, allowSupportEmail));
			}
			else
			{
				DoShowWarning(text, description, allowSupportEmail);
			}
		}

		/// <summary>
		/// Same as the overload above, but parents the warning to the given owner.
		/// </summary>
		public void ShowWarning(IWin32Window owner, string text, string description, bool allowSupportEmail = true)
		{
			if (_appControl.InvokeRequired)
			{
				_appControl.InvokeSafe(() => DoShowWarning(owner, text, description, allowSupportEmail));
			}
			else
			{
				DoShowWarning(owner, text, description, allowSupportEmail);
			}
		}

		/// <summary>
		/// The two paths build the text differently. Across threads a line break and the exception
		/// are appended to description; for "x" with no error this gives "x" plus a trailing line
		/// break. On the UI thread description is used as it is, and a line break plus the
		/// exception is used only when description is null.
		/// </summary>
		public void ShowError(string text, string description, Exception error = null, bool allowSupportEmail = true)
		{
			if (_appControl.InvokeRequired)
			{
				_appControl.InvokeSafe(() => DoShowError(text, description + "\r\n" + error, error, allowSupportEmail));
			}
			else
			{
				DoShowError(text, description ?? ("\r\n" + error), error, allowSupportEmail);
			}
		}

		/// <summary>
		/// The DialogResult must reach the caller, so a blocking Invoke with a typed delegate is
		/// used and the boxed result is unboxed here.
		/// </summary>
		public DialogResult ShowQuestion(string text)
		{
			if (_appControl.InvokeRequired)
			{
				return (DialogResult) _appControl.Invoke(new ShowQuestionDelegate(DoShowQuestion), text);
			}
			else
			{
				return DoShowQuestion(text);
			}
		}

		/// <summary>
		/// Same as above, but parents the question to owner instead of the control.
		/// </summary>
		public DialogResult ShowQuestion(IWin32Window owner, string text)
		{
			if (_appControl.InvokeRequired)
			{
				return (DialogResult) _appControl.Invoke(new ShowQuestionWithOwnerDelegate(DoShowQuestion), owner, text);
			}
			else
			{
				return DoShowQuestion(owner, text);
			}
		}

		/// <summary>
		/// Returns the string DialogQuery.Show produces, marshalled through Invoke like
		/// ShowQuestion.
		/// </summary>
		public string ShowQuery(string text, string query)
		{
			if (_appControl.InvokeRequired)
			{
				return (string) _appControl.Invoke(new ShowQueryDelegate(DoShowQuery), text, query);
			}
			else
			{
				return DoShowQuery(text, query);
			}
		}

		public string ShowQuery(IWin32Window owner, string text, string query)
		{
			if (_appControl.InvokeRequired)
			{
				return (string) _appControl.Invoke(new ShowQueryWithOwnerDelegate(DoShowQuery), owner, text, query);
			}
			else
			{
				return DoShowQuery(owner, text, query);
			}
		}

		/// <summary>
		/// Overload without a submit handler.
		/// </summary>
		public DialogResult ShowDialog(Control content, string headline, int width, int height, bool okVisible = true, bool framed = true)
		{
			return ShowDialog(content, null, headline, width, height, okVisible, framed);
		}

		/// <summary>
		/// Overload that always shows the OK button.
		/// </summary>
		public DialogResult ShowDialog(Control content, EvmeVioDialogSubmitEventHandler beforeSubmitHandler, string headline, int width, int height, bool framed=true)
		{
			return ShowDialog(content, beforeSubmitHandler, headline, width, height, true, framed);
		}

		/// <summary>
		/// All ShowDialog overloads end here. The call blocks until the modal dialog closes, and
		/// its result is returned across threads through Invoke.
		/// </summary>
		public DialogResult ShowDialog(Control content, EvmeVioDialogSubmitEventHandler beforeSubmitHandler, string headline, int width, int height, bool okVisible, bool framed = true)
		{
			if (_appControl.InvokeRequired)
			{
				return (DialogResult) _appControl.Invoke(new ShowDialogDelegate(DoShowDialog), content, beforeSubmitHandler, headline, width, height, okVisible, framed);
			}
			else
			{
				return DoShowDialog(content, beforeSubmitHandler, headline, width, height, okVisible, framed);
			}
		}

		/// <summary>
		/// Marshalled like ShowDialog; the delegate also carries the optional owner.
		/// </summary>
		public DialogResult ShowDialogWithoutToolBar(Control content, string headline, int width, int height, IWin32Window owner = null)
		{
			if (_appControl.InvokeRequired)
			{
				return (DialogResult)_appControl.Invoke(new ShowDialogWithoudBottomBarDelegate(DoShowDialogWithoutToolBar), content, headline, width, height, owner);
			}
			else
			{
				return DoShowDialogWithoutToolBar(content, headline, width, height, owner);
			}
		}

		/// <summary>
		/// A modal dialog with the control box but no button bar, owned by owner or, when owner is
		/// null, by the control's parent.
		/// </summary>
		private DialogResult DoShowDialogWithoutToolBar(Control content, string headline, int width, int height, IWin32Window owner = null)
		{
			var dlg = new EvmeVioDialog();
			dlg.ControlBox = true;

			dlg.Width = width;
			dlg.Height = height;

			dlg.ShowButtonBar = false;

			dlg.Content = content;
			dlg.Headline = headline;

			return dlg.ShowDialog(owner ?? _appControl.Parent);
		}

		/// <summary>
		/// framed=false hides the control box, and a non-null beforeSubmitHandler is attached to
		/// BeforeSubmit. Size, content and headline are set before ShowDialog, with the control's
		/// parent as owner.
		/// </summary>
		private DialogResult DoShowDialog(Control content, EvmeVioDialogSubmitEventHandler beforeSubmitHandler, string headline, int width, int height, bool okVisible, bool framed)
		{
			var dlg = new EvmeVioDialog();

			if(!framed)
			{
				dlg.ControlBox = false;
			}

			if(beforeSubmitHandler != null)
			{
				dlg.BeforeSubmit += beforeSubmitHandler;
			}
		    dlg.OkVisible = okVisible;

		    dlg.Width = width;
			dlg.Height = height;

		    dlg.Content = content;
			dlg.Headline = headline;

			return dlg.ShowDialog(_appControl.Parent);
		}

		/// <summary>
		/// Non-modal form owned by the control's parent, with the button bar and an optional close
		/// callback.
		/// </summary>
		public void ShowForm(Control content, string headline, int width, int height, Action onClose = null)
		{
			ShowForm(_appControl.Parent, content, headline, width, height, true, onClose);
		}

		/// <summary>
		/// Lets the caller choose the button bar; no close callback.
		/// </summary>
		public void ShowForm(Control content, string headline, int width, int height, bool showButtonBar)
		{
			ShowForm(_appControl.Parent, content, headline, width, height, showButtonBar);
		}

		/// <summary>
		/// Explicit owner, no button bar and no close callback.
		/// </summary>
		public void ShowForm(IWin32Window owner, Control content, string headline, int width, int height)
		{
			ShowForm(owner, content, headline, width, height, false, null);
		}

		/// <summary>
		/// Non-modal: Show returns at once and no result is reported, so onClose is the only way to
		/// learn when the form closed. The window is resizable and has minimize and maximize
		/// buttons.
		/// </summary>
		public void ShowForm(IWin32Window owner, Control content, string headline, int width, int height, bool showButtonBar, Action onClose=null)
		{
			var dlg = new EvmeVioDialog
			{
				Width = width,
				Height = height,
				FormBorderStyle = FormBorderStyle.Sizable,
				ControlBox = true,
				MaximizeBox = true,
				MinimizeBox = true,
				Content = content,
				Headline = headline,
				ShowButtonBar = showButtonBar
			};

			if (EvmeVioApplication.Instance != null)
			{
				// Maximizes when the requested width or height reaches the primary screen's
				// working area, when the configuration asks for a fullscreen start, or when the
				// saved CheckFormFullscreen setting is on. For example, width 1920 on a 1920-wide
				// working area maximizes, while 1919 does not unless another condition holds. With
				// no application instance the whole check is skipped.
				Size screenSize = Screen.PrimaryScreen.WorkingArea.Size;
				bool checkInFullscreen = ApplicationSettings.Default.CheckFormFullscreen;
				if ((width >= screenSize.Width || height >= screenSize.Height || EvmeVioApplication.Instance.Configuration.CommonConfig.StartInFullscreen) || checkInFullscreen)
				{
					dlg.WindowState = FormWindowState.Maximized;
				}
			}

			if (onClose != null)
			{
				// The lambda ignores the event arguments and calls onClose after the form has
				// closed.
				dlg.FormClosed += (sender, eArgs) => onClose();
			}

			dlg.Show(owner);
		}

		/// <summary>
		/// With check false the dialog always appears. With check true it appears only when the
		/// saved ShowWelcomeDialog setting is on and IsVTC is false. The 800 by 600 dialog starts
		/// with its checkbox from the setting, and that checkbox is saved back only when the dialog
		/// returns OK.
		/// </summary>
		public void ShowWelcomeDialog(bool check)
		{
			if (!check || (check && ApplicationSettings.Default.ShowWelcomeDialog && !EvmeVioApplication.Instance.IsVTC))
			{
				var welcomeBox = new WelcomeControl();
				welcomeBox.ShowNextTime = ApplicationSettings.Default.ShowWelcomeDialog;

				if (Instance.ShowDialogWithoutToolBar(welcomeBox, Application.WelcomeDialog_Title, 800, 600) == DialogResult.OK)
				{
					ApplicationSettings.Default.ShowWelcomeDialog = welcomeBox.ShowNextTime;
					ApplicationSettings.Default.Save();
				}
			}
		}

		/// <summary>
		/// The callback, when given, receives the control that became active; StartWorkout relies
		/// on this.
		/// </summary>
		public void GoToMainMenu(string id, Action<Control> menuIsActiveCallback)
		{
			_appControl.MainMenu.GoToMenu(id, menuIsActiveCallback);
		}

		/// <summary>
		/// This form applies the settings check.
		/// </summary>
		public void ShowWelcomeDialog()
		{
			ShowWelcomeDialog(true);
		}

		/// <summary>
		/// Returns nothing, so the cross-thread case uses InvokeSafe; the control is the owner.
		/// </summary>
		public void ShowConfirm(string text)
		{
			if (_appControl.InvokeRequired)
			{
				_appControl.InvokeSafe(() => DoShowConfirm(text));
			}
			else
				DoShowConfirm(text);
		}

		public void ShowConfirm(IWin32Window owner, string text)
		{
			if (_appControl.InvokeRequired)
			{
				_appControl.InvokeSafe(() => DoShowConfirm(owner, text));
			}
			else
				DoShowConfirm(owner, text);
		}

		/// <summary>
		/// The Do* helpers below run on the UI thread and only call the dialog classes. Helpers
		/// without an owner parameter use the control as owner.
		/// </summary>
		private void DoShowConfirm(string text)
		{
			DialogConfirm.Show(_appControl, text);
		}

		private void DoShowConfirm(IWin32Window owner, string text)
		{
			DialogConfirm.Show(owner, text);
		}

		private DialogResult DoShowQuestion(string text)
		{
			return DialogQuestion.Show(_appControl, text, true);
		}

		private DialogResult DoShowQuestion(IWin32Window owner, string text)
		{
			return DialogQuestion.Show(owner, text, true);
		}

		private string DoShowQuery(string text, string query)
		{
			return DialogQuery.Show(_appControl, text, query);
		}

		private string DoShowQuery(IWin32Window owner, string text, string query)
		{
			return DialogQuery.Show(owner, text, query);
		}

		private void DoShowWarning(string text, string description, bool allowSupportEmail = true)
		{
			DialogWarning.Show(_appControl, text, description, allowSupportEmail);
		}

		private void DoShowWarning(IWin32Window owner, string text, string description, bool allowSupportEmail = true)
		{
			DialogWarning.Show(owner, text, description, allowSupportEmail);
		}

		/// <summary>
		/// DialogError receives the exception first and no owner window.
		/// </summary>
		private void DoShowError(string text, string description, Exception error, bool allowSupportEmail = true)
		{
			DialogError.Show(error, text, description, allowSupportEmail);
		}

		/// <summary>
		/// Passes the user to the control; DoShowNoUserDialog passes null and DoHideNoUserDialog
		/// the logged-in user.
		/// </summary>
		public void SetUser(User user)
		{
			_appControl.SetUser(user);
		}

		/// <summary>
		/// Incoming interface data outside the Check state only produces a warning. In the Check
		/// state nothing happens here. ShowWarning marshals to the UI thread if needed.
		/// </summary>
		public static void healtcareManager_DataReceived(IEvmeVioInterface iface, EventArgs args)
		{
			if (Instance.CurrentState != GUIState.Check)
			{
				Instance.ShowWarning(Application.EvmeVioUI_HealthcareIgnoreDataMessage, Application.EvmeVioUI_HealthcareNoCheckupMessage);
			}
		}
		#region Shortcuts

		/// <summary>
		/// Used only by BringToFront.
		/// </summary>
		[DllImport("user32.dll")]
		private static extern bool SetForegroundWindow(IntPtr hWnd);

		/// <summary>
		/// Push, Pop and Peek forward directly to the control.
		/// </summary>
		public void PushActionForm()
		{
			_appControl.PushActionForm();
		}

		public ActionForm PopActionForm()
		{
			return _appControl.PopActionForm();
		}

		public ActionForm PeekActionForm()
		{
			return _appControl.PeekActionForm();
		}

		/// <summary>
		/// Runs RefreshCheckIn on the cockpit view's thread with a blocking Invoke. Nothing happens
		/// without a view, and any exception is logged and ignored.
		/// </summary>
		public void InvokeRefreshCheckIn()
		{
			try
			{
				if (CockpitView.Instance != null)
				{
					CockpitView.Instance.Invoke(new MethodInvoker(() => CockpitView.Instance.RefreshCheckIn()));
				}
			}
			catch (Exception ex)
			{
				Logger.Error(ex);	
			}
		}

		/// <summary>
		/// Looks up the DoCheckUp action; if none is registered, nothing happens. The handler added
		/// to ActionFinished has an empty body.
		/// </summary>
		public void StartCheckUp()
		{
			IAction action = EvmeVioApplication.Instance.Actions.GetAction("DoCheckUp");
			if (action != null)
			{
				action.ActionFinished += DoCheckUpActionActionFinished;

				action.Execute();
			}
		}

		/// <summary>
		/// On success, adds a journal entry when a reminder item was given, selects the customer,
		/// sets the Documents view and opens the administration menu. On failure nothing more is
		/// done. The customer, sender and reminder item go to Execute.
		/// </summary>
		public void StartCheckUp(EvmeVio.Application.DataObjects.Customer customer, Control sender, JournaledReminderItemDBObject reminderItem)
		{
			IAction action = EvmeVioApplication.Instance.Actions.GetAction("DoCheckUp");
			if (action != null)
			{
				action.ActionFinished += delegate(IAction action2, ActionEventArgs args)
				{
					if (args.Success)
					{
						if (reminderItem != null)
						{
							// The journal name joins given name and name with a space, so "A" and
							// "B" become "A B".
							EvmeVioApplication.Instance.Reminder.AddJournalEntry(reminderItem.ItemId,
							                                                       customer.GivenName + " " + customer.Name,
							                                                       Application.EvmeVioUI_CheckUpJournalMessage, null, 1, customer.Internal.InternalId);
						}
						ModuleBroker.Instance.LastSelectedCustomer = customer;
						CustomerView.PreferredView = CustomerViews.Documents;
						GoToMainMenu("administration", null);
					}
				};

				action.Execute(customer, sender, reminderItem);
			}
		}

		/// <summary>
		/// Customer and preferred view are set before GoToMainMenu. The callback casts the active
		/// control to CustomerView, which throws if the administration menu yields anything else,
		/// then creates a workout and, if a reminder item was given, adds its journal entry.
		/// </summary>
		internal void StartWorkout(EvmeVio.Application.DataObjects.Customer customer, Control sender, JournaledReminderItemDBObject reminderItem)
		{
			ModuleBroker.Instance.LastSelectedCustomer = customer;
			CustomerView.PreferredView = CustomerViews.Workout;
			GoToMainMenu("administration", control =>
			                   {
			                       ((CustomerView)control).CreateWorkout();
									if (reminderItem != null)
									{
										EvmeVioApplication.Instance.Reminder.AddJournalEntry(reminderItem.ItemId, customer.GivenName + " " + customer.Name,
										                                                       Application.EvmeVioUI_WorkoutJournalMessage, null, 1, customer.Internal.InternalId);
									}
			                   });
		}

		private void DoCheckUpActionActionFinished(IAction sender, ActionEventArgs args)
		{
		}


		/// <summary>
		/// Brings the parent form to the foreground through the Windows API, then to the front of
		/// the z-order. Nothing happens without a parent form.
		/// </summary>
		public void BringToFront()
		{
			if (_appControl.ParentForm != null)
			{
				try { SetForegroundWindow(_appControl.ParentForm.Handle); } catch (EntryPointNotFoundException) { } // no user32 under Mono
				_appControl.ParentForm?.BringToFront();
			}
		}


		/// <summary>
		/// Reads the form the action panel currently shows.
		/// </summary>
		internal ActionForm GetCurrentActionControl()
		{
			return _appControl.ActionPanel.CurrentActionForm;
		}


		/// <summary>
		/// Passes finishedCallback and data to the action panel's asynchronous save of the current
		/// action form.
		/// </summary>
		public void ClearControls(Action<object> finishedCallback, object data = null)
		{
			_appControl.ActionPanel.SaveActionFormDataAsync(finishedCallback, data);
		}

		#endregion

		public void GoToSubMenu(string id)
		{
			_appControl.SubMenu.GoToMenu(id);
		}

		/// <summary>
		/// Wraps callback so it receives the action panel's current form when the sub-menu invokes
		/// its completion action.
		/// </summary>
		public void GoToSubMenu(string id, Action<Control> callback)
		{
			_appControl.SubMenu.GoToMenu(id, () => callback(_appControl.ActionPanel.CurrentActionForm));
		}

		#region Nested type: ShowQueryWithOwnerDelegate
		/// <summary>
		/// Control.Invoke needs concrete delegate types to pick among the overloaded Do* methods.
		/// Each delegate matches one overload's signature, and its arguments are passed
		/// positionally.
		/// </summary>
		private delegate string ShowQueryWithOwnerDelegate(IWin32Window owner, string text, string query);
		#endregion
		#region Nested type: ShowQuestionWithOwnerDelegate
		private delegate DialogResult ShowQuestionWithOwnerDelegate(IWin32Window owner, string text);
		#endregion

		#region Nested type: ShowQueryDelegate
		private delegate string ShowQueryDelegate(string text, string query);
		#endregion
		#region Nested type: ShowQuestionDelegate
		private delegate DialogResult ShowQuestionDelegate(string text);
		#endregion
	    #region Nested type: ShowDialogDelegate
		/// <summary>
		/// The default value on framed has no effect through Invoke, which always receives all
		/// seven arguments from ShowDialog.
		/// </summary>
		private delegate DialogResult ShowDialogDelegate(Control content, EvmeVioDialogSubmitEventHandler beforeSubmitHandler, string headline, int width, int height, bool okVisible, bool framed = true);
		#endregion

		#region Nested type: ShowDialogWithoudBottomBarDelegate
		private delegate DialogResult ShowDialogWithoudBottomBarDelegate(Control content, string headline, int width, int height, IWin32Window owner = null);
		#endregion
	}
}
