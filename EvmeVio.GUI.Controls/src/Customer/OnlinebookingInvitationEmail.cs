/*
 * Dialog for entering or confirming a customer's email address for an online booking invitation.
 * Both constructors build the controls, then Init swaps the designer captions for localized text,
 * clears the result label and enables the invite button. The customer constructor then prefills
 * the address box from the customer's contact. Each text change is checked with
 * ApplicationHelperTools.IsValidEmail, which tints the box and toggles the invite button; Ok
 * closes the form.
 */
using EvmeVio.Application;
using EvmeVio.Application.DataObjects;
using EvmeVio.GUI.Controls.TouchControls;
using EvmeVio.GUI.Style;
using System;
using System.Windows.Forms;

namespace EvmeVio.GUI.Controls.Customer
{
    public partial class OnlinebookingInvitationEmail : Form
    {
        private EvmeVio.Application.DataObjects.Customer _currentCustomer;
        public OnlinebookingInvitationEmail()
        {
            InitializeComponent();
            this.Init();
        }

        public OnlinebookingInvitationEmail(EvmeVio.Application.DataObjects.Customer currentCustomer)
        {
            InitializeComponent();
            this.Init();
            this._currentCustomer = currentCustomer;
            // A whitespace-only address counts as missing: "  " trims to empty and the box stays
            // empty. A non-blank address is copied untrimmed.
            if(!string.IsNullOrEmpty(currentCustomer.Contact?.Email?.Trim())){
                this.oskTextBoxCustomerEmail.Text = currentCustomer.Contact.Email;
            }
            else {
                this.oskTextBoxCustomerEmail.Text = string.Empty;
            }
        }


        private void Init()
        {
            // In the customer constructor Init runs before _currentCustomer is assigned, so this
            // check finds no customer there and the constructor fills the box itself.
            if (!string.IsNullOrEmpty(this._currentCustomer?.Contact?.Email))
            {
                this.oskTextBoxCustomerEmail.Text = this._currentCustomer.Contact.Email;
            }
            this._labelInvitiationText.Text = Localization.Application.OnlineInvitation_InvitationText;
            this._buttonInviteAction.Text = Localization.Application.OnlineInvitation_ButtonInviteAction;
            this._contentGroupBoxOnlineInvitation.Text = Localization.Application.OnlineInvitation_GroupBox;
            this.Text = Localization.Application.OnlineInvitation_Headline;
            this._buttonOk.Text = Localization.Common.Ok;
            this.labelResultMessage.Text = string.Empty;
            // The button starts enabled; a later text change can disable it through the validation
            // handler.
            this._buttonInviteAction.Enabled = true;
        }

        private void _buttonOk_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void _buttonInviteAction_Click(object sender, EventArgs e)
        {
        }

        private void oskTextBoxCustomerEmail_TextChanged(object sender, EventArgs e)
        {
            // Empty text fails without calling IsValidEmail; any failure turns the box red and
            // blocks sending.
            if(!string.IsNullOrEmpty(this.oskTextBoxCustomerEmail.Text) && ApplicationHelperTools.IsValidEmail(this.oskTextBoxCustomerEmail.Text))
            {
                this.oskTextBoxCustomerEmail.BackColor = EvmeVioStyle.Background;
                this._buttonInviteAction.Enabled = true;
            }
            else
            {
                this.oskTextBoxCustomerEmail.BackColor = EvmeVioStyle.Red;
                this._buttonInviteAction.Enabled = false;
            }
        }
    }
}
