using EvmeVio.Application;
using EvmeVio.Application.DataObjects;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace EvmeVio.GUI.Workout
{
	/// <summary>
	/// TrainingFeedbackPopup is a UserControl for displaying TrainingFeedback data elements.
	/// </summary>
	public class TrainingFeedbackPopup : UserControl
	{
		private LanvaRio3TrainingFeedback Feedback;
		private Customer Customer;
		/// <summary>
		/// Public delegate field, not an event. Nothing in this class invokes it.
		/// </summary>
		public EventHandler CloseWindow;
		
		/// <summary>
		/// Inatiate this control with basic functionality.
		/// </summary>
		public TrainingFeedbackPopup()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Creates the object.
		/// </summary>
		/// <param name="feedbackId">Guid feedbackId: Unique number referencing the feedback.</param>
		/// <param name="customer">Customer: The customer for whom to display the feedback.</param>
		public TrainingFeedbackPopup(Guid feedbackId, Customer customer)
		{
			InitializeComponent();
			webBrowserFeedbackDisplay.DocumentCompleted += (sender, e) => BrowserReady(sender, new WebBrowserNavigatedEventArgs(e.Url));
			// This first call's result is discarded. Only the second call, with its own tick
			// value, is navigated to.
			CreateFeedbackUri(feedbackId, customer);
			webBrowserFeedbackDisplay.Navigate(CreateFeedbackUri(feedbackId, customer));
		}

		/// <summary>
		/// Clean up after navigation process has finished.
		/// </summary>
		private void BrowserReady(object sender, WebBrowserNavigatedEventArgs e)
		{
			// The temporary image map is cleared after every navigation, including redirects and
			// later navigations.
			Application.Tools.WebServer.Commands.GetTemporaryImageProcessor.ClearMap();
		}
		
		/// <summary>
		/// Creates the Uri for the browser from given parameters.
		/// </summary>
		/// <param name="feedbackId">Guild feedbackId: Unique number referencing the feedback.</param>
		/// <param name="customer">Customer: The customer for whom to display the feedback.</param>
		private string CreateFeedbackUri(Guid feedbackId, Customer customer)
		{
			// The current ticks make every URL unique, which keeps the browser from serving a
			// cached page. customer must not be null.
			return string.Format(
				"http://127.0.0.1:{0}/getFeedback:{1}&{2}&{3}",
				EvmeVioApplication.Instance.HttpService.Port,
				feedbackId,
				customer.Internal.InternalId,
				DateTime.Now.Ticks.ToString()
			);
		}

		#region Designer

		private IContainer components = null;
		private FolderBrowserDialog _feedbackBrowser;
		private WebBrowser webBrowserFeedbackDisplay;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this._feedbackBrowser = new System.Windows.Forms.FolderBrowserDialog();
			this.webBrowserFeedbackDisplay = new System.Windows.Forms.WebBrowser();
			this.SuspendLayout();
			// 
			// webBrowserFeedbackDisplay
			// 
			this.webBrowserFeedbackDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
			this.webBrowserFeedbackDisplay.Location = new System.Drawing.Point(0, 0);
			this.webBrowserFeedbackDisplay.MinimumSize = new System.Drawing.Size(20, 20);
			this.webBrowserFeedbackDisplay.Name = "webBrowserFeedbackDisplay";
			this.webBrowserFeedbackDisplay.Size = new System.Drawing.Size(600, 600);
			this.webBrowserFeedbackDisplay.TabIndex = 0;
			// 
			// TrainingFeedbackPopup
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.webBrowserFeedbackDisplay);
			this.Name = "TrainingFeedbackPopup";
			this.Size = new System.Drawing.Size(600, 600);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
