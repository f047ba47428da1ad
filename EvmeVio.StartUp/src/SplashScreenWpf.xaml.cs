using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using EvmeVio.Application;
using EvmeVio.Application.Activation;
using EvmeVio.Application.DataObjects;
using EvmeVio.GUI.Controls.TeamMember;
using EvmeVio.GUI.Style;
using EvmeVio.Localization;

namespace EvmeVio.StartUp
{
	/// <summary>
	/// Interaction logic for SplashScreenWpf.xaml
	/// </summary>
	public partial class SplashScreenWpf : Window, IInitCallback
	{
		#region Private variables

		private int _currentStep;
		private Storyboard _currentStoryboard;
		private double _newWidth;

		#endregion



		#region Constructors

		/// <summary>
		/// Parameterless path keeps the resource cultures as they already are; the args constructor
		/// below sets them.
		/// </summary>
		public SplashScreenWpf()
		{
			InitializeComponent();
			Init();
		}

		/// <summary>
		/// Arguments look like "-language=en-US": the first character of the key is dropped and the
		/// key is matched case-insensitively. Without a language argument the cultures are still
		/// set, to German.
		/// </summary>
		public SplashScreenWpf(string[] args)
		{
			var culture = System.Globalization.CultureInfo.CreateSpecificCulture("de-DE");
			if (args != null)
			{
				try
				{
					foreach (string t in args)
					{
						// Only arguments with exactly one '=' are read, so a value that itself
						// contains '=' is skipped.
						string[] parms = t.Split("=".ToCharArray());
						if (parms.Length == 2)
						{
							switch (parms[0].Substring(1).ToLower())
							{
								case "language":
									culture = System.Globalization.CultureInfo.CreateSpecificCulture(parms[1]);
									Localization.Application.Culture = culture;
									Localization.Common.Culture = culture;
									SystemStrings.Culture = culture;
									break;
							}
						}
					}
					// Runs even when no language argument was given, so a non-null args array
					// always sets all three resource cultures.
					Localization.Application.Culture = culture;
					Localization.Common.Culture = culture;
					SystemStrings.Culture = culture;
				}
				catch
				{
					// ignore all errors, because we are not ready yet
				}
			}
			InitializeComponent();
			Init();
		}

		#endregion



		#region Public interface of IInitCallback

		/// <summary>
		/// The number of 0 to 100, which represents the current progress of the splash screen.
		/// </summary>
		public double CurrentProgress
		{
			get;
			private set;
		}

		/// <summary>
		/// The main form of the application
		/// </summary>
		public System.Windows.Forms.Form MainForm
		{
			get;
			set;
		}

		/// <summary>
		/// Used to display the license data. This method should be called as fast as the license data is known.
		/// </summary>
		/// <param name="data">The license data</param>
		public void SetLicenseData(LicenseData data)
		{
			if (IsVisible && !EvmeVioApplication.IsInQuitState)
			{
				this.Dispatcher.BeginInvoke(new Action(() =>
				{
					LicenseDataBlock.Text = string.Format("{1}, {0}", data.ToAddressString(), data.Name);

					var hintColor = EvmeVioStyle.GetProductColor(ColorGraduations.Color100, data.ProductIdentifier);
					VersionName.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(hintColor.A, hintColor.R, hintColor.G, hintColor.B));

					VersionName.Text = data.LicenseType;
				}));
			}
		}

		/// <summary>
		/// Updates the progress of the splash screen.
		/// </summary>
		/// <param name="progress">The new value of progress.</param>
		public void SetProgress(double progress)
		{
			// Values below 1 are ignored unless the init step is 3, so early tiny updates do not
			// restart the animation.
			if (progress < 1.0 && _currentStep != 3)
				return;


			if (IsVisible && !EvmeVioApplication.IsInQuitState)
			{
				this.Dispatcher.BeginInvoke(new Action(() =>
				{
					// At step 3 the bar grows by one pixel per call whatever progress says, so
					// repeated calls keep it visibly moving.
					if (_currentStep == 3)
					{
						_newWidth++;
					}
					else
					{
						// Progress is 0 to 100 and maps onto the panel's MaxWidth of 600; for
						// example 25 gives a target width of 150.
						_newWidth = (ProgressBarPanel.MaxWidth * (progress / 100.0));
					}

					// Stopping the running storyboard before starting a new one keeps two
					// animations from fighting over Width.
					if (_currentStoryboard != null)
					{
						_currentStoryboard.Stop();
					}

					var duration = new Duration(TimeSpan.FromSeconds(0.5));
					var da = new DoubleAnimation(_newWidth, duration);
					_currentStoryboard = new Storyboard();
					_currentStoryboard.Duration = duration;
					_currentStoryboard.Children.Add(da);

					Storyboard.SetTarget(da, ProgressBarPanel);
					Storyboard.SetTargetProperty(da, new PropertyPath(WrapPanel.WidthProperty));
					_currentStoryboard.Begin();
				}));
			}
		}

		/// <summary>
		/// Updates the initialization status of the application
		/// </summary>
		/// <param name="step"></param>
		public void SetInitStep(int step)
		{
			_currentStep = step;
		}

		/// <summary>
		/// Sets text on the splash screen.
		/// </summary>
		/// <param name="text">The text in the yellow bar on the splash screen</param>
		public void SetText(string text)
		{
			if (IsVisible && !EvmeVioApplication.IsInQuitState)
			{
				this.Dispatcher.BeginInvoke(new Action(() =>
				{
					ProgressTextBlock.Text = text;
				}));
			}
		}


		public void AddMessageProcessor(ProcessWindowMessageDelegate processor) { }

		#endregion

		#region Private methods

		private void Init()
		{
			VersionHint.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(EvmeVioStyle.Gray_40.A,
				EvmeVioStyle.Gray_40.R, EvmeVioStyle.Gray_40.G, EvmeVioStyle.Gray_40.B));
			VersionHint.Text = string.Format(Localization.Application.SplashScreen_CopyrightMessage, ApplicationHelperTools.GetStringVersion(), '©', ApplicationHelperTools.RetrieveLinkerTimestamp().Year);
		}

		#endregion


		protected override void OnClosing(CancelEventArgs e)
		{
			if (_currentStoryboard != null)
			{
				_currentStoryboard.Stop();
			}
			base.OnClosing(e);
		}

		private void Window_Loaded(object sender, RoutedEventArgs e) { }


		/// <summary>
		/// normalizedValue is 0 to 1; for example 0.42 sets step 42 and shows 42 in the text. A
		/// value of exactly 0.03 sets step 3 and switches SetProgress to one-pixel steps.
		/// </summary>
		public void SetDatabaseMaintenanceProgress(double normalizedValue)
		{
			SetInitStep((int)(normalizedValue * 100));
			SetText(string.Format(Localization.Application.Startup_MaintenanceProgressForm_Text, (int)(normalizedValue * 100)));
		}
		
		/// <summary>
		/// Blocks the calling thread until the dialog on the window's dispatcher closes. Calling it
		/// from that dispatcher thread itself would wait on its own queue.
		/// </summary>
		public string SelectPasswordDialog(string username)
		{
			var op = this.Dispatcher.BeginInvoke(new Func<string, string>(name =>
			{
				var selectPassword = new SelectPasswordDialog();
				selectPassword.Username = name;
				selectPassword.Location = new System.Drawing.Point((int)Left + 25, (int)Top + 25);

				return (selectPassword.ShowDialog() == System.Windows.Forms.DialogResult.OK) ? selectPassword.Password : null;
			}), username);

			op.Wait();
			var result = op.Result?.ToString();

			// A cancelled dialog or an empty password sends the quit signal; the caller still gets
			// the null or empty result.
			if (string.IsNullOrEmpty(result))
				EvmeVioApplication.SendQuitSignal();

			return result;
		}

		public void ActivationFailNotification(ActivationFailReason failReason, string failReasonVerbose, DateTime activationExpireDate)
		{
			// Waits until the user closes the message, so the quit below cannot happen before the
			// message is seen.
			this.Dispatcher.BeginInvoke(new Action(() =>
			{
				var activationFailMessage = new ActivationFailMessage(failReason, failReasonVerbose, activationExpireDate);
				activationFailMessage.ShowDialog();

			})).Wait();

			// if activation fail is not equal to activation expired or invalid password, quit the application after notification
			if (failReason != ActivationFailReason.Expired && failReason != ActivationFailReason.UserPasswordInvalid)
			{
				EvmeVioApplication.SendQuitSignal();
			}
		}
	}
}
