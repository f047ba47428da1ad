/*
 * Lets the user pick a check template, title and date for one customer, then creates the check in
 * the database on a background worker. InitForm fills the template list from the application's
 * module activation templates. Setting Customer then picks the category's default template and
 * loads the customer's last finished check, which decides between a first check (type 0) and a
 * re-check (type 1). Template selection, the date picker and the check type all feed ProcessTitle,
 * which rewrites the title box. The start button validates the inputs, copies them into the shared
 * Check object and the one-slot customer array, and runs the worker; when a check was created, the
 * worker's completion ends the action with Ok.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using log4net;
using EvmeVio.Application;
using EvmeVio.Application.Globalization;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Modules;
using EvmeVio.GUI.Style;
using EvmeVio.GUI.Style.Controls.ListBox;
using EvmeVio.Localization;

namespace EvmeVio.GUI.Controls.Check
{
    using Customer = EvmeVio.Application.DataObjects.Customer;
    public partial class CheckInformationForm : EvmeVio.GUI.Controls.Actions.ActionForm
    {
        /// <summary>
        /// One-element array handed to CreateCustomerList by the worker; ButtonStartCheckClick
        /// fills slot 0 from _customer just before the worker starts, and DoWork reads it from
        /// there.
        /// </summary>
        private readonly Customer[] _customers = new Customer[1];
        /// <summary>
        /// The single Check instance that ButtonStartCheckClick fills, DoWork writes to the
        /// database and CurrentCheck exposes.
        /// </summary>
        private readonly EvmeVio.Application.DataObjects.Check _evmevio = new EvmeVio.Application.DataObjects.Check();
        /// <summary>
        /// 0 means first check and 1 means re-check; GetCheckTitle maps any other value to an empty
        /// title.
        /// </summary>
        private int _checkType;
        /// <summary>
        /// Replaced by the selected list item's template in _listTemplates_SelectedIndexChanged.
        /// </summary>
        private EvmeVio.Application.Modules.ModuleActivationTemplate _template = new ModuleActivationTemplate();
        /// <summary>
        /// Set only when the customer's CRM category is found; SelectTemplate reads its Explicit
        /// flag and DefaultTemplate.
        /// </summary>
        private EvmeVio.Application.CustomerRelationManagement.CustomerCategory _currentCategory;
        private EvmeVio.Application.DataObjects.Customer _customer;
        private static readonly log4net.ILog _logger = LogManager.GetLogger(typeof(CheckInformationForm));
        /// <summary>
        /// Set by FillTemplateList when any template that is not marked Default exists, whether or
        /// not it is enabled.
        /// </summary>
        private bool UserTemplatesAvailable;

        public CheckInformationForm()
        {
            // InitializeComponent must run first because Initialize and the next line use the
            // controls it creates.
            this.InitializeComponent();
            this.Initialize();
            _topPanel.BackColor = EvmeVioStyle.GetProductColor(ColorGraduations.Up85);
        }

        private void Initialize()
        {
            // Set before the design-mode guard, so the legend text also appears in the designer.
            _labelTemplateLegend.Text = EvmeVio.Localization.Application.CheckUp_SelectTemplate;
            // The remaining setup needs the running application, so the designer and a missing
            // application instance stop here.
            if (this.DesignMode || EvmeVioApplication.Instance == null)
                return;
            this.SuspendLayout();
            this._labelCheckDate.Text = GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "checkinfo.labelCheckDate");
            this._labelCheckType.Text = GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "checkinfo.labelCheckTypeFirstCheck");
            this._buttonStartCheck.Text = GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "checkinfo.startCheck");
            this._labelChecktitle.Text = GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "checkinfo.checktitle");
            this.labelTemplateHint.Text = EvmeVio.Localization.Application.CheckInformationForm_TemplateHint;

            _labelCheckDate.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
            _labelCheckType.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
            _labelChecktitle.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
            this.labelTemplateHint.ForeColor = GUITools.GetColor(EvmeVioColors.EvmeVioRed);
            this.labelTemplateHint.BackColor = EvmeVioStyle.Gray_10;

            _buttonStartCheck.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
            this.BackColor = GUITools.GetColor(EvmeVioColors.Background);

            // OnGotFocus sets the same tutorial id again each time the form regains focus.
            EvmeVioApplication.Instance.TutorialId = "CheckTemplateTutorial";
            this.ResumeLayout();
        }

        /// <summary>
        /// With explicitTemplate null every enabled template is listed; with an id only the enabled
        /// template of that id is listed, which is how SelectTemplate narrows the list for an
        /// explicit category.
        /// </summary>
        private void FillTemplateList(string explicitTemplate = null)
        {
            _listTemplates.Items.Clear();
            this.UserTemplatesAvailable = false;

            foreach (ModuleActivationTemplate template in EvmeVioApplication.Instance.Modules.ModuleActivationTemplates)
            {
                if (!template.Default)
                {
                    this.UserTemplatesAvailable = true;
                }

                // Disabled templates are skipped here but still count toward
                // UserTemplatesAvailable above.
                if (template.Enabled)
                {
                    if (explicitTemplate == null || explicitTemplate == template.Id)
                    {
                        _listTemplates.Items.Add(new ImageTextListItem(this.GetButtonImage(template.Id), template.DisplayName, template) { NoImageIcon = GUITools.GetImage("internal::icon_checkup_light", false), NoImageIconOver = GUITools.GetImage("internal::icon_checkup_white", false) });
                    }
                }
            }

            // If filtering left nothing, the template with id "all" is added as a fallback without
            // checking its Enabled flag; if it does not exist the list stays empty and no item is
            // selected.
            if (_listTemplates.Items.Count == 0)
            {
                ModuleActivationTemplate template = EvmeVioApplication.Instance.Modules.ModuleActivationTemplates.FirstOrDefault(t => t.Id == "all");

                if (template != null)
                {
                    _listTemplates.Items.Add(new ImageTextListItem(this.GetButtonImage(template.Id), template.DisplayName, template) { NoImageIcon = GUITools.GetImage("internal::icon_checkup_light", false), NoImageIconOver = GUITools.GetImage("internal::icon_checkup_white", false) });
                }
            }

            // Selecting the first item runs _listTemplates_SelectedIndexChanged, which sets
            // _template and enables the start button.
            if (_listTemplates.Items.Count > 0)
                _listTemplates.SelectedIndex = 0;

            // Stretches the list down to just above the hint label with a 5 pixel gap; for
            // example, with the form at Top 0 and 500 high: 500 - 40 - 70 - 5 = 385.
            _listTemplates.Height = this.Bottom - _listTemplates.Top - this.labelTemplateHint.Height - 5;
            this.labelTemplateHint.Visible = true;
        }

        /// <summary>
        /// Must be called before Customer is set, because the Customer setter selects among the
        /// items this fills.
        /// </summary>
        public void InitForm()
        {
            _labelHeadline.BackColor = EvmeVioStyle.Gray_50;
            _labelHeadline.ForeColor = EvmeVioStyle.Background;

            _labelDescription.ForeColor = EvmeVioStyle.Gray_50;
            this.FillTemplateList();
        }

        /// <summary>
        /// Looks for "&lt;templateId&gt;.png" in the templates/images folder under the path that
        /// ProcessPath resolves from the internal config placeholder; returns null when the folder
        /// or the file is missing.
        /// </summary>
        private Image GetButtonImage(string templateId)
        {
            String checkupImagePath = System.IO.Path.Combine("$INTERNAL_CONFIG_PATH", "templates" + System.IO.Path.DirectorySeparatorChar + "images");
            checkupImagePath = EvmeVio.Application.ApplicationHelperTools.ProcessPath(checkupImagePath);

            if (System.IO.Directory.Exists(checkupImagePath))
            {
                String templateFile = System.IO.Path.Combine(checkupImagePath, String.Format(@"{0}.png", templateId));

                if (System.IO.File.Exists(templateFile))
                {
                    return Image.FromFile(templateFile);
                }
            }

            return null;
        }

        private void _listTemplates_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A negative index means nothing is selected, so the check cannot be started.
            if (_listTemplates.SelectedIndex < 0)
            {
                _buttonStartCheck.Enabled = false;
            }
            else
            {
                ImageTextListItem selectedItem = (ImageTextListItem)_listTemplates.Items[_listTemplates.SelectedIndex];

                _template = (ModuleActivationTemplate)selectedItem.DataObject;

                // Runs right after _template changes, so a template with a custom check title
                // replaces the title text at once.
                this.ProcessTitle();

                _labelCheckUpTemplate.Text = _template == null ? String.Empty : _template.DisplayName;
                // Turns the literal two-character sequences \r\n stored in the description into
                // real line breaks, and doubles each & so the label shows it instead of treating
                // it as a mnemonic marker.
                _labelDescription.Text = _template == null || _template.Description == null ? String.Empty : _template.Description.Replace("\\r\\n", Environment.NewLine).Replace("&", "&&");

                _buttonStartCheck.Enabled = true;
            }
        }

        protected override void OnGotFocus(EventArgs e)
        {
            EvmeVioApplication.Instance.TutorialId = "CheckTemplateTutorial";

            base.OnGotFocus(e);
        }

        protected override void OnLoad(EventArgs e)
        {
            if (EvmeVioApplication.Instance != null && !this.DesignMode)
            {
                _buttonStartCheck.Focus();
            }
        
            base.OnLoad(e);
        }

        /// <summary>
        /// Set when the start button is pressed and cleared again if validation fails; the
        /// completion handler sets it once a check has been created.
        /// </summary>
        public bool IsRunningCheckUp { get; set; }

        /// <summary>
        /// Passing false disables the start button and true enables it again.
        /// </summary>
        private bool ButtonsLocked
        {
            set
            {
                _buttonStartCheck.Enabled = value;
            }
        }

        private void ButtonStartCheckClick(object sender, EventArgs e)
        {
            // Raised before validation and lowered again if Check() rejects the input.
            this.IsRunningCheckUp = true;
            if (this.Check() == false)
            {
                this.IsRunningCheckUp = false;
                return;
            }

            // Disabling the button first keeps a second click from calling RunWorkerAsync while
            // the worker is busy, which would throw.
            this.ButtonsLocked = false;

            _evmevio.TemplateID = _template.Id;
            _evmevio.ModuleActivationString = _template.ToModuleActivationString();
            _evmevio.IsGroupCheck = false;
            _evmevio.GroupID = String.Empty;
            _evmevio.Title = _textTitle.Text;
            _evmevio.CheckType = _checkType;
            // Each start gets a fresh id from CreateId before the record is written.
            _evmevio.Internal.CheckID = ApplicationHelperTools.CreateId();

            // DoWork reads the customer from this slot, not from _customer.
            _customers[0] = this._customer;
            _evmevio.CheckDate = _dateCheck.Value;

            this.Cursor = Cursors.WaitCursor;
            // The work continues in _createCheckWorker_DoWork; the wait cursor and the disabled
            // button are reset in _createCheckWorker_RunWorkerCompleted.
            _createCheckWorker.RunWorkerAsync();
        }

        public EvmeVio.Application.DataObjects.Check CurrentCheck
        {
            get { return _evmevio; }
        }

        /// <summary>
        /// Set by the Customer setter and set again in DoWork within the database session, before
        /// the new check is written.
        /// </summary>
        public EvmeVio.Application.DataObjects.Check LastCheck { get; private set; }

        public ModuleActivationTemplate Template
        {
            get { return _template; }
        }

        public EvmeVio.Application.DataObjects.Customer Customer
        {
            get { return _customer; }
            // Stores the customer before anything else because ProcessTitle does nothing while
            // Customer is null; setting the date also raises _dateCheck_ValueChanged.
            set
            {
                _customer = value;
                _dateCheck.Value = DateTime.Now;

                EvmeVio.Application.CustomerRelationManagement.CustomerCategory category = EvmeVioApplication.Instance.CRM.GetCustomerCategory(_customer.CRMInformation.CRMCategoryId);

                // Without a category the first listed template is selected; with one,
                // SelectTemplate applies the category's default and its Explicit rule.
                if (category == null)
                {
                    if (_listTemplates.Items.Count > 0)
                        _listTemplates.SelectedIndex = 0;
                }
                else
                {
                    this._currentCategory = category;
                    this.SelectTemplate(category.DefaultTemplate);
                }

                if (_template == null)
                    return;

                // Get Last Check
                this.LastCheck = EvmeVio.Application.DataObjects.Check.GetLastFinishedCheckForCustomer(_customer);
                if (this.LastCheck != null)
                {
                    string checkTypeString = GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "checkinfo.labelCheckTypeReCheck");

                    // A finished earlier check makes this a re-check, so the type is set before
                    // ProcessTitle builds the title.
                    _checkType = 1;
                    _labelCheckType.Text = checkTypeString;

                    // Moves the date past the last check with the time of day kept; for example,
                    // last check 10 March 14:00 and now 10 March 09:00 gives 11 March 14:00.
                    if (_dateCheck.Value <= this.LastCheck.CheckDate)
                    {
                        _dateCheck.Value = this.LastCheck.CheckDate.AddDays(1);
                    }
                    this.ProcessTitle();
                }
                else
                {
                    string checkTypeString = GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "checkinfo.labelCheckTypeFirstCheck");

                    _checkType = 0;
                    _labelCheckType.Text = checkTypeString;

                    // For a first check the date is reset to now and the type label shows the
                    // first-check text.
                    _dateCheck.Value = DateTime.Now;

                    this.ProcessTitle();
                }
            }
        }

        /// <summary>
        /// Runs on the worker thread; progress text reaches the status display through
        /// ReportProgress, which raises _createCheckWorker_ProgressChanged.
        /// </summary>
        private void _createCheckWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            EvmeVioUI.Instance.PerformStatusInfoChange(this, 
                new StateInfoEventArgs(StatusInfoType.All, GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "checkinfo.progress.prepareCheck"), 0, 0, 100));
            _createCheckWorker.ReportProgress(5, GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "checkinfo.progress.connectDB"));
            
            // -1 marks a session that was never opened; the finally block uses it to decide
            // between closing the session and reporting a database error.
            int session = -1;

            try
            {
                Customer customer = _customers[0];

                session = EvmeVioApplication.Instance.Datalayer.OpenSession();

                _createCheckWorker.ReportProgress(10, GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "checkinfo.progress.createCheck"));

                // Get last check
                this.LastCheck = EvmeVio.Application.DataObjects.Check.GetLastFinishedCheckForCustomer(session, customer);

                _createCheckWorker.ReportProgress(30, GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "checkinfo.progress.loadLastCheck"));

                // The order matters: the check record is created first, then its customer list,
                // then the customer is updated with a sync request.
                _evmevio.CreateDbEntry(session);

                _createCheckWorker.ReportProgress(50, GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "checkinfo.progress.saveCustomers"));

                _evmevio.CreateCustomerList(session, _customers);

                // Update Customer last CheckDate
                customer.UpdateDbEntry(session, EvmeVio.Application.DataObjects.Customer.SyncDirective.RequestSync);
                
                _createCheckWorker.ReportProgress(100, GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "checkinfo.progress.startCheck"));

                // Result is set only after every step succeeded, so any exception leaves it null
                // and the completion handler shows a warning instead of finishing.
                e.Result = _evmevio;
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                EvmeVioUI.Instance.ShowError(@"Fehler beim Speichern", ex.Message, ex, true);
            }
            finally
            {
                // Closes the session whether the steps succeeded or threw; if OpenSession itself
                // failed, the session stays -1 and an error message is reported instead.
                if (session != -1)
                {
                    EvmeVioApplication.Instance.Datalayer.CloseSession(session);
                }
                else
                {
                    _createCheckWorker.ReportProgress(100, GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "checkinfo.progress.errorDB"));
                }
            }
        }

        /// <summary>
        /// Three cases: a module as user state shows its display name in the module progress text,
        /// any other state is shown through ToString, and no state updates only the progress value.
        /// </summary>
        private void _createCheckWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (e.UserState != null)
            {
                if (e.UserState is IModule)
                {
                    EvmeVioUI.Instance.PerformStatusInfoChange(this, new StateInfoEventArgs(StatusInfoType.TextAndProgressValue, ApplicationHelperTools.FillParams(GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "checkinfo.progress.createModule"), ((IModule)e.UserState).Info.DisplayName), e.ProgressPercentage));
                }
                else
                {
                    EvmeVioUI.Instance.PerformStatusInfoChange(this, new StateInfoEventArgs(StatusInfoType.TextAndProgressValue, e.UserState.ToString(), e.ProgressPercentage));
                }
            }
            else
            {
                EvmeVioUI.Instance.PerformStatusInfoChange(this, new StateInfoEventArgs(StatusInfoType.ProgressValue, e.ProgressPercentage));
            }
        }

        private void _createCheckWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.Cursor = Cursors.Default;
            // Re-enables the start button and restores the cursor whether or not the check was
            // created.
            this.ButtonsLocked = true;

            EvmeVioUI.Instance.PerformStatusInfoChange(this, new StateInfoEventArgs(StatusInfoType.Reset));

            // A non-null result means DoWork got through every step, so the action finishes with
            // Ok.
            if (e.Result != null)
            {
                this.IsRunningCheckUp = true;
                base.OnActionFinished(GUI.Controls.Actions.ActionFormResult.Ok);
            }
            else
            {
                EvmeVioUI.Instance.ShowWarning(GlobalizationManager.Instance.GetString("errors", DictionaryType.UI, "check.500102"),
                    GlobalizationManager.Instance.GetString("errors", DictionaryType.UI, "check.descriptions.500102"), true);
            }
        }

        /// <summary>
        /// Overwrites whatever the user typed in the title box; it runs on template changes, date
        /// changes and customer changes, so such edits are replaced.
        /// </summary>
        private void ProcessTitle()
        {
            if (this.Customer == null)
            {
                return;
            }
            _textTitle.Text = GetCheckTitle();
        }

        /// <summary>
        /// Get Name of Check as used for checkpages and Assembly
        /// </summary>
        /// <returns></returns>
        private string GetCheckTitle()
        {
            // With no selection there is no template to take a title from.
            if (_listTemplates.SelectedIndex == -1)
            {
                return string.Empty;
            }
            
            ModuleActivationTemplate cuurTemplate = ((ModuleActivationTemplate)((ImageTextListItem)_listTemplates.Items[_listTemplates.SelectedIndex]).DataObject);

            // A template's custom title wins only when the template enables it and the title is
            // not empty; otherwise the localized first-check or re-check text is used.
            if (cuurTemplate.UseCustomCheckTitle && !string.IsNullOrEmpty(cuurTemplate.CustomCheckTitle))
            {
                return cuurTemplate.CustomCheckTitle;
            }

            switch (_checkType)
            {
                case 0:
                    // Erstcheck
                    return GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "checkinfo.labelCheckTypeFirstCheck");
                case 1:
                    // Wiederholungscheck
                    return GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "checkinfo.labelCheckTypeReCheck");
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Both tests run: an empty title shows the error icon, regenerates the title from
        /// LastCheck and focuses the box; a date not later than the last check asks the user, and
        /// answering No also rejects the start.
        /// </summary>
        private bool Check()
        {
            bool result = true;

            if (_textTitle.Text == string.Empty)
            {
                _pictureErrorTitle.Visible = true;
                result = false;
                // Recomputes the type from LastCheck so that the regenerated title matches first
                // check or re-check.
                _checkType = (this.LastCheck == null ? 0 : 1);
                this.ProcessTitle();
                _textTitle.Focus();
            }
            else
            {
                _pictureErrorTitle.Visible = false;
            }


            if (this.LastCheck != null && _dateCheck.Value <= this.LastCheck.CheckDate)
            {
                if (EvmeVioUI.Instance.ShowQuestion(this, String.Format(EvmeVio.Localization.Application.CheckUp_AncientCheckDateQuestionPartA, this.LastCheck.CheckDate.ToString(LocalizationProperties.CurrentCulture.DateTimeFormat.ShortDatePattern)) + "\n\r\n\r"
                    + EvmeVio.Localization.Application.CheckUp_AncientCheckDateQuestionPartB) == DialogResult.No)
                {
                    result = false;
                }
            }

            return result;
        }

        /// <summary>
        /// For a category marked Explicit, the given id is replaced by the category's default and
        /// the list is rebuilt to show only that template (or the "all" fallback); otherwise the
        /// first item whose template id matches is selected, and no match leaves the selection as
        /// it was.
        /// </summary>
        public void SelectTemplate(string templateId)
        {
            bool explicitCategoryTemplate = false;

            if (this._currentCategory != null)
            {
                explicitCategoryTemplate = this._currentCategory.Explicit;

                if (explicitCategoryTemplate)
                {
                    templateId = this._currentCategory.DefaultTemplate;
                }
            }

            if (explicitCategoryTemplate)
            {
                this.FillTemplateList(templateId);
            }
            else
            {
                for (int i = 0; i < _listTemplates.Items.Count; i++)
                {
                    if (((ModuleActivationTemplate)((ImageTextListItem)_listTemplates.Items[i]).DataObject).Id == templateId)
                    {
                        _listTemplates.SelectedIndex = i;
                        return;
                    }
                }
            }
        }   

        /// <summary>
        /// Any date change regenerates the title, which replaces manual edits in the title box.
        /// </summary>
        private void _dateCheck_ValueChanged(object sender, EventArgs e)
        {
            ProcessTitle();
        }

        private void _labelChecktitle_Click(object sender, EventArgs e)
        {

        }

        private void _labelCheckType_Click(object sender, EventArgs e)
        {

        }
    }
}
