using System;
using System.Windows.Forms;

namespace EvmeVio.Application.Configuration
{
	/// <summary> The abstract base class for UserConfigurationDialogs</summary>
	public class UserConfigurationControl : UserControl
	{
		/// <summary>
		/// Designer container; it stays null unless components are added to it.
		/// </summary>
		private System.ComponentModel.IContainer components;

		public UserConfigurationControl()
		{
			InitializeComponent();
		}

		/// <summary> Returns the current configured configuration.</summary>
		public virtual String GetConfiguration()
		{
			// Base returns null; subclasses return their settings as an xml string.
			return null;
		}

		/// <summary> Sets the configuration to the configuration contrl.</summary>
		public virtual void SetConfiguration(String xml)
		{
			//Let this empty, not all ucs must support settings a new configuraiton
		}

		/// <summary>
		/// Disposes the container first, then the base control's handles.
		/// </summary>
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
			this.SuspendLayout();
			this.AutoScaleMode = AutoScaleMode.None;
			this.Name = "UserConfigurationControl";
			this.ResumeLayout(false);
		}
	}
}
