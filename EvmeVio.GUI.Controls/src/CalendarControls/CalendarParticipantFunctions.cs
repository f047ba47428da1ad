using System;
using System.Windows.Forms;
using EvmeVio.Application.DataObjects;
using EvmeVio.GUI.Style;
using EvmeVio.Localization;

namespace EvmeVio.GUI.Controls.CalendarControls
{
    using Customer = EvmeVio.Application.DataObjects.Customer;
    /// <summary>
    /// Funktionen für den Teilnehmer-Bereich
    /// </summary>
    public partial class CalendarParticipantFunctions : UserControl
    {
        #region Constructors

        /// <summary>
        /// Erzeugt die Klasse
        /// </summary>
        public CalendarParticipantFunctions()
        {
            // This constructor skips Init, so the buttons keep the designer texts and Participant
            // stays null.
            InitializeComponent();
            _topPanel.BackColor = EvmeVioStyle.GetProductColor(ColorGraduations.Color100);
        }

        /// <summary>
        /// Erzeugt die Klasse
        /// </summary>
        /// <param name="participant"></param>
        public CalendarParticipantFunctions(Customer participant)
        {
            InitializeComponent();
            // Localized texts are applied after InitializeComponent so they replace the designer
            // defaults.
            Init();
            Participant = participant;
            _topPanel.BackColor = EvmeVioStyle.GetProductColor(ColorGraduations.Color100);
        }

        /// <summary>
        /// Initialisiert die Lokalisierungen
        /// </summary>
        private void Init()
        {
            _rbAppeared.Text = Localization.Application.Appointment_ButtonAppeared;
            _rbAbsent.Text = Localization.Application.Appointment_ButtonAbsent;
            _buttonMove.Text = Localization.Application.Appointment_ButtonMove;
        }

        #endregion Constructors

        #region Events

        /// <summary>
        /// Wird ausgelöst wenn der Teilnehmer verschoben werden soll
        /// </summary>
        public event EventHandler MoveParticipant;

        /// <summary>
        /// Wird ausgelöst wenn das Selektieren des Anwesenheitbuttons geändert wurde
        /// </summary>
        public event EventHandler IsAppearedSelectedChanged;

        #endregion Events

        #region Properties

        /// <summary>
        /// Wenn null ist, ist der Anwesenheits-Button weder selektiert, 
        /// wenn true, ist der Anwesend Button selektiert, 
        /// wenn false, ist der abwesend-Button selektiert
        /// </summary>
        public bool? IsAppearedSelected
        {
            get { return _isAppearedSelected; }
            private set
            {
                _isAppearedSelected = value;
                // The move button is enabled only while no attendance is recorded, so a
                // participant marked attended or absent cannot be moved until the mark is cleared
                // back to null.
                _buttonMove.Enabled = _isAppearedSelected == null;
                InvokeIsAppearedSelectedChanged();
            }
        }

        /// <summary>
        /// Setzt den IsAppearedSelected-Wert ohne Events auszulösen
        /// </summary>
        /// <param name="isAppearedSelected"></param>
        public void SetIsAppearedSelected(bool? isAppearedSelected)
        {
            // Writes the backing field directly so this assignment itself raises no
            // IsAppearedSelectedChanged. SetCheckBoxes then updates the radio buttons to match.
            _isAppearedSelected = isAppearedSelected;
            _buttonMove.Enabled = _isAppearedSelected == null;
            _updatingCheckBoxes = true;
            try
            {
                SetCheckBoxes();
            }
            finally
            {
                _updatingCheckBoxes = false;
            }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Löst das Event <see cref="IsAppearedSelectedChanged"/> aus
        /// </summary>
        private void InvokeIsAppearedSelectedChanged()
        {
            // The check skips raising the event when there are no subscribers.
            if (IsAppearedSelectedChanged != null)
                IsAppearedSelectedChanged(this, new EventArgs());
        }

        /// <summary>
        /// Setzt die CheckBoxen anhand von <see cref="IsAppearedSelected"/>
        /// </summary>
        private void SetCheckBoxes()
        {
            // Maps the three states onto the two buttons: true checks appeared, false checks
            // absent, and null clears both.
            if (_isAppearedSelected == true)
            {
                _rbAppeared.Checked = true;
                _rbAbsent.Checked = false;
            }
            else if (_isAppearedSelected == false)
            {
                _rbAppeared.Checked = false;
                _rbAbsent.Checked = true;
            }
            else
            {
                _rbAppeared.Checked = false;
                _rbAbsent.Checked = false;
            }
        }

        #endregion Methods

        private Customer Participant { get; set; }

        #region Private Members

        private bool? _isAppearedSelected;

        private bool _updatingCheckBoxes;

        #endregion Private Members

        #region Event-Handler

        private void CalendarParticipantFunctionsLoad(object sender, EventArgs e)
        {
            // The background is set on Load, after construction.
            BackColor = EvmeVioStyle.Background;
        }

        /// <summary>
        /// Löst beim Klick auf den Move-Button, das entsprechende Ereignis aus
        /// </summary>
        private void ButtonMoveClick(object sender, EventArgs e)
        {
            // The control only reports the request; the subscriber performs the move.
            if (MoveParticipant != null)
                MoveParticipant(this, new EventArgs());
        }

        private void CheckBoxAppearedCheckedChanged(object sender, EventArgs e)
        {
            // Switching from one button to the other fires both handlers. The handler of the
            // button being unchecked sees the other one checked and leaves the value alone, so
            // null is set only when both buttons end up cleared.
            if (_updatingCheckBoxes)
                return;
            if (_rbAppeared.Checked)
                IsAppearedSelected = true;
            else if (!_rbAbsent.Checked)
                IsAppearedSelected = null;
        }

        private void CheckBoxAbsentCheckedChanged(object sender, EventArgs e)
        {
            // Mirrors the appeared handler: false when absent is checked, and null only if neither
            // button is checked.
            if (_updatingCheckBoxes)
                return;
            if (_rbAbsent.Checked)
                IsAppearedSelected = false;
            else if (!_rbAppeared.Checked)
                IsAppearedSelected = null;
        }

        #endregion Event-Handler
    }
}
