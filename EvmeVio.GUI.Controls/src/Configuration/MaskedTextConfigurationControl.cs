using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.GUI.Style;

namespace EvmeVio.GUI.Controls.Configuration {
    /// <summary>
    /// Eine Konfiguration zur Verwaltung beliebiger Texte
    /// </summary>
    /// <code>
    /// MaskedTextConfigurationControl maskedTextConfig = new MaskedTextConfigurationControl();
    /// maskedTextConfig.Value = "<...>";
    /// </code>
    public partial class MaskedTextConfigurationControl : ConfigurationItemControl {
        #region Constructor
        /// <summary>
        /// Konstruktor
        /// </summary>
        public MaskedTextConfigurationControl() {
            this.InitializeComponent();
        }
        #endregion

        #region Public Access
        /// <summary>
        /// Einzustellender Wert ablesen oder einstellen.
        /// </summary>
        public string Value {
            // Read from the text box; with the default TextMaskFormat the mask's literal
            // characters are part of the result.
            get {
                return this._maskedTextBox.Text;
            }
            // This control exposes no change event, so callers read Value when they need it.
            set {
                this._maskedTextBox.Text = value;
            }
        }

        /// <summary>
        /// Maske des Textfeldes einstellen
        /// </summary>
        public string Mask {
            get {
                return this._maskedTextBox.Mask;
            }
            set {
                this._maskedTextBox.Mask = value;
            }
        }
        #endregion
    }
}
