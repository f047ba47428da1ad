/*
 * A three-button panel for recording how a phone call went. Each click stores a code in Status and
 * raises StatusChanged, which carries no data, so handlers read Status from the sender.
 */
using System;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Globalization;
using EvmeVio.GUI.Style.Controls.Toolbar;

namespace EvmeVio.GUI.Controls.MainFrame {
	public partial class ReminderPhoneStatus : UserControl {
		public ReminderPhoneStatus() {
			InitializeComponent();
			// Without an application instance the German captions from the designer stay;
			// otherwise they are replaced with localized strings.
			if (EvmeVioApplication.Instance != null) {
				_btnErreicht.Text = GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "HomeControl.Reminder.status_1");
				_btnNichtErreicht.Text = GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "HomeControl.Reminder.status_2");
				_btnNachricht.Text = GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "HomeControl.Reminder.status_3");
			}
		}

		public string ParentType { get; set; }
		public int Status { get; private set; }

		public event EventHandler StatusChanged;

		private void _btnErreicht_Click(object sender, EventArgs e) {
			// Codes match the captions: 1 reached, 2 not reached, 3 message left. Status stays 0
			// until the first click.
			Status = 1;
			OnStatusChange();
		}

		private void _btnNichtErreicht_Click(object sender, EventArgs e) {
			Status = 2;
			OnStatusChange();
		}

		private void _btnNachricht_Click(object sender, EventArgs e) {
			Status = 3;
			OnStatusChange();
		}

		private void OnStatusChange() {
			if (StatusChanged != null) {
				StatusChanged(this, new EventArgs());
			}
		}
	}
}
