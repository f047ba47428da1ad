/*
 * A touch start screen with three large buttons that carry out nothing themselves. Each click
 * stores an action id in CurrentAction and raises CurrentActionChanged, leaving the listener to
 * run it. The version label is filled in OnLoad.
 */
using System;
using System.Windows.Forms;
using EvmeVio.GUI.Controls.Actions;

namespace EvmeVio.GUI.Controls.MainFrame {
    public partial class TouchHomeControl : ActionForm {

        public TouchHomeControl() {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e) {
            _labelVersion.Text = Application.ApplicationHelperTools.GetStringVersion();
            base.OnLoad(e);
        }

        private void _buttonNewCheck_Click(object sender, EventArgs e) {
            RunAction("DoCheckUp");
        }

        public event EventHandler CurrentActionChanged;

        public string CurrentAction { get; private set; }

        /// <summary>
        /// The id is stored before the event fires, so handlers read the new value from
        /// CurrentAction.
        /// </summary>
        private void RunAction(string id) {
            CurrentAction = id;
            if (CurrentActionChanged != null) {
                CurrentActionChanged(this, new EventArgs());
            }
        }

        private void _buttonEditCheck_Click(object sender, EventArgs e) {
            RunAction("DoEditCheckUp");
        }

        private void _buttonPrintCheck_Click(object sender, EventArgs e) {
            RunAction("PrintDocuments");
        }
    }
}
