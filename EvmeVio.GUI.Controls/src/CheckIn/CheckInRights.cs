/*
 * CheckInRights shows whether a customer may check in and lets the user toggle it, with a text box
 * for the reason. Setting Customer loads the reason and the denied flag into the view. The button
 * flips CheckInDenied directly on the customer object and refreshes the view. Reading Customer
 * copies the text box back into CheckInDenyReason before returning, so an edited reason reaches
 * the object only through the getter.
 */
using System;
using System.Windows.Forms;
using EvmeVio.Application.DataObjects;
using EvmeVio.GUI.Style;

namespace EvmeVio.GUI.Controls.CheckIn
{
    /// <summary>
    /// Gibt des Frontend zur Anzeige der Rechte des Kunden zurück.
    /// </summary>
    public partial class CheckInRights : UserControl   
    {
        /// <summary>
        /// Gibt des Frontend zur Anzeige der Rechte des Kunden zurück.
        /// </summary>
        public CheckInRights()
        {
            InitializeComponent();
            this.Init();
        }


        private void Init()
        {
            this._labelMedium.Text = Localization.Application.CheckIn_CurrentStatus;
            this._labelState.Text = Localization.Application.CheckIn_AccessGranted;
            this._labelReason.Text = Localization.Application.CheckIn_DenyReason;
            this._buttonSwitchState.Text = Localization.Application.CheckIn_DenyAccessButton;
        }

        Application.DataObjects.Customer _customer;

        public Application.DataObjects.Customer Customer
        {
            get { 
                // The getter writes the edited reason into the customer on each read.
                _customer.CRMInformation.CheckInDenyReason = this._tbCheckInDeniedReason.Text;
                return _customer; 
            }
            set
            {
                _customer = value;
                _tbCheckInDeniedReason.Text = _customer.CRMInformation.CheckInDenyReason;
                // SetCheckInState takes "allowed", so the denied flag is inverted here.
                SetCheckInState( ! _customer.CRMInformation.CheckInDenied); 
            }
        }

        private void SetCheckInState(bool allowed)
        {
            // When check-in is allowed, the reason box is disabled and the button offers to deny;
            // when denied, the box is enabled and the button offers to grant.
            if (allowed)
            {
                _labelState.ForeColor = EvmeVioStyle.Green;
                _labelState.Text = Localization.Application.CheckIn_AccessGranted;
                _tbCheckInDeniedReason.Enabled = false;

                _buttonSwitchState.Text = Localization.Application.CheckIn_DenyAccessButton;
                _buttonSwitchState.ImageId = "icon_cancel";
                _buttonSwitchState.ButtonStyle = Style.Controls.Toolbar.EvmeVioButtonStyle.Back;
            }
            else
            {
                _labelState.ForeColor = EvmeVioStyle.Red;
                _labelState.Text = Localization.Application.CheckIn_AccessDeniedMessage;
                _tbCheckInDeniedReason.Enabled = true;

                _buttonSwitchState.Text = Localization.Application.CheckIn_GrantAccessButton;
                _buttonSwitchState.ImageId = "icon_okay";
                _buttonSwitchState.ButtonStyle = Style.Controls.Toolbar.EvmeVioButtonStyle.OK;
            }
        }


        private void _buttonSwitchState_Click(object sender, EventArgs e)
        {
            // The flag changes on the customer object immediately, and the view is redrawn from
            // the new value.
            _customer.CRMInformation.CheckInDenied = ! _customer.CRMInformation.CheckInDenied;
            SetCheckInState(! _customer.CRMInformation.CheckInDenied);
        }
    }
}
