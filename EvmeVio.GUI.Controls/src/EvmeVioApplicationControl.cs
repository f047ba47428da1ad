/*
 * Hosts the main application screen: a top navigation bar, a left sub-navigation, an action panel,
 * a logout bar, an update notice and a wait animation. Code elsewhere drives it through the
 * internal setters. SetUser shows or hides the parent form and the login screen. SetDonglePlugged
 * and SetDongleUnplugged turn dongle changes into events. PerformStatusInfoChange forwards
 * StateInfoEventArgs to StatusInfoChanged subscribers. The static _eventThrown flag is set by the
 * default event handlers and by these setters, and the background timer checks the dongle only
 * while the flag is still false.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Actions;
using EvmeVio.Application.AutoUpdate;
using EvmeVio.Application.CustomerRelationManagement;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Dongle;
using EvmeVio.Application.Dongle.UserManagement;
using EvmeVio.Application.DPIAwarenessTools;
using EvmeVio.Application.Extensions;
using EvmeVio.Application.Tools;
using EvmeVio.Application.Tools.OnlineObserver;
using EvmeVio.GUI.Controls.Actions;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.GUI.Style;
using EvmeVio.GUI.Style.Controls.ActionBar;
using EvmeVio.GUI.Style.Controls.Navigation.LeftNavigation;
using EvmeVio.GUI.Style.Controls.Navigation.MainNavigation;
using EvmeVio.GUI.Style.Controls.Toolbar;
using EvmeVio.Localization;
using Timer = System.Threading.Timer;

#endregion

namespace EvmeVio.GUI.Controls
{

    /// <summary>
    /// Immutable status payload in which each constructor fills only its own subset of properties,
    /// leaving the rest at null or zero. For example, (type, "x", 5) chains to (type, "x", 5, 0,
    /// 0), so ProgressMin and ProgressMax are both 0.
    /// </summary>
    public class StateInfoEventArgs
	{
		/// <summary>
		/// Runs the icon constructor first and then adds Text; the progress fields stay 0.
		/// </summary>
		public StateInfoEventArgs(StatusInfoType type, string text, string iconId, Image icon) : this(type, iconId, icon)
		{
			Text = text;
		}

		public StateInfoEventArgs(StatusInfoType type, string iconId, Image icon)
		{
			Icon = icon;
			IconId = iconId;
			StatusInfoType = type;
		}

		public StateInfoEventArgs(StatusInfoType type, OnlineStatus onlineStatus)
		{
			OnlineStatus = onlineStatus;
			StatusInfoType = type;
		}

		public StateInfoEventArgs(StatusInfoType type, DongleType dongleType, string text)
		{
			StatusInfoType = type;
			Text = text;
			DongleType = dongleType;
		}

		public StateInfoEventArgs(StatusInfoType type, string text, int progress, int min, int max)
		{
			StatusInfoType = type;
			Text = text;
			ProgressValue = progress;
			ProgressMin = min;
			ProgressMax = max;
			DongleType = default(DongleType);
		}

		public StateInfoEventArgs(StatusInfoType type, string text, int progress) : this(type, text, progress, 0, 0)
		{
		}

		public StateInfoEventArgs(StatusInfoType type, string text) : this(type, text, 0, 0, 0)
		{
		}

		/// <summary>
		/// (type, 7) gives Text "", ProgressValue 7 and a range of 0 to 0.
		/// </summary>
		public StateInfoEventArgs(StatusInfoType type, int progress) : this(type, "", progress, 0, 0)
		{
		}

		/// <summary>
		/// (type, 1, 10) gives ProgressValue 0 with the range 1 to 10.
		/// </summary>
		public StateInfoEventArgs(StatusInfoType type, int min, int max) : this(type, "", 0, min, max)
		{
		}

		public StateInfoEventArgs(StatusInfoType type, int progress, int min, int max) : this(
			type, "", progress, min, max)
		{
		}

		public StateInfoEventArgs(StatusInfoType type)
		{
			StatusInfoType = type;
		}

		public StatusInfoType StatusInfoType { get; }

		public string Text { get; }

		public string IconId { get; }

		public Image Icon { get; }

		public int ProgressValue { get; }

		public int ProgressMax { get; }

		public int ProgressMin { get; }

		public OnlineStatus OnlineStatus { get; }

		public DongleType DongleType { get; }
	}

	public class EvmeVioApplicationControl : UserControl, IApplicationControl
	{
		private const string TutorialId = "ApplicationControl";
		public static bool WebinarControlPresent { get; set; } = false;
		/// <summary>
		/// Static, so it is shared by every instance and keyed by the GUID that also names the
		/// alert label. The dictionary holds a reference to each one-shot timer until its callback
		/// removes the entry.
		/// </summary>
		private static readonly Dictionary<string, Timer> AlertTimers = new Dictionary<string, Timer>();

		/// <summary>
		/// The default handler means the event is never null, so it can be invoked without a check.
		/// Raising it also sets the static _eventThrown flag.
		/// </summary>
		public event Action OnDongleUnplugged = () => _eventThrown = true;

		public event Action OnDonglePlugged = () => _eventThrown = true;

		/// <summary>
		/// The no-op default lets PasswordRequired invoke the event even when nobody has
		/// subscribed.
		/// </summary>
		public event Action<QueryEventArgs> OnPasswordRequired = _ => { };

		public event Action OnUserLogout = () => _eventThrown = true;

		/// <summary>
		/// Shared by all instances. Once it is true, the timer callback no longer calls
		/// CheckDongle, and nothing in this class sets it back to false.
		/// </summary>
		private static bool _eventThrown;
		// Held as object, not as the WPF type LoginScreen: Mono has no WPF, and there a field of a WPF type keeps
		// this control, and every form holding it, from loading at all.
		private readonly object _loginScreen;
		/// <summary>
		/// Starts as true, so a plug notification does nothing until an unplug has been seen first.
		/// Only a change of state raises an event.
		/// </summary>
		private bool _dongleStatus = true;
		private readonly EvmeVioApplicationNavigationEventHandler _navigationEventHandler;
		private readonly Timer _timer;
		/// <summary>
		/// Tri-state cache: -1 means not yet read, and 0 or 1 holds the value read from the
		/// application.
		/// </summary>
		private int _hardwareLocked = -1;

		public EvmeVioActionPanel ActionPanel;
		private IContainer components;
		private NavigationBar _mainnavigation;
		private LeftNavigationControl _subnavigation;
		private WaitAnimation _waitAnimation;
		private TutorialButton tutorialButton;
		private EvmeVioActionBar _logoutBar;
		private EvmeVioToolBar _toolbar;
		private Label labelUpdateAvailable;

		public EvmeVioApplicationControl()
		{
			// Under Mono there is no WPF (PresentationFramework) to make the login screen: the control goes on without it.
			try { _loginScreen = NewLoginScreen(); } catch (Exception e) when (e is System.IO.FileNotFoundException || e is TypeLoadException) { }
			AutoScaleDimensions = DPIAwarenessTools.GetDPI();
			InitializeComponent();
			// Rescales the designer size only after InitializeComponent has run; called any
			// earlier, the designer would overwrite it.
			Size = this.AutoScaleSize(Size, AutoScaleDimensions);
			Initialize();
			// The application instance may not exist, for example in the designer, so the tutorial
			// id is set only when it does.
			if (EvmeVioApplication.Instance != null)
			{
				EvmeVioApplication.Instance.TutorialId = TutorialId;
			}
			EvmeVioUI.Create(this);
			_navigationEventHandler = new EvmeVioApplicationNavigationEventHandler(this)
			                          {
				                          ShowSubnavigation = true
			                          };
			// The logout action logs out the team member through the user manager. The bar itself
			// stays hidden until SetUser makes it visible for team-member logins.
			_logoutBar.AddAction(Localization.Common.Logout,
			                     GUITools.GetImage("internal::icon_logout_white", false),
			                     () =>
			                     {
				                     EvmeVioApplication.Instance.UserManager.LogoutTeamMember();
			                     });
			// The callback runs on a thread-pool thread and asks the user manager to check the
			// dongle only while no dongle or user event has set _eventThrown.
			_timer = new Timer(o => {
				if (!_eventThrown) {
					EvmeVioApplication.Instance.UserManager.CheckDongle();
				}
			});
		}

		internal NavigationBar MainMenu => _mainnavigation;

		internal LeftNavigationControl SubMenu => _subnavigation;

		public IEnumerable<ITeamMember> LoadTeamMembers(bool showUsers)
		{
			return LoadTeamMembers(showUsers, false);
		}

		/// <summary>
		/// Only active members are returned, ordered by their display text. Internal members are
		/// left out unless showInternals is true, and non-administrators (the dongle user is one) are left out unless showUsers
		/// is true.
		/// </summary>
		public IEnumerable<ITeamMember> LoadTeamMembers(bool showUsers, bool showInternals)
		{
			// Loads all team members and filters them below; the argument false is passed through
			// as it stands.
			var teamMembers = EvmeVioApplication.Instance.UserManager.GetTeamMembers(false);
			if (!showInternals)
			{
				return from m in teamMembers
				       where m.IsActive && !m.IsInternal
				             && (showUsers || m.UserState == UserState.Administrator)
				       orderby m.ToString()
				       select m;
			}
			return from m in teamMembers
			       where m.IsActive && (showUsers || m.UserState == UserState.Administrator)
			       orderby m.ToString()
			       select m;
		}

		public IEnumerable<CRMLocation> LoadLocations()
		{
			// Sorted by display text so the list order is stable for the UI.
			return from l in EvmeVioApplication.Instance.CRM.GetAvailableCustomerLocations()
			       orderby l.ToString()
			       select l;
		}

		public void LoginTeamMember(ITeamMember teamMember)
		{
			EvmeVioApplication.Instance.UserManager.LoginTeamMember(teamMember);
		}

		public User LastUser { get; private set; }

		public int WebinarControlHeightUnscaled => 25;

		public event StatusInfoChangedEventHandler StatusInfoChanged;

		private void Initialize()
		{
			if (!DesignMode)
			{
				SuspendLayout();
				BackColor = GUITools.GetColor(EvmeVioColors.Background);
				ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
				ActionPanel.BackColor = GUITools.GetColor(EvmeVioColors.Background);
				ActionPanel.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
				ResumeLayout();
			}
		}

		protected override void OnGotFocus(EventArgs e)
		{
			// When the known update version is not empty, the label shows it through the localized
			// format string.
			if (UpdateManager.VersionOfAvailableUpdate != "")
			{
				labelUpdateAvailable.Text = string.Format(Localization.Application.EvmeVioApplicationControl_UpdateAvailableMessage,
				                                          UpdateManager.VersionOfAvailableUpdate);
				labelUpdateAvailable.Visible = true;
			}
			// Gaining focus sets the application's tutorial id back to this control's id, the same
			// way the constructor does.
			EvmeVioApplication.Instance.TutorialId = TutorialId;
			base.OnGotFocus(e);
		}

		protected override void OnHandleCreated(EventArgs e)
		{
			// When called off the UI thread, this re-runs itself through InvokeSafe and returns,
			// so base.OnHandleCreated runs once and only on the UI thread.
			if (InvokeRequired)
			{
				this.InvokeSafe(() => OnHandleCreated(e));
				return;
			}
			base.OnHandleCreated(e);
		}

		public new Size Size
		{
			get => base.Size;
			set => base.Size = value;
		}

		public new int Height
		{
			get => base.Height;
			set => base.Height = value;
		}

		public bool HardwareLocked
		{
			get
			{
				// Reads the application value once and caches it. Unboxing to bool throws if the
				// value is null or not a bool.
				if (_hardwareLocked == -1) {
					if ((bool)EvmeVioApplication.Instance["isHardwareLocked"]) {
						_hardwareLocked = 1;
					} else {
						_hardwareLocked = 0;
					}
				}
				return _hardwareLocked == 1;
			}
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// Applies the scaled sizes after base.OnLoad, so they replace the designer's 96-dpi
			// values.
			_mainnavigation.Height = this.AutoScaleHeight(105, AutoScaleDimensions);
			_subnavigation.SubNavigationId = _mainnavigation.SubNavigationId;
			_subnavigation.Width = this.AutoScaleWidth(90, AutoScaleDimensions);
			// Stretches the action panel down to the control's bottom, leaving a scaled strip of
			// 25, the same figure WebinarControlHeightUnscaled reports.
			ActionPanel.Size =
				new Size(ActionPanel.Width, Bottom - ActionPanel.Top - this.AutoScaleHeight(25, AutoScaleDimensions));
			tutorialButton.Configure();
			// Starts with an empty action panel.
			SetActionPanel(null);
		}

		internal void ConfigureReminder(bool visible)
		{
		}

		internal bool RunAction(string id, Action<IAction, ActionEventArgs> actionFinished, params object[] parameters)
		{
			return ActionPanel.InitAndStartUpAction(id, actionFinished, parameters);
		}

		internal void PerformStatusInfoChange(object sender, StateInfoEventArgs args)
		{
			StatusInfoChanged?.Invoke(sender, args);
		}

		internal void SetOnlineState(OnlineStatus onlineStatus)
		{
			// Skips the call once the control is disposed or being disposed, since status updates
			// can arrive late.
			if (!IsDisposed && !Disposing)
			{
				ActionPanel.SetOnlineState(onlineStatus);
			}
		}

		internal void SetDonglePlugged()
		{
			// The flag is set before the lock check, so even an ignored plug stops the timer's
			// dongle checks.
			_eventThrown = true;
			// On hardware-locked installs, plug notifications neither change _dongleStatus nor
			// raise OnDonglePlugged.
			if (HardwareLocked)
			{
				return;
			}
			if (_dongleStatus)
			{
				return;
			}
			_dongleStatus = true;
			OnDonglePlugged();
		}

		internal void SetDongleUnplugged()
		{
			_eventThrown = true;
			// Raises the event only on the change from plugged to unplugged, so repeated unplug
			// calls fire it once.
			if (_dongleStatus)
			{
				_dongleStatus = false;
				OnDongleUnplugged.Invoke();
			}
		}

		/// <summary>
		/// Passes the user to all three navigation parts before branching. A null user means
		/// logout; any other user means login.
		/// </summary>
		internal void SetUser(User user)
		{
			ActionPanel.SetUser(user);
			_mainnavigation.SetUser(user);
			_subnavigation.SetUser(user);
			if (user == null)
			{
				ActionPanel.Enabled = false;
				PerformStatusInfoChange(this, new StateInfoEventArgs(StatusInfoType.Location, null));
				_logoutBar.Visible = false;
				// Hides the form and raises OnUserLogout only when a user was logged in and both
				// handles exist, so an initial null at startup does nothing visible.
				if (LastUser != null && IsHandleCreated && ParentForm != null && ParentForm.IsHandleCreated)
				{
					ParentForm.Hide();
					OnUserLogout.Invoke();
				}
				LastUser = null;
				return;
			}
			_eventThrown = true;
			LastUser = user;
			// The main form is shown when no login screen could be created or when HideSpecial
			// returns true. Otherwise the logout bar, the form and ActionPanel.Enabled stay as
			// they were.
			if (_loginScreen == null || HideLoginScreen())
			{
				_logoutBar.Visible = user.LoggedInAsTeamMember;
				if (UpdateManager.VersionOfAvailableUpdate != "")
				{
					labelUpdateAvailable.Text = string.Format(Localization.Application.EvmeVioApplicationControl_UpdateAvailableMessage,
					                                          UpdateManager.VersionOfAvailableUpdate);
					labelUpdateAvailable.Visible = true;
				}
				ParentForm.Show();
				ActionPanel.Enabled = true;
				EvmeVioUI.Instance.ShowWelcomeDialog();
			}
		}

		// The WPF type is named only in these two, so the methods that call them still run where it cannot load.
		private object NewLoginScreen() => new LoginScreen(this);

		private bool HideLoginScreen() => ((LoginScreen)_loginScreen).HideSpecial();

		private void _subnavigation_Load(object sender, EventArgs e)
		{
		}

		public void PasswordRequired(QueryEventArgs args)
		{
			OnPasswordRequired.Invoke(args);
		}

		/// <summary>
		/// Explicit interface member that forwards to Control.Invoke, which blocks until the UI
		/// thread has run the delegate.
		/// </summary>
		object IApplicationControl.Invoke(Delegate message)
		{
			return Invoke(message);
		}

		public void ShowAlert(AlertType alert, string description)
		{
			// The label is built and added on the UI thread, so callers may use this method from
			// any thread.
			Invoke((MethodInvoker) (() =>
			{
				// The GUID serves both as the label's Name and as the timer key, so RemoveByKey
				// removes exactly this alert.
				var key = Guid.NewGuid()
				              .ToString();
				var label = new Label
				{
					Name        = key,
					Text        = description,
					Dock        = DockStyle.Bottom,
					Height      = this.AutoScaleHeight(30, AutoScaleDimensions),
					Font        = new Font(Font.FontFamily, 12),
					ForeColor   = Color.White,
					BackColor = alert == AlertType.Alarm   ? EvmeVioStyle.Red
					            : alert == AlertType.Warning ? EvmeVioStyle.Yellow
					                                         : EvmeVioStyle.Green,
					TextAlign = ContentAlignment.MiddleCenter
				};
				ActionPanel.Controls.Add(label);
				ActionPanel.BringToFront();
				// A due time of 5000 ms with an infinite period fires once. The callback runs off
				// the UI thread, so it marshals the removal, ignores the errors thrown when the
				// control is already gone, and still drops the dictionary entry.
				AlertTimers.Add(key,
				                new Timer(s =>
				                {
					                try
					                {
						                Invoke((MethodInvoker) (() => ActionPanel.Controls.RemoveByKey((string) s)));
					                }
					                catch (ObjectDisposedException)
					                {
					                }
					                catch (InvalidOperationException)
					                {
					                }
					                AlertTimers.Remove((string) s);
				                }, key, 5000, Timeout.Infinite));
			}));
		}

		private delegate void SetActionPanelDelegate(ActionForm control);

		internal void SetActionPanel(ActionForm control)
		{
			// Marshals to the UI thread and returns, so the panel is changed on one thread only.
			if (ActionPanel.InvokeRequired)
			{
				Invoke(new SetActionPanelDelegate(SetActionPanel), control);
				return;
			}
			ActionPanel.SetActionPanel(control);
		}

		public void PushActionForm()
		{
			ActionPanel.PushActionForm();
		}

		public ActionForm PopActionForm()
		{
			return ActionPanel.PopActionForm();
		}

		internal ActionForm PeekActionForm()
		{
			return ActionPanel.PeekActionForm();
		}

		private void _actionPanel_ActionFinished(object sender, EventArgs e)
		{
			// Only a modal action resets the menus; the wait animation is hidden either way.
			if (ActionPanel.IsModalAction)
			{
				_navigationEventHandler.ResetMenus();
			}
			_waitAnimation.Visible = false;
		}

		private void ActionPanelWillCleaningUp(object sender, EventArgs e)
		{
			// Swaps the panel for the wait animation while cleanup runs.
			// ActionPanelCleanUpFinished undoes each of these four steps.
			_waitAnimation.Visible = true;
			ActionPanel.Visible = false;
			_waitAnimation.BringToFront();
			Cursor.Current = Cursors.WaitCursor;
		}

		private void ActionPanelCleanUpFinished(object sender, EventArgs e)
		{
			Cursor.Current = Cursors.Default;
			_waitAnimation.Visible = false;
			ActionPanel.Visible = true;
		}

		protected override void Dispose(bool disposing)
		{
			// components holds the tutorial button, which was constructed with it.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout at 96 dpi, rescaled later by the constructor and OnLoad. Controls.Add
		/// order sets the z-order: the first added lies on top, so the wait animation starts at the
		/// bottom until BringToFront raises it.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			var resources = new ComponentResourceManager(typeof(EvmeVioApplicationControl));
			_subnavigation = new LeftNavigationControl();
			_mainnavigation = new NavigationBar();
			_logoutBar = new EvmeVioActionBar();
			_toolbar = new EvmeVioToolBar();
			labelUpdateAvailable = new Label();
			ActionPanel = new EvmeVioActionPanel();
			tutorialButton = new TutorialButton(components);
			_waitAnimation = new WaitAnimation();
			SuspendLayout();
			// 
			// _subnavigation
			// 
			_subnavigation.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
			_subnavigation.BackColor = Color.White;
			_subnavigation.BackgroundImage = (Image) resources.GetObject("_subnavigation.BackgroundImage");
			_subnavigation.CurrentAction = null;
			_subnavigation.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
			_subnavigation.ForeColor = SystemColors.WindowText;
			_subnavigation.IsCurrentActionModal = false;
			_subnavigation.Location = new Point(0, 80);
			_subnavigation.Margin = new Padding(0);
			_subnavigation.Name = "_subnavigation";
			_subnavigation.Size = new Size(112, 621);
			_subnavigation.SubNavigationId = null;
			_subnavigation.TabIndex = 1;
			_subnavigation.ThrowEvents = true;
			_subnavigation.Load += _subnavigation_Load;
			// 
			// _mainnavigation
			// 
			_mainnavigation.BackgroundImage = (Image) resources.GetObject("_mainnavigation.BackgroundImage");
			_mainnavigation.Dock = DockStyle.Top;
			_mainnavigation.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			_mainnavigation.Location = new Point(0, 0);
			_mainnavigation.Margin = new Padding(4, 5, 4, 5);
			_mainnavigation.Name = "_mainnavigation";
			_mainnavigation.Size = new Size(1022, 80);
			_mainnavigation.TabIndex = 6;
			// 
			// _logoutBar
			// 
			_logoutBar.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			_logoutBar.AutoScaleDimensions = new SizeF(96F, 96F);
			_logoutBar.DisplayStyle = default(EvmeVioActionBar.ActionBarDisplayStyle);
			_logoutBar.Location = new Point(942, 20);
			_logoutBar.Margin = new Padding(4);
			_logoutBar.Name = "_logoutBar";
			_logoutBar.Size = new Size(50, 44);
			_logoutBar.TabIndex = 18;
			_logoutBar.Visible = false;
			// 
			// _toolbar
			// 
			_toolbar.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			_toolbar.AutoScaleDimensions = new SizeF(96F, 96F);
			_toolbar.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			_toolbar.DrawBackground = true;
			_toolbar.DrawBottomLine = false;
			_toolbar.Location = new Point(112, 88);
			_toolbar.Margin = new Padding(4);
			_toolbar.Name = "_toolbar";
			_toolbar.Size = new Size(909, 75);
			_toolbar.TabIndex = 0;
			// 
			// labelUpdateAvailable
			// 
			labelUpdateAvailable.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			labelUpdateAvailable.AutoSize = true;
			labelUpdateAvailable.BackColor = Color.Transparent;
			labelUpdateAvailable.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			labelUpdateAvailable.Location = new Point(891, 65);
			labelUpdateAvailable.Name = "labelUpdateAvailable";
			labelUpdateAvailable.Size = new Size(93, 13);
			labelUpdateAvailable.TabIndex = 19;
			labelUpdateAvailable.Text = "Update verfügbar";
			labelUpdateAvailable.Visible = false;
			// 
			// ActionPanel
			// 
			ActionPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			ActionPanel.AutoScroll = true;
			ActionPanel.Location = new Point(112, 80);
			ActionPanel.Margin = new Padding(2);
			ActionPanel.Name = "ActionPanel";
			ActionPanel.Size = new Size(909, 621);
			ActionPanel.TabIndex = 0;
			ActionPanel.TouchMode = false;
			ActionPanel.WillCleaningUp += ActionPanelWillCleaningUp;
			ActionPanel.CleanUpFinished += ActionPanelCleanUpFinished;
			ActionPanel.ActionFinished += _actionPanel_ActionFinished;
			// 
			// tutorialButton
			// 
			tutorialButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			tutorialButton.InvertBackground = false;
			tutorialButton.Location = new Point(906, 2);
			tutorialButton.Margin = new Padding(4);
			tutorialButton.MouseOverImage = null;
			tutorialButton.Name = "tutorialButton";
			tutorialButton.RenderBorder = true;
			tutorialButton.Rounded = true;
			tutorialButton.Size = new Size(111, 42);
			tutorialButton.TabIndex = 0;
			tutorialButton.Text = "tutorialButton1";
			tutorialButton.UseVisualStyleBackColor = true;
			tutorialButton.Visible = false;
			// 
			// _waitAnimation
			// 
			_waitAnimation.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			_waitAnimation.Bordered = false;
			_waitAnimation.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
			_waitAnimation.IsSmallAnimation = false;
			_waitAnimation.Location = new Point(112, 159);
			_waitAnimation.Margin = new Padding(4);
			_waitAnimation.Name = "_waitAnimation";
			_waitAnimation.Size = new Size(909, 554);
			_waitAnimation.TabIndex = 17;
			_waitAnimation.Text = "Bitte warten...";
			_waitAnimation.Visible = false;
			// 
			// EvmeVioApplicationControl
			// 
			AutoScaleDimensions = new SizeF(96F, 96F);
			AutoScaleMode = AutoScaleMode.Dpi;
			BackColor = Color.White;
			Controls.Add(labelUpdateAvailable);
			Controls.Add(ActionPanel);
			Controls.Add(_toolbar);
			Controls.Add(_logoutBar);
			Controls.Add(tutorialButton);
			Controls.Add(_subnavigation);
			Controls.Add(_mainnavigation);
			Controls.Add(_waitAnimation);
			Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			Margin = new Padding(4);
			Name = "EvmeVioApplicationControl";
			Size = new Size(1022, 701);
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
