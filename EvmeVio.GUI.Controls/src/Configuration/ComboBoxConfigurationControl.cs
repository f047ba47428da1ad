using System;
using System.Windows.Forms;
using EvmeVio.Application;

namespace EvmeVio.GUI.Controls.Configuration {
    /// <summary>
    /// Diese Konfiguration ermöglicht das Auswählen einer Option aus einem Dropdown
    /// </summary>
    /// <code>
    /// ComboBoxConfigurationControl _config = new ComboBoxConfigurationControl();
    /// List<string> _options = new List<string> { "Option 1", "Option 2", "Option 3" };
    /// _config.SetParameters(_options, _options[1], 1);
    /// _config.SelectedIndexChanged += (sender, args) => UserProperties.Instance.UserId = ((UserIdProperties)((UserIdModel)_userId.Items[_userId.SelectedIndex])).Entity.idExternalUser;
    /// </code>
    public partial class ComboBoxConfigurationControl : ConfigurationItemControl {
        /// <summary>
        /// Konfiguration geändert
        /// </summary>
        public event EventHandler SelectedIndexChanged = (object sender, EventArgs args) => { };

        #region Constructor
        /// <summary>
        /// Konstruktor
        /// </summary>
        public ComboBoxConfigurationControl() {
            this.InitializeComponent();

            // Forwards the inner ComboBox event, so sender is that ComboBox and not this control.
            // It also fires when the selection changes in code, for example through SelectedIndex
            // or DataSource.
            this._comboBox.SelectedIndexChanged += (object sender, EventArgs args) => {
                this.SelectedIndexChanged(sender, args);
            };
        }
        #endregion

        #region Private Access
        /// <summary>
        /// Wert einstellen oder ablesen
        /// </summary>
        public object Value {
            // Same as SelectedItem; both go to the inner ComboBox's SelectedItem.
            set {
                this._comboBox.SelectedItem = value;
            }
            get {
                return this._comboBox.SelectedItem;
            }
        }

        /// <summary>
        /// Inhalt der DropDown Liste
        /// </summary>
        public ComboBox.ObjectCollection Items {
            // The live item list of the inner ComboBox; WinForms does not allow changing it
            // directly while DataSource is set.
            get {
                return this._comboBox.Items;
            }
        }

        /// <summary>
        /// Name des Anzeigefeldes
        /// </summary>
        public string DisplayMember {
            set {
                this._comboBox.DisplayMember = value;
            }
            get {
                return this._comboBox.DisplayMember;
            }
        }

        /// <summary>
        /// Index des ausgewählten Elementes
        /// </summary>
        public int SelectedIndex {
            // -1 clears the selection; any other index outside the item range makes the ComboBox
            // throw ArgumentOutOfRangeException.
            set {
                this._comboBox.SelectedIndex = value;
            }
            get {
                return this._comboBox.SelectedIndex;
            }      
        }

        /// <summary>
        /// Element der Datenquelle, das ausgewählt wurde
        /// </summary>
        public object SelectedItem {
            set {
                this._comboBox.SelectedItem = value;
            }
            get {
                return this._comboBox.SelectedItem;
            }
        }

        /// <summary>
        /// Datenquelle
        /// </summary>
        public object DataSource {
            // Assigning a data source replaces the item list; DisplayMember chooses which property
            // is shown.
            set {
                this._comboBox.DataSource = value;
            }
            get {
                return this._comboBox.DataSource;      
            }
        }
        #endregion
    }
}
