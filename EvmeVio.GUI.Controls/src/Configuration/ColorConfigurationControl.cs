using System;
using System.Drawing;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.GUI.Style;

namespace EvmeVio.GUI.Controls.Configuration {
    /// <summary>
    /// Diese Konfiguration verwaltet Farbeinstellungen
    /// </summary>
    /// <code>
    /// ColorConfigurationControl colorConfig = new ColorConfigurationControl();
    /// colorConfig.SelectedColor = Color.White;
    /// </code>
    public partial class ColorConfigurationControl : ConfigurationItemControl {
        /// <summary>
        /// Benutzer gibt den Wert frei => Neuer Wert in der Konfiguration verfügbar
        /// </summary>
        public event EventHandler SelectedColorChanged = (object sender, EventArgs args) => { };

        #region Constructor
        /// <summary>
        /// Konstruktor
        /// </summary>
        public ColorConfigurationControl() {
            this.InitializeComponent();
        }
        #endregion

        #region Public Access
        /// <summary>
        /// Aktuell ausgewählte Farbe ablesen oder setzen
        /// </summary>
        public Color SelectedColor {
            // Backed only by the button's BackColor; the designer starts it at Firebrick.
            get {
                return this._buttonColor.BackColor;
            }
            // A colour set in code does not raise SelectedColorChanged.
            set {
                this._buttonColor.BackColor = value;
            }
        }
        #endregion

        #region UI Event Handler
        /// <summary>
        /// Hier kommt keine Farbe in Farbe .... sondern eine Farbe für Farben
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonColorClick(object sender, EventArgs e) {
            // Only an OK result changes the colour and raises the event; Cancel leaves both
            // untouched.
            if (this._colorDialog.ShowDialog() == DialogResult.OK) {
                this._buttonColor.BackColor = this._colorDialog.Color;
                // Fired after the new colour is stored, so SelectedColor already returns it.
                this.SelectedColorChanged(this, new EventArgs());
            }
        }
        #endregion
    }
}
