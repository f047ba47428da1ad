using System;
using System.Drawing;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Configuration;
using EvmeVio.GUI.Style;

namespace EvmeVio.GUI.Controls.Configuration {
    /// <summary>
    /// Diese Konfiguration verwaltet Farbeinstellungen
    /// </summary>
    /// <code>
    /// SmallColorConfigurationControl colorConfig = new SmallColorConfigurationControl();
    /// colorConfig.SelectedColor = Color.White;
    /// </code>
    public partial class SmallColorConfigurationControl : UserConfigurationControl {
        /// <summary>
        /// Benutzer gibt den Wert frei => Neuer Wert in der Konfiguration verfügbar
        /// </summary>
        public event EventHandler SelectedColorChanged = (object sender, EventArgs args) => { };

        #region Constructor
        /// <summary>
        /// Konstruktor
        /// </summary>
        public SmallColorConfigurationControl() {
            this.InitializeComponent();
        }
        #endregion

        #region Public Access
        /// <summary>
        /// Aktuell ausgewählte Farbe ablesen oder setzen
        /// </summary>
        public Color SelectedColor {
            // The chosen colour lives only in the button's BackColor; there is no separate field.
            get {
                return this._buttonColor.BackColor;
            }
            // Setting the colour in code does not raise SelectedColorChanged.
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
            // Cancelling the dialog leaves the colour unchanged and raises no event.
            if (this._colorDialog.ShowDialog() == DialogResult.OK) {
                this._buttonColor.BackColor = this._colorDialog.Color;
                // Raised after BackColor is updated, so handlers reading SelectedColor see the new
                // colour.
                this.SelectedColorChanged(this, new EventArgs());
            }
        }
        #endregion
    }
}
