/*
 * Shows a titled configuration row with one button that runs a caller-supplied Action when
 * clicked. Both constructors colour the button from the product style. The three-argument one also
 * sets the button text, the inherited Label and the action. Otherwise the action can be assigned
 * later through ButtonAction.
 */
using System;
using EvmeVio.GUI.Style;

namespace EvmeVio.GUI.Controls.Configuration {
    /// <summary>
    /// Konfigurationselement, um über ein Druckknoof eine Aktion in Gang zu setzen
    /// </summary>
    public partial class ActionButtonConfigurationControl : ConfigurationItemControl {

        #region Constructor
        public ActionButtonConfigurationControl() {
            InitializeComponent();
            this.evmeVioButtonStartAction.BackColor = EvmeVioStyle.GetProductColor(ColorGraduations.Product2);
            this.evmeVioButtonStartAction.ForeColor = EvmeVioStyle.Background;
        }

        public ActionButtonConfigurationControl(Action pressButtonAction, String title, String buttonText) {
            InitializeComponent();
            this.evmeVioButtonStartAction.Text = buttonText;
            this.Label = title;
            this.ButtonAction = pressButtonAction;
            this.evmeVioButtonStartAction.BackColor = EvmeVioStyle.GetProductColor(ColorGraduations.Product2);
            this.evmeVioButtonStartAction.ForeColor = EvmeVioStyle.Background;
        }
        #endregion

        #region Public Access
        /// <summary>
        /// Read-only view of the inherited Label; the title is set through Label or the
        /// constructor.
        /// </summary>
        public String Title {
            get { return this.Label; }
        }

        public string ButtonText {
            set { evmeVioButtonStartAction.Text = value; }
        }
        #endregion

        #region Auxillary Attributes
        public Action ButtonAction {
            set;
            get;
        }
        #endregion

        #region UI Event Handlers
        private void evmeVioButtonStartAction_Click(object sender, EventArgs e) {
            // Does nothing while no action is assigned, so clicking a default-constructed control
            // before ButtonAction is set throws nothing.
            this.ButtonAction?.Invoke();
        }
        #endregion
    }
}
