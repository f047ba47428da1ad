using System;
using System.Windows.Forms;
using EvmeVio.Localization;

namespace EvmeVio.GUI.Controls.Configuration {
    using Common = EvmeVio.Localization.Common;
    /// <summary>
    /// Diese Konfiguration verwaltet Ja/Nein Einstellungen
    /// </summary>
    public partial class SmallYesNoConfigurationControl : UserControl {
        #region Constructor
        /// <summary>
        /// Konstruktor
        /// </summary>
        public SmallYesNoConfigurationControl() {
            this.InitializeComponent();
            // Runs after InitializeComponent, since the radio buttons exist only then, and
            // replaces the designer captions with localized ones.
            this.Init();
        }
        #endregion

        #region Private Access
        /// <summary>
        /// Matches the designer default, where No is checked.
        /// </summary>
        private bool _currentValue = false;
        private bool _processEvent = true;
        /// <summary>
        /// Kurzbeschreibung der Einstellung einstellen oder ablesen
        /// </summary>
        public string Label {
            get { return this.label1.Text; }
            set { this.label1.Text = value; }
        }

        /// <summary>
        /// False only when neither button is checked; the designer starts with No checked.
        /// </summary>
        public bool HasValue {
            get { return this._rbNo.Checked || this._rbYes.Checked; }
        }

        /// <summary>
        /// Einzustellender Wert ablesen oder einstellen 
        /// </summary>
        public bool Value {
            set {
                // Keeps the CheckedChanged handlers from re-entering this setter while both
                // buttons are updated.
                this._processEvent = false;
                // ValueChanged fires only when the value differs from the previous one.
                bool doChange = !(this._currentValue == value);
                this._currentValue = value;
                this._rbYes.Checked = value;
                this._rbNo.Checked = !value;
                if(doChange && this.ValueChanged != null)
                    this.ValueChanged(this, EventArgs.Empty);

                this._processEvent = true;
            }
            get {
                return this._rbYes.Checked;
            }
        }

        /// <summary>
        /// Initialisierung des UserControls
        /// </summary>
        private void Init() {
            this._rbYes.Text = Common.Yes;
            this._rbNo.Text = Common.No;
        }
        #endregion

        /// <summary>
        /// Benutzer gibt einen neuen Wert frei
        /// </summary>
        public event EventHandler ValueChanged;

        /// <summary>
        /// Ein "Ja" wurde ausgewählt...
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _rbYes_CheckedChanged(object sender, EventArgs e) {
            if(!this._processEvent)
                return;

            // Only the newly checked button acts; the button being unchecked also raises
            // CheckedChanged and is ignored.
            if(this._rbYes.Checked) {
                this.Value = true;
            }
        }


        /// <summary>
        /// Ein "Nein" wurde ausgewählt...
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _rbNo_CheckedChanged(object sender, EventArgs e) {
            if(!this._processEvent)
                return;

            if(this._rbNo.Checked) {
                this.Value = false;
            }
        }
    }
}
