/*
 * CheckInIdentification is a control that, once loaded, registers itself with the CRM as the
 * identification handler. It shows the last token read and lets the user add it to the current
 * customer's token list. A token read by the CRM arrives through CustomerIdentificated, which
 * stores it with the customer already owning it and enables the activate button. The button asks
 * for confirmation and, if another customer owns the token, asks again and removes the token from
 * that customer. Save writes the listed tokens for CurrentCustomer, and CloseIdentification ends
 * the CRM identification.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Linq;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.CustomerRelationManagement;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Database;
using EvmeVio.GUI.Controls.Customer;
using EvmeVio.GUI.Style;
using EvmeVio.Application.Globalization;

namespace EvmeVio.GUI.Controls.CheckIn
{
    public partial class CheckInIdentification : UserControl, ICustomerIdentificationHandler
    {
        /// <summary>
        /// The customer that the CRM reported as owning the last identified token, or null; it is
        /// compared with CurrentCustomer when the token is activated.
        /// </summary>
        Application.DataObjects.Customer _argsCustomer = null;

        /// <summary>
        /// Gibt einen Controll zum Check-In zurück.
        /// </summary>
        public CheckInIdentification()
        {
            InitializeComponent();
            this.Init();
        }


        /// <summary>
        /// Methode zur Initialisierung des Frontends
        /// </summary>
        private void Init()
        {
            // Without an application instance the designer texts stay in place.
            if (EvmeVioApplication.Instance == null) return;

            this._buttonActivate.Text = Localization.Application.CheckIn_ActivateIDMedium;
            this._labelMedium.Text = Localization.Application.CheckIn_WaitForMediumMessage;
            this._labelToken.Text = Localization.Application.CheckIn_MediumIDDummy;
            this._labelActiveIdentifications.Text = Localization.Application.CheckIn_CurrentMediumIDLabel;
        }


        CustomerIdentificationEventArgs _currentArgs = null;
        /// <summary>
        /// The setter ties the activate button to whether a token has been read, so it stays
        /// disabled until the first identification.
        /// </summary>
        CustomerIdentificationEventArgs CurrentArgs
        {
            get { return _currentArgs; }
            set
            {
                _currentArgs = value;
                _buttonActivate.Enabled = _currentArgs != null;
            }
        }

        /// <summary>
        /// Gibt die Identifikationstokens zurück
        /// </summary>
        public CustomerToken[] IdentifierTokens
        {
            // The array is rebuilt from the list box on each get, so it includes tokens added with
            // the button. The typed foreach casts each item, so a non-TokenListViewItem entry
            // throws.
            get
            {
                List<CustomerToken> temp = new List<CustomerToken>();
                foreach (TokenListViewItem tokenItem in this._listBox.Items)
                {
                    temp.Add(tokenItem.Token);
                }

                return temp.ToArray();
            }
            set
            {
                // Assigning null clears the list; nothing happens without an application instance.
                if (EvmeVioApplication.Instance == null) return;
                _listBox.Items.Clear();

                if (value == null)
                    return;

                foreach (CustomerToken token in value)
                {
                    _listBox.Items.Add(new TokenListViewItem(token));
                }
            }
        }


        private Application.DataObjects.Customer _currentCustomer;
        /// <summary>
        /// Gibt den aktuellen Kunden zurück, mit dessen Daten gearbeitet wird
        /// </summary>
        public Application.DataObjects.Customer CurrentCustomer
        {
            get { return _currentCustomer; }
            set
            {
                _currentCustomer = value;
                // Setting a customer replaces the list with that customer's related tokens;
                // setting null leaves the list as it was.
                if (_currentCustomer != null)
                    this.IdentifierTokens = _currentCustomer.GetRelatedTokens();
            }
        }


        #region Identification Methods
        public void CustomerIdentificated(CustomerIdentificationEventArgs args, Application.DataObjects.Customer customer)
        {
            // Invoke runs the delegate synchronously on the control's UI thread, so the CRM may
            // call this from any thread.
            this.Invoke((MethodInvoker)delegate()
            {
                this._labelToken.Text = args.IdentificationToken;
                this._argsCustomer = customer;
                this.CurrentArgs = args;
            });
        }
        #endregion

        protected override void OnLoad(EventArgs e)
        {
            _panelTokenWindow.BackColor = EvmeVioStyle.Gray_10;
            _labelToken.Text = string.Empty;
            // The button stays off until CustomerIdentificated sets CurrentArgs.
            _buttonActivate.Enabled = false;

            base.OnLoad(e);

            // Any exception from starting identification is swallowed, and the control still
            // shows, with the button disabled.
            try
            {
                EvmeVioApplication.Instance.CRM.StartCustomerIdentification(this);
            }
            catch (Exception)
            {
            }
        }

        public void CloseIdentification()
        {
            EvmeVioApplication.Instance.CRM.EndCustomerIdentification();
        }

        public void Save()
        {
            // The session id is passed in so the entries are created within this session, which is
            // disposed afterwards.
            using (DatabaseSession dbSession = new DatabaseSession())
            {
                this.CurrentCustomer.CreateTokenDbEntries(dbSession.SessionId, this.IdentifierTokens);
            }
        }

        private void _buttonActivate_Click(object sender, EventArgs e)
        {
            // The duplicate check matches both device name and token value, so the same value read
            // by another device counts as a new token.
            if (_listBox.Items.Cast<TokenListViewItem>().Any(tokenItem => tokenItem.Token.TokenType == CurrentArgs.DeviceName && tokenItem.Token.TokenValue == CurrentArgs.IdentificationToken))
                return;

            if (EvmeVioUI.Instance.ShowQuestion(this, GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "customer.identification.cardIdentified")) == DialogResult.No)
            {
                return;
            }


            if (_argsCustomer != null)
            {
                // Customers are compared by InternalId; if the owner is this customer, the token
                // is added without a second question or removal.
                if (CurrentCustomer == null || _argsCustomer.Internal.InternalId != CurrentCustomer.Internal.InternalId)
                {
                    if (EvmeVioUI.Instance.ShowQuestion(this, GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "customer.identification.identificationOverwrite", _argsCustomer.GivenName, _argsCustomer.Name)) == DialogResult.No)
                    {
                        return;
                    }

                    _argsCustomer.RemoveToken(new CustomerToken(CurrentArgs.DeviceName, CurrentArgs.IdentificationToken));
                }
            }

            // The token is only added to the list here; it is written to the database only by
            // Save.
            var item = new TokenListViewItem(new CustomerToken(CurrentArgs.DeviceName, CurrentArgs.IdentificationToken));
            _listBox.Items.Add(item);
        }
    }
}
