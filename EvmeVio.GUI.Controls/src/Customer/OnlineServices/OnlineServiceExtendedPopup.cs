/*
 * Lets an operator check an email address for a customer against the online invitation service and
 * reports the choice through the CloseWindow event. The constructor shows the Pending status,
 * which enables OK before any check. Typing a valid address enables the change button. Clicking it
 * runs CheckOwnEmail against the license email, then CheckEmail, which queries the service and,
 * through CheckAlreadyInUse, the local database. These calls share CustomerStatus,
 * EvmeVioV3AccountStatus, CurrentAccount, CurrentEmail and BlockingUserName.
 * SetAndDisplayAccountStatus turns the current status into label text and the OK state, and OK or
 * Cancel hands the result to the CloseWindow subscriber.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Database;
using EvmeVio.Application.OnlineInvitation;
using EvmeVio.Application.SyncServices;
using EvmeVio.GUI.Controls.TouchControls;
using EvmeVio.GUI.Style;
using EvmeVio.Localization;

namespace EvmeVio.GUI.Controls.Customer.OnlineServices {
    using Application = EvmeVio.Localization.Application;
    using Common = EvmeVio.Localization.Common;
    using Tools = EvmeVio.Localization.Tools;
    using OnlineInvitation = EvmeVio.Application.OnlineInvitation;
    using OnlineServices = EvmeVio.Application.SyncServices.OnlineServices;

    public partial class OnlineServiceExtendedPopup : UserControl {
        /// <summary>
        /// Result passed to CloseWindow subscribers. DialogResult is set by both buttons;
        /// checkAccountDTO and Email are filled only by the OK button, so on Cancel they stay null.
        /// </summary>
        internal class CloseEventArgs : EventArgs {
            public DialogResult DialogResult;
            public OnlineInvitation.CheckAccountDTO checkAccountDTO;

            /// <summary>
            /// Holds CurrentEmail at the moment OK is pressed. If OK is pressed right after
            /// opening, this is still the customer's stored contact email and checkAccountDTO is
            /// null.
            /// </summary>
            public string Email;
        }

        /// <summary>
        /// Used by CheckAlreadyInUse to skip this customer's own record, compared by InternalId.
        /// </summary>
        EvmeVio.Application.DataObjects.Customer CurrentCustomer;
        readonly List<OnlineServices> Scopes = new List<OnlineServices>();
        /// <summary>
        /// Starts as the customer's contact email. It is replaced by the checked address or cleared
        /// when a check rejects the input.
        /// </summary>
        string CurrentEmail;
        /// <summary>
        /// Receives the other customer's full name through the out parameter of CheckAlreadyInUse.
        /// The AlreadyInUse message is formatted with it, and it stays empty until a conflict is
        /// found.
        /// </summary>
        string BlockingUserName = string.Empty;
        EvmeVioApiConnectionState ApiConnectionStateV2;

        enum AccountStatus {
            Active = 1,
            Unchecked = 2,
            NoAccount = 3,
            Offline = 0
        }

        CustomerStatusFlags _customerStatus;

        /// <summary>
        /// Each member is a distinct single bit, so flags combine. For example, HasAccount |
        /// AccountConnected gives 0x06, and 0x06 &amp; HasAccount (0x02) == 0x02, so that flag
        /// reads as set.
        /// </summary>
        [Flags]
        enum CustomerStatusFlags {
            AccountConnected = 0x04,
            HasAccount = 0x02,
            EmailIsInvalid = 0x10,
            EmailChangedByUser = 0x08,
            ServiceOffline = 0x100,
            NoCredits = 0x80,
            OwnEmailUsed = 0x40,
            AccountConnectedWithAnotherCustomer = 0x20,
        }

        /// <summary>
        /// InitializeComponent must run before Init, because Init writes to the controls it
        /// creates. Init disables OK, but SetAndDisplayAccountStatus with Pending enables it again,
        /// so OK is usable before any check. The CustomerStatus assignment replaces the whole flag
        /// set with ServiceOffline alone.
        /// </summary>
        public OnlineServiceExtendedPopup(EvmeVio.Application.DataObjects.Customer currentCustomer) {
            InitializeComponent();
            Init();
            CustomerStatus = CustomerStatusFlags.ServiceOffline;
            EvmeVioV3AccountStatus = OnlineInvitation.AccountStatus.Pending;
            CurrentCustomer = currentCustomer;
            // currentCustomer and its Contact must be non-null, or this line throws a
            // NullReferenceException.
            CurrentEmail = currentCustomer.Contact.Email;
            SetAndDisplayAccountStatus();
            // The change button stays disabled until osktb_Email_TextChanged sees a valid address.
            _buttonChangeEmail.Enabled = false;
        }


        /// <summary>
        /// Replaces the designer's fixed texts with localized strings.
        /// </summary>
        private void Init() {
            BackColor = EvmeVioStyle.Background;
            _labelEmail.Text = Common.Common_EmailAdress;
            _labelHint.Text = Application.OnlineServicePopup_LabelChangeAccountInfo;
            _cgbLanvaRio3.Text = Application.OnlineServicePopup_LanvaRio3Groupbox;
            labelHeadline.Text = Application.OnlineServicePopup_Headline;
            _buttonOk.Text = Common.Ok;
            _buttonOk.Enabled = false;
            _buttonCancel.Text = Common.Cancel;
            _buttonChangeEmail.Text = Application.OnlineServicePopup_ChangeEmailButtonChangeEmail;
        }

        #region business logic

        CustomerStatusFlags CustomerStatus {
            get => _customerStatus;
            set => _customerStatus = value;
        }

        /// <summary>
        /// Returns true only when every bit of the given flag is set. With a combined value, one
        /// missing bit makes it false.
        /// </summary>
        bool GetCustomerStatusFlag(CustomerStatusFlags flag) {
            return (CustomerStatus & flag) == flag;
        }

        void SetCustomerStatusFlags(CustomerStatusFlags flags) {
            CustomerStatus |= flags;
        }

        /// <summary>
        /// Clears only the given bits. For example, 0x44 with OwnEmailUsed (0x40) cleared leaves
        /// 0x04.
        /// </summary>
        void ClearCustomerStatusFlags(CustomerStatusFlags flags) {
            CustomerStatus = CustomerStatus & ~flags;
        }

        //if true, account is found for given email
        public bool AccountExists { get; private set; }

        public OnlineInvitation.LanvaRioCreditsResultModel Credits { get; }
        /// <summary>
        /// Assigned only in CheckEmail, which resets it to null before each lookup. It is therefore
        /// null unless the latest check found an account.
        /// </summary>
        public OnlineInvitation.CheckAccountDTO CurrentAccount { get; private set; }

        /// <summary>
        /// Drives SetAndDisplayAccountStatus, so it must be assigned before that method is called.
        /// </summary>
        OnlineInvitation.AccountStatus EvmeVioV3AccountStatus { get; set; }
        AccountStatus EvmeVioV2AccountStatus { get; set; }

        #endregion

        #region Properties

        /// <summary>
        /// True only when an account was found and its AccountId, UserId and ShortId are all
        /// present and non-empty.
        /// </summary>
        public bool AccountActive {
            get {
                if (CurrentAccount == null) {
                    return false;
                }

                if (CurrentAccount.AccountId == null || CurrentAccount.AccountId == Guid.Empty) {
                    return false;
                }

                if (CurrentAccount.UserId == null || CurrentAccount.UserId == Guid.Empty) {
                    return false;
                }

                if (string.IsNullOrEmpty(CurrentAccount.ShortId)) {
                    return false;
                }

                return true;
            }
        }

        #endregion


        #region Account-Status

        void SetAndDisplayAccountStatus() {
            if (Credits != null) {
                if (Credits?.Credits <= 0 && EvmeVioV3AccountStatus != OnlineInvitation.AccountStatus.Active) {
                    if (Scopes.Contains(OnlineServices.MedoAdvisor)) {
                    }
                }
            }

            // OK is enabled for Active, Pending, Revoked, Deleted, NotFound and any unlisted
            // value. It is disabled for AlreadyInUse, Unchecked, InProgress and Offline. The label
            // is overwritten on every call, so text set earlier by other handlers is replaced.
            switch (EvmeVioV3AccountStatus) {
                case OnlineInvitation.AccountStatus.AlreadyInUse:
                    // Inserts BlockingUserName, which holds the name from the last
                    // CheckAlreadyInUse hit, or stays empty if there was none.
                    labelV3AccountStatus.Text =
                        string.Format(Application.OnlineServicePopup_V3AccountStatusAlreadyInUse, BlockingUserName);
                    _buttonOk.Enabled = false;
                    break;
                case OnlineInvitation.AccountStatus.Unchecked:
                    labelV3AccountStatus.Text = Application.OnlineServicePopup_V3AccountStatusUnchecked;
                    _buttonOk.Enabled = false;
                    break;
                case OnlineInvitation.AccountStatus.InProgress:
                    labelV3AccountStatus.Text = Application.OnlineServicePopup_V3AccountStatusInProgress;
                    _buttonOk.Enabled = false;
                    break;
                case OnlineInvitation.AccountStatus.Active:
                    labelV3AccountStatus.Text = Application.OnlineServicePopup_V3AccountStatusActive;
                    _buttonOk.Enabled = true;
                    break;
                case OnlineInvitation.AccountStatus.Pending:
                    labelV3AccountStatus.Text = Application.OnlineServicePopup_V3AccountStatusPending;
                    _buttonOk.Enabled = true;
                    break;
                case OnlineInvitation.AccountStatus.Revoked:
                    labelV3AccountStatus.Text = Application.OnlineServicePopup_V3AccountStatusRevoked;
                    _buttonOk.Enabled = true;
                    break;
                case OnlineInvitation.AccountStatus.Deleted:
                    labelV3AccountStatus.Text = Application.OnlineServicePopup_V3AccountStatusDeleted;
                    _buttonOk.Enabled = true;
                    break;
                case OnlineInvitation.AccountStatus.NotFound:
                    labelV3AccountStatus.Text = Application.OnlineServicePopup_V3AccountStatusAvailable;
                    _buttonOk.Enabled = true;
                    break;
                case OnlineInvitation.AccountStatus.Offline:
                    labelV3AccountStatus.Text = Application.OnlineServicePopup_V3AccountStatusOffline;
                    _buttonOk.Enabled = false;
                    break;
                default:
                    labelV3AccountStatus.Text = Application.OnlineServicePopup_V3AccountStatusInProgress;
                    _buttonOk.Enabled = true;
                    break;
            }
        }

        /// <summary>
        /// Appends a second line to whatever the label currently shows, and only when Credits is
        /// non-null. Calling it twice appends the line twice.
        /// </summary>
        void ShowCreditsInV3AccountStatus() {
            if (Credits != null) {
                labelV3AccountStatus.Text += "\r\n" +
                                             string.Format(Application.OnlineServicePopup_V3AccountStatusNumberOfCredits,
                                                 Credits.Credits);
            }
        }

        #region V3-API-calls ans Helpers
        /// <summary>
        /// Opens a database session for the lookup and lists the customers linked to the account's
        /// UserId. It returns true at the first one whose InternalId differs from the current
        /// customer, setting the name and the flag. A link to this customer alone is not a
        /// conflict. The using block disposes the session on both return paths.
        /// </summary>
        bool CheckAlreadyInUse(OnlineInvitation.CheckAccountDTO checkAccountDTO, out string otherCustomersName) {
            otherCustomersName = string.Empty;
            using (var ds = new DatabaseSession()) {
                foreach (var customer in EvmeVio.Application.DataObjects.Customer.GetCustomersByOnlineServiceUserId(
                            (Guid)checkAccountDTO.UserId
                            , ds.SessionId)) {
                    if (customer.Internal.InternalId != CurrentCustomer.Internal.InternalId) {
                        otherCustomersName = Tools.GetFullName(customer.Name, customer.GivenName);
                        SetCustomerStatusFlags(CustomerStatusFlags.AccountConnectedWithAnotherCustomer);
                        return true;
                    }
                }

                ClearCustomerStatusFlags(CustomerStatusFlags.AccountConnectedWithAnotherCustomer);
                return false;
            }
        }

        void DisplayAccountStatus(OnlineInvitation.AccountStatus status) {
            switch (status) {
                case OnlineInvitation.AccountStatus.Pending:
                    break;
                case OnlineInvitation.AccountStatus.Active:
                    break;
                case OnlineInvitation.AccountStatus.Revoked:
                    break;
                case OnlineInvitation.AccountStatus.Deleted:
                    break;
                case OnlineInvitation.AccountStatus.AlreadyInUse:
                    break;
                case OnlineInvitation.AccountStatus.NotFound:
                    break;
                case OnlineInvitation.AccountStatus.Offline:
                    break;
            }
        }

        void SetButtonStatus() {
        }
        #endregion

        #endregion

        #region Events
        #region internal events
        private void evmeVioToolbarButton1_Click(object sender, EventArgs e) {
            if (CloseWindow != null) {
                Invoke(CloseWindow, sender, e); // to close the page and ask the parent to perform task
            }
        }

        /// <summary>
        /// Disables itself first, so a second click does nothing until an edit to a valid address
        /// re-enables it. The guards run in order: empty, malformed, the license's own email, then
        /// the service check.
        /// </summary>
        void buttonChangeEmail_Click(object sender, EventArgs e) {
            _buttonChangeEmail.Enabled = false;
            var tempEmail = osktb_Email.Text.Trim();
            if (string.IsNullOrEmpty(tempEmail)) {
                CurrentEmail = string.Empty;
                _buttonOk.Enabled = false;
                return;
            }

            if (!ApplicationHelperTools.IsValidEmail(tempEmail)) {
                _buttonOk.Enabled = false;
                return;
            }

            if (CheckOwnEmail(tempEmail)) {
                _buttonOk.Enabled = false;
                CurrentEmail = string.Empty;
                return;
            }

            // A false result from CheckEmail normally stops here with OK disabled. The exception
            // is AlreadyInUse, which falls through so the next block can show the conflicting
            // customer's name.
            if (!CheckEmail(osktb_Email.Text.Trim()) &&
                EvmeVioV3AccountStatus != OnlineInvitation.AccountStatus.AlreadyInUse) {
                _buttonOk.Enabled = false;
                return;
            }
            if (EvmeVioV3AccountStatus == OnlineInvitation.AccountStatus.AlreadyInUse) {
                var alreadyInUse =
                    string.Format(Application.OnlineServicePopup_V3AccountStatusAlreadyInUse, BlockingUserName);
                ApplicationHelperTools.ShowConfirm(alreadyInUse);
                _buttonOk.Enabled = false;
                CurrentEmail = string.Empty;
                return;
            }

            var newScopes = CurrentAccount != null
                ? OnlineInvitationService.GetEnumListFromScopes(CurrentAccount.Scopes).ToList()
                : new List<OnlineServices>();
            OnlineInvitationService.GetScopesFromEnum(newScopes);

            // Overwrites the email that CheckEmail took from the service record with the trimmed
            // typed text.
            CurrentEmail = tempEmail;
            //as long as The decision is done at the end of the process and Accounts may also become valid
            //from the API-Check, the OK-Button becomes available even if there is no account for the email yet
            if (CurrentAccount != null && CurrentAccount.AccountId != Guid.Empty) {
                _buttonOk.Enabled = true;
                labelV3AccountStatus.Text = Application.OnlineServicePopup_UnusedAccount;
                ApplicationHelperTools.ShowConfirm(Application.OnlineServicePopup_AccountAvailable);
                return;
            }

            _buttonOk.Enabled = true;
            labelV3AccountStatus.Text = Application.OnlineServicePopup_EmailMayBeUsed;
            ApplicationHelperTools.ShowConfirm(Application.OnlineServicePopup_V3AccountStatusAvailable);
        }

        void DisplayScopes(List<OnlineServices> scopes) {
            scopes.Contains(OnlineServices.LanvaRio);
            scopes.Contains(OnlineServices.MedoAdvisor);
            scopes.Contains(OnlineServices.Activation);
        }

        /// <summary>
        /// Adds or removes the service at most once. The Contains checks keep the list free of
        /// duplicates as long as entries are added only here.
        /// </summary>
        void SetService(OnlineServices service, ref List<OnlineServices> scopes, bool value) {
            if (value) {
                if (!scopes.Contains(service)) {
                    scopes.Add(service);
                }
            } else {
                if (scopes.Contains(service)) {
                    scopes.Remove(service);
                }
            }
        }

        #endregion

        #region calls to medoSync

        /// <summary>
        /// Returns true when the service answers 404, meaning no account exists (status NotFound),
        /// or when an account is found that no other customer uses. It returns false for the
        /// license's own email, for any other failed lookup, and for an account linked to another
        /// customer.
        /// </summary>
        bool CheckEmail(string email) {
            CurrentAccount = null;
            //do not use or EvmeVio-Login-Email
            if (CheckOwnEmail(email)) {
                EvmeVioV3AccountStatus = OnlineInvitation.AccountStatus.AlreadyInUse;
                SetAndDisplayAccountStatus();
                return false;
            }

            int status;
            var emailAccount = OnlineInvitationService.Instance.CheckAccountByEmail(email, out status);
            if (emailAccount == null) {
                // Only a null result with status 404 counts as "no account yet". Any other status
                // with a null result is treated as an invalid email and shows a warning.
                if (status == 404) {
                    ClearCustomerStatusFlags(CustomerStatusFlags.EmailIsInvalid);
                    EvmeVioV3AccountStatus = OnlineInvitation.AccountStatus.NotFound;
                    _buttonOk.Enabled = true;
                    SetAndDisplayAccountStatus();
                    return true;
                }

                SetCustomerStatusFlags(CustomerStatusFlags.EmailIsInvalid);
                _buttonOk.Enabled = false;
                EvmeVioV3AccountStatus = OnlineInvitation.AccountStatus.Unchecked;
                SetAndDisplayAccountStatus();
                ApplicationHelperTools.ShowWarning(Application.OnlineServicePopup_EmailFautyWarning,
                    Application.OnlineServicePopup_EmailFautyWarningDetails, false, false);
                return false;
            }

            // BlockingUserName is passed as the out argument, so the field receives the other
            // customer's name directly.
            if (CheckAlreadyInUse(emailAccount, out BlockingUserName)) {
                SetCustomerStatusFlags(CustomerStatusFlags.AccountConnectedWithAnotherCustomer);
                _buttonOk.Enabled = false;

                EvmeVioV3AccountStatus = OnlineInvitation.AccountStatus.AlreadyInUse;
                SetAndDisplayAccountStatus();
                return false;
            }

            ClearCustomerStatusFlags(CustomerStatusFlags.AccountConnectedWithAnotherCustomer);

            SetCustomerStatusFlags(CustomerStatusFlags.HasAccount);
            CurrentEmail = emailAccount.Email;
            CurrentAccount = emailAccount;

            // Active is shown first. It is kept only when the scopes include MedoAdvisor. For
            // example, scopes [LanvaRio] set AccountConnected but end with status NotFound, while
            // [MedoAdvisor] stays Active. Both return true.
            EvmeVioV3AccountStatus = OnlineInvitation.AccountStatus.Active;
            SetAndDisplayAccountStatus();

            // A non-empty scope list marks the account as connected, and an empty one clears that
            // flag.
            var scopes = OnlineInvitationService.GetEnumListFromScopes(emailAccount.Scopes);

            if (scopes.Count > 0) {
                SetCustomerStatusFlags(CustomerStatusFlags.AccountConnected);
            } else {
                ClearCustomerStatusFlags(CustomerStatusFlags.AccountConnected);
            }

            if (scopes.Contains(OnlineServices.MedoAdvisor)) {
                SetAndDisplayAccountStatus();
                return true;
            }

            EvmeVioV3AccountStatus = OnlineInvitation.AccountStatus.NotFound;
            SetAndDisplayAccountStatus();
            return true;
        }

        /// <summary>
        ///     Check if email is user email
        /// </summary>
        /// <param name="email"></param>
        /// <returns></returns>
        bool CheckOwnEmail(string email) {
            // Compares the trimmed input with the trimmed license email using exact,
            // case-sensitive equality. A match shows a warning on every call, and the text box
            // handler calls this on each edit. A null or blank email returns false and clears
            // OwnEmailUsed.
            if (!string.IsNullOrEmpty(email?.Trim())) {
                LicenseData licenseData = EvmeVioApplication.Instance.UserManager.GetCurrentLicense();
                if (email.Trim() == licenseData.Email?.Trim()) {
                    SetCustomerStatusFlags(CustomerStatusFlags.OwnEmailUsed);
                    ApplicationHelperTools.ShowWarning(Application.OnlineServicePopup_OwnEmailWarning,
                        Application.OnlineServicePopup_OwnEmailInfo, false, false);
                    return true;
                }
            }

            ClearCustomerStatusFlags(CustomerStatusFlags.OwnEmailUsed);
            return false;
        }

        #endregion

        #region buttons and tab change

        /// <summary>
        /// CloseWindow is invoked without a null check, so a subscriber must be attached before the
        /// buttons can be clicked.
        /// </summary>
        void _buttonCancel_Click(object sender, EventArgs e) {
            CloseWindow.Invoke(this,
                new CloseEventArgs {
                    DialogResult = DialogResult.Cancel
                });
        }

        /// <summary>
        /// Hands over CurrentAccount, which is null when no account was found or no check ran,
        /// together with CurrentEmail.
        /// </summary>
        void _buttonOk_Click(object sender, EventArgs e) {
            CloseWindow.Invoke(this,
                new CloseEventArgs {
                    checkAccountDTO = CurrentAccount,
                    DialogResult = DialogResult.OK,
                    Email = CurrentEmail
                });
        }

        #endregion

        #endregion

        //if email was setby account the we ignore these checks...
        bool _emailSetByAccount;

        /// <summary>
        /// Runs on every edit. A malformed address disables the change button and stops here. For
        /// the license's own email, unless _emailSetByAccount is set, it marks EmailChangedByUser
        /// and sets InProgress, which is not displayed until SetAndDisplayAccountStatus runs again.
        /// </summary>
        void osktb_Email_TextChanged(object sender, EventArgs e) {
            if (!ApplicationHelperTools.IsValidEmail(osktb_Email.Text.Trim())) {
                _buttonChangeEmail.Enabled = false;
                labelV3AccountStatus.Text = Application.OnlineServicePopup_EmailFautyWarningDetails;
                return;
            }

            _buttonChangeEmail.Enabled = true;
            //don't bother users who switch to use other e-mails
            if (CheckOwnEmail(osktb_Email.Text.Trim())) {
                labelV3AccountStatus.Text = Application.OnlineServicePopup_EmailFautyWarningDetails;

                if (!_emailSetByAccount) {
                    SetCustomerStatusFlags(CustomerStatusFlags.EmailChangedByUser);
                    EvmeVioV3AccountStatus = OnlineInvitation.AccountStatus.InProgress;
                }
            }

            // Invalid input has already returned above, so this branch always runs. It replaces
            // the own-email hint with a prompt that names the change button's text.
            if (ApplicationHelperTools.IsValidEmail(osktb_Email.Text.Trim())) {
                ClearCustomerStatusFlags(CustomerStatusFlags.EmailIsInvalid);
                labelV3AccountStatus.Text = string.Format(Application.OnlineServicePopup_SelectThisEmailInfo,
                    _buttonChangeEmail.Text);
            } else {
                SetCustomerStatusFlags(CustomerStatusFlags.EmailIsInvalid);
            }
        }

        #region Visual Element Declaration

        /// <summary>
        /// Raised by the OK and Cancel buttons with this control as sender and a CloseEventArgs.
        /// CloseEventArgs is internal, so only subscribers in the same assembly can read its
        /// fields.
        /// </summary>
        public event EventHandler CloseWindow;

        #endregion
    }
}
