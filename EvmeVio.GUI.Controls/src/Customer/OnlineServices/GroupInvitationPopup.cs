/*
 * Classifies a batch of customers for online-service invitations and then sends or upgrades those
 * invitations on request. The constructor sets up the controls and runs CustomerOfflinePreCheck,
 * which gives each customer an InvitationInfo with a status and stores the list in Invitations. It
 * also starts a background fetch of the credit balance, whose completion handler rewrites the
 * credit and status labels. buttonInvite_Click walks Invitations and skips entries that need no
 * action. For the rest it asks for missing emails, widens the scopes of accounts that already
 * exist, or creates and sends new invitations, then reports failures and refreshes Credits. The
 * close and credit-order handlers close ParentForm and raise CloseWindow.
 */
namespace EvmeVio.GUI.Controls.Customer.OnlineServices
{
    using Customer = EvmeVio.Application.DataObjects.Customer;
    using System;
    using System.Linq;
    using System.Windows.Forms;
    using Application;
    using GUI.Style;
    using Application.Database;
    using System.Collections.Generic;
    using EvmeVio.Localization;
    using Application.DataObjects;
    using System.ComponentModel;
    using EvmeVio.Application.OnlineInvitation;
    using EvmeVio.Application.SyncServices;
    using Application = EvmeVio.Localization.Application;

    public partial class GroupInvitationPopup : UserControl
    {
        private string BlockingUserName = String.Empty;
        /// <summary>
        /// The sequence given to the constructor. The pre-check calls Count() and then foreach on
        /// it, so a deferred query is evaluated twice.
        /// </summary>
        public IEnumerable<Customer> Customers { get; }
        /// <summary>
        /// Holds one entry per input customer, in input order. CustomerOfflinePreCheck replaces the
        /// whole list, and buttonInvite_Click later changes each entry's Email and Status in place.
        /// It starts as an empty list, so status counts taken before the pre-check come out as
        /// zero.
        /// </summary>
        public List<InvitationInfo> Invitations { get; private set; } = new List<InvitationInfo>();
        /// <summary>
        /// Null means the balance is unknown, and both ShowCredits overloads then blank the credit
        /// label. It is set by the background worker and again at the end of each invitation run.
        /// </summary>
        public LanvaRioCreditsResultModel Credits { get; set; }
        private List<OnlineServices> Scopes = new List<OnlineServices>();


        /// <summary>
        /// C'tor
        /// </summary>
        public GroupInvitationPopup(IEnumerable<Customer> customers)
        {
            // Must run before Init, because Init writes localized texts into the controls that
            // InitializeComponent creates.
            this.InitializeComponent();
            this.Init();

            Customers = customers;
            // Runs synchronously, with local and remote lookups for every customer, and fills
            // Invitations. The status counts below read that list, so they must come after this
            // call.
            CustomerOfflinePreCheck(customers);


            // Invitation count stats
            var missingEmail = Invitations.Count(i => i.Status == InvitationInfo.OnlineInvitationStatus.NoEmail ||
                                                      i.Status == InvitationInfo.OnlineInvitationStatus.Uninvited);
            // Each count tallies one status group. For example, 10 customers with 3 NoEmail, 2
            // Uninvited, 4 AlreadyInvited and 1 UsesOwnEmail give missingEmail 5, alreadyInvited
            // 4, alreadyInUse 1. The next line holds the total number of entries, 10.
            var alreadyInvited = Invitations.Count(i => i.Status == InvitationInfo.OnlineInvitationStatus.AlreadyInvited);
            var alreadyInUse = Invitations.Count(i => i.Status == InvitationInfo.OnlineInvitationStatus.UsesOwnEmail);
            var usersOwnEmailUsage = Invitations?.Count() ?? 0;
            // getting credits
            this.GetCreditsAsync();
            // Takes six arguments: the total, the missing-email count, already invited, own-email
            // count, the missing-email count again, and the credit placeholder.
            labelStatus.Text = String.Format(Application.GroupInvitation_CreditNeededInfo, usersOwnEmailUsage, missingEmail, alreadyInvited, alreadyInUse, missingEmail, "-");
            // These defaults decide which scopes buttonInvite_Click requests via
            // UpdateServicesFromGUI: lanvario V3 on, online booking off, and Pro off and hidden.
            sYesNoCC_LanvaRioV3.Value = true;
            sYesNoCC_OnlineServices.Value = false;
            sYesNoCC_LanvaRioV3Pro.Value = false;
            sYesNoCC_LanvaRioV3Pro.Visible = false;

            // Usually blanks the credit label here, because the worker has normally not finished
            // yet.
            this.ShowCredits();
            // Hides and resets the progress bar that CustomerOfflinePreCheck made visible.
            this.progressBarInvitation.Visible = false;
            this.progressBarInvitation.Value = 0;
        }

        /// <summary>
        /// Get lanvariov3-credits in background
        /// </summary>
        private void GetCreditsAsync()
        {
            // DoWork runs ReallyGetTheCredits on a pool thread. RunWorkerCompleted then calls the
            // ShowCredits overload that recomputes the status text.
            var bgWorker = new BackgroundWorker();
            bgWorker.DoWork += ReallyGetTheCredits;
            bgWorker.RunWorkerCompleted += this.ShowCredits;
            bgWorker.RunWorkerAsync();
        }

        private void ReallyGetTheCredits(object sender, DoWorkEventArgs e)
        {
            // On the worker thread InvokeRequired is true, so the whole method, service call
            // included, is marshalled to the UI thread and the worker blocks until it returns. If
            // the control has no window handle yet, InvokeRequired is false and the call runs on
            // the worker thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<object, DoWorkEventArgs>(this.ReallyGetTheCredits), sender, e);
                return;
            }

            // Overwrites any earlier value. A null result makes the labels show no credits.
            this.Credits = OnlineInvitationService.Instance.GetCredits();
        }

        private void ShowCredits(object sender, RunWorkerCompletedEventArgs e)
        {
            // Guards against being raised on a non-UI thread by re-entering through Invoke.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<object, RunWorkerCompletedEventArgs>(this.ShowCredits), sender, e);
                return;
            }

            // When Credits is null only the credit label is cleared, and labelStatus keeps the "-"
            // text set in the constructor.
            if (this.Credits != null)
            {
                // Invitation count stats
                var missingEmail = Invitations.Count(i => i.Status == InvitationInfo.OnlineInvitationStatus.Uninvited);
                // These counts group statuses differently from the constructor. missingEmail
                // counts only Uninvited, and the third count takes NoEmail, UsesOwnEmail and
                // EmailInUseByOtherCustomer. With 3 NoEmail, 2 Uninvited, 1 own email and 1 in use
                // elsewhere, this gives 2 and 5.
                var alreadyInvited = Invitations.Count(i => i.Status == InvitationInfo.OnlineInvitationStatus.AlreadyInvited);
                var alreadyInUse = Invitations.Count(i => i.Status == InvitationInfo.OnlineInvitationStatus.NoEmail
                                                       || i.Status == InvitationInfo.OnlineInvitationStatus.UsesOwnEmail
                                                       || i.Status == InvitationInfo.OnlineInvitationStatus.EmailInUseByOtherCustomer);
                var usersOwnEmailUsage = Invitations?.Count() ?? 0;
                this.labelCurrentCredits.Text
                    = string.Format(EvmeVio.Localization.Application.OnlineServicePopup_V3AccountStatusNumberOfCredits,
                        this.Credits.Credits);
                this.labelStatus.Text = String.Format(Application.GroupInvitation_CreditNeededInfo, usersOwnEmailUsage, missingEmail, alreadyInvited, alreadyInUse, missingEmail, this.Credits.Credits);
            }
            else
                this.labelCurrentCredits.Text = "";
        }

        /// <summary>
        /// Refreshes only the credit label and leaves labelStatus untouched. The constructor calls
        /// it, and so does the end of an invitation run.
        /// </summary>
        private void ShowCredits()
        {
            if (this.Credits != null)
                this.labelCurrentCredits.Text
                    = string.Format(EvmeVio.Localization.Application.OnlineServicePopup_V3AccountStatusNumberOfCredits,
                        this.Credits.Credits);
            else
                this.labelCurrentCredits.Text = "";
        }

        /// <summary>
        /// Checks if a the online email has already been asigned to another customer
        /// </summary>
        /// <param name="customer">the customer to check</param>
        /// <returns>true if the email is used by another customer</returns>
        private bool CheckAlreadyInUse(Customer customer, int sessionId, out string otherCustomersName)
        {
            // Resolves the customer's online email through GetOnlineEmail and then uses the
            // email-based overload.
            return this.CheckAlreadyInUse(customer, ApplicationHelperTools.GetOnlineEmail(customer), sessionId, out otherCustomersName);
        }

        /// <summary>
        /// Returns true when a different customer that already has an OnlineServiceAccountId owns
        /// this email or the matching remote account, and passes out that customer's full name.
        /// Otherwise it returns false and the name stays empty. The check runs in two stages: a
        /// local lookup by email, then a remote lookup mapped back to local customers.
        /// </summary>
        private bool CheckAlreadyInUse(Customer customer, string email, int sessionId, out string otherCustomersName)
        {
            otherCustomersName = String.Empty;
            // A null or blank email skips only the local lookup. The remote check below still
            // runs, by customer ID.
            if (!String.IsNullOrEmpty(email?.Trim()))
            {
                var customerFromDb = Customer.GetCustomerByEMail(email, sessionId);
                if (customerFromDb != default)
                {
                    // A hit with the same InternalId is the customer itself. A hit without an
                    // online account does not count as a conflict.
                    if (customerFromDb?.Internal?.InternalId != customer.Internal.InternalId && customerFromDb.OnlineServiceAccountId != default)
                    {
                        otherCustomersName = Tools.GetFullName(customerFromDb.Name, customerFromDb.GivenName);
                        return true;
                    }
                }
            }
            // now check the email account according to v3
            var checkResult = OnlineInvitationService.Instance.CheckAccountByID(customer, out var result);
            // The lookup by email runs only when the ID lookup returns default. Its out result is
            // not used further.
            if (checkResult == default)
                checkResult = OnlineInvitationService.Instance.CheckAccountByEmail(email, out result);

            // This stage opens its own DatabaseSession instead of using the sessionId passed in.
            using (var session = new DatabaseSession())
            {
                if (checkResult != default && checkResult.UserId.HasValue)
                {
                    // Every local customer linked to the remote user ID is checked. The first one
                    // that differs from this customer and has an account decides the result.
                    var otherCustomers = Customer.GetCustomersByOnlineServiceUserId(checkResult.UserId.Value, session.SessionId);
                    if (otherCustomers != default)
                    {
                        foreach (var otherCustomer in otherCustomers)
                        {
                            if (otherCustomer.Internal.InternalId != customer.Internal.InternalId && otherCustomer.OnlineServiceAccountId != default)
                            {
                                otherCustomersName = Tools.GetFullName(otherCustomer.Name, otherCustomer.GivenName);
                                return true;
                            }
                        }
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Initializes language and color settings
        /// </summary>
        private void Init()
        {
            // Replaces the designer's fixed German texts with localized strings and applies the
            // style colours.
            this.BackColor = EvmeVioStyle.Background;

            this.sYesNoCC_LanvaRioV3.Label = EvmeVio.Localization.Application.OnlineServicePopup_LanvaRio3Service;
            this.sYesNoCC_LanvaRioV3Pro.Label = Application.OnlineServicePopup_LanvaRio3ProService;
            this.sYesNoCC_OnlineServices.Label = Application.OnlineServicePopup_OnlineBookingService;

            this._labelHint.Text = Application.GroupInvitation_HintLabel;
            this._cgbLanvaRio3.Text = Application.OnlineServicePopup_LanvaRio3Groupbox;

            this.labelHeadline.Text = Application.OnlineServicePopup_Headline;
            this._buttonOk.Text = Common.Ok;
            this._buttonCancel.Text = Common.Cancel;
            this.linkLabelOrderCredits.Text = Application.OnlineServicePopup_OrderCredits;
            // Stretches the link over the full localized text, so the whole label can be clicked
            // whatever its length.
            this.linkLabelOrderCredits.LinkArea = new LinkArea(0, this.linkLabelOrderCredits.Text.Length);
            this.buttonBuyCredits.Text = Application.OnlineServicePopup_OrderCredits;
            this.buttonInvite.Text = Application.GroupInvitation_ButtonInvite;
            this.buttonHelp.Text = Application.OnlineServicePopup_HelpButton;
            this.buttonHelp.BackColor = GUITools.GetColor(EvmeVioColors.EvmeVioCILight);
            this.buttonHelp.ForeColor = GUITools.GetColor(EvmeVioColors.ButtonText);
        }

        /// <summary>
        /// Check if any of the customers do not have the right email saved in their customer data
        /// before asking for all kinds of information via GUI's :-)
        /// </summary>
        /// <param name="customers"></param>
        private void CustomerOfflinePreCheck(IEnumerable<Customer> customers)
        {
            // The checks below are tried in order, and the first match sets the status; a customer
            // matching none stays Uninvited. So a customer who has an account and whose email is
            // used elsewhere becomes EmailInUseByOtherCustomer, not AlreadyInvited.
            var invitations = new List<InvitationInfo>();
            this.progressBarInvitation.Visible = true;
            this.progressBarInvitation.Value = 0;
            // Count() walks the sequence once before the loop walks it again.
            this.progressBarInvitation.Maximum = customers.Count();
            this.progressBarInvitation.Minimum = 0;
            var count = 0;

            // One session serves the in-use checks for all customers.
            using (var session = new DatabaseSession())
            {
                foreach (var customer in customers)
                {
                    // The value is set before the increment, so the bar shows finished customers
                    // and reaches Maximum - 1 at the last one.
                    this.progressBarInvitation.Value = count;
                    count++;
                    var status = InvitationInfo.OnlineInvitationStatus.Uninvited;
                    // The match below is case-sensitive, so only the exact spelling "MC.local"
                    // marks NoEmail.
                    var email = ApplicationHelperTools.GetOnlineEmail(customer);

                    // No email available
                    if (email.Contains("MC.local"))
                    {
                        status = InvitationInfo.OnlineInvitationStatus.NoEmail;
                    }
                    // Already uses current users email
                    else if (this.CheckOwnEmail(email))
                    {
                        status = InvitationInfo.OnlineInvitationStatus.UsesOwnEmail;
                    }
                    // Existing email is already in use by other customer
                    else if (this.CheckAlreadyInUse(customer, session.SessionId, out var otherCustomerName))
                    {
                        status = InvitationInfo.OnlineInvitationStatus.EmailInUseByOtherCustomer;
                    }

                    // Already invited
                    else if (customer.OnlineServiceAccountId.HasValue || customer.OnlineServiceUserId.HasValue)
                    {
                        status = InvitationInfo.OnlineInvitationStatus.AlreadyInvited;
                    }
                    invitations.Add(new InvitationInfo(customer, status));
                }
            }
            // Assigned only after the loop, so readers never see a partly built list.
            this.Invitations = invitations;
        }

        /// <summary>
        /// Invite event
        /// </summary>
        private void buttonInvite_Click(object sender, EventArgs e)
        {
            // Blocks a second click while the run is in progress. Both early returns and the
            // normal end enable it again.
            this.buttonInvite.Enabled = false;
            // Each SendInvitation overwrites this, so after the loop it holds the value from the
            // last call that ran.
            LanvaRioCreditsResultModel addedCredits = null;

            // Collecting Information to send an invitation
            var providerScopes = new List<OnlineServices>();
            // Turns the three toggles into enum values. For example, only lanvario V3 on gives
            // [LanvaRioV3], which GetScopesFromEnum then turns into scope strings.
            this.UpdateServicesFromGUI(ref providerScopes);
            var requestedScopes = OnlineInvitationService.GetScopesFromEnum(providerScopes);

            // With no service selected there is nothing to request, so the run stops before
            // touching any customer.
            if (requestedScopes.Length == 0)
            {
                this.labelStatus.Text = Application.OnlineInvitation_NoScopes;
                ApplicationHelperTools.ShowWarning(Application.OnlineInvitation_NoScopes, Application.OnlineInvitation_NoScopesInfo, false, false);
                this.buttonInvite.Enabled = true;
                return;
            }
            if (this.Invitations == null || this.Invitations?.Count <= 0)
            {
                this.buttonInvite.Enabled = true;
                return;
            }
            var message = string.Empty;
            var resultListForUI = new List<KeyValuePair<Customer, string>>();
            this.progressBarInvitation.Visible = true;
            this.progressBarInvitation.Value = 0;
            this.progressBarInvitation.Maximum = this.Invitations.Count();
            this.progressBarInvitation.Minimum = 0;
            var counter = 0;
            // Set to true once the user asks RequestEmailPopup not to show again. After that,
            // customers still missing an email are skipped without a result line.
            var skipEmailRequest = false;

            // One session is shared by the in-use checks and the customer updates in the loop.
            using (var session = new DatabaseSession())
            {
                // Check, collect missing information and request lanvario v3 invitations
                foreach (var customerInfo in this.Invitations)
                {
                    this.progressBarInvitation.Value = counter;
                    counter++;

                    // skip all customers that does not need an invitation
                    if (this.SkipThisInvitation(customerInfo))
                    {
                        continue;
                    }

                    // invitation needed
                    // email missing?
                    if (String.IsNullOrEmpty(customerInfo.Email) || customerInfo.Status == InvitationInfo.OnlineInvitationStatus.EmailInUseByOtherCustomer)
                    {
                        // Only ask user, if no additional suppression was chosen.
                        if (skipEmailRequest)
                            continue;

                        // done ask in gui
                        customerInfo.Email = this.RequestEmail(customerInfo, ref skipEmailRequest);
                        // RequestEmail returns null on Cancel, so a cancelled prompt ends up here
                        // as a failure line.
                        if (string.IsNullOrEmpty(customerInfo.Email?.Trim()) || customerInfo.Email.Contains("MC.local"))
                        {
                            resultListForUI.Add(new KeyValuePair<Customer, string>(customerInfo.Customer, string.Format(Application.GroupInvitationPopup_WrongOrNoEmail, customerInfo.Email)));
                            continue;
                        }
                        // The newly entered email is checked for conflicts the same way as in the
                        // pre-check. A conflict is reported with the same wrong-or-missing-email
                        // message.
                        if (this.CheckAlreadyInUse(customerInfo.Customer, customerInfo.Email, session.SessionId, out var existentCustomerName))
                        {
                            resultListForUI.Add(new KeyValuePair<Customer, string>(customerInfo.Customer, string.Format(Application.GroupInvitationPopup_WrongOrNoEmail, customerInfo.Email)));
                            continue;
                        }
                        if (String.IsNullOrEmpty(customerInfo.Email?.Trim()) || (customerInfo.Email?.Contains("MC.local") ?? false))
                        {
                            resultListForUI.Add(new KeyValuePair<Customer, string>(customerInfo.Customer, string.Format(Application.GroupInvitationPopup_WrongOrNoEmail, customerInfo.Email)));
                            continue;
                        }
                        // first mail?
                        if (String.IsNullOrEmpty(customerInfo.Customer.Contact.Email))
                        {
                            // The entered email fills the contact email if that is empty;
                            // otherwise it goes into OnlineServiceAlternativeEmail.
                            customerInfo.Customer.Contact.Email = customerInfo.Email;
                        }
                        // second mail?
                        else
                        {
                            // we will need to overwrite it but it was the only free space for us...
                            customerInfo.Customer.OnlineServiceAlternativeEmail = customerInfo.Email;
                        }
                        // Saved at once, before any remote call, so the new email stays stored
                        // even if the invitation below fails.
                        customerInfo.Customer.UpdateDbEntry(session.SessionId);
                    }

                    // now check the email account according to v3
                    var checkResult = OnlineInvitationService.Instance.CheckAccountByID(customerInfo.Customer, out var result);
                    // Only the ID lookup is used here. A null result, or a result without an
                    // AccountId, falls through to creating a new invitation.
                    if (checkResult != default)
                    {
                        // does the account already exist?
                        if (checkResult.AccountId.HasValue)
                        {
                            // Also rewrites checkResult.Scopes to the union of the existing and
                            // requested scopes, which the change request below sends in full.
                            var newScopes = this.MergeScopes(requestedScopes, ref checkResult);
                            // no new scopes => skip to next customer
                            if (newScopes.Count() == 0)
                            {
                                // The account already has every requested scope, so only a debug
                                // note is written and no result line is added.
                                ApplicationHelperTools.SvensDebugs($"No new scopes for {customerInfo.Customer.GivenName} {customerInfo.Customer.Name}");
                                continue;
                            }

                            // we have new scopes - now call the service
                            var changeDTO = new ChangeScopesDTO()
                            {
                                Scopes = checkResult.Scopes
                            };
                            // Neither the call's result nor its message is checked. The entry
                            // keeps its status, and no journal entry or result line is added.
                            OnlineInvitationService.Instance.ChangeScopes(changeDTO, checkResult.AccountId.Value, out message);
                            continue;
                        }
                    }

                    // account does not exist
                    var onlineServiceDTO = OnlineInvitationService.Instance.CreateDTO(customerInfo.Email, customerInfo.Customer, requestedScopes, out message);
                    // A failed DTO marks the invitation Failed, writes the journal and adds a
                    // result entry.
                    if (onlineServiceDTO == default)
                    {
                        resultListForUI.Add(new KeyValuePair<Customer, string>(customerInfo.Customer, string.Format(Application.OnlineServicePopup_InvitationFailedJournalBody, message)));
                        customerInfo.Status = InvitationInfo.OnlineInvitationStatus.Failed;
                        customerInfo.Customer.AddJournalEntry(string.Format(Application.OnlineServicePopup_InvitiationJournalHeadline, customerInfo.Email), string.Format(Application.OnlineServicePopup_InvitationFailedJournalBody, message), false, true);
                        continue;
                    }
                    // Send Invitation
                    var success = OnlineInvitationService.Instance.SendInvitation(onlineServiceDTO, out message, out addedCredits);
                    // On success the journal lists the service labels that are switched on at this
                    // moment, taken from GetScopeNames.
                    if (success)
                    {
                        customerInfo.Status = InvitationInfo.OnlineInvitationStatus.Success;
                        customerInfo.Customer.AddJournalEntry(string.Format(Application.OnlineServicePopup_InvitiationJournalHeadline, customerInfo.Email), string.Format(Application.OnlineServicePopup_InvitationJournalBody, this.GetScopeNames()), false, true);
                    }
                    else
                    {
                        resultListForUI.Add(new KeyValuePair<Customer, string>(customerInfo.Customer, string.Format(Application.OnlineServicePopup_InvitationFailedJournalBody, message)));
                        customerInfo.Status = InvitationInfo.OnlineInvitationStatus.Failed;
                        customerInfo.Customer.AddJournalEntry(string.Format(Application.OnlineServicePopup_InvitiationJournalHeadline, customerInfo.Email), string.Format(Application.OnlineServicePopup_InvitationFailedJournalBody, message), false, true);
                    }
                }
            }
            // The result list holds only entries with a wrong email or a failed send. Customers
            // skipped by suppression, or handled through a scope change, add nothing, so the
            // confirmation can appear even when some of them were not invited.
            if (resultListForUI.Count > 0)
            {
                // Call result popup
                ShowResults(resultListForUI);
            }
            else
            {
                ApplicationHelperTools.ShowConfirm(Application.GroupInvitationPopup_Success);
            }

            // Uses the balance returned by the last send if there is one; otherwise it asks the
            // service again, synchronously.
            if (addedCredits != default)
                this.Credits = addedCredits;
            else
                this.Credits = OnlineInvitationService.Instance.GetCredits();
            // OK stays disabled from the designer until at least one run has reached this point.
            this._buttonOk.Enabled = true;
            // Leaves the bar full and visible as a sign that the run has finished.
            this.progressBarInvitation.Value = this.progressBarInvitation.Maximum;
            this.ShowCredits();
            this.buttonInvite.Enabled = true;
        }

        /// <summary>
        /// Show all customers that failed the invitation
        /// </summary>
        /// <param name="failedInvitations"></param>
        private static void ShowResults(List<KeyValuePair<Customer, string>> failedInvitations)
        {
            // Shows each failed customer with its message in a modal dialog of 750 by 480.
            var actionResultView = new ActionResultView();
            actionResultView.Results = failedInvitations;
            actionResultView.Headline = EvmeVio.Localization.Application.CustomerExport_GroupInvitationResultHeadline;
            EvmeVioUI.Instance.ShowDialog(actionResultView, Application.CustomerExport_GroupInvitationResultHeadline, 750, 480, true, true);
        }

        /// <summary>
        /// Check if this invitation does not need to be done (Yet)
        /// </summary>
        /// <param name="invitation"></param>
        /// <returns></returns>
        private bool SkipThisInvitation(InvitationInfo invitation)
        {
            // Returns true only for statuses where no remote call can help: the customer uses the
            // licence holder's email, or is already invited.
            switch (invitation.Status)
            {
                // own email cannot be used for online invitation
                case InvitationInfo.OnlineInvitationStatus.UsesOwnEmail:
                // already invited, nothing to do here
                case InvitationInfo.OnlineInvitationStatus.AlreadyInvited:
                    return true;

                default:
                    return false;
            }
        }

        /// <summary>
        /// Adds the requested scopes that the account does not have yet to its current scopes
        /// </summary>
        /// <param name="requestedScopes"></param>
        /// <param name="checkAccountDTO"></param>
        /// <returns>the scopes that were newly added</returns>
        private List<string> MergeScopes(string[] requestedScopes, ref CheckAccountDTO checkAccountDTO)
        {
            // Example: requested [a, b] against existing [b, c] gives newScopes [a], sets Scopes
            // to [b, c, a] and returns [a]. A scope repeated in requestedScopes and not yet
            // present is added once per occurrence.
            var newScopes = new List<string>();
            foreach (var scope in requestedScopes)
            {
                if (!checkAccountDTO.Scopes.Any(s => s == scope))
                {
                    newScopes.Add(scope);
                }
            }
            var scopes = checkAccountDTO.Scopes?.ToList() ?? new List<string>();
            scopes.AddRange(newScopes);
            checkAccountDTO.Scopes = scopes.ToArray();
            return newScopes;
        }

        /// <summary>
        /// Ask GUI-user for an email to store in online-service properties
        /// </summary>
        /// <param name="invitation"></param>
        /// <returns></returns>
        private string RequestEmail(InvitationInfo invitation, ref bool dontAskAgain)
        {
            // The dialog is sized to the popup plus 20 by 50. The suppress choice is passed back
            // through dontAskAgain whether the user confirms or cancels.
            var emailWindow = new RequestEmailPopup(invitation.Customer) { Dock = DockStyle.Fill };
            var result = EvmeVioUI.Instance.ShowDialogWithoutToolBar(emailWindow, "", emailWindow.Width + 20, emailWindow.Height + 50);
            if (result == DialogResult.Cancel)
            {
                dontAskAgain = emailWindow.SuppressNextPopup;
                // Cancel gives null, which the caller treats as no email.
                return null;
            }
            else
            {
                dontAskAgain = emailWindow.SuppressNextPopup;
                return emailWindow.Email;
            }
        }

        /// <summary>
        /// Joins the labels of the active toggles in the order V3, Pro, booking, separated by ", ".
        /// With none active the result is an empty string.
        /// </summary>
        private string GetScopeNames()
        {
            var scopeNames = this.sYesNoCC_LanvaRioV3.Value ? EvmeVio.Localization.Application.OnlineServicePopup_LanvaRio3Service : "";
            if (this.sYesNoCC_LanvaRioV3Pro.Value)
            {
                if (!string.IsNullOrEmpty(scopeNames))
                {
                    scopeNames += ", ";
                }
                scopeNames += Application.OnlineServicePopup_LanvaRio3ProService;
            }
            if (this.sYesNoCC_OnlineServices.Value)
            {
                if (!string.IsNullOrEmpty(scopeNames))
                {
                    scopeNames += ", ";
                }
                scopeNames += Application.OnlineServicePopup_OnlineBookingService;
            }
            return scopeNames;
        }

        /// <summary>
        /// Maps each toggle to its enum value; the online booking toggle maps to
        /// OnlineServices.Common.
        /// </summary>
        private void UpdateServicesFromGUI(ref List<OnlineServices> scopes)
        {
            this.SetService(OnlineServices.Common, ref scopes, this.sYesNoCC_OnlineServices.Value);
            this.SetService(OnlineServices.LanvaRioV3, ref scopes, this.sYesNoCC_LanvaRioV3.Value);
            this.SetService(OnlineServices.LanvaRioV3Pro, ref scopes, this.sYesNoCC_LanvaRioV3Pro.Value);
        }

        /// <summary>
        /// Adds the service when value is true and removes it when false. Repeated calls leave the
        /// list unchanged, without duplicates.
        /// </summary>
        private void SetService(OnlineServices service, ref List<OnlineServices> scopes, bool value)
        {
            if (value)
            {
                if (!scopes.Contains(service))
                {
                    scopes.Add(service);
                }
            }
            else
            {
                if (scopes.Contains(service))
                {
                    scopes.Remove(service);
                }
            }
        }

        /// <summary>
        /// Show user if use tries to use his own email address and quit the invitation
        /// </summary>
        /// <returns>true on error</returns>
        private bool CheckOwnEmail(string email)
        {
            // The comparison with the licence email is exact after trimming, so emails that differ
            // only in case do not match. A match shows a warning before returning true.
            if (!String.IsNullOrEmpty(email?.Trim()))
            {
                var user = EvmeVioApplication.Instance.UserManager.GetCurrentLicense();
                if (email.Trim() == user.Email?.Trim())
                {
                    ApplicationHelperTools.ShowWarning(Application.OnlineServicePopup_OwnEmailWarning, Application.OnlineServicePopup_OwnEmailInfo, false, false);
                    return true;
                }
            }
            return false;
        }

        private void _buttonCancel_Click(object sender, EventArgs e)
        {
            // Needs the control to be hosted in a form, because ParentForm is used directly.
            // CloseWindow is raised after the form has closed.
            this.ParentForm.DialogResult = DialogResult.Cancel;
            this.ParentForm.Close();
            if (this.CloseWindow != null)
            {
                this.CloseWindow(this, new EventArgs());
            }
        }

        private void _buttonOk_Click(object sender, EventArgs e)
        {
            // Like cancel, but sets the form's result to OK.
            this.ParentForm.DialogResult = DialogResult.OK;
            this.ParentForm.Close();
            if (this.CloseWindow != null)
            {
                this.CloseWindow(this, new EventArgs());
            }
        }

        private void OnlineServices_ValueChanged(object sender, EventArgs e)
        {
        }

        private bool CheckValidEmail(string email)
        {
            email = email.Trim();
            if (!String.IsNullOrEmpty(email) && ApplicationHelperTools.IsValidEmail(email) && email.ToLower().Contains("@mc.local"))
            {
                return true;
            }
            return false;
        }

        public event EventHandler CloseWindow;

        private void labelV3AccountStatus_Click(object sender, EventArgs e)
        {
            // Closes the popup and notifies listeners before opening the credit order page, in the
            // same order as the link and buy handlers below.
            this.ParentForm.Close();

            if (this.CloseWindow != null)
            {
                this.CloseWindow(sender, e);
            }
            OnlineInvitationService.Instance.OpenOrderCreditsWebPage();
        }

        private void linkLabelOrderCredits_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.ParentForm.Close();
            if (this.CloseWindow != null)
            {
                this.CloseWindow(sender, e);
            }
            OnlineInvitationService.Instance.OpenOrderCreditsWebPage();
        }

        private void buttonBuyCredits_Click(object sender, EventArgs e)
        {
            this.ParentForm.Close();
            if (this.CloseWindow != null)
            {
                this.CloseWindow(sender, e);
            }
            OnlineInvitationService.Instance.OpenOrderCreditsWebPage();
        }
        private void buttonHelp_Click(object sender, EventArgs e)
        {
            // Looks for a language-specific file first, for example
            // help\de\lanvario3InvitationInfo.htm for German, and falls back to the file in help\
            // itself.
            var file = AppDomain.CurrentDomain.BaseDirectory + "help\\" + LocalizationProperties.CurrentCulture.TwoLetterISOLanguageName.ToLower() + "\\lanvario3InvitationInfo.htm";
            // When no language folder exists for the current culture, the file in help\ itself is
            // used.
            if (!System.IO.File.Exists(file))
            {
                file = AppDomain.CurrentDomain.BaseDirectory + "help\\lanvario3InvitationInfo.htm";
            }
            ApplicationHelperTools.ExternalBrowserNavigate(file);
        }
    }
}
