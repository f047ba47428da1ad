using System;
using EvmeVio.Application;
using EvmeVio.Application.DataObjects;
using System.ComponentModel;
using System.Windows.Forms;

namespace EvmeVio.GUI.Workout
{
    /// <summary>
    /// TrainingFeedbackView is an UserControl for displaying TrainingFeedback data elements.
    /// </summary>
    public class TrainingFeedbackView : UserControl
    {
		public TrainingFeedback Feedback { get; set; }
		public Customer Customer { get; set; }

		/// <summary>
		/// Inatiate this control with basic functionality.
		/// </summary>
		public TrainingFeedbackView()
		{
			InitializeComponent();
		}

		/// <summary>
		/// On loading the UserControl the browser navigates to the training feedback page of the local web server.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// With no feedback, the id part is empty and the request still goes to the local
			// server.
			_browser.Navigate(string.Format("http://127.0.0.1:{0}/GetTrainingFeedback:{1}", EvmeVioApplication.Instance.HttpService.Port, Feedback?.ApiTrainingId));
		}

		#region Designer

		private IContainer components = null;
		private WebBrowser _browser;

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
			this._browser = new System.Windows.Forms.WebBrowser();
			this.SuspendLayout();
			// 
			// _browser
			// 
			this._browser.AllowWebBrowserDrop = false;
			this._browser.Dock = System.Windows.Forms.DockStyle.Fill;
			this._browser.IsWebBrowserContextMenuEnabled = false;
			this._browser.Location = new System.Drawing.Point(0, 0);
			this._browser.MinimumSize = new System.Drawing.Size(20, 20);
			this._browser.Name = "_browser";
			this._browser.Size = new System.Drawing.Size(694, 477);
			this._browser.TabIndex = 0;
			this._browser.WebBrowserShortcutsEnabled = false;
			// 
			// TrainingFeedbackView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._browser);
			this.Name = "TrainingFeedbackView";
			this.Size = new System.Drawing.Size(694, 477);
			this.ResumeLayout(false);
		}

		#endregion
    }
}
