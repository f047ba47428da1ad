/*
 * A WinForms user control for one customer's online-services account. It looks the account up,
 * shows its status and credit balance, and lets staff send an invitation, change the enabled
 * services, switch kiosk access or open a login QR code. The constructor fills the email box from
 * the customer and then runs CheckValidEmail, CheckAccountStatus and SetAndDisplayAccountStatus in
 * that order; the extended-functions handler reruns the last two, and the other button handlers
 * update the same state directly after their server calls. The handlers share state through
 * fields: EvmeVioV3AccountStatus decides which controls SetAndDisplayAccountStatus enables,
 * CurrentAccount and CurrentEmail hold the latest lookup, and every change to the CustomerStatus
 * flags repaints a diagnostic label. Changes to the customer are saved with UpdateDbEntry and a
 * sync request, and the host removes the control when CloseWindow is raised.
 */
using EvmeVio.Application;
using EvmeVio.Application.Database;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.OnlineInvitation;
using EvmeVio.Application.SyncServices;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.GUI.Controls.Common.PopupControls;
using EvmeVio.GUI.Controls.Configuration;
using EvmeVio.GUI.Controls.TouchControls;
using EvmeVio.GUI.Style;
using EvmeVio.GUI.Style.Controls;
using EvmeVio.GUI.Style.Controls.Toolbar;
using log4net;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using static EvmeVio.Application.OnlineInvitation.InvitationService;

namespace EvmeVio.GUI.Controls.Customer.OnlineServices
{
    using OnlineServices = EvmeVio.Application.SyncServices.OnlineServices;

    public partial class OnlineServicePopup : UserControl
    {
        /// <summary>
        /// The customer being edited. Several handlers change its online-service ids and
        /// alternative email and save them to the database.
        /// </summary>
        private Application.DataObjects.Customer CurrentCustomer;

        /// <summary>
        /// Address used for account lookup, invitations and kiosk creation. CheckValidEmail keeps
        /// it in step with the email box, and it is replaced by the email the server reports
        /// whenever an account is found.
        /// </summary>
        private string CurrentEmail;

        /// <summary>
        /// Result of the last connection check against the older API. Only CheckLanvaRio2Account
        /// sets it.
        /// </summary>
        private EvmeVioApiConnectionState ApiConnectionStateV2;

        /// <summary>
        /// Raised by the Ok, Cancel, credit-ordering, status-label and QR-code handlers. They call
        /// it without a null check, so the host has to subscribe before those controls are used.
        /// </summary>
        public event EventHandler CloseWindow;

        /// <summary>
        /// Services granted to the account in the last successful lookup.
        /// SetAndDisplayAccountStatus checks whether this list holds the V3 service before it shows
        /// the no-credits state. The list starts empty, so that check also works before any lookup.
        /// </summary>
        private List<OnlineServices> Scopes = new List<OnlineServices>();

        /// <summary>
        /// Name of another customer already linked to the same online user. CheckAlreadyInUse fills
        /// it, and the AlreadyInUse messages insert it into their text.
        /// </summary>
        private string BlockingUserName = string.Empty;

        private enum ButtonColor
        {
            ReadyToUse,
            ButtonLocked,
            ButtonOpen,
            UseIsOptional
        }

        private enum StatusLabelColor
        {
            ActionRequired,
            Error,
            Warning,
            OK
        }

        /// <summary>
        /// Diagnostic bits for the current account. Bit 0 is unused, so the lowest flag is 2 and
        /// ServiceOffline is 256. Flags are combined with | and tested with GetCustomerStatusFlag.
        /// </summary>
        [Flags]
        private enum CustomerStatusFlags
        {
            HasAccount = (1 << 1), //          0b00000010
            AccountConnected = (1 << 2), //    0b00000100
            EmailChangedByUser = (1 << 3), //  0b00001000
            EmailIsInvalid = (1 << 4), //      0b00010000
            AccountConnectedWithAnotherCustomer = (1 << 5),//  0b00100000
            OwnEmailUsed = (1 << 6), //        0b01000000
            NoCredits = (1 << 7), //           0b10000000
            ServiceOffline = (1 << 8) //       0b100000000
        }

        private CustomerStatusFlags _customerStatus;

        /// <summary>
        /// Every assignment goes through this setter and repaints the flag label, including those
        /// made by SetCustomerStatusFlags and ClearCustomerStatusFlags. Writing _customerStatus
        /// directly would leave the label stale.
        /// </summary>
        private CustomerStatusFlags CustomerStatus
        {
            get
            {
                return _customerStatus;
            }
            set
            {
                _customerStatus = value;
                ShowCustomerStatusFlags();
            }
        }

        /// <summary>
        /// Turns the flag set into a short code string for the diagnostic label. The label and the
        /// help button sit in the same area of the group box, so the method shows one and hides the
        /// other.
        /// </summary>
        private void ShowCustomerStatusFlags()
        {
            // Without service or beta functions the codes are hidden and the help button takes
            // their place.
            if (!EvmeVioApplication.Instance.ServiceFunctionsEnabled && !EvmeVioApplication.Instance.BetaFunctionsEnabled)
            {
                labelFlags.Text = string.Empty;
                labelFlags.Visible = false;
                buttonHelp.Visible = true;
                return;
            }
            string result = string.Empty;
            // The codes are appended in a fixed order. For example, AccountConnected | HasAccount
            // | NoCredits gives "OK", then " A", then " $", producing "OK A $".
            result += (GetCustomerStatusFlag(CustomerStatusFlags.OwnEmailUsed)) ? "<@>" : "";
            result += (GetCustomerStatusFlag(CustomerStatusFlags.AccountConnected)) ? "OK" : "";
            result += GetCustomerStatusFlag(CustomerStatusFlags.AccountConnectedWithAnotherCustomer) ? " B!" : "";
            result += GetCustomerStatusFlag(CustomerStatusFlags.EmailChangedByUser) ? " @" : "";
            result += GetCustomerStatusFlag(CustomerStatusFlags.EmailIsInvalid) ? " !@!" : "";
            result += GetCustomerStatusFlag(CustomerStatusFlags.HasAccount) ? " A" : "";
            result += GetCustomerStatusFlag(CustomerStatusFlags.NoCredits) ? " $" : "";
            result += GetCustomerStatusFlag(CustomerStatusFlags.ServiceOffline) ? " Offline" : "";
            labelFlags.Text = result;
            buttonHelp.Visible = false;
        }

        /// <summary>
        /// Returns true only when every bit in flag is set. Passing a combination therefore asks
        /// whether all of its bits are set, not any one of them.
        /// </summary>
        private bool GetCustomerStatusFlag(CustomerStatusFlags flag)
        {
            return (this.CustomerStatus & flag) == flag;
        }

        private void SetCustomerStatusFlags(CustomerStatusFlags flags)
        {
            // ORs the bits in. Setting a bit that is already set changes nothing but still
            // repaints the label through the property setter.
            this.CustomerStatus |= flags;
        }

        private void ClearCustomerStatusFlags(CustomerStatusFlags flags)
        {
            // AND with the complement removes only the given bits and leaves all others as they
            // were.
            this.CustomerStatus &= ~flags;
        }

        public Application.OnlineInvitation.LanvaRioCreditsResultModel Credits { get; set; }

        /// <summary>
        /// Account DTO from the last lookup, from the extended popup or from a kiosk change. It is
        /// null when no account is known, and CheckAccountStatus also resets it to null when the
        /// account belongs to another customer.
        /// </summary>
        public CheckAccountDTO CurrentAccount { get; private set; }

        public bool AccountExists { get; private set; }

        /// <summary>
        /// The name is fully qualified here because inside this class the nested AccountStatus enum
        /// below hides the imported one.
        /// </summary>
        private Application.OnlineInvitation.AccountStatus EvmeVioV3AccountStatus { get; set; }

        /// <summary>
        /// Status of the older connection, mapped by CheckLanvaRio2Account from the API connection
        /// state.
        /// </summary>
        private AccountStatus EvmeVioV2AccountStatus { get; set; }

        /// <summary>
        /// Offline has the value 0, so an unassigned value of this enum reads as Offline.
        /// </summary>
        private enum AccountStatus
        {
            Active = 1,
            Unchecked = 2,
            NoAccount = 3,
            Offline = 0
        }

        /// <summary>
        /// True only when the account DTO exists and carries a non-empty account id, user id and
        /// short id. The QR-code button is enabled by this property or by the AccountConnected
        /// flag.
        /// </summary>
        public bool AccountActive
        {
            get
            {
                if (CurrentAccount == null) return false;
                if (CurrentAccount.AccountId == Guid.Empty) return false;
                if (CurrentAccount.UserId == Guid.Empty) return false;
                if (string.IsNullOrEmpty(CurrentAccount.ShortId)) return false;
                return true;
            }
        }

        public OnlineServicePopup(Application.DataObjects.Customer currentCustomer)
        {
            // Init runs after InitializeComponent because it overwrites the designer texts with
            // localized ones.
            InitializeComponent();
            Init();
            // Starting state before any lookup: the service counts as offline, the V3 status as
            // NotFound and the older account as unchecked.
            CustomerStatus = CustomerStatusFlags.ServiceOffline;
            EvmeVioV3AccountStatus = Application.OnlineInvitation.AccountStatus.NotFound;
            EvmeVioV2AccountStatus = AccountStatus.Unchecked;
            // Credits is still null at this point, so the no-credits branch is skipped and only
            // the status text for NotFound is shown.
            SetAndDisplayAccountStatus();

            Credits = OnlineInvitationService.Instance.GetCredits();

            CurrentCustomer = currentCustomer;
            // The alternative email wins over the contact email. For example, an alternative "a@x"
            // and a contact "b@y" put "a@x" in the box. A customer with neither address ends up
            // with an empty string.
            if (!string.IsNullOrEmpty(currentCustomer?.OnlineServiceAlternativeEmail))
            {
                CurrentEmail = osktb_Email.Text = CurrentCustomer.OnlineServiceAlternativeEmail;
            }
            else
            {
                CurrentEmail = osktb_Email.Text = CurrentCustomer?.Contact?.Email ?? "";
            }
            // The designer creates the box disabled. It is enabled here only when the address is
            // missing or invalid, so a valid stored address can be changed only through the
            // extended functions.
            if (string.IsNullOrEmpty(osktb_Email.Text.Trim()) || !ApplicationHelperTools.IsValidEmail(osktb_Email.Text.Trim()))
            {
                osktb_Email.Enabled = true;
            }
            sYesNoCC_LanvaRioV3.Value = false;
            sYesNoCC_OnlineServices.Value = false;
            sYesNoCC_LanvaRioV3Pro.Value = false;
            sYesNoCC_LanvaRioV3Pro.Visible = false;//Neuer Switch in V3.6, wird aber erstmal nicht angezeigt.

            // CheckValidEmail must run before CheckAccountStatus. It sets the status to NotFound
            // or WrongEmail, and the lookup then replaces that status with the server's answer.
            CheckValidEmail();
            CheckAccountStatus();
            SetAndDisplayAccountStatus();
            ShowCredits();
            SetKioskStatus();//Es bleibt beim ersten CheckAccountStatus bei einer Statusmeldung, dass Kiosk-Access nicht aktualisiert wird.
        }

        private void SetKioskStatus()
        {
            // The kiosk switch is shown only when the sync configuration enables kiosks. A missing
            // configuration counts as disabled.
            sYesNoCC_KioskAccess.Visible = Application.SyncServices.MCSyncService.Config?.KioskEnabled ?? false;
            if (CurrentAccount?.KioskAccess ?? false)
            {
                // The guard makes the kiosk ValueChanged handler return at once, so showing the
                // stored state does not call the server.
                _changeKioskAtWork = true;
                sYesNoCC_KioskAccess.Value = true;
                _changeKioskAtWork = false;
            }
            else if (CurrentAccount?.KioskAccess == false || CurrentAccount == null)
            {
                _changeKioskAtWork = true;
                sYesNoCC_KioskAccess.Value = false;
                _changeKioskAtWork = false;
            }
        }

        /// <summary>
        /// Puts the current status into the controls. Different statuses decide the label text, the
        /// visibility of the refresh button and which buttons are enabled.
        /// </summary>
        private void SetAndDisplayAccountStatus()
        {
            if (Credits != null)
            {
                // Runs when the balance is zero or below, signup is not complete and the V3
                // service is not granted. For example, with 0 credits and status Sent, the service
                // switches are disabled here, and then the Sent case below replaces the label
                // text. None of the cases below re-enables the switches.
                if (Credits?.Credits <= 0 && EvmeVioV3AccountStatus != Application.OnlineInvitation.AccountStatus.SignupCompleted && !Scopes.Contains(OnlineServices.LanvaRioV3))
                {
                    labelV3AccountStatus.Text = Localization.Application.OnlineServicePopup_V3AccountStatusNoCredits;

                    _buttonUpdateServices.Visible = false;
                    sYesNoCC_LanvaRioV3.Enabled = false;
                    sYesNoCC_LanvaRioV3Pro.Enabled = false;
                    sYesNoCC_OnlineServices.Enabled = false;
                }
            }
            // Every listed case sets the label. Only SignupCompleted, Sent and Unchecked change
            // the Ok button; the other cases leave it as it was.
            switch (EvmeVioV3AccountStatus)
            {
                case Application.OnlineInvitation.AccountStatus.SignupCompleted:
                    labelV3AccountStatus.Text = Localization.Application.OnlineServicePopup_V3AccountStatusActive;

                    _buttonUpdateServices.Visible = false;
                    buttonSendInvitation.Enabled = false;
                    _buttonOk.Enabled = true;
                    break;
                case Application.OnlineInvitation.AccountStatus.Sent:
                    labelV3AccountStatus.Text = Localization.Application.OnlineServicePopup_V3AccountStatusPending;

                    _buttonUpdateServices.Visible = true;
                    buttonSendInvitation.Enabled = true;
                    _buttonOk.Enabled = true;
                    break;
                case Application.OnlineInvitation.AccountStatus.AccountUnknown:
                    labelV3AccountStatus.Text = Localization.Application.OnlineServicePopup_V3AccountUnknown;

                    _buttonUpdateServices.Visible = false;
                    buttonSendInvitation.Enabled = true;
                    ShowCredits();
                    break;
                case Application.OnlineInvitation.AccountStatus.NotFound:
                case Application.OnlineInvitation.AccountStatus.WrongEmail:
                    labelV3AccountStatus.Text = Localization.Application.OnlineServicePopup_CheckEmail;
                    _buttonUpdateServices.Visible = false;
                    buttonSendInvitation.Enabled = false;
                    ShowCredits();
                    break;
                case Application.OnlineInvitation.AccountStatus.Unchecked:
                    labelV3AccountStatus.Text = Localization.Application.OnlineServicePopup_V3AccountStatusUnchecked;

                    _buttonUpdateServices.Visible = true;
                    buttonSendInvitation.Enabled = false;
                    ShowCredits();
                    _buttonOk.Enabled = false;
                    break;
                case Application.OnlineInvitation.AccountStatus.Revoked:
                    labelV3AccountStatus.Text = Localization.Application.OnlineServicePopup_V3AccountStatusRevoked;

                    _buttonUpdateServices.Visible = false;
                    buttonSendInvitation.Enabled = true;
                    ShowCredits();
                    break;
                case Application.OnlineInvitation.AccountStatus.Deleted:
                    labelV3AccountStatus.Text = Localization.Application.OnlineServicePopup_V3AccountStatusDeleted;

                    _buttonUpdateServices.Visible = false;
                    buttonSendInvitation.Enabled = true;
                    ShowCredits();
                    break;
                case Application.OnlineInvitation.AccountStatus.Offline:
                    labelV3AccountStatus.Text = Localization.Application.OnlineServicePopup_V3AccountStatusOffline;

                    _buttonUpdateServices.Visible = false;
                    buttonSendInvitation.Enabled = false;
                    break;
                case Application.OnlineInvitation.AccountStatus.AlreadyInUse:
                    labelV3AccountStatus.Text = string.Format(Localization.Application.OnlineServicePopup_V3AccountStatusAlreadyInUse, BlockingUserName);

                    _buttonUpdateServices.Visible = false;
                    buttonSendInvitation.Enabled = false;
                    ShowCredits();
                    break;
                case Application.OnlineInvitation.AccountStatus.Checksum:
                    labelV3AccountStatus.Text = Localization.Application.OnlineServicePopup_V3AccountStatusInProgress;

                    _buttonUpdateServices.Visible = false;
                    buttonSendInvitation.Enabled = true;
                    sYesNoCC_LanvaRioV3.Enabled = false;
                    sYesNoCC_LanvaRioV3Pro.Enabled = false;
                    sYesNoCC_OnlineServices.Enabled = false;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Shows the balance through a localized format string. When no credit result is known, the
        /// label is cleared.
        /// </summary>
        private void ShowCredits()
        {
            if (Credits != null)
            {
                labelCurrentCredits.Text = string.Format(
                    Localization.Application.OnlineServicePopup_V3AccountStatusNumberOfCredits,
                    Credits.Credits);
            }
            else
                labelCurrentCredits.Text = "";
        }

        /// <summary>
        /// Looks up the online account and derives the flags, EvmeVioV3AccountStatus and
        /// CurrentAccount from the result. It first asks by the customer's stored id and then by
        /// email. It always finishes by updating the older-connection status, except on the offline
        /// and already-in-use paths, which do that themselves before returning.
        /// </summary>
        private void CheckAccountStatus()
        {
            // -1 stays in place when neither service call reports an HTTP status. The else branch
            // below treats that case as offline.
            int HttpCode = -1;
            // The flags from any earlier check are reset. EmailIsInvalid and OwnEmailUsed are not
            // in this list and keep their values.
            ClearCustomerStatusFlags(CustomerStatusFlags.AccountConnectedWithAnotherCustomer
                | CustomerStatusFlags.EmailChangedByUser | CustomerStatusFlags.AccountConnected
                | CustomerStatusFlags.HasAccount | CustomerStatusFlags.ServiceOffline);
            // A null credit result fails the > 0 test, so an unknown balance is flagged as
            // NoCredits just like a balance of 0.
            if (Credits?.Credits>0)
                ClearCustomerStatusFlags(CustomerStatusFlags.NoCredits);
            else
                SetCustomerStatusFlags(CustomerStatusFlags.NoCredits);
            // When the application is known to be disconnected, no request is made at all.
            if (EvmeVioApplication.Instance.OnlineStatus == Application.Tools.OnlineObserver.OnlineStatus.Disconnected)
            {
                SetCustomerStatusFlags(CustomerStatusFlags.ServiceOffline);
                EvmeVioV3AccountStatus = Application.OnlineInvitation.AccountStatus.Offline;
                CheckLanvaRio2Account();
                return;
            }
            // The first lookup uses the customer's stored account data. HttpCode receives the
            // status of that call.
            var accountResult = OnlineInvitationService.Instance.CheckAccountByID(CurrentCustomer, out HttpCode);
            if (accountResult == null)
            {
                // A timeout (408) or a gateway timeout (504) marks the service offline, but the
                // email lookup below is still tried.
                if (HttpCode == 408 || HttpCode == 504)
                {
                    SetCustomerStatusFlags(CustomerStatusFlags.ServiceOffline);
                }
            }
            // Falls back to the email only when the id lookup found nothing and an address is
            // known. HttpCode is then overwritten with the status of this second call.
            if (accountResult == null && !string.IsNullOrEmpty(CurrentEmail))
            {
                accountResult = OnlineInvitationService.Instance.CheckAccountByEmail(CurrentEmail, out HttpCode);
            }
            if (accountResult != null)
            {
                ClearCustomerStatusFlags(CustomerStatusFlags.ServiceOffline);
                // Runs before the in-use check, so a stored user id that drifted is repaired
                // first.
                CheckAccountIDMismatch(accountResult);
                if (accountResult.AccountId != null && accountResult.AccountId != Guid.Empty)
                {
                    // If another customer already holds this online user, the account is not
                    // adopted. CurrentAccount is cleared so that the kiosk and update actions
                    // treat this customer as having no account.
                    if (CheckAlreadyInUse(accountResult, out BlockingUserName))
                    {
                        SetCustomerStatusFlags(CustomerStatusFlags.AccountConnectedWithAnotherCustomer);
                        EvmeVioV3AccountStatus = Application.OnlineInvitation.AccountStatus.AlreadyInUse;
                        CurrentAccount = null;
                        CheckLanvaRio2Account();
                        return;
                    }
                    else if (CurrentCustomer.OnlineServiceUserId == null || CurrentCustomer.OnlineServiceAccountId == null)
                    {
                        // Copies the ids only when the customer is missing one of them. The
                        // account id is taken only if it was missing, while the user id is
                        // overwritten in both cases.
                        if (CurrentCustomer != null)
                        {
                            CurrentCustomer.OnlineServiceUserId = accountResult.UserId;
                            if (CurrentCustomer.OnlineServiceAccountId == null)
                            {
                                CurrentCustomer.OnlineServiceAccountId = accountResult.AccountId;
                                CurrentCustomer.OnlineServiceUserId = accountResult.UserId;
                            }

                            // The ids are saved at once, with a sync request, so they persist even
                            // if the popup is cancelled.
                            using (var session = new DatabaseSession())
                            {
                                CurrentCustomer.UpdateDbEntry(
                                    session.SessionId,
                                    Application.DataObjects.Customer.SyncDirective.RequestSync
                                    );
                            }
                        }
                    }
                    CurrentEmail = accountResult.Email;
                    osktb_Email.Text = accountResult.Email;
                    SetCustomerStatusFlags(CustomerStatusFlags.HasAccount);
                }
                // Checks the customer's online status with the service after the ids may have been
                // stored.
                OnlineInvitationService.Instance.CheckCustomerOnlineStatus(CurrentCustomer);

                // Converts the account's scope strings into the service enum. Any scope at all
                // counts as a connected account.
                Scopes = OnlineInvitationService.GetEnumListFromScopes(accountResult.Scopes);
                if (Scopes != null && Scopes?.Count > 0)
                {
                    SetCustomerStatusFlags(CustomerStatusFlags.AccountConnected);
                }
                DisplayAccountStatus(accountResult.Status);
                // The switches show the granted services. EvmeVioV3AccountStatus is assigned after
                // this call, so it wins over anything the switch handlers set.
                DisplayScopes(Scopes);
                // Setting the email box raises its TextChanged handler, which calls
                // CheckValidEmail. The guard marks this change as coming from the account, and the
                // status assigned below replaces whatever CheckValidEmail set.
                _emailSetByAccount = true;
                osktb_Email.Text = CurrentEmail = accountResult.Email;
                _emailSetByAccount = false;

                // A result without an account id is still kept as CurrentAccount but reported as
                // AccountUnknown. This happens, for example, when the email is known but no
                // account exists yet.
                if (accountResult.AccountId != null && accountResult.AccountId != Guid.Empty)
                {
                    SetCustomerStatusFlags(CustomerStatusFlags.HasAccount);
                    EvmeVioV3AccountStatus = accountResult.Status;
                    CurrentAccount = accountResult;
                }
                else
                {
                    ClearCustomerStatusFlags(CustomerStatusFlags.HasAccount);
                    EvmeVioV3AccountStatus = Application.OnlineInvitation.AccountStatus.AccountUnknown;
                    CurrentAccount = accountResult;
                }
            }
            else
            {
                // No reply with no HTTP status is treated as offline. Any other status means the
                // account does not exist, and the email decides between NotFound and
                // AccountUnknown.
                if (HttpCode == -1)
                {
                    SetCustomerStatusFlags(CustomerStatusFlags.ServiceOffline);
                    EvmeVioV3AccountStatus = Application.OnlineInvitation.AccountStatus.Offline;
                }
                else
                {
                    ClearCustomerStatusFlags(CustomerStatusFlags.ServiceOffline |
                        CustomerStatusFlags.AccountConnected | CustomerStatusFlags.HasAccount);
                    if (string.IsNullOrEmpty(osktb_Email.Text?.Trim()) || !ApplicationHelperTools.IsValidEmail(osktb_Email.Text.Trim()))
                    {
                        SetCustomerStatusFlags(CustomerStatusFlags.EmailIsInvalid);
                        EvmeVioV3AccountStatus = Application.OnlineInvitation.AccountStatus.NotFound;
                    }
                    else
                    {
                        EvmeVioV3AccountStatus = Application.OnlineInvitation.AccountStatus.AccountUnknown;
                    }
                }
            }
            // The QR code needs either a complete account or at least one granted service.
            buttonGetQRCode.Enabled = AccountActive || GetCustomerStatusFlag(CustomerStatusFlags.AccountConnected);
            CheckLanvaRio2Account();
        }

        /// <summary>
        /// Repairs a stored user id that differs from the server's. This happens only when the
        /// account id matches and the effective email (the alternative address or else the contact
        /// address) equals the server's. The customer is saved and the user is told.
        /// </summary>
        private void CheckAccountIDMismatch(CheckAccountDTO checkAccountDTO)
        {
            if (CurrentCustomer.OnlineServiceAccountId == checkAccountDTO.AccountId)
            {
                if ((!string.IsNullOrEmpty(CurrentCustomer.OnlineServiceAlternativeEmail) ? CurrentCustomer.OnlineServiceAlternativeEmail : CurrentCustomer.Contact.Email) == checkAccountDTO.Email)
                {
                    if (CurrentCustomer.OnlineServiceUserId != checkAccountDTO.UserId)
                    {
                        CurrentCustomer.OnlineServiceUserId = checkAccountDTO.UserId;
                        using (var session = new DatabaseSession())
                        {
                            CurrentCustomer.UpdateDbEntry(
                                session.SessionId,
                                Application.DataObjects.Customer.SyncDirective.RequestSync
                                );
                        }
                        ApplicationHelperTools.ShowConfirm(
                            string.Format(
                                Localization.Application.OnlineServicePopup_RepairedUserId,
                                checkAccountDTO.Email
                                )
                            );
                    }
                }
            }
        }

        /// <summary>
        /// Maps the connection state of the older API to the V2 status. Active means connected;
        /// Unchecked means the server is unreachable or no server URL is set; NoAccount covers a
        /// missing key, a foreign key, a null customer and any unlisted state.
        /// </summary>
        private void CheckLanvaRio2Account()
        {
            EvmeVioV2AccountStatus = AccountStatus.NoAccount;//NoAccount default!
            if (CurrentCustomer != null)
            {
                // A disabled API is treated as an unreachable server, so the status becomes
                // Unchecked rather than NoAccount.
                if (!EvmeVioApi.Instance.Enabled)
                {
                    ApiConnectionStateV2 = EvmeVioApiConnectionState.ServerUnreachable;
                }
                else
                {
                    ApiConnectionStateV2 = EvmeVioApi.Instance.GetCustomerApiConnectionState(CurrentCustomer);
                }
            }
            else
                ApiConnectionStateV2 = EvmeVioApiConnectionState.NoSyncKeySet;
            switch (ApiConnectionStateV2)
            {
                case EvmeVioApiConnectionState.Ok:
                    EvmeVioV2AccountStatus = AccountStatus.Active;
                    break;
                case EvmeVioApiConnectionState.ServerUnreachable:
                    EvmeVioV2AccountStatus = AccountStatus.Unchecked;
                    break;
                case EvmeVioApiConnectionState.NoSyncKeySet:
                    EvmeVioV2AccountStatus = AccountStatus.NoAccount;
                    break;
                case EvmeVioApiConnectionState.OtherKeySet:
                    EvmeVioV2AccountStatus = AccountStatus.NoAccount;
                    break;
                case EvmeVioApiConnectionState.NoSyncServerUrl:
                    EvmeVioV2AccountStatus = AccountStatus.Unchecked;
                    break;
                default:
                    //Bleibt NoAccount;
                    break;
            }
        }

        /// <summary>
        /// Searches the database for customers linked to the same online user id. Returns true and
        /// that customer's full name for the first match whose internal id differs from the current
        /// one.
        /// </summary>
        private bool CheckAlreadyInUse(CheckAccountDTO checkAccountDTO, out string otherCustomersName)
        {
            otherCustomersName = string.Empty;
            using (var session = new DatabaseSession())
            {
                // A DTO without a user id cannot be matched, so the method reports no conflict.
                if (checkAccountDTO.UserId != null)
                {
                    foreach (var customer in Application.DataObjects.Customer.GetCustomersByOnlineServiceUserId((Guid)checkAccountDTO.UserId, session.SessionId))
                    {
                        // The current customer itself is always among the results once its id has
                        // been stored, so it is skipped. For example, users A (current) and B
                        // sharing one user id give B's name.
                        if (customer.Internal.InternalId != CurrentCustomer.Internal.InternalId)
                        {
                            otherCustomersName = Localization.Tools.GetFullName(customer.Name, customer.GivenName);
                            SetCustomerStatusFlags(CustomerStatusFlags.AccountConnectedWithAnotherCustomer);
                            return true;
                        }
                    }
                }
                ClearCustomerStatusFlags(CustomerStatusFlags.AccountConnectedWithAnotherCustomer);
                return false;
            }
        }

        private void DisplayAccountStatus(Application.OnlineInvitation.AccountStatus status)
        {
            switch (status)
            {
                case Application.OnlineInvitation.AccountStatus.SignupCompleted:
                    break;
                case Application.OnlineInvitation.AccountStatus.Confirmed:
                    break;
                case Application.OnlineInvitation.AccountStatus.Sent:
                    break;
                case Application.OnlineInvitation.AccountStatus.Revoked:
                    break;
                case Application.OnlineInvitation.AccountStatus.Deleted:
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Replaces the designer texts and colours with localized texts and style colours.
        /// </summary>
        private void Init()
        {
            this.BackColor = EvmeVioStyle.Background;
            sYesNoCC_LanvaRioV3.Label = Localization.Application.OnlineServicePopup_LanvaRio3Service;
            sYesNoCC_LanvaRioV3Pro.Label = Localization.Application.OnlineServicePopup_LanvaRio3ProService;
            sYesNoCC_OnlineServices.Label = Localization.Application.OnlineServicePopup_OnlineBookingService;
            _labelEmail.Text = Localization.Common.Common_EmailAdress;
            _labelHint.Text = Localization.Application.OnlineServicePopup_HintLabel;
            _cgbLanvaRio3.Text = Localization.Application.OnlineServicePopup_LanvaRio3Groupbox;
            labelHeadline.Text = Localization.Application.OnlineServicePopup_Headline;

            _buttonOk.Text = Localization.Common.Ok;
            _buttonCancel.Text = Localization.Common.Cancel;

            linkLabelOrderCredits.Text = Localization.Application.OnlineServicePopup_OrderCredits;
            // The link area is set after the text because its length comes from the localized
            // text, so the whole label becomes clickable.
            linkLabelOrderCredits.LinkArea = new LinkArea(0, linkLabelOrderCredits.Text.Length);
            buttonBuyCredits.Text = Localization.Application.OnlineServicePopup_OrderCredits;

            _buttonUpdateServices.Text = Localization.Application.OnlineServicePopup_InvitationButtonRefreshAccount;
            buttonSendInvitation.Text = Localization.Application.OnlineServicePopup_InvitationButtonSendInvitation;
            buttonExtendedFunctions.Text = Localization.Application.OnlineServicePopup_ExtendedFunctions;
            buttonHelp.Text = Localization.Application.OnlineServicePopup_HelpButton;
            buttonHelp.BackColor = GUITools.GetColor(EvmeVioColors.EvmeVioCILight);
            buttonHelp.ForeColor = GUITools.GetColor(EvmeVioColors.ButtonText);
        }

        /// <summary>
        /// Sends an invitation with the services chosen on the switches. At the end it refreshes
        /// the credits and shows the service message, whether the send succeeded or failed.
        /// </summary>
        private void buttonSendInvitation_Click(object sender, EventArgs e)
        {
            // CheckOwnEmail has already shown its warning when it returns true.
            if (CheckOwnEmail(osktb_Email.Text.Trim()))
                return;
            if (EvmeVioV3AccountStatus == Application.OnlineInvitation.AccountStatus.AlreadyInUse)
            {
                ApplicationHelperTools.ShowConfirm(string.Format(Localization.Application.OnlineServicePopup_V3AccountStatusAlreadyInUse, BlockingUserName));
                return;
            }
            // An existing account blocks a new invitation unless it was deleted, and this return
            // shows no message.
            if (CurrentAccount != null && EvmeVioV3AccountStatus != Application.OnlineInvitation.AccountStatus.Deleted)
                return;
            // The list starts empty, so only the services switched on are requested.
            var scopes = new List<OnlineServices>();
            UpdateServicesFromGUI(ref scopes);
            var scopesArray = OnlineInvitationService.GetScopesFromEnum(scopes);
            string message = string.Empty;
            // An invitation without services is refused locally, before any request is made.
            if (scopesArray.Length == 0)
            {
                labelV3AccountStatus.Text = Localization.Application.OnlineInvitation_NoScopes;
                ApplicationHelperTools.ShowWarning(Localization.Application.OnlineInvitation_NoScopes, Localization.Application.OnlineInvitation_NoScopesInfo);
                return;
            }
            // CreateDTO returns null on failure and puts the reason in message, which is shown
            // instead.
            var invitationDTO = OnlineInvitationService.Instance.CreateDTO(CurrentEmail, CurrentCustomer, scopesArray, out message);
            if (invitationDTO == null)
            {
                labelV3AccountStatus.Text = message;
                ApplicationHelperTools.ShowConfirm(message);
                return;
            }
            Application.OnlineInvitation.LanvaRioCreditsResultModel creditsResultModel = null;
            // The send may return an updated credit balance, which is used below instead of a
            // second request.
            if (OnlineInvitationService.Instance.SendInvitation(invitationDTO, out message, out creditsResultModel))
            {
                _buttonOk.Enabled = true;
                _buttonUpdateServices.Visible = true;
                labelV3AccountStatus.Text = Localization.Application.OnlineInvitation_SendSuccessful;
                EvmeVioV3AccountStatus = Application.OnlineInvitation.AccountStatus.Sent;
                // The journal records the address and the localized names of the switched-on
                // services.
                CurrentCustomer.AddJournalEntry(string.Format(
                        Localization.Application.OnlineServicePopup_InvitiationJournalHeadline,
                        CurrentEmail),
                    string.Format(
                        Localization.Application.OnlineServicePopup_InvitationJournalBody,
                        GetScopeNames()),
                    false, true
                    );
            }
            else
            {
                // A failed send is logged, and the status falls back to NotFound so that the
                // refresh button is hidden.
                labelV3AccountStatus.Text = message;
                LogManager.GetLogger(typeof(OnlineServicePopup)).Error(message);
                EvmeVioV3AccountStatus = Application.OnlineInvitation.AccountStatus.NotFound;
                _buttonUpdateServices.Visible = false;
            }
            if(creditsResultModel != null)
            {
                Credits = creditsResultModel;
            }
            else
            {
                Credits = OnlineInvitationService.Instance.GetCredits();
            }
            ShowCredits();
            // The service message is shown for both outcomes.
            ApplicationHelperTools.ShowConfirm(message);
        }

        /// <summary>
        /// Sends the switch states to the existing account as its new scope list and writes a
        /// journal entry on success.
        /// </summary>
        private void buttonUpdateServices_Click(object sender, EventArgs e)
        {
            if (CheckOwnEmail(osktb_Email.Text.Trim()))
                return;
            if (EvmeVioV3AccountStatus == Application.OnlineInvitation.AccountStatus.AlreadyInUse)
            {
                ApplicationHelperTools.ShowConfirm(string.Format(Localization.Application.OnlineServicePopup_V3AccountStatusAlreadyInUse, BlockingUserName));
                return;
            }
            // Without a known account there is nothing to update, and no message is shown.
            if (CurrentAccount == null)
                return;
            // Starts from the account's current scopes, so only the three switch-controlled
            // services change and any other scope is kept. ToList creates a new list, so
            // CurrentAccount.Scopes is not modified. For example, a grant of OnlineBooking and V3
            // with V3 switched off becomes OnlineBooking only.
            var scopes = OnlineInvitationService.GetEnumListFromScopes(CurrentAccount.Scopes).ToList();
            UpdateServicesFromGUI(ref scopes);
            var scopesArray = OnlineInvitationService.GetScopesFromEnum(scopes);
            string message = string.Empty;
            // Only an account with a non-empty id can be updated. Otherwise the method ends
            // without a request or message.
            if (CurrentAccount?.AccountId != null && CurrentAccount.AccountId != Guid.Empty)
            {
                var updateData = new Application.OnlineInvitation.ChangeScopesDTO { Scopes = scopesArray };
                if (OnlineInvitationService.Instance.ChangeScopes(updateData, (Guid)CurrentAccount.AccountId, out message))
                {
                    labelV3AccountStatus.Text = message;
                    _buttonOk.Enabled = true;
                    CurrentCustomer.AddJournalEntry(Localization.Application.OnlineServicePopup_RefreshServicesJournalHeadline,
                        string.Format(
                            Localization.Application.OnlineServicePopup_RefreshServicesJournalBody,
                            GetScopeNames()),
                        false, true
                        );
                }
                else
                {
                    labelV3AccountStatus.Text = message;
                }
                ApplicationHelperTools.ShowConfirm(message);
                return;
            }
        }

        /// <summary>
        /// Joins the names of the switched-on services with ", " in a fixed order. For example, V3
        /// off, Pro on and booking on gives the Pro name, then ", ", then the booking name.
        /// </summary>
        private string GetScopeNames()
        {
            string result = sYesNoCC_LanvaRioV3.Value ? Localization.Application.OnlineServicePopup_LanvaRio3Service : "";
            result += sYesNoCC_LanvaRioV3Pro.Value
                ? (string.IsNullOrEmpty(result) ? "" : ", ") + Localization.Application.OnlineServicePopup_LanvaRio3ProService : "";
            result += sYesNoCC_OnlineServices.Value
                ? (string.IsNullOrEmpty(result) ? "" : ", ") + Localization.Application.OnlineServicePopup_OnlineBookingService : "";
            return result;
        }

        /// <summary>
        /// Makes the list match the three switches while leaving every other entry untouched.
        /// </summary>
        private void UpdateServicesFromGUI(ref List<OnlineServices> scopes)
        {
            //online Services
            SetService(OnlineServices.OnlineBooking, ref scopes, sYesNoCC_OnlineServices.Value);
            SetService(OnlineServices.LanvaRioV3, ref scopes, sYesNoCC_LanvaRioV3.Value);
            SetService(OnlineServices.LanvaRioV3Pro, ref scopes, sYesNoCC_LanvaRioV3Pro.Value);
        }

        /// <summary>
        /// Each switch shows whether its service is in the list.
        /// </summary>
        private void DisplayScopes(List<OnlineServices> scopes)
        {
            sYesNoCC_OnlineServices.Value = scopes.Contains(OnlineServices.OnlineBooking);
            sYesNoCC_LanvaRioV3.Value = scopes.Contains(OnlineServices.LanvaRioV3);
            sYesNoCC_LanvaRioV3Pro.Value = scopes.Contains(OnlineServices.LanvaRioV3Pro);
        }

        /// <summary>
        /// Adds or removes one service without creating duplicates. Adding a present service or
        /// removing an absent one changes nothing.
        /// </summary>
        private void SetService(OnlineServices service, ref List<OnlineServices> scopes, bool value)
        {
            if (value)
            {
                if (scopes.Contains(service))
                    return;
                scopes.Add(service);
            }
            else
            {
                if (!scopes.Contains(service))
                    return;
                scopes.Remove(service);
            }
        }

        /// <summary>
        /// Opens the extended popup centred over this control. When it closes without being
        /// cancelled, its account and email are adopted, saved and checked again.
        /// </summary>
        private void ButtonExtendedFunctions_Click(object sender, EventArgs e)
        {
            var onlineServiceExtendedPopup = new OnlineServiceExtendedPopup(CurrentCustomer);
            // AutoClose is off, so the popup stays open until its own CloseWindow event closes it.
            var dPopup = new Popup(onlineServiceExtendedPopup)
            {
                AutoClose = false
            };

            // The popup is closed first. Plain EventArgs only close it, and a Cancel result keeps
            // the current state.
            onlineServiceExtendedPopup.CloseWindow += (object o, EventArgs closeEventArgs) =>
            {
                dPopup.Close(ToolStripDropDownCloseReason.CloseCalled);
                if (closeEventArgs is OnlineServiceExtendedPopup.CloseEventArgs)
                {
                    if (((OnlineServiceExtendedPopup.CloseEventArgs)closeEventArgs).DialogResult == DialogResult.Cancel)
                        return;

                    // A null DTO clears both stored ids. The chosen email becomes the customer's
                    // alternative address and is saved with a sync request.
                    CurrentAccount = ((OnlineServiceExtendedPopup.CloseEventArgs)closeEventArgs).checkAccountDTO;
                    CurrentCustomer.OnlineServiceAccountId = CurrentAccount?.AccountId;
                    CurrentCustomer.OnlineServiceUserId = CurrentAccount?.UserId;
                    CurrentEmail = ((OnlineServiceExtendedPopup.CloseEventArgs)closeEventArgs).Email;
                    osktb_Email.Text = CurrentEmail;
                    CurrentCustomer.OnlineServiceAlternativeEmail = CurrentEmail;
                    using (var session = new DatabaseSession())
                    {
                        CurrentCustomer.UpdateDbEntry(
                            session.SessionId,
                            Application.DataObjects.Customer.SyncDirective.RequestSync
                            );
                    }
                    SetCustomerStatusFlags(CustomerStatusFlags.EmailChangedByUser);
                    // Repeats the full lookup and display with the adopted data, as in the
                    // constructor.
                    CheckAccountStatus();
                    SetAndDisplayAccountStatus();
                }
            };
            dPopup.Closed += (object o, ToolStripDropDownClosedEventArgs args) =>
            {
            };
            // Offsets the popup by half the difference between this control's size and the popup's
            // size.
            dPopup.Show(new Point(this.PointToScreen(this.Location).X + (this.Width - dPopup.Width) / 2,
                this.PointToScreen(this.Location).Y + (this.Height - dPopup.Height) / 2));
        }

        /// <summary>
        /// Returns true when the address equals the current licence's email, sets OwnEmailUsed and
        /// shows a warning. Any other address, including an empty one, clears the flag and returns
        /// false.
        /// </summary>
        private bool CheckOwnEmail(string email)
        {
            if (!string.IsNullOrEmpty(email?.Trim()))
            {
                var license = EvmeVioApplication.Instance.UserManager.GetCurrentLicense();
                // The comparison is exact and case-sensitive after trimming both sides.
                if (email.Trim() == license.Email?.Trim())
                {
                    SetCustomerStatusFlags(CustomerStatusFlags.OwnEmailUsed);
                    ApplicationHelperTools.ShowWarning(Localization.Application.OnlineServicePopup_OwnEmailWarning, Localization.Application.OnlineServicePopup_OwnEmailInfo);
                    return true;
                }
            }
            ClearCustomerStatusFlags(CustomerStatusFlags.OwnEmailUsed);
            return false;
        }

        /// <summary>
        /// Ok and Cancel both only raise CloseWindow. Service calls and database saves have already
        /// happened in the other handlers.
        /// </summary>
        private void _buttonCancel_Click(object sender, EventArgs e)
        {
            CloseWindow.Invoke(this, new EventArgs());
        }

        private void _buttonOk_Click(object sender, EventArgs e)
        {
            CloseWindow.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// A switch change on a known, reachable account marks the state as unchecked and shows the
        /// refresh button. The status label is not redrawn here.
        /// </summary>
        private void OnlineServices_ValueChanged(object sender, EventArgs e)
        {
            if (CurrentAccount != null && EvmeVioV3AccountStatus != Application.OnlineInvitation.AccountStatus.Offline)
            {
                EvmeVioV3AccountStatus = Application.OnlineInvitation.AccountStatus.Unchecked;
                _buttonUpdateServices.Visible = true;
            }
        }

        /// <summary>
        /// True while CheckAccountStatus writes the account's email into the box, so the
        /// TextChanged handler can tell that write apart from typing.
        /// </summary>
        private bool _emailSetByAccount;

        private void osktb_Email_TextChanged(object sender, EventArgs e)
        {
            if (CheckOwnEmail(osktb_Email.Text.Trim()) && !_emailSetByAccount)
            {
                SetCustomerStatusFlags(CustomerStatusFlags.EmailChangedByUser);
                EvmeVioV3AccountStatus = Application.OnlineInvitation.AccountStatus.Unchecked;
            }

            // Every change to the text revalidates the address and re-enables or disables the
            // dependent controls.
            CheckValidEmail();
        }

        /// <summary>
        /// Valid addresses enable sending and the service switches, reset the status to NotFound
        /// and become CurrentEmail. Invalid or empty ones disable them and set WrongEmail. The
        /// extended functions stay enabled in both cases.
        /// </summary>
        private void CheckValidEmail()
        {
            // Trims the text before both tests, so a box holding only spaces counts as empty.
            if (!string.IsNullOrEmpty(osktb_Email.Text.Trim()) && ApplicationHelperTools.IsValidEmail(osktb_Email.Text.Trim()))
            {
                ClearCustomerStatusFlags(CustomerStatusFlags.EmailIsInvalid);
                CurrentEmail = osktb_Email.Text.Trim();
                buttonExtendedFunctions.Enabled = true;
                buttonSendInvitation.Enabled = true;
                sYesNoCC_LanvaRioV3.Enabled = true;
                sYesNoCC_OnlineServices.Enabled = true;
                EvmeVioV3AccountStatus = Application.OnlineInvitation.AccountStatus.NotFound;
            }
            else
            {
                EvmeVioV3AccountStatus = Application.OnlineInvitation.AccountStatus.WrongEmail;
                buttonSendInvitation.Enabled = false;
                sYesNoCC_LanvaRioV3.Enabled = false;
                sYesNoCC_OnlineServices.Enabled = false;
                SetCustomerStatusFlags(CustomerStatusFlags.EmailIsInvalid);
                buttonExtendedFunctions.Enabled = true;
            }
            // &= can only turn sending off. Lowering the text makes it match the placeholder
            // "@MC.local" that the kiosk handler creates, so placeholder addresses never get
            // invitations.
            buttonSendInvitation.Enabled &= !osktb_Email.Text.ToLower().Contains("@mc.local");
        }

        /// <summary>
        /// Clicking the status text opens the credit order page only while the NoCredits flag is
        /// set.
        /// </summary>
        private void labelV3AccountStatus_Click(object sender, EventArgs e)
        {
            if (this.GetCustomerStatusFlag(CustomerStatusFlags.NoCredits))
            { 
                CloseWindow(sender, e);
                OnlineInvitationService.Instance.OpenOrderCreditsWebPage();
            }
        }

        /// <summary>
        /// Closes the popup before opening the order page in the browser.
        /// </summary>
        private void linkLabelOrderCredits_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            CloseWindow(sender, e);
            OnlineInvitationService.Instance.OpenOrderCreditsWebPage();
        }

        /// <summary>
        /// Opens the login QR code in the external browser. This is refused while offline and for
        /// an account that is neither active nor connected.
        /// </summary>
        private void buttonGetQRCode_Click(object sender, EventArgs e)
        {
            if (EvmeVioApplication.Instance.OnlineStatus == Application.Tools.OnlineObserver.OnlineStatus.Disconnected)
            {
                ApplicationHelperTools.ShowWarning(Localization.Application.LanvaRio3_ServiceOffline,
                    Localization.Application.LanvaRio3_ServiceOfflineInfo);
                return;
            }
            if (!AccountActive && !GetCustomerStatusFlag(CustomerStatusFlags.AccountConnected))
            {
                ApplicationHelperTools.ShowConfirm(Localization.Application.LanvaRio3_AccountInactive);
                return;
            }
            CloseWindow(sender, e);
            ApplicationHelperTools.ExternalBrowserNavigate(GetLoginQRCode());
        }

        /// <summary>
        /// Builds the QR address from the identification API base, the account's short id and the
        /// application id as the appId query value. It reads CurrentAccount.ShortId, so it is
        /// called only after the click handler's checks pass.
        /// </summary>
        private string GetLoginQRCode()
        {
            var url = Application.SyncServices.MCSyncServiceConfiguration.IdentificationAPIUrl;
            return url + "/public/profile/" + CurrentAccount.ShortId + "/qrcode?appId=" + Application.SyncTools.GetApplicationId();
        }

        /// <summary>
        /// Same action as the order link: close the popup, then open the order page.
        /// </summary>
        private void buttonBuyCredits_Click(object sender, EventArgs e)
        {
            CloseWindow(sender, e);
            OnlineInvitationService.Instance.OpenOrderCreditsWebPage();
        }

        /// <summary>
        /// Set while code changes the kiosk switch itself, so that the ValueChanged handler ignores
        /// those changes. Every exit path of the handler resets it to false.
        /// </summary>
        private bool _changeKioskAtWork; //bool Hilfsvariable was gewaltig zickt, wenn nicht vorhanden!

        /// <summary>
        /// Turns a change of the kiosk switch into one of three server actions: create a kiosk
        /// account, set the flag, or clear the flag. The outcome is then written back to the
        /// switch, the account, the customer and the credit display.
        /// </summary>
        private void sYesNoCC_KioskAccess_ValueChanged(object sender, EventArgs e)
        {
            if (_changeKioskAtWork)
                return;
            _changeKioskAtWork = true;
            var message = "";

            // The first related token of type "rfid" or "GAT Writer" is used. Null means the
            // customer has no card.
            var rfidToken = CurrentCustomer.GetRelatedTokens().FirstOrDefault(t => t.TokenType == "rfid" || t.TokenType == "GAT Writer")?.TokenValue;

            // Kiosk access cannot be switched on without a card, so the switch is reset and the
            // user is told.
            if (string.IsNullOrEmpty(rfidToken) && sYesNoCC_KioskAccess.Value)
            {
                sYesNoCC_KioskAccess.Value = false;
                ApplicationHelperTools.ShowConfirm("Bitte Erfassen Sie zuerst im Reiter Check-In die Kundenkarte bzw. RFID.");
                _changeKioskAtWork = false;
                return;
            }
            var accountWasSet = CurrentAccount != null;
            // The previous state comes from the loaded account. Without an account it is false.
            var oldValue = accountWasSet && CurrentAccount.KioskAccess;//von der Anzeige

            CreateKioskUserResultDTO result = null;
            // The create branch applies only when no account is known. Other combinations, such as
            // switching off without a card, match no branch and end in the no-reply path below.
            if (sYesNoCC_KioskAccess.Value && !string.IsNullOrEmpty(rfidToken) && !oldValue && !accountWasSet)
            {
                //Create kiosk user => Anlegen eines Users mit KioskAccess, Account nach #MC-PasswordSecurity unguessable,
                //auch wenn diese Person schon einen MC-User besitzt. Dann mit rfid und Kiosk-Flag.
                message = Localization.Application.OnlineServicePopup_CreateKioskAccount;
                // An invalid address is replaced by the customer's internal id followed by
                // "@MC.local". This placeholder is stored as the alternative email and blocks
                // later invitations through CheckValidEmail.
                if (!ApplicationHelperTools.IsValidEmail(CurrentEmail))
                {
                    //Platzhalter einsetzen
                    CurrentEmail = CurrentCustomer.Internal.InternalId + "@MC.local";
                    osktb_Email.Text = CurrentEmail;
                    ApplicationHelperTools.ShowConfirm(
                        string.Format(
                            Localization.Application.OnlineServicePopup_ReplacementEmailInfo,
                            CurrentEmail));
                    CurrentCustomer.OnlineServiceAlternativeEmail = CurrentEmail;
                }
                string resultMessage = null;
                // Creating a kiosk account needs explicit confirmation. Any answer other than Yes
                // resets the switch without a request.
                if(ApplicationHelperTools.ShowQuestion(
                    Localization.Application.OnlineServicePopup_ConfirmKioskCreditHeadline,
                    string.Format(Localization.Application.OnlineServicePopup_ConfirmKioskCredit, CurrentEmail)
                        ) != DialogResult.Yes)
                {
                    sYesNoCC_KioskAccess.Value = false;
                    _changeKioskAtWork = false;
                    return;
                }

                // resultMessage is filled by the service but is not shown. The text in message is
                // what the error display below uses.
                result = InvitationService.Instance.CreateKioskAccount(CurrentCustomer, rfidToken, CurrentEmail, out resultMessage);
            }
            else if (sYesNoCC_KioskAccess.Value && !string.IsNullOrEmpty(rfidToken) && !oldValue && accountWasSet)
            {
                //Set kiosk flag => Setzen des Kiosk-Flags und Ergänzung des rfids.
                message = Localization.Application.OnlineServicePopup_SetKioskFlag;
                string resultMessage = null;
                // Adds the kiosk flag and the card to the existing account.
                result = InvitationService.Instance.SetKioskFlag(CurrentAccount, rfidToken, out resultMessage);
            }
            else if (!sYesNoCC_KioskAccess.Value && !string.IsNullOrEmpty(rfidToken) && oldValue)
            {
                //Clear kiosk flag => Clear kiosk flag, but leave rfid card.
                message = Localization.Application.OnlineServicePopup_ClearKioskFlag;
                string resultMessage = null;
                // Removes the kiosk flag but keeps the card on the account.
                result = InvitationService.Instance.ClearKioskFlag(CurrentAccount, rfidToken, out resultMessage);
            }

            //return if no result
            if (result == null)
            {
                // With no result, the switch returns to the account's stored state, or to off when
                // there is no account, and nothing is saved.
                if (CurrentAccount != null)
                {
                    sYesNoCC_KioskAccess.Value = CurrentAccount.KioskAccess;
                }
                else
                {
                    sYesNoCC_KioskAccess.Value = false;
                }
                ApplicationHelperTools.ShowConfirm(Localization.Application.OnlineServicePopup_ChangeKioskAccesNoReply);
                _changeKioskAtWork = false;
                return;
            }
            //Not null: update additional data
            sYesNoCC_KioskAccess.Value = result.KioskUser;
            // The switch has already been set to the server's kiosk state just above. Success
            // enables Ok even when an error code is also reported.
            if (result.Success)
                _buttonOk.Enabled = true;
            // A non-zero error code is shown together with the action text and the server's
            // message. The account data is not updated in that case.
            if (result.Error != 0)
            {
                ApplicationHelperTools.ShowConfirm(
                    string.Format(
                        Localization.Application.OnlineServicePopup_KioskError,
                        message,
                        result.Error,
                        result.ErrorMessage
                        )
                    );
            }
            else
            {
                if(CurrentAccount == null)
                {
                    // A newly created kiosk account becomes CurrentAccount. Empty id strings
                    // become null, while a non-empty string that is not a GUID would make the Guid
                    // constructor throw.
                    CurrentAccount = new CheckAccountDTO
                        {
                            AccountId = string.IsNullOrEmpty(result.AccountId) ? (Guid?)null : new Guid(result.AccountId),
                            Email = result.Email,
                            FirstName = CurrentCustomer.GivenName,
                            KioskAccess = result.KioskUser,
                            LastName = CurrentCustomer.Name,
                            Scopes = result.Scopes,
                            UserId = string.IsNullOrEmpty(result.UserId) ? (Guid?)null : new Guid(result.UserId)
                        };
                }
                // The server's email replaces both the box and CurrentEmail.
                CurrentEmail = osktb_Email.Text = result.Email;
                if (CurrentAccount != null)
                {
                    CurrentAccount.KioskAccess = result.KioskUser;
                    // The ids are compared as strings, and Guid.ToString gives the lowercase
                    // hyphenated form. A difference only writes a debug warning.
                    if (CurrentAccount.AccountId?.ToString() != result.AccountId)
                    {
                        ApplicationHelperTools.SvensDebugs(
                            "WARNING: AccountID Mismatch. Changing Kiosk-Access produced a response " +
                            "with a different AccountId than the previously recorded one.");
                    }
                }
            }
            // An email that differs from the contact address is stored as the alternative address.
            // An empty reply keeps the stored one.
            if (CurrentCustomer.Contact.Email != result.Email && !string.IsNullOrEmpty(result.Email))
            {
                CurrentCustomer.OnlineServiceAlternativeEmail = result.Email;
            }
            // The account and user ids are written back when an account is known, and the customer
            // is saved against the device after every non-null result, including replies with an error.
            if (CurrentAccount != null)
            {
                CurrentCustomer.OnlineServiceAccountId = CurrentAccount.AccountId;
                CurrentCustomer.OnlineServiceUserId = CurrentAccount.UserId;
            }
            using (var session = new DatabaseSession())
            {
                CurrentCustomer.UpdateDbEntry(
                    session.SessionId,
                    Application.DataObjects.Customer.SyncDirective.RequestSync
                    );
            }
            // Kiosk actions can change the balance, so the credits are fetched again before the
            // guard is released.
            Credits = OnlineInvitationService.Instance.GetCredits();
            ShowCredits();
            _changeKioskAtWork = false;
        }

        /// <summary>
        /// Opens the help page for the current UI language, for example
        /// "help\de\lanvario3InvitationInfo.htm" under the application folder for German.
        /// </summary>
        private void buttonHelp_Click(object sender, EventArgs e)
        {
            var url = AppDomain.CurrentDomain.BaseDirectory + "help\\" + Localization.LocalizationProperties.CurrentCulture.TwoLetterISOLanguageName.ToLower() + "\\lanvario3InvitationInfo.htm";
            // Falls back to the language-neutral page when no page exists for the language. That
            // fallback path is not checked before it is opened.
            if (!File.Exists(url))
                url = AppDomain.CurrentDomain.BaseDirectory + "help\\lanvario3InvitationInfo.htm";
            ApplicationHelperTools.ExternalBrowserNavigate(url);
        }
    }
}
