/*
 * Asks for a customer's email address for online services, checks it against the online invitation
 * service and the local customer database, and enables OK according to the outcome. TextChanged
 * rejects malformed addresses and the license's own address, then starts checkAccountTimer. When
 * the timer fires, CheckAccount moves onto the UI thread and calls CheckEmail. CheckEmail queries
 * the service, looks for other customers bound to the same account, and updates
 * EvmeVioV3AccountStatus and the CustomerStatus flags. SetAndDisplayAccountStatus turns that
 * status into the label text and the OK button state. The OK and Cancel handlers dispose the timer
 * before closing ParentForm, after which callers read Email, CurrentAccount and SuppressNextPopup.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Database;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.OnlineInvitation;
using EvmeVio.Application.SyncServices;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.GUI.Controls.TouchControls;
using EvmeVio.GUI.Style;
using EvmeVio.GUI.Style.Controls;
using EvmeVio.GUI.Style.Controls.Toolbar;
using EvmeVio.Localization;

using LP = EvmeVio.Localization.LocalizationProperties;
using V3AccountStatus = EvmeVio.Application.OnlineInvitation.AccountStatus;

namespace EvmeVio.GUI.Controls.Customer.OnlineServices
{
    using Tools = EvmeVio.Localization.Tools;
    /// <inheritdoc />
    public partial class RequestEmailPopup : UserControl
    {
        private global::EvmeVio.Application.DataObjects.Customer CurrentCustomer;
        private string CurrentEmail;
        private EvmeVioApiConnectionState ApiConnectionStateV2;
        private List<global::EvmeVio.Application.SyncServices.OnlineServices> Scopes = new List<global::EvmeVio.Application.SyncServices.OnlineServices>();
        /// <summary>
        /// Filled by CheckAlreadyInUse and inserted into the AlreadyInUse status text.
        /// </summary>
        private string BlockingUserName = string.Empty;

        /// <summary>
        /// Welche Personendaten braucht der Nutzer
        /// </summary>
        public RequestEmailPopup(global::EvmeVio.Application.DataObjects.Customer currentCustomer)
        {
            InitializeComponent();
            // Starting at Unchecked makes the SetAndDisplayAccountStatus call at the end of the
            // constructor show the unchecked text with OK disabled; CustomerStatus starts with
            // only ServiceOffline set.
            EvmeVioV3AccountStatus = V3AccountStatus.Unchecked;
            CustomerStatus = CustomerStatusFlags.ServiceOffline;
            CurrentCustomer = currentCustomer;
            // Overwritten by the account's own address once CheckEmail finds an account.
            CurrentEmail = currentCustomer.Contact.Email;
            // Init needs the controls from InitializeComponent and reads CurrentCustomer for the
            // name label, so both must come first.
            Init();
            SetAndDisplayAccountStatus();
        }

        void Init()
        {
            _buttonOk.Enabled = false;
            BackColor = EvmeVioStyle.Background;
            _labelEmail.Text = Localization.Common.Common_EmailAdress;
            _labelHint.Text = Localization.Application.RequestEmailPopup_LabelHint;
            // Shows the localized full name followed by the birthday in the short date pattern
            // inside parentheses.
            labelCustomerName.Text = LP.LocalizedCustomerFullName(CurrentCustomer.Name, CurrentCustomer.GivenName) + " (" + CurrentCustomer.Birthday.ToString(LP.LocalizedShortDatePattern) + ")";
            _cgbGetEmail.Text = Localization.Application.RequestEmailPopup_GroupHeadline;
            labelHeadline.Text = Localization.Application.OnlineServicePopup_Headline;
            _buttonOk.Text = Localization.Common.Ok;
            _buttonCancel.Text = Localization.Common.Cancel;

            checkAccountTimer.Enabled = false;
            // The handler is attached once here; the timer stays disabled until
            // osktb_Email_TextChanged accepts the typed text.
            checkAccountTimer.Elapsed += CheckAccount;
        }

        private void CheckAccount(object sender, System.Timers.ElapsedEventArgs e)
        {
            // System.Timers.Timer raises Elapsed on a thread-pool thread, so the handler calls
            // itself again through Invoke on the UI thread before touching controls.
            if (InvokeRequired)
            {
                Invoke(new Action<object, System.Timers.ElapsedEventArgs>(CheckAccount), sender, e);
                return;
            }

            // CheckEmail has already set the status label and button, but this result decides the
            // final OK state, the text colour and whether Email is published.
            if (CheckEmail(osktb_Email.Text.Trim()))
            {
                Email = osktb_Email.Text.Trim();
                osktb_Email.ForeColor = EvmeVioStyle.DefaultTextColor;
                _buttonOk.Enabled = true;
            }
            else
            {
                Email = null;
                osktb_Email.ForeColor = EvmeVioStyle.Red;
                _buttonOk.Enabled = false;
            }
        }

        #region Account Status spezifische Methoden und Eigenschaften 

        private CustomerStatusFlags CustomerStatus
        {
            get => _customerStatus;
            set => _customerStatus = value;
        }
        /// <summary>
        /// True only if every bit of flag is set; for example, with HasAccount|AccountConnected
        /// (6), asking for AccountConnected (4) gives 6 &amp; 4 = 4, so it returns true.
        /// </summary>
        private bool GetCustomerStatusFlag(CustomerStatusFlags flag) => (CustomerStatus & flag) == flag;
        private void SetCustomerStatusFlags(CustomerStatusFlags flags) => CustomerStatus |= flags;
        private void ClearCustomerStatusFlags(CustomerStatusFlags flags) => CustomerStatus &= ~flags;

        public LanvaRioCreditsResultModel Credits { get; }
        public CheckAccountDTO CurrentAccount { get; private set; }
        public bool AccountExists { get; private set; }
        private V3AccountStatus EvmeVioV3AccountStatus { get; set; }
        private RequestEmailPopup.AccountStatus EvmeVioV2AccountStatus { get; set; }

        /// <summary>
        /// True only when a checked account is present with a non-empty AccountId, UserId and
        /// ShortId.
        /// </summary>
        public bool AccountActive
        {
            get
            {
                if (CurrentAccount == null)
                {
                    return false;
                }
                if (CurrentAccount.AccountId == Guid.Empty)
                {
                    return false;
                }
                if (CurrentAccount.UserId == Guid.Empty)
                {
                    return false;
                }
                if (string.IsNullOrEmpty(CurrentAccount.ShortId))
                {
                    return false;
                }

                return true;
            }
        }
        public string Email { get; private set; }
        private CustomerStatusFlags _customerStatus;
        private bool _emailSetByAccount;

        /// <summary>
        /// Sets the status label and the OK button from EvmeVioV3AccountStatus; a status missing
        /// from the switch leaves both unchanged.
        /// </summary>
        private void SetAndDisplayAccountStatus()
        {
            if (Credits != null)
            {
                if (Credits?.Credits <= 0 && EvmeVioV3AccountStatus != V3AccountStatus.Active)
                {
                    Scopes.Contains(global::EvmeVio.Application.SyncServices.OnlineServices.CoachPortal);
                }
            }

            switch (EvmeVioV3AccountStatus)
            {
                case V3AccountStatus.AlreadyInUse:
                    labelV3AccountStatus.Text = string.Format(Localization.Application.OnlineServicePopup_V3AccountStatusAlreadyInUse, BlockingUserName);
                    _buttonOk.Enabled = false;
                    break;

                case V3AccountStatus.Unchecked:
                    labelV3AccountStatus.Text = Localization.Application.OnlineServicePopup_V3AccountStatusUnchecked;
                    _buttonOk.Enabled = false;
                    break;

                case V3AccountStatus.Offline:
                    labelV3AccountStatus.Text = Localization.Application.OnlineServicePopup_V3AccountStatusOffline;
                    _buttonOk.Enabled = false;
                    break;

                // Shares its text with Invited, but keeps OK disabled while Invited enables it.
                case V3AccountStatus.InvitationPending:
                    labelV3AccountStatus.Text = Localization.Application.OnlineServicePopup_V3AccountStatusInProgress;
                    _buttonOk.Enabled = false;
                    break;

                // NotFound means no account uses the address yet, so it may be used for a new
                // invitation and OK is enabled.
                case V3AccountStatus.NotFound:
                    labelV3AccountStatus.Text = Localization.Application.OnlineServicePopup_V3AccountStatusAvailable;
                    _buttonOk.Enabled = true;
                    break;

                case V3AccountStatus.Active:
                    labelV3AccountStatus.Text = Localization.Application.OnlineServicePopup_V3AccountStatusActive;
                    _buttonOk.Enabled = true;
                    break;

                case V3AccountStatus.Pending:
                    labelV3AccountStatus.Text = Localization.Application.OnlineServicePopup_V3AccountStatusPending;
                    _buttonOk.Enabled = true;
                    break;

                case V3AccountStatus.Revoked:
                    labelV3AccountStatus.Text = Localization.Application.OnlineServicePopup_V3AccountStatusRevoked;
                    _buttonOk.Enabled = true;
                    break;

                case V3AccountStatus.Deleted:
                    labelV3AccountStatus.Text = Localization.Application.OnlineServicePopup_V3AccountStatusDeleted;
                    _buttonOk.Enabled = true;
                    break;

                case V3AccountStatus.Invited:
                    labelV3AccountStatus.Text = Localization.Application.OnlineServicePopup_V3AccountStatusInProgress;
                    _buttonOk.Enabled = true;
                    break;
            }


        }

        /// <summary>
        /// Looks up every local customer bound to the account's UserId and returns true, with that
        /// customer's full name, for the first one other than CurrentCustomer; the flag is set or
        /// cleared to match.
        /// </summary>
        private bool CheckAlreadyInUse(CheckAccountDTO checkAccountDTO, out string otherCustomersName)
        {
            otherCustomersName = string.Empty;
            using (var databaseSession = new DatabaseSession())
            {
                var customers = global::EvmeVio.Application.DataObjects.Customer.GetCustomersByOnlineServiceUserId(checkAccountDTO.UserId.Value, databaseSession.SessionId);
                foreach (var blockingCustomer in customers)
                {
                    if (blockingCustomer.Internal.InternalId != CurrentCustomer.Internal.InternalId)
                    {
                        otherCustomersName = Tools.GetFullName(blockingCustomer.Name, blockingCustomer.GivenName);
                        SetCustomerStatusFlags(CustomerStatusFlags.AccountConnectedWithAnotherCustomer);
                        return true;
                    }
                }
                ClearCustomerStatusFlags(CustomerStatusFlags.AccountConnectedWithAnotherCustomer);
                return false;
            }
        }

        #endregion

        /// <summary>
        /// Stops and disposes the timer first so that a pending check cannot run after the
        /// CloseWindow handlers, which are invoked on the UI thread.
        /// </summary>
        private void evmeVioToolbarButton1_Click(object sender, EventArgs e)
        {
            DisposeCheckAccountTimer();
            if (CloseWindow != null)
            {
                Invoke(CloseWindow, sender, e);
            }
        }

        private bool CheckEmail(string email)
        {
            // Cleared first so that CurrentAccount is set only when the service returns an
            // account.
            CurrentAccount = null;
            // The license's own address is reported as AlreadyInUse and never sent to the service.
            if (CheckOwnEmail(email))
            {
                EvmeVioV3AccountStatus = V3AccountStatus.AlreadyInUse;
                SetAndDisplayAccountStatus();
                return false;
            }

            // A null response is told apart by statusCode: 404 means the address is free, and any
            // other code is treated as an invalid address.
            var response = OnlineInvitationService.Instance.CheckAccountByEmail(email, out var statusCode);
            if (response == null)
            {
                if (statusCode == 404)
                {
                    ClearCustomerStatusFlags(CustomerStatusFlags.EmailIsInvalid);
                    EvmeVioV3AccountStatus = V3AccountStatus.NotFound;
                    SetAndDisplayAccountStatus();
                    return true;
                }
                SetCustomerStatusFlags(CustomerStatusFlags.EmailIsInvalid);
                EvmeVioV3AccountStatus = V3AccountStatus.Unchecked;
                SetAndDisplayAccountStatus();
                ApplicationHelperTools.ShowWarning(Localization.Application.OnlineServicePopup_EmailFautyWarning, Localization.Application.OnlineServicePopup_EmailFautyWarningDetails, false, false);

                return false;
            }

            // An account already bound to another local customer is refused, and the status text
            // names that customer.
            if (CheckAlreadyInUse(response, out BlockingUserName))
            {
                SetCustomerStatusFlags(CustomerStatusFlags.AccountConnectedWithAnotherCustomer);
                EvmeVioV3AccountStatus = V3AccountStatus.AlreadyInUse;
                SetAndDisplayAccountStatus();
                return false;
            }
            ClearCustomerStatusFlags(CustomerStatusFlags.AccountConnectedWithAnotherCustomer);

            SetCustomerStatusFlags(CustomerStatusFlags.HasAccount);
            // From here on the account is taken as found: its address replaces CurrentEmail, and
            // the status is Active until the scope check below.
            CurrentEmail = response.Email;

            CurrentAccount = response;
            EvmeVioV3AccountStatus = V3AccountStatus.Active;
            SetAndDisplayAccountStatus();
            // Any granted scope marks the account as connected; only the CoachPortal scope keeps
            // the Active status.
            var enumeratedScopes = OnlineInvitationService.GetEnumListFromScopes(response.Scopes);
            if (enumeratedScopes.Count > 0)
            {
                SetCustomerStatusFlags(CustomerStatusFlags.AccountConnected);
            }
            else
            {
                ClearCustomerStatusFlags(CustomerStatusFlags.AccountConnected);
            }
            if (enumeratedScopes.Contains(global::EvmeVio.Application.SyncServices.OnlineServices.CoachPortal))
            {
                //check user is valid
                SetAndDisplayAccountStatus();
                return true;
            }
            //user is not valid check invitation state
            EvmeVioV3AccountStatus = V3AccountStatus.NotFound;
            SetAndDisplayAccountStatus();
            return true;
        }

        /// <summary>
        /// Compares the trimmed address with the current license's address and shows a warning on a
        /// match; a null or blank address is never a match, and OwnEmailUsed is set or cleared to
        /// match the result.
        /// </summary>
        private bool CheckOwnEmail(string email)
        {
            if (!string.IsNullOrEmpty(email?.Trim()))
            {
                var license = EvmeVioApplication.Instance.UserManager.GetCurrentLicense();

                if (email.Trim() == license.Email?.Trim())
                {
                    SetCustomerStatusFlags(CustomerStatusFlags.OwnEmailUsed);
                    ApplicationHelperTools.ShowWarning(Localization.Application.OnlineServicePopup_OwnEmailWarning, Localization.Application.OnlineServicePopup_OwnEmailInfo, false, false);
                    return true;
                }
            }
            ClearCustomerStatusFlags(CustomerStatusFlags.OwnEmailUsed);
            return false;
        }

        private void _buttonCancel_Click(object sender, EventArgs e)
        {
            DisposeCheckAccountTimer();
            // Requires the popup to be hosted on a form; the timer is disposed first so that no
            // Elapsed call reaches controls of a closing form.
            ParentForm.DialogResult = DialogResult.Cancel;
            ParentForm.Close();
        }

        private void _buttonOk_Click(object sender, EventArgs e)
        {
            DisposeCheckAccountTimer();
            ParentForm.DialogResult = DialogResult.OK;
            ParentForm.Close();
        }

        /// <summary>
        /// Disables the timer before disposing it so that no further Elapsed events start.
        /// </summary>
        private void DisposeCheckAccountTimer()
        {
            if (checkAccountTimer == null)
            {
                return;
            }
            checkAccountTimer.Enabled = false;
            checkAccountTimer.Dispose();
        }

        /// <summary>
        /// False when the checkbox is unchecked or missing.
        /// </summary>
        public bool SuppressNextPopup => checkBoxDontAskAgain?.Checked == true;

        /// <summary>
        /// Runs on every edit; only text that passes the format check and is not the license
        /// address reaches the timer, so each keystroke pushes the server check back.
        /// </summary>
        private void osktb_Email_TextChanged(object sender, EventArgs e)
        {
            if (!ApplicationHelperTools.IsValidEmail(osktb_Email.Text.Trim()))
            {
                labelV3AccountStatus.Text = Localization.Application.OnlineServicePopup_EmailFautyWarningDetails;
                checkAccountTimer.Stop();
                Email = null;
                _buttonOk.Enabled = false;
                return;
            }

            // The own-address case keeps OK in the state it had before; the pending check is
            // cancelled unless _emailSetByAccount is true.
            if (CheckOwnEmail(osktb_Email.Text.Trim()))
            {
                labelV3AccountStatus.Text = Localization.Application.OnlineServicePopup_EmailFautyWarningDetails;
                if (!_emailSetByAccount)
                {
                    SetCustomerStatusFlags(CustomerStatusFlags.EmailChangedByUser);
                    checkAccountTimer.Stop();
                }
                return;
            }

            checkAccountTimer.Enabled = true;
            // Setting Interval on a started System.Timers.Timer resets its count, so the check
            // runs only after input has paused for 2 seconds.
            checkAccountTimer.Interval = 2.0 * 1000.0;
            checkAccountTimer.Start();
        }

        /// <summary>
        /// Bundles the entered address, the service's account data and the dialog result into one
        /// event-argument object.
        /// </summary>
        internal class CloseEventArgs : EventArgs
        {
            public string Email;
            public CheckAccountDTO checkAccountDTO;
            public DialogResult DialogResult;
        }
        /// <summary>
        /// Raised by evmeVioToolbarButton1_Click through Invoke, with the original sender and event
        /// arguments.
        /// </summary>
        public event EventHandler CloseWindow;
    }
}
