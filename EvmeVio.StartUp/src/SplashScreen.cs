/*
 * Runs the Windows Forms splash screen on its own background thread with its own message loop,
 * while the static members start it, feed it progress and close it from other threads. The setters
 * only store text, progress and license data in fields. A two-second timer on the splash thread
 * copies those values onto labels and a progress rectangle, then invalidates the form so the Paint
 * handler draws the logos and the bar. ShowSplashScreen must run before CloseForm. CloseForm waits
 * for the window handle, marshals the close onto the splash thread and clears the static
 * references.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using log4net;
using EvmeVio.Application;
using EvmeVio.Application.Activation;
using EvmeVio.Application.DataObjects;
using EvmeVio.GUI.Controls.TeamMember;
using EvmeVio.Localization;
using EvmeVio.StartUp.Properties;
using System.Drawing.Drawing2D;


namespace EvmeVio.StartUp
{
	public class SplashScreen : Form, IInitCallback
	{
		#region Private Inner Class

		private delegate void CloseDelegate();

		private delegate void TimerTickDelegate();

		#endregion

		#region Member

		private const int TIMER_INTERVAL = 2000;
		private string _text = "";
		private static Thread _splashThread;
		/// <summary>
		/// Set once the form's handle exists; CloseForm blocks on it so Invoke is never tried
		/// before the splash thread has created the window.
		/// </summary>
		private static readonly ManualResetEvent _handleReady = new ManualResetEvent(false);
		/// <summary>
		/// Holds a Progress value assigned while no splash form exists, so the constructor can pick
		/// it up.
		/// </summary>
		private static double _tempFraction;
		private LicenseData _licenseData;
		private bool _licenseSet;
		/// <summary>
		/// Fraction where 1.0 means complete; DoTimerTick scales it to the 399-pixel bar width.
		/// </summary>
		private double _completionFraction;
		private Rectangle _progressRect;
		private Image _startLogo;
		private Image _licensedLogo;
		private System.ComponentModel.IContainer components;
		private Label _labelLic;
		private Label _labelRegistered;
		private Label lblStatus;
		private Label _labelLocalText;
		private System.Windows.Forms.Timer timer1;
		private Label _labelVersion;
		private Label _labelCopyright;
		private Label _labelLicense;
		private float _alpha;
		private Program _mainForm;
		/// <summary>
		/// Set while DoTimerTick runs; a tick arriving meanwhile sleeps and returns instead of
		/// updating.
		/// </summary>
		private bool _rendering;

		#endregion


		#region Constructors

		public SplashScreen()
		{
			InitializeComponent();


			_labelCopyright.Text = string.Format(Localization.Application.SplashScreen_CopyrightMessage,
				ApplicationHelperTools.GetStringVersion(), '©', ApplicationHelperTools.RetrieveLinkerTimestamp().Year);
			Text = Localization.Application.SplashScreen_WindowTitle;

			SetStyle(ControlStyles.UserPaint, true);
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.DoubleBuffer, true);
			SetStyle(ControlStyles.ResizeRedraw, true);
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);

			// Carries over progress reported through the static Progress setter before this
			// instance was created.
			_completionFraction = SplashScreen._tempFraction;

			_startLogo = Resources.logo_intro_blank;
		}

		#endregion

		public static SplashScreen SplashForm
		{
			get;
			private set;
		}

		public static double Progress
		{
			get
			{
				if (SplashForm == null) return 100;
				return SplashForm._completionFraction;
			}
			set
			{
				_tempFraction = value;
				if (SplashForm != null) SplashForm._completionFraction = value;
			}
		}

		public Form MainForm
		{
			get { return _mainForm; }
		}

		#region Public Interface

		public void AddMessageProcessor(ProcessWindowMessageDelegate processor)
		{
			_mainForm.AddMessageProcessor(processor);
		}

		#endregion Public Interface

		#region Private Methods

		protected override void OnLoad(EventArgs e)
		{
			_labelVersion.Text = string.Format(Localization.Application.SplashScreen_CopyrightMessage,
				ApplicationHelperTools.GetStringVersion(), '©', ApplicationHelperTools.RetrieveLinkerTimestamp().Year);

			timer1.Interval = SplashScreen.TIMER_INTERVAL;
			timer1.Start();

			// Resizes the client area to the background image, replacing the 600x400 set in
			// InitializeComponent.
			ClientSize = BackgroundImage.Size;
		}

		#endregion Private Methods

		#region SplashScreen Overrids

		public static void ShowSplashScreen(Program mainForm)
		{
			// Only one splash can exist; a second call while one is registered is ignored.
			if (SplashForm != null)
			{
				return;
			}

			// Cleared first so a signal left from an earlier splash cannot let CloseForm proceed
			// before this window's handle exists.
			_handleReady.Reset();
			SplashScreen.SplashForm = new SplashScreen {_mainForm = mainForm};
			SplashScreen.SplashForm.HandleCreated += (sender, e) => _handleReady.Set();

			// IsBackground keeps the splash thread from holding the process open. ShowForm runs
			// the form's message loop on this thread.
			_splashThread = new Thread(ShowForm) {IsBackground = true};
			_splashThread.SetApartmentState(ApartmentState.MTA);
			_splashThread.Start();
		}

		private static void ShowForm()
		{
			var form = SplashForm;
			form.BringToFront();
			System.Windows.Forms.Application.Run(form);
		}

		public static void CloseForm()
		{
			if (SplashForm != null && !SplashForm.IsDisposed)
			{
				// Invoke needs a window handle, so this blocks until the splash thread has created
				// it.
				_handleReady.WaitOne();
				SplashForm.OnClose();
			}

			// Clearing the static reference lets ShowSplashScreen create a fresh splash later.
			_splashThread = null;
			SplashForm = null;
		}

		private void OnClose()
		{
			if (InvokeRequired)
			{
				Invoke(new CloseDelegate(DoOnClose));
				return;
			}
			DoOnClose();
		}

		private void DoOnClose()
		{
			// Closes through the static reference; CloseForm clears it only after Invoke returns,
			// so it is still set here.
			SplashScreen.SplashForm.Close();
		}

		private void Timer1Tick(object sender, EventArgs e)
		{
			// A Windows Forms timer raises Tick on the form's own thread, so the direct call below
			// is the usual path.
			if (InvokeRequired)
			{
				Invoke(new TimerTickDelegate(DoTimerTick));
				return;
			}

			DoTimerTick();
		}

		private void DoTimerTick()
		{
			if (_rendering)
			{
				Thread.Sleep(1000);
				return;
			}
			_rendering = true;


			// Moves text stored by SetText, possibly from another thread, onto the label from the
			// splash thread.
			lblStatus.Text = _text;


			// License labels are filled only once; _licenseSet also lets Paint draw the licensed
			// logo.
			if (!_licenseSet && _licenseData != null)
			{
				_labelLicense.Text = _licenseData.LicenseType;
				_labelLic.Text = _licenseData.Name + ", " + _licenseData.ToAddressString();
				_licenseSet = true;
				_labelRegistered.Text = Localization.Application.SplashScreen_RegisteredToMessage;
			}

			try
			{
				// At 0.5 the width is floor(199.5) = 199. At 0 the width is 0, so the rectangle
				// keeps its previous value, which starts out empty. The stored height is 42.
				var width = (int)Math.Floor(399 * _completionFraction);
				const int height = 43;
				const int x = 0;
				const int y = 260;
				if (width > 0 && height > 0)
				{
					_progressRect = new Rectangle(x, y, width, height - 1);
				}
			}
			catch (Exception)
			{
			}

			Invalidate();
			_rendering = false;
		}

		/// <summary>
		/// Double-click closes through CloseForm. Because this runs on the splash thread, OnClose
		/// closes directly.
		/// </summary>
		private static void SplashScreenDoubleClick(object sender, EventArgs e)
		{
			SplashScreen.CloseForm();
		}

		private void SplashScreenPaint(object sender, PaintEventArgs e)
		{

			Rectangle region = new Rectangle(20, 40, 450, 80);

			// The start logo is always drawn, and the licensed logo covers it at the same position
			// once one is set.
			e.Graphics.DrawImage(_startLogo, new Rectangle(region.X, region.Y, _startLogo.Width, _startLogo.Height), 0, 0, _startLogo.Width, _startLogo.Height, GraphicsUnit.Pixel);
			if (_licenseSet && _licensedLogo != null)
			{
				e.Graphics.DrawImage(_licensedLogo, new Rectangle(region.X, region.Y, _licensedLogo.Width, _licensedLogo.Height), 0, 0, _licensedLogo.Width, _licensedLogo.Height, GraphicsUnit.Pixel);
			}

			#region Progress bar

			// The gray bar is drawn in full, then the red bar is clipped to _progressRect so only
			// the completed share shows red. An empty rectangle shows no red at all.
			e.Graphics.DrawImage(Resources.ladenbalken_grau, 0, 260);
			e.Graphics.SetClip(_progressRect);
			e.Graphics.DrawImage(Resources.ladenbalken_rot, 0, 260);
			e.Graphics.ResetClip();

			#endregion

			#region Border

			using (var pen = new Pen(Color.FromArgb(88, 88, 88)))
			{
				// Width - 1 and Height - 1 keep the one-pixel border inside the form.
				e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
			}

			#endregion
		}

		public string SelectPasswordDialog(string username)
		{
			// Shown modally on the calling thread; any result other than OK returns null.
			var selectPassword = new SelectPasswordDialog();
			selectPassword.Username = username;
			if (selectPassword.ShowDialog() == DialogResult.OK)
			{
				return selectPassword.Password;
			}

			return null;
		}

		/// <summary>
		/// Used to display the license data. This method should be called as fast as the license data is known.
		/// </summary>
		/// <param name="data">The license data</param>
		public void SetLicenseData(LicenseData data)
		{
			_licenseData = data;
			// An unmatched identifier leaves _licensedLogo unchanged. The logo appears only after
			// the next tick sets _licenseSet.
			switch (_licenseData.ProductIdentifier)
			{
				case "fw":
					_licensedLogo = Resources.logo_intro_fw;
					break;
				case "kids":
					_licensedLogo = Resources.logo_intro_kids;
					break;
				case "pt":
					_licensedLogo = Resources.logo_intro_pt;
					break;
				case "reha":
					_licensedLogo = Resources.logo_intro_reha;
					break;
				case "demo":
					_licensedLogo = Resources.logo_intro_demo;
					break;
			}
		}

		/// <summary>
		/// Updates the progress of the splash screen.
		/// </summary>
		/// <param name="progress">The new value of progress.</param>
		public void SetProgress(double progress)
		{
			// Takes a percentage, so 50 becomes 0.5. The bar shows it at the next timer tick, up
			// to two seconds later.
			_completionFraction = (progress / 100);
		}

		/// <summary>
		/// The number of 0 to 100, which represents the current progress of the splash screen.
		/// </summary>
		public double CurrentProgress
		{
			get { return (_completionFraction * 100); }
		}

		/// <summary>
		/// Sets text on the splash screen.
		/// </summary>
		/// <param name="text">The text in the yellow bar on the splash screen</param>
		public void SetText(string text)
		{
			_text = text;
		}

		/// <summary>
		/// Updates the initialization status of the application
		/// </summary>
		/// <param name="step"></param>
		public void SetInitStep(int step) { }

		public void SetDatabaseMaintenanceProgress(double normalizedValue)
		{
			// SetInitStep does nothing here, so only the status text changes.
			SetInitStep((int)(normalizedValue * 100));
			SetText(Localization.Application.Startup_MaintenanceProgressForm_Text);
		}

		public void ActivationFailNotification(ActivationFailReason failReason, string failReasonVerbose, DateTime activationExpireDate)
		{
			// Only logs the refusal; no dialog is shown and nothing is shut down.
			ILog logger = LogManager.GetLogger(typeof (SplashScreen));
			logger.Error("Activation denied: " + failReasonVerbose);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}


		private void InitializeComponent()
		{
			this.AutoScaleMode = AutoScaleMode.None;
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SplashScreen));
			this._labelLic = new System.Windows.Forms.Label();
			this._labelRegistered = new System.Windows.Forms.Label();
			this.lblStatus = new System.Windows.Forms.Label();
			this._labelLocalText = new System.Windows.Forms.Label();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this._labelVersion = new System.Windows.Forms.Label();
			this._labelCopyright = new System.Windows.Forms.Label();
			this._labelLicense = new System.Windows.Forms.Label();
			this.SuspendLayout();

			this._labelLic.BackColor = System.Drawing.Color.Transparent;
			this._labelLic.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._labelLic.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
			this._labelLic.Location = new System.Drawing.Point(33, 174);
			this._labelLic.Name = "_labelLic";
			this._labelLic.Size = new System.Drawing.Size(440, 41);
			this._labelLic.TabIndex = 17;
			this._labelLic.TextAlign = System.Drawing.ContentAlignment.TopCenter;

			this._labelRegistered.BackColor = System.Drawing.Color.Transparent;
			this._labelRegistered.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._labelRegistered.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
			this._labelRegistered.Location = new System.Drawing.Point(33, 144);
			this._labelRegistered.Name = "_labelRegistered";
			this._labelRegistered.Size = new System.Drawing.Size(279, 17);
			this._labelRegistered.TabIndex = 16;

			this.lblStatus.BackColor = System.Drawing.Color.Transparent;
			this.lblStatus.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblStatus.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
			this.lblStatus.Location = new System.Drawing.Point(28, 311);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new System.Drawing.Size(460, 18);
			this.lblStatus.TabIndex = 15;
			this.lblStatus.TextAlign = System.Drawing.ContentAlignment.BottomLeft;

			this._labelLocalText.AutoSize = true;
			this._labelLocalText.Location = new System.Drawing.Point(42, 198);
			this._labelLocalText.Name = "_labelLocalText";
			this._labelLocalText.Size = new System.Drawing.Size(0, 13);
			this._labelLocalText.TabIndex = 12;

			this.timer1.Tick += new System.EventHandler(this.Timer1Tick);

			this._labelVersion.BackColor = System.Drawing.Color.Transparent;
			this._labelVersion.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this._labelVersion.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
			this._labelVersion.Location = new System.Drawing.Point(25, 376);
			this._labelVersion.Name = "_labelVersion";
			this._labelVersion.Size = new System.Drawing.Size(202, 19);
			this._labelVersion.TabIndex = 14;
			this._labelVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

			this._labelCopyright.BackColor = System.Drawing.Color.Transparent;
			this._labelCopyright.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._labelCopyright.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
			this._labelCopyright.Location = new System.Drawing.Point(233, 376);
			this._labelCopyright.Name = "_labelCopyright";
			this._labelCopyright.Size = new System.Drawing.Size(365, 23);
			this._labelCopyright.TabIndex = 18;
			this._labelCopyright.Text = "";
			this._labelCopyright.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

			this._labelLicense.BackColor = System.Drawing.Color.Transparent;
			this._labelLicense.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._labelLicense.ForeColor = System.Drawing.Color.White;
			this._labelLicense.Location = new System.Drawing.Point(24, 103);
			this._labelLicense.Name = "_labelLicense";
			this._labelLicense.Size = new System.Drawing.Size(277, 24);
			this._labelLicense.TabIndex = 13;

			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = new System.Drawing.Size(600, 400);
			this.Controls.Add(this._labelLic);
			this.Controls.Add(this._labelRegistered);
			this.Controls.Add(this.lblStatus);
			this.Controls.Add(this._labelLocalText);
			this.Controls.Add(this._labelVersion);
			this.Controls.Add(this._labelCopyright);
			this.Controls.Add(this._labelLicense);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "SplashScreen";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "evmevio®";
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.SplashScreenPaint);
			this.DoubleClick += new System.EventHandler(SplashScreenDoubleClick);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion SplashScreen Overrids
	}
}
