/*
 * Lists the enabled module activation templates, lets the user pick one, and on Start builds one
 * new check per customer of the assigned group, then saves them on a background worker. The
 * constructor localizes the labels, InitForm fills the template list, and assigning Group works
 * out a shared customer category, selects its default template and resets the title pattern.
 * Selecting a list item updates _template, the description labels and the title. The Start click
 * checks the title, builds _currentChecks, and fills in the placeholders for each customer. The
 * worker writes every check in one database session, and on completion the form either finishes
 * with Ok or shows a warning.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Modules;
using EvmeVio.GUI.Controls.Actions;
using EvmeVio.GUI.Controls.Common.ToolBar;
using EvmeVio.GUI.Style;
using EvmeVio.GUI.Style.Controls.ListBox;
using EvmeVio.GUI.Style.Controls.Toolbar;
using log4net;
using EvmeVio.Application.Globalization;

namespace EvmeVio.GUI.Controls.Check
{
    using CustomerRelationManagement = EvmeVio.Application.CustomerRelationManagement;
    using Group = EvmeVio.Application.DataObjects.Group;
    using Customer = EvmeVio.Application.DataObjects.Customer;
    using Check = EvmeVio.Application.DataObjects.Check;

	/// <summary>
	/// Form to pick a check template and create checks for all customers of a group.
	/// </summary>
	public partial class GroupCheckInformationForm : ActionForm
	{
        private static readonly ILog Logger = LogManager.GetLogger(typeof(GroupCheckInformationForm));

        /// <summary>
        /// Built anew on each Start click and keyed by customer. The worker reads it, and
        /// CurrentChecks exposes it afterwards.
        /// </summary>
        private Dictionary<Customer, Check> _currentChecks;
        /// <summary>
        /// Optional previous checks per customer. While it is null, every new check stays a first
        /// check.
        /// </summary>
        private Dictionary<Customer, Check> _lastChecks = null;
        private Group _group;
        /// <summary>
        /// Starts as an empty template until a list selection replaces it with the item's
        /// DataObject.
        /// </summary>
        private ModuleActivationTemplate _template = new ModuleActivationTemplate();
        /// <summary>
        /// Set to true only after the worker has saved all checks successfully.
        /// </summary>
        public bool IsRunningCheckUp { get; set; }

        public GroupCheckInformationForm()
        {
            InitializeComponent();
            // Runs after InitializeComponent so that the localized strings and colours overwrite
            // the text set by the designer.
            Initialize();
            _topPanel.BackColor = EvmeVioStyle.GetProductColor(ColorGraduations.Sec100);
        }

        /// <summary>
        /// Initiates the forms strings
        /// </summary>
        private void Initialize()
        {
            // In the designer, the globalization manager and colour lookups are skipped and the
            // designer texts are kept.
            if (!this.DesignMode)
            {
                SuspendLayout();
                this._labelCheckDate.Text = GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "groupcheckinfo.labelCheckDate");
                // The Group setter later replaces this label text again.
                this._labelCheckType.Text = GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "cgroupheckinfo.labelCheckTypeFirstCheck");
                this._buttonStartCheck.Text = GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "groupcheckinfo.startCheck");
				this._labelChecktitle.Text = GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "groupcheckinfo.checktitle");
                _labelCheckDate.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
                _labelCheckType.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
                _labelChecktitle.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
                _buttonStartCheck.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
                BackColor = GUITools.GetColor(EvmeVioColors.Background);
				ResumeLayout();
            }
        }

        /// <summary>
        /// Should be called before Group is assigned; otherwise the setter finds an empty list and
        /// selects nothing.
        /// </summary>
        public void InitForm()
        {
            _labelHeadline.BackColor = EvmeVioStyle.Gray_50;
            _labelHeadline.ForeColor = EvmeVioStyle.Background;
            _labelDescription.ForeColor = EvmeVioStyle.Gray_50;
            FillTemplateList();
        }

        #region Control usage
        /// <summary>
        /// Set by the Group setter to the first customer category found that is not "default". It
        /// is not cleared when a different Group is assigned.
        /// </summary>
        private CustomerRelationManagement.CustomerCategory _currentCategory;
        /// <summary>
        /// When the current category is explicit, the templateId argument is ignored and the list
        /// is rebuilt with only the category's default template. Otherwise the first item whose
        /// template Id matches is selected, and when nothing matches the selection is left as it
        /// was.
        /// </summary>
        public void SelectTemplate(string templateId)
        {
            bool explicitTemplate = false;
            if (_currentCategory is not null)
            {
                explicitTemplate = _currentCategory.Explicit;
                if (explicitTemplate)
                {
                    templateId = _currentCategory.DefaultTemplate;
                }
            }
            if (explicitTemplate)
            {
                FillTemplateList(templateId);
            }
            else
            {
                for (int i = 0; i < _listTemplates.Items.Count; i++)
                {

                    // The casts rely on FillTemplateList adding only ImageTextListItem objects
                    // that carry a ModuleActivationTemplate.
                    if (((ModuleActivationTemplate)((ImageTextListItem)_listTemplates.Items[i]).DataObject).Id == templateId)
                    {
                        _listTemplates.SelectedIndex = i;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Clears the list and adds each enabled template, or only the enabled one whose Id equals
        /// explicitTemplate. For example, explicitTemplate "A" with enabled templates A and B gives
        /// a one-item list. Selecting index 0 raises SelectedIndexChanged, which updates _template
        /// and the labels.
        /// </summary>
        private void FillTemplateList(string explicitTemplate = null)
        {
            _listTemplates.Items.Clear();
            foreach (ModuleActivationTemplate template in EvmeVioApplication.Instance.Modules.ModuleActivationTemplates)
            {
                if (template.Enabled)
                {
                    if (explicitTemplate is null || explicitTemplate == template.Id)
                    {
                        // The image is null when no matching png exists. The two icon properties
                        // are set on every item either way.
                        _listTemplates.Items.Add(new ImageTextListItem(GetButtonImage(template.Id), template.DisplayName, template) 
                        { 
                            NoImageIcon = GUITools.GetImage("internal::icon_checkup_light"),
                            NoImageIconOver = GUITools.GetImage("internal::icon_checkup_white")
                        });
                    }

                }
            }
            if (_listTemplates.Items.Count > 0)
            {
                _listTemplates.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Expands the internal config path with ProcessPath and looks for "&lt;templateId&gt;.png"
        /// in its templates/images folder. It returns null when the folder or the file is missing.
        /// </summary>
        private Image GetButtonImage(string templateId)
        {
            string templatesPath = ApplicationHelperTools.ProcessPath(System.IO.Path.Combine("$INTERNAL_CONFIG_PATH", String.Concat("templates", System.IO.Path.DirectorySeparatorChar, "images")));
            if (System.IO.Directory.Exists(templatesPath))
            {
                string imagePath = System.IO.Path.Combine(templatesPath, String.Format("{0}.png", templateId));
                if (System.IO.File.Exists(imagePath))
                {
                    return Image.FromFile(imagePath);
                }
            }
            return null;
        }
        #endregion

        #region UI events
        protected override void OnLoad(EventArgs e)
        {
            if (!this.DesignMode)
            {
                // Setting the date raises ValueChanged when the value differs, and that rewrites
                // the title, so a title typed before loading is replaced.
                this._dateCheck.Value = DateTime.Now;
                this._buttonStartCheck.Focus();
            }
            base.OnLoad(e);
        }

        /// <summary>
        /// Switches the buttons enabled/disabled property.
        /// </summary>
        private bool ButtonsLocked { set { _buttonStartCheck.Enabled = !value; } }

        private void _buttonStartCheck_Click(object sender, EventArgs e)
        {
            // When the title is empty, Check fills in a default title and still returns false, so
            // the first click only fills the title and a second click is needed to start.
            if (!Check()) return;

            // The button stays disabled until RunWorkerCompleted, which keeps RunWorkerAsync from
            // being called while the worker is busy.
            ButtonsLocked = true;

            _currentChecks = new Dictionary<Customer, Check>();

            // Needs Group to be set. Each customer gets its own check with a fresh CheckID, linked
            // to the group by GroupID but not marked as a group check.
            foreach (Customer customer in this.Group.Customers)
            {
                Check newCheck = new Application.DataObjects.Check()
                {
                    CheckType = EvmeVio.Application.DataObjects.Check.CHECKTYPE_FIRSTCHECK,
                    TemplateID = _template.Id,
                    ModuleActivationString = _template.ToModuleActivationString(),
                    GroupID = this.Group.Internal.InternalId,
                    IsGroupCheck = false,
                    Internal =
                    {
                        CheckID = ApplicationHelperTools.CreateId()
                    },
                };
                // A customer becomes a recheck only when LastChecks holds a non-null entry for
                // that customer whose IsFinished is true; missing or unfinished entries stay first
                // checks.
                if(_lastChecks is not null) { 
                    if (_lastChecks.ContainsKey(customer) && _lastChecks[customer] is not null && _lastChecks[customer].IsFinished == true)
                        newCheck.CheckType = EvmeVio.Application.DataObjects.Check.CHECKTYPE_RECHECK; 
                }
                newCheck.CheckDate = _dateCheck.Value;
                // The check must be in _currentChecks before the title line, because GetCheckTitle
                // reads its CheckType from the dictionary.
                _currentChecks.Add(customer, newCheck);
                // For example, "$VORNAME$ $NAME$ ($CHECKTITEL$)" for a customer with given name G
                // and name N becomes "G N (" plus the first-check or recheck label, or the
                // template's custom title, plus ")".
                newCheck.Title = _textTitle.Text.Replace("$NAME$", customer.Name).Replace("$VORNAME$", customer.GivenName).Replace("$CHECKTITEL$", this.GetCheckTitle(customer));
            }

            this._createCheckWorker.RunWorkerAsync();
        }

        /// <summary>
        /// An empty title shows the error icon and puts a default title built from today's date and
        /// the group's name and description into the field. Any other text hides the icon and
        /// passes.
        /// </summary>
        private bool Check()
        {
            bool valid = true;

            if (_textTitle.Text == string.Empty)
            {
                _pictureErrorTitle.Visible = true;
                valid = false;
                this._textTitle.Text = DateTime.Now.ToShortDateString() + " " + this.Group.Name + " " + this.Group.Description + " (" + GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "grouocheckinfo.labelCheckType") + ")";
                _textTitle.Focus();
            }
            else
            {
                _pictureErrorTitle.Visible = false;
            }
            return valid;
        }
        #endregion

        #region Control properties
        /// <summary>
        /// Gets the current checks
        /// </summary>
        public Dictionary<Customer, Check> CurrentChecks
        {
            get { return this._currentChecks; }
        }

        /// <summary>
        /// Gets the current module activation template.
        /// </summary>
        public ModuleActivationTemplate Template
        {
            get { return this._template; }
        }

        /// <summary>
        /// Write-only. It must be assigned before Start for any customer to be marked as a recheck.
        /// </summary>
        public Dictionary<Application.DataObjects.Customer, Application.DataObjects.Check> LastChecks
        {
            set { this._lastChecks = value; }
        }
        #endregion

        #region UI Properties
        /// <summary>
        /// Gets or sets the current check group.
        /// </summary>
        public Group Group
        {
            get { return this._group; }
            set
            {
                // Setting this property changes the label, the category, the selection and the
                // title, so the template list should already be filled.
                this._group = value;
                string str = GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "groupcheckinfo.labelCheckType");
                this._labelCheckType.Text = str;

                bool hasConflicts = false;
                // Each customer's CRM category is looked up. "default" and null categories are
                // skipped, and the first other category becomes current. A later customer with a
                // different non-default category marks a conflict; for example X, X gives category
                // X, while X, Y gives a conflict.
                foreach (Customer cust in this.Group.Customers)
                {
                    var tempCategory = EvmeVioApplication.Instance.CRM.GetCustomerCategory(cust.CRMInformation.CRMCategoryId);
                    if (tempCategory is not null && tempCategory.CategoryId != "default")
                    {
                        if (_currentCategory is not null && _currentCategory.CategoryId != "default" && tempCategory.CategoryId != _currentCategory.CategoryId)
                        {
                            hasConflicts = true;
                        }
                        else
                        {
                            this._currentCategory = tempCategory;
                        }
                    }
                }

                if (!hasConflicts)
                {
                    if (_currentCategory is null)
                    {
                        if (_listTemplates.Items.Count > 0)
                        {
                            _listTemplates.SelectedIndex = 0;
                        }
                    }
                    else
                    {
                        // SelectTemplate may rebuild the list down to the category's default
                        // template when the category is explicit.
                        this.SelectTemplate(_currentCategory.DefaultTemplate);
                    }
                }
                else
                {
                    // On a conflict the user is told the customer profiles are ignored, and the
                    // first template is selected, but _currentCategory keeps the value it already
                    // had.
                    EvmeVioUI.Instance.ShowConfirm(this, "Ein Konflikt ist zwischen verschiedenen Kundenprofilen aufgetreten. Die Kundenprofile werden im folgenden Check ignoriert.");
                    if (_listTemplates.Items.Count > 0)
                    {
                        _listTemplates.SelectedIndex = 0;
                    }
                }
                // The title field is always reset to the pattern, replacing any text the user
                // typed.
                this.ProcessTitle();
            }
        }

        /// <summary>
        /// The date is written out, while the placeholders stay in the text and are replaced per
        /// customer in the Start click.
        /// </summary>
        private void ProcessTitle()
        {
            this._textTitle.Text =
                this._dateCheck.Value.ToShortDateString() +
                " $VORNAME$ $NAME$ ($CHECKTITEL$)";
        }

        /// <summary>
        /// Returns the template's custom title when it is enabled and not empty. Otherwise it
        /// returns the localized label for the customer's check type, or an empty string when
        /// nothing is selected or the type is unknown. The customer must already be a key in
        /// _currentChecks.
        /// </summary>
        private string GetCheckTitle(Customer customer)
        {
            if (_listTemplates.SelectedIndex < 0) return string.Empty;
            ModuleActivationTemplate template = (ModuleActivationTemplate)((ImageTextListItem)_listTemplates.Items[_listTemplates.SelectedIndex]).DataObject; 
            if (template.UseCustomCheckTitle && !string.IsNullOrEmpty(template.CustomCheckTitle))
            {
                return template.CustomCheckTitle;
            }
            switch (_currentChecks[customer].CheckType)
            {
                case EvmeVio.Application.DataObjects.Check.CHECKTYPE_FIRSTCHECK:
                    return GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "checkinfo.labelCheckTypeFirstCheck");
                case EvmeVio.Application.DataObjects.Check.CHECKTYPE_RECHECK:
                    return GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "checkinfo.labelCheckTypeReCheck");
                default: return string.Empty;
            }
        }
        #endregion

        /// <summary>
        /// Runs on a worker thread. Progress text goes through ReportProgress, while the first
        /// status change is called directly from this thread.
        /// </summary>
        private void _createCheckWorker_DoWork(object sender, DoWorkEventArgs e)
        {

            EvmeVioUI.Instance.PerformStatusInfoChange(this, new StateInfoEventArgs(StatusInfoType.All,
                GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "groupcheckinfo.progress.prepareCheck"), 0, 0, 100));
            this._createCheckWorker.ReportProgress(5, GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "groupcheckinfo.progress.connectDB"));

            int dbid = -1;
            try
            {
                dbid = EvmeVioApplication.Instance.Datalayer.OpenSession();

                int varI = 0;
                foreach (Customer customer in this._currentChecks.Keys)
                {
                    Check tempCheck = this._currentChecks[customer];
                    varI++;

                    // The percentage is 100 divided by the customer count, times the running
                    // index. With 3 customers it reports 33, 66 and 100. With an empty group the
                    // loop body never runs.
                    this._createCheckWorker.ReportProgress
                        ((int)((100.0 / this._currentChecks.Keys.Count) * varI), GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "groupcheckinfo.progress.saveCustomers"));
                    try
                    {
                        tempCheck.CreateDbEntry(dbid);
                        tempCheck.CreateCustomerList(dbid, new List<Customer> { customer });
                        customer.UpdateDbEntry(dbid, Customer.SyncDirective.RequestSync);
                    }
                    catch (Exception exc)
                    {
                        GroupCheckInformationForm.Logger.Error(exc);
                        // Rethrowing ends the loop at the first failing customer and skips the
                        // module dataset, and the outer catch turns the failure into a null
                        // result.
                        throw;
                    }
                }

                EvmeVioApplication.Instance.Modules.CreateModuleDataset(this._currentChecks, this.Template);
                e.Result = this._currentChecks;
            }
            catch (Exception exc)
            {
                GroupCheckInformationForm.Logger.Error(exc);
                EvmeVioUI.Instance.ShowError("Fehler beim Speichern", exc.Message, exc, true);
                // A null result is what RunWorkerCompleted treats as failure.
                e.Result = null;
            }
            finally
            {
                // dbid stays -1 only when OpenSession did not return, so the session is closed
                // only when it was actually opened.
                if (dbid != -1)
                {
                    EvmeVioApplication.Instance.Datalayer.CloseSession(dbid);
                }
                else
                {
                    this._createCheckWorker.ReportProgress(100, GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "groupcheckinfo.progress.errorDB"));
                }
            }
        }

        /// <summary>
        /// A module as user state is shown through the createModule text filled with the module's
        /// display name. Any other user state is shown as its string. With no user state, only the
        /// percentage is updated.
        /// </summary>
        private void _createCheckWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (e.UserState != null)
            {
                if (e.UserState is IModule)
                {
                    EvmeVioUI.Instance.PerformStatusInfoChange(this, new StateInfoEventArgs(StatusInfoType.TextAndProgressValue,
                                ApplicationHelperTools.FillParams(GlobalizationManager.Instance.GetString("forms", DictionaryType.UI,
                                "groupcheckinfo.progress.createModule"), new object[] { ((IModule)e.UserState).Info.DisplayName }), e.ProgressPercentage));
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

        /// <summary>
        /// Runs after DoWork both on success and on failure, so the button is always unlocked and
        /// the status is reset.
        /// </summary>
        private void _createCheckWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            ButtonsLocked = false;
            EvmeVioUI.Instance.PerformStatusInfoChange(this, new StateInfoEventArgs(StatusInfoType.Reset));

            if (e.Result is not null)
            {
                this.IsRunningCheckUp = true;
                OnActionFinished(ActionFormResult.Ok);
            }
            else
            {
                // On failure this warning follows the error DoWork has already shown.
                EvmeVioUI.Instance.ShowWarning(
                        GlobalizationManager.Instance.GetString("errors", DictionaryType.UI, "check.500102"),
                        GlobalizationManager.Instance.GetString("errors", DictionaryType.UI, "check.descriptions.500102"),
                        true);
            }
        }

        /// <summary>
        /// Changing the date rewrites the whole title pattern, discarding any text that was typed.
        /// </summary>
        private void _dateCheck_ValueChanged(object sender, EventArgs e)
        {
            this.ProcessTitle();
        }

        private void _listTemplates_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With no selection, Start is disabled and _template keeps its previous value.
            if (_listTemplates.SelectedIndex < 0)
            {
                _buttonStartCheck.Enabled = false;
                return;
            }
            ImageTextListItem button = (ImageTextListItem)_listTemplates.Items[_listTemplates.SelectedIndex];
            this._template = (ModuleActivationTemplate)button.DataObject;
            this.ProcessTitle();
            this._labelCheckUpTemplate.Text = this._template == null ? string.Empty : this._template.DisplayName;
            // The verbatim string matches the literal characters backslash r backslash n and turns
            // them into real line breaks. The "&" characters are doubled so the label does not
            // treat them as mnemonic prefixes.
            this._labelDescription.Text = this._template == null || this._template.Description == null ? string.Empty : this._template.Description.Replace(@"\r\n", Environment.NewLine).Replace("&", "&&");
            _buttonStartCheck.Enabled = true;
        }
}
}
