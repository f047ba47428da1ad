using System;
using System.Text;
using System.Windows.Forms;
using EvmeVio.GUI.Style.Controls.Toolbar;
using EvmeVio.Application.Globalization;
using EvmeVio.Application;
using EvmeVio.GUI.Style;

namespace EvmeVio.GUI.Controls.Reminder
{
    /// <summary>
    ///     Oberfläche zur Dokumentation des Kontaktversuches.
    /// </summary>
    public partial class JournalContactDocumentation : UserControl
    {
        /// <summary>
        ///     Statuse an wen was übermittel wurde.
        /// </summary>
        public enum ContactDocumentationStatus
        {
            /// <summary>
            ///     Persönlich gesprochen.
            /// </summary>
            SpokenPersonally = 1,

            /// <summary>
            ///     Nicht erreicht.
            /// </summary>
            Unreachable = 2,

            /// <summary>
            ///     Nachricht hinterlassen.
            /// </summary>
            MessageLeft = 3
        }

        /// <summary>
        ///     Constructor.
        /// </summary>
        public JournalContactDocumentation()
        {
            // Must run first so the buttons and the panel exist before their texts and color are
            // set below.
            InitializeComponent();

            // For DesignMode
            if (EvmeVioApplication.Instance == null)
            {
                // In the designer there is no application instance, so the localized texts and
                // product color are skipped and the designer defaults stay.
                return;    
            }

            // The status_1 to status_3 keys line up with the enum values SpokenPersonally = 1,
            // Unreachable = 2 and MessageLeft = 3.
            _btnErreicht.Text = GlobalizationManager.Instance.GetString(
                "controls",
                DictionaryType.UI,
                "HomeControl.Reminder.status_1");

            _btnNichtErreicht.Text = GlobalizationManager.Instance.GetString(
                "controls",
                DictionaryType.UI,
                "HomeControl.Reminder.status_2");

            _btnNachricht.Text = GlobalizationManager.Instance.GetString(
                "controls",
                DictionaryType.UI,
                "HomeControl.Reminder.status_3");

            _panelTop.BackColor = EvmeVioStyle.GetProductColor(ColorGraduations.medium);
        }

        /// <summary>
        ///     Event macht die Fütterung eines neuen Status möglich wird geworfen wenn ein
        ///     neuer Status gesetzt wird.
        /// </summary>
        public event EventHandler StatusChanged;

        #region Properties

        /// <summary>
        ///     Gets or sets the parent type. ReminderControl is the expected Type.
        /// </summary>
        public string ParentType
        {
            get;
            set;
        }

        /// <summary>
        ///     Gets the status.
        /// </summary>
        public ContactDocumentationStatus Status
        {
            // Before any button is clicked this is the default value 0, which is not one of the
            // defined statuses.
            get;
            private set;
        }

        #endregion

        /// <summary>
        ///     Erreicht.
        /// </summary>
        /// <param name="sender">
        ///     sender.
        /// </param>
        /// <param name="e">
        ///     e. 
        /// </param>
        private void _btnErreicht_Click(object sender, EventArgs e)
        {
            // Status is set before the event fires, so handlers read the new value.
            this.Status = ContactDocumentationStatus.SpokenPersonally;
            OnStatusChange();
        }

        /// <summary>
        ///     Nicht erreicht.
        /// </summary>
        /// <param name="sender">
        ///     sender.
        /// </param>
        /// <param name="e">
        ///     e. 
        /// </param>
        private void _btnNichtErreicht_Click(object sender, EventArgs e)
        {
            this.Status = ContactDocumentationStatus.Unreachable;
            OnStatusChange();
        }

        /// <summary>
        ///     Nachricht.
        /// </summary>
        /// <param name="sender">
        ///     sender.
        /// </param>
        /// <param name="e">
        ///     e. 
        /// </param>
        private void _btnNachricht_Click(object sender, EventArgs e)
        {
            this.Status = ContactDocumentationStatus.MessageLeft;
            OnStatusChange();
        }

        /// <summary>
        /// The handler is read inside this method with no local copy, so an unsubscribe between the
        /// null check and the call on another thread is not covered.
        /// </summary>
        private void OnStatusChange()
        {
            if (StatusChanged != null)
            {
                StatusChanged(this, new EventArgs());
            }
        }
    }
}
