using System;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.GUI.Style;

namespace EvmeVio.GUI.Controls.Configuration {
    /// <summary>
    /// Eine Konfiguration zur Verwaltung ganzer Zahlein
    /// </summary>
    /// <code>
    /// IntegerConfigurationControl integerConfig = new IntegerConfigurationControl();
    /// integerConfig.Value = 2;
    /// </code>
    public partial class IntegerConfigurationControl : ConfigurationItemControl {
        /// <summary>
        /// Benutzer gibt neuen Wert in der Konfiguration frei.
        /// </summary>
        public event EventHandler<EventArgs> ValueChanged = (object sender, EventArgs args) => { };

        #region Constructor
        /// <summary>
        /// Konstruktor
        /// </summary>
        public IntegerConfigurationControl() {
            this.InitializeComponent();
        }
        #endregion

        #region Public Access
        /// <summary>
        /// Minimale Zahl die eingestellt werden kann.
        /// </summary>
        public int Minimum {
            get {
                return (int)this._numericUpDown.Minimum;
            }
            // Raising Minimum above the current value makes the NumericUpDown move its value up to
            // the new Minimum.
            set {
                this._numericUpDown.Minimum = value;
            }
        }

        /// <summary>
        /// Maximale Zahl die eingestellt werden kann.
        /// </summary>
        public int Maximum {
            get {
                return (int)this._numericUpDown.Maximum;
            }
            set {
                this._numericUpDown.Maximum = value;
            }
        }

        /// <summary>
        /// Wert einstellen oder ablesen
        /// </summary>
        public int Value {
            get {
                return (int)this._numericUpDown.Value;
            }
            set {
                // Values below Minimum are raised to it first, for example Minimum 1 and value -3
                // give 1.
                if(value < this.Minimum)
                    value = this.Minimum;
                if(value > this.Maximum)
                    value = this.Maximum;
                // NumericUpDown also raises ValueChanged for changes made in code, so this
                // control's event fires too; assigning the current value again raises nothing.
                this._numericUpDown.Value = value;
            }
        }
        #endregion

        #region UI Event Handler
        /// <summary>
        /// Wert wurde geändert. Event nach Außen geben
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _numericUpDown_ValueChanged(object sender, EventArgs e) {
            // Sender is this control, not the inner NumericUpDown.
            this.ValueChanged(this, new EventArgs());
        }
        #endregion
    }
}
