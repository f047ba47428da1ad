/*
 * Runs a check-up session for one or more customers. The modules to show are grouped from an
 * activation string, and the user steps through the groups with Back and Next, the group list or
 * the arrow keys, while function keys switch the right-hand tabs between help, summary, remarks,
 * notes and documents. Remarks, notes and documents are kept per customer, and they are stored and
 * reloaded whenever the shown customer changes. Save, load and print each run on a
 * BackgroundWorker. The workers share the _threadRunning flag, the _checks dictionary and one
 * progress overlay that replaces the module panel, and their completion handlers restore the
 * panel. After a finish, a pause or an emergency save they also set the dialog result and raise
 * OnClosingRequired. SetCheckData has to come before Reset, because Reset reads the current
 * customer's documents through the holder that SetCheckData stores.
 */
namespace EvmeVio.GUI.Controls.Modules
{
    using Check = EvmeVio.Application.DataObjects.Check;
    using Customer = EvmeVio.Application.DataObjects.Customer;
    using log4net;
    using EvmeVio.Application;
    using EvmeVio.Application.Broker;
    using EvmeVio.Application.DataObjects;
    using EvmeVio.Application.DocumentManagement;
    using EvmeVio.Application.Extensions;
    using EvmeVio.Application.Globalization;
    using EvmeVio.Application.Modules;
    using EvmeVio.GUI.Controls.Actions;
    using EvmeVio.GUI.Controls.Common;
    using EvmeVio.GUI.Controls.Documents;
    using EvmeVio.GUI.Controls.TouchControls;
    using EvmeVio.GUI.Style;
    using EvmeVio.GUI.Style.Controls;
    using EvmeVio.GUI.Style.Controls.ListBox;
    using EvmeVio.GUI.Style.Controls.Tabbing;
    using EvmeVio.GUI.Style.Controls.Toolbar;
    using EvmeVio.Localization;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Threading;
    using System.Windows.Forms;

    public class CheckUpControl : UserControl
    {
        /// <summary>
        /// Set only in SaveWorkerRunWorkerCompleted: OK after Finish, Cancel after Pause or an
        /// emergency save. A plain Save leaves it unchanged.
        /// </summary>
        private DialogResult _result;
        /// <summary>
        /// Set inside each worker's DoWork and cleared when that work ends. SaveCheck, PrintCheck
        /// and LoadCheck start nothing while it is true.
        /// </summary>
        private Boolean _threadRunning = false;
        private ActionWaitingForm _waitingForm;
        private SelectCustomerList _customerList;
        /// <summary>
        /// Groups that have at least one module, in the order the registry returns them. A position
        /// in this list is the group index that navigation items and ShowGroup use.
        /// </summary>
        private List<ModuleGroup> _usedGroups;
        /// <summary>
        /// Template with the display and summary structures already defaulted. CreateGroupNavi
        /// turns it back into an activation string to look up the tabs of a group.
        /// </summary>
        private ModuleActivationTemplate _template;
        /// <summary>
        /// Modules shown for each used group. Its keys are exactly the entries of _usedGroups,
        /// since both are filled together in CreateDisplayStructure.
        /// </summary>
        private Dictionary<ModuleGroup, IModule[]> _displayStructure;
        /// <summary>
        /// Index of the group last shown by ShowGroup. The group list is put back on it when a list
        /// change is refused because of invalid input.
        /// </summary>
        private Int32 _currentGroupIndex = 0;
        /// <summary>
        /// Tracks whether the customer list overlay is open. It changes only inside
        /// ShowSelectionList, and only when the current input is valid.
        /// </summary>
        private Boolean _customerSelectionVisible;
        /// <summary>
        /// Stored by Reset and parsed again each time CurrentTemplate is read and each time the
        /// display structure is built. A null value gives no group any modules.
        /// </summary>
        private String _moduleActivationString;
        /// <summary>
        /// Tracks which of Help and Summary the F1 toggle last showed. ShowHelp and ShowSummary
        /// both write it, and ToggleHelpButton reads it to pick the other one.
        /// </summary>
        private TabPage _f1ToggleCurrentTab;
        /// <summary>
        /// Tab that was selected before F3 opened the remarks, so the next F3 can go back to it.
        /// </summary>
        private TabPage _f3ToggleCurrentTab;
        /// <summary>
        /// Tab that was selected before F4 opened the notes, so the next F4 can go back to it.
        /// </summary>
        private TabPage _f4ToogleCurrentTab;
        /// <summary>
        /// Check for each customer, as given to SetCheckData. The save, load and print workers each
        /// go over every entry of this same dictionary.
        /// </summary>
        private Dictionary<Customer, Check> _checks;
        /// <summary>
        /// Previous check for each customer. It may lack a customer, in which case null is passed
        /// on as the last check.
        /// </summary>
        private Dictionary<Customer, Check> _lastChecks;
        /// <summary>
        /// One progress overlay, created once in Initialize and reused by the save, print and load
        /// workers. Each worker's completion handler removes it from Controls again.
        /// </summary>
        private ActionPreparingForm _actionForm;
        /// <summary>
        /// Remarks for every customer, held in two slots. The text boxes show only the slots of the
        /// current customer.
        /// </summary>
        private Remarks _remarks;
        /// <summary>
        /// Created in the constructor with this control. It does the actual printing for
        /// PrintCustomers and PrintCurrentCustomer.
        /// </summary>
        private readonly CheckUpController _controller;
        /// <summary>
        /// Documents stored by customer internal id. The document list shows only the current
        /// customer's documents, and they are written back here on a customer switch, a save and a
        /// print.
        /// </summary>
        private IDocumentHolder _documentHolder;
        /// <summary>
        /// Raised after a finish, a pause or an emergency save has completed. It is also raised
        /// when saving stops because the database cannot be reached.
        /// </summary>
        internal event EventHandler OnClosingRequired;
        /// <summary>
        /// Raised by ShowGroup each time a group has been shown, with that group in the arguments.
        /// </summary>
        public event EventHandler<GroupChangeEventArgs> GroupChanged;
        private static Boolean buttonFinishTooltipVisible;
        private Boolean _isWorking;
        /// <summary>
        /// A manual-reset event, so once set it stays signaled until SaveCheck resets it before the
        /// next save. Only the emergency save state waits on it.
        /// </summary>
        public ManualResetEvent _saveWaitHandle = new ManualResetEvent(false);

        private System.ComponentModel.IContainer components;
        private CurrentCustomerView _customerSelection;
        private EvmeVioToolBar _modulePanel;
        private HelpPanel _panelHelp;
        private ModuleContainer _modules;
        private TabPage _tabHelp;
        private TabPage _tabContent;
        private TabPage _tabCustomerRemarks;
        private TabPage _tabPrivateRemarks;
        private SummaryControl _summary;
        private HashtagTextBox _tbRemarks;
        private HashtagTextBox _tbNotices;
        private BackgroundWorker _saveWorker;
        private BackgroundWorker _loadWorker;
        private BackgroundWorker _printWorker;
        private TabPage _tabDocuments;
        private DocumentList _documentList;
        private EvmeVioTabControl _tabs;
        private EvmeVioArrowButton _buttonBack;
        private EvmeVioArrowButton _buttonNext;
        private EvmeVioToolbarButton _buttonFinish;
        private EvmeVioToolbarButton _buttonCancel;
        private EvmeVioToolbarButton _buttonCustomerList;
        private EvmeVioToolbarButton _buttonSave;
        private EvmeVioToolbarButton _buttonLoad;
        private EvmeVioToolbarButton _buttonPrint;
        private EvmeVioListBox _listBoxGroups;
        private EvmeVioToolbarButton buttonGroupList;
        private ToolTip _toolTip;
        private EvmeVioToolBar _toolbarRight;
        private VerticalControlSpace _spacer;
        private VerticalControlSpace _spacer2;

        /// <summary>
        /// InitializeComponent has to run first, because Initialize sets texts, tooltips and colors
        /// on the controls it creates. The tutorial id set here is replaced by
        /// _tabs_SelectedIndexChanged when tabs change.
        /// </summary>
        public CheckUpControl()
        {
            InitializeComponent();
            Initialize();
            this._controller = new CheckUpController(this);
            EvmeVioApplication.Instance.TutorialId = "CheckUpControl";

            Disposed += CheckUpControl_Disposed;
        }

        /// <summary>
        /// Read by the owner after OnClosingRequired. It stays at its default until a finish, a
        /// pause or an emergency save completes.
        /// </summary>
        internal DialogResult DialogResult
        {
            get { return this._result; }
        }

        /// <summary>
        /// Passes straight through to the customer header view, which also holds the current
        /// customer.
        /// </summary>
        public Customer[] Customers
        {
            get
            {
                return this._customerSelection.Customers;
            }
            set
            {
                this._customerSelection.Customers = value;
                // The customer header and the list button appear only when there are two or more
                // customers. Null or a single customer hides them.
                SetCustomerViewVisible(value != null && value.Length > 1);
            }
        }

        /// <summary>
        /// Shows or hides the customer header and moves the module panel, the right toolbar and the
        /// spacer to fill the space it leaves.
        /// </summary>
        private void SetCustomerViewVisible(Boolean visible)
        {
            this._customerSelection.Visible = visible;
            // The customer header is 60 px high. The panels below move up and grow by that much
            // when it is hidden.
            this._modulePanel.Top = this._toolbarRight.Top = this._spacer.Top = visible ? 60 : 0;
            // With the height of 690 set in InitializeComponent, a shown header gives the panels
            // Top 60 and Height 630, and a hidden one gives Top 0 and Height 690.
            this._modulePanel.Height = this._toolbarRight.Height = this._spacer.Height = visible ? Height - 60 : Height;
            this._buttonCustomerList.Visible = visible;
        }

        /// <summary>
        /// SaveRemarks, GetRemarks and GetNotices use this object directly, while RestoreRemarks
        /// clears both boxes when it is null. It has to be set before remarks are saved.
        /// </summary>
        public Remarks Remarks
        {
            get
            {
                return this._remarks;
            }
            set
            {
                this._remarks = value;
            }
        }

        /// <summary>
        /// The same dictionary that SetCheckData was given. The workers mark and save its entries
        /// in place.
        /// </summary>
        public Dictionary<Customer, Check> Checks
        {
            get { return this._checks; }
        }

        /// <summary>
        /// Creates the reused helper objects, wires the customer list events and applies tooltips,
        /// colors and localized texts over the values set in InitializeComponent.
        /// </summary>
        private void Initialize()
        {
            this._actionForm = new ActionPreparingForm();

            this._displayStructure = new Dictionary<ModuleGroup, IModule[]>();
            this._usedGroups = new List<ModuleGroup>();

            // The list is created once and only added to or removed from Controls by
            // ShowSelectionList, so its handlers stay attached for the whole lifetime of the
            // control.
            this._customerList = new SelectCustomerList();
            this._customerList.CustomerSelected += list_CustomerSelected;
            this._customerList.CustomerSelectionCanceled += list_CustomerSelectionCanceled;

            this._buttonFinish.Text = EvmeVio.Localization.Application.CheckUpControl_Finish;
            this._toolTip.ShowAlways = true;
            // The finish tooltip starts with the enabled text. CheckUpControl_MouseMove shows the
            // disabled text itself while the button is disabled.
            this._toolTip.SetToolTip(_buttonFinish, EvmeVio.Localization.Application.CheckUp_TooltipFinishCheckupEnabled);
            this._toolTip.SetToolTip(_buttonCancel, EvmeVio.Localization.Application.CheckUp_TooltipPauseCheckup);
            this._toolTip.SetToolTip(buttonGroupList, EvmeVio.Localization.Application.CheckUp_TooltipNavi);

            // Colors and localized texts are applied only outside the designer.
            if (DesignMode == false)
            {
                this.BackColor = GUITools.GetColor(EvmeVioColors.Background);
                this._panelHelp.BackColor = GUITools.GetColor(EvmeVioColors.Background);
                this._customerSelection.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
                this._customerSelection.BackColor = GUITools.GetColor(EvmeVioColors.Background);
                this._tbNotices.BackColor = GUITools.GetColor(EvmeVioColors.BackgroundNotices);
                this._tabPrivateRemarks.BackColor = GUITools.GetColor(EvmeVioColors.BackgroundNotices);

                this._buttonNext.Text = GlobalizationManager.Instance.GetString("forms", DictionaryType.System, "common.buttons.next");
                this._buttonBack.Text = GlobalizationManager.Instance.GetString("forms", DictionaryType.System, "common.buttons.back");
                // The key prefixes in these tooltips match the keys that ProcessGlobalKeyEvent
                // handles: F6 loads, F5 saves, F7 prints and F2 opens the customer list.
                this._toolTip.SetToolTip(_buttonLoad, "[F6] - " + GlobalizationManager.Instance.GetString("forms", DictionaryType.System, "common.buttons.load"));
                this._toolTip.SetToolTip(_buttonSave, "[F5] - " + GlobalizationManager.Instance.GetString("forms", DictionaryType.System, "common.buttons.save"));
                this._toolTip.SetToolTip(_buttonPrint, "[F7] - " + GlobalizationManager.Instance.GetString("forms", DictionaryType.System, "common.buttons.print"));
                this._toolTip.SetToolTip(_buttonCustomerList, "[F2] - " + GlobalizationManager.Instance.GetString("checkup", DictionaryType.System, "common.buttons.customerList"));
                this._tabPrivateRemarks.Text = GlobalizationManager.Instance.GetString("checkup", DictionaryType.System, "common.buttons.notices");
                this._tabCustomerRemarks.Text = GlobalizationManager.Instance.GetString("checkup", DictionaryType.System, "common.buttons.remarks");
                this._tabDocuments.Text = GlobalizationManager.Instance.GetString("checkup", DictionaryType.System, "common.buttons.documents");
                this._tabHelp.Text = GlobalizationManager.Instance.GetString("checkup", DictionaryType.System, "common.buttons.help");
                this._tabContent.Text = GlobalizationManager.Instance.GetString("checkup", DictionaryType.System, "common.buttons.summary");
            }

            // Summary is shown first, so the first F1 opens Help.
            this._tabs.SelectedTab = this._f1ToggleCurrentTab = this._tabContent;
        }

        /// <summary>
        /// Attached in OnLoad to the parent of the finish button. Mouse coordinates and the
        /// button's Location are both relative to that parent. With the button at (500, 10) and 110
        /// by 30 in size, a hit needs X from 500 to 609 and Y from 10 to 40. X is checked with &lt;
        /// and Y with &lt;=.
        /// </summary>
        private void CheckUpControl_MouseMove(Object sender, MouseEventArgs e)
        {
            // Guards calls that come before the tooltip and the button exist.
            if (null == this._toolTip || null == this._buttonFinish)
            {
                return;
            }

            // Hit testing is done on the parent's MouseMove, so the tooltip still shows while the
            // finish button is disabled, with a text that matches its state.
            if (e.X >= this._buttonFinish.Location.X && e.X < this._buttonFinish.Location.X + this._buttonFinish.Width && e.Y >= this._buttonFinish.Location.Y && e.Y <= this._buttonFinish.Location.Y + this._buttonFinish.Height)
            {
                // The flag is static, so it is shared by every instance. It keeps Show from being
                // called again on each mouse move.
                if (CheckUpControl.buttonFinishTooltipVisible == false)
                {
                    this._toolTip.Show(this._buttonFinish.Enabled ? EvmeVio.Localization.Application.CheckUp_TooltipFinishCheckupEnabled : EvmeVio.Localization.Application.CheckUp_TooltipFinishCheckup, this._buttonFinish, this._buttonFinish.Width / 4, this._buttonFinish.Height / 2);
                    CheckUpControl.buttonFinishTooltipVisible = true;
                }
            }
            else
            {
                // Hide runs on every move outside the button, and the shared flag is cleared so
                // the next entry into the button shows the tooltip again.
                this._toolTip.Hide(this._buttonFinish);
                CheckUpControl.buttonFinishTooltipVisible = false;
            }
        }

        /// <summary>
        /// Rebuilds the group structure and navigation for a new activation string, shows group 0
        /// and then loads remarks, documents and module data for the current customer.
        /// </summary>
        internal void Reset(String moduleActivationString)
        {
            this._moduleActivationString = moduleActivationString;
            // Both boxes are cleared first. PrepareModules fills them again through RestoreRemarks
            // when a Remarks object is set.
            this._tbNotices.Text = this._tbRemarks.Text = "";
            // The groups of an earlier Reset are dropped before the structure is built again.
            this._usedGroups.Clear();
            this._displayStructure.Clear();
            this.CreateDisplayStructure();
            this.PrepareModules();
        }

        /// <summary>
        /// Stores only references, so the workers later read and change these same dictionaries and
        /// this same holder. The broker and the header title are then set from the current
        /// customer's check.
        /// </summary>
        public void SetCheckData(Dictionary<Customer, Check> checks, Dictionary<Customer, Check> lastChecks, IDocumentHolder documentHolder)
        {
            this._checks = checks;
            this._documentHolder = documentHolder;
            this._lastChecks = lastChecks;
            // The current customer must be a key in checks. A missing last check is passed on as
            // null.
            this.ProcessCustomerCheckData(this._checks[this._customerSelection.CurrentCustomer], this._lastChecks.ContainsKey(this._customerSelection.CurrentCustomer) ? this._lastChecks[this._customerSelection.CurrentCustomer] : null);
        }

        /// <summary>
        /// Parses the stored activation string on every read. ShowGroup reads it once for each
        /// group it shows.
        /// </summary>
        internal ModuleActivationTemplate CurrentTemplate
        {
            get
            {
                // Create a new ModuleActivationTemplate from the current ModuleActivationString
                ModuleActivationTemplate template = ModuleActivationTemplate.FromActivationString(this._moduleActivationString);
                // Empty print structures fall back to "default". A new template is built on every
                // get, so these defaults are never stored.
                if (String.IsNullOrEmpty(template.PrintStructureDefault))
                {
                    template.PrintStructureDefault = "default";
                }
                if (String.IsNullOrEmpty(template.PrintStructureAnamnesis))
                {
                    template.PrintStructureAnamnesis = "default";
                }
                return template;
            }
        }

        /// <summary>
        /// Asks the module registry for the display groups of the structure and for each group's
        /// modules. Only groups with modules are kept. The method then builds the navigation list,
        /// sets the summary structure and shows the first group. For example, with registry groups
        /// A, B and C where B has no modules, _usedGroups becomes A, C, and index 1 means C.
        /// </summary>
        private void CreateDisplayStructure()
        {
            ModuleActivationTemplate template = ModuleActivationTemplate.FromActivationString(this._moduleActivationString);
            // Empty display and summary structures fall back to "default" before groups are looked
            // up.
            if (String.IsNullOrEmpty(template.DisplayStructure))
            {
                template.DisplayStructure = "default";
            }
            if (String.IsNullOrEmpty(template.SummaryStructure))
            {
                template.SummaryStructure = "default";
            }
            // The defaulted template is kept for CreateGroupNavi, which needs the same display
            // structure to find tab entries.
            _template = template;
            foreach (ModuleGroup group in EvmeVioApplication.Instance.Modules.GetDisplayGroups(template.DisplayStructure))
            {
                IModule[] groupModules = null;

                // Without an activation string no group gets modules, so no group is used.
                if (this._moduleActivationString != null)
                {
                    groupModules = EvmeVioApplication.Instance.Modules.GetDisplayModulesForGroup(template.DisplayStructure, group, this._moduleActivationString);
                }

                // Groups without modules are left out, so indexes in _usedGroups count only shown
                // groups.
                if (groupModules != null && groupModules.Length > 0)
                {
                    this._usedGroups.Add(group);
                    this._displayStructure.Add(group, groupModules);
                }
            }

            // The navigation is built only after both collections are filled, because
            // CreateGroupNavi reads the modules of every used group from _displayStructure.
            CreateGroupNavi();

            // The summary structure, defaulted above, goes to the shared summary controller before
            // any group is shown.
            SummaryController.Instance.SetStructureId(template.SummaryStructure);

            // With no used groups nothing is shown and the navigation stays empty.
            if (this._usedGroups.Count > 0)
            {
                // Navigation info for index 0 with no tab id, so the first group opens at its
                // default position.
                this.ShowGroup(new CheckUpNavigationInfo(0));
            }
        }

        /// <summary>
        /// Replaces the modules in the container with those of the requested group. It then sets
        /// the header text to the group name, enables the buttons by position and syncs the group
        /// list. With three used groups, index 0 gives Back off, Next on and Finish off, and index
        /// 2 gives Back on, Next off and Finish on. With a single group both arrows are off and
        /// Finish is on.
        /// </summary>
        private void ShowGroup(CheckUpNavigationInfo navInfo)
        {
            this._modules.Visible = false;
            Int32 i = navInfo.GroupIndex;
            // An index out of range shows no new group, but the container is still made visible
            // again.
            if (i >= 0 && i < this._usedGroups.Count)
            {
                this._currentGroupIndex = i;
                ModuleGroup group = this._usedGroups[i];
                this._modules.SuspendLayout();
                // Layout is suspended while modules are replaced, so the panel is laid out once.
                this._modules.ShowModules(this._displayStructure[group], this.CurrentTemplate.DisplayStructure, group, this._customerSelection.CurrentCustomer, group.DisplayType, navInfo);
                this._modules.ResumeLayout(true);

                // ProcessCustomerCheckData writes this same Text with the check title, so
                // whichever of the two runs last decides the header.
                this._customerSelection.Text = group.DisplayName;
                this._customerSelection.Invalidate();
                this._buttonBack.Enabled = i > 0;
                this._buttonNext.Enabled = i < this._usedGroups.Count - 1;
                // Finish is enabled only on the last group.
                this._buttonFinish.Enabled = i == this._usedGroups.Count - 1;
                this._buttonCancel.Enabled = true;

                // Only an empty selection is synced here. When the list already has a selection,
                // the navigation came from the list itself.
                if (this._listBoxGroups.SelectedIndex == -1)
                {
                    // Changing SelectedIndex raises ListBoxGroupsSelectedIndexChanged. Turning
                    // processing off keeps this sync from running navigation again; the previous
                    // flag value is restored afterwards.
                    var isListGroupsChangeProcessed = this._processListGroupChange;
                    this._processListGroupChange = false;

                    this._listBoxGroups.SelectedIndex = i;

                    this._processListGroupChange = isListGroupsChangeProcessed;
                }

                if (GroupChanged != null)
                {
                    GroupChanged(this, new GroupChangeEventArgs(group));
                }
            }
            this._modules.Visible = true;
        }

        /// <summary>
        /// Handles the function keys forwarded by the owner. F1, F3 and F4 always mark the key
        /// handled, and F2 does so only with several customers.
        /// </summary>
        public void ProcessGlobalKeyEvent(KeyEventArgs args)
        {
            switch (args.KeyCode)
            {
                case Keys.F1:
                    ToggleHelpButton();
                    args.Handled = true;
                    break;

                case Keys.F2:
                    // F2 toggles the list only with several customers; otherwise the key stays
                    // unhandled.
                    if (this._customerSelection.Customers.Length > 1)
                    {
                        this.ShowSelectionList(!this._customerSelectionVisible);
                        args.Handled = true;
                    }
                    break;

                case Keys.F3:
                    ToggleRemarkButton();
                    args.Handled = true;
                    break;

                case Keys.F4:
                    ToggleNoticeButton();
                    args.Handled = true;
                    break;

                // F5, F6 and F7 are not marked handled, so other handlers still see them.
                case Keys.F5:
                    // F5 saves without checking the input first, unlike Finish and Pause, which
                    // validate before saving.
                    this.SaveCheck(SaveState.Save);
                    break;

                case Keys.F6:
                    this.LoadCheck();
                    break;

                case Keys.F7:
                    // F7 prints the current customer as a preview, the same as the print button.
                    this.PrintCheck(true);
                    break;

                // F12 pauses with input validation and, like F5 to F7, leaves the key unhandled.
                case Keys.F12:
                    this.PauseCheck();
                    break;
            }
        }

        /// <summary>
        /// Focuses the first module input and hooks the tooltip hit test onto the finish button's
        /// parent, which InitializeComponent makes the module panel.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            this._modules.FocusFirstElement();

            if (null != this._buttonFinish)
            {
                this._buttonFinish.Parent.MouseMove += CheckUpControl_MouseMove;
            }

            base.OnLoad(e);
        }

        private void CheckUpControl_Disposed(Object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Raised by the header view. It always opens the list, while the list button and F2 toggle
        /// it.
        /// </summary>
        private void _customerSelection_SelectNewCustomerRequested(Object sender, EventArgs e)
        {
            this.ShowSelectionList(true);
        }

        /// <summary>
        /// Only a cancel that comes from a customer list closes the overlay. Closing still needs
        /// valid input.
        /// </summary>
        private void list_CustomerSelectionCanceled(Object sender, EventArgs e)
        {
            if (sender is SelectCustomerList)
            {
                this.ShowSelectionList(false);
            }
        }

        /// <summary>
        /// Returns the customer remarks slot of the given customer from the Remarks object.
        /// </summary>
        internal String GetRemarks(Customer customer)
        {
            // Slot 0 holds customer remarks and slot 1 private notes. SaveRemarks and
            // RestoreRemarks use the same slots.
            return this._remarks.GetRemark(0, customer);
        }

        internal String GetNotices(Customer customer)
        {
            return this._remarks.GetRemark(1, customer);
        }

        /// <summary>
        /// Switches the shown customer. The outgoing customer's remarks and documents are stored,
        /// the incoming customer's check data is set, and then the container is asked to switch.
        /// The view, the boxes, the document list and the module data change only when the
        /// container accepts.
        /// </summary>
        internal void SetCustomer(Customer selectedCustomer)
        {
            // Remarks and documents are stored for the outgoing customer before anything switches.
            // _customerSelection still points to that customer until the switch below is accepted.
            this.SaveRemarks();
            // The broker's current customer, and below its current and last check, are set to the
            // selected customer before the container is asked to switch.
            ModuleBroker.Instance.CurrentCustomer = selectedCustomer;
            // The document list still shows the outgoing customer's files, so they are stored
            // under that customer's internal id.
            _documentHolder.SetDocumentsForCustomer(_customerSelection.CurrentCustomer.Internal.InternalId, _documentList.GetDocuments());

            EvmeVioUI.Instance.SummaryController.Reset();

            // The selected customer has to be a key in _checks. The indexer is used without a
            // check.
            Check check = this._checks[selectedCustomer];
            // _lastChecks may be null here and is guarded. SetCheckData does not guard it.
            Check lastCheck = (null != this._lastChecks && this._lastChecks.ContainsKey(selectedCustomer) ? this._lastChecks[selectedCustomer] : null);
            this.ProcessCustomerCheckData(check, lastCheck);

            // The list of used modules is fetched once here and used only when the switch is
            // accepted.
            IModule[] usedModules = EvmeVioApplication.Instance.Modules.GetUsedModules();

            // The view, remarks, documents and module data follow the new customer only when the
            // container accepts the switch.
            if (this._modules.SwitchCustomer(selectedCustomer))
            {
                this._customerSelection.CurrentCustomer = selectedCustomer;
                this.RestoreRemarks();
                // The list is filled from the holder with the documents stored under the new
                // customer's id, which may be those set by an earlier switch or a load.
                _documentList.SetDocuments(_documentHolder.GetDocumentsForCustomer(_customerSelection.CurrentCustomer.Internal.InternalId));

                // switch of current customer ...
                foreach (IModule module in usedModules)
                {
                    module.Controller.PrepareDataForCustomer(selectedCustomer.Internal.InternalId);
                }
            }
        }

        /// <summary>
        /// Lets SaveCheck invoke itself on the UI thread with its save state.
        /// </summary>
        private delegate void SaveCheckDelegate(SaveState saveState);

        /// <summary>
        /// Publishes the check and the last check in the broker, offers Load when the check has
        /// stored data, and sets the header title from the matching template or from the check
        /// type.
        /// </summary>
        private void ProcessCustomerCheckData(Check check, Check lastCheck)
        {
            // May be called from a worker thread; the work is moved to the UI thread because it
            // touches controls.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<Check, Check>(this.ProcessCustomerCheckData), check, lastCheck);
                return;
            }
            ModuleBroker.Instance.CurrentCheck = check;
            ModuleBroker.Instance.LastCheck = lastCheck;

            // Load is offered only when the check already holds stored data.
            this._buttonLoad.Enabled = !check.IsEmpty;
            // Looks up the template by the check's template id. With no match the result is null
            // and the title comes from the check type.
            ModuleActivationTemplate template = EvmeVioApplication.Instance.Modules.ModuleActivationTemplates.FirstOrDefault((templ) => { return templ.Id == check.TemplateID; });
            // A template with its own title overrides the title chosen by check type.
            if (template != null && template.UseCustomCheckTitle)
            {
                _customerSelection.Text = template.CustomCheckTitle;
            }
            else
            {
                // A check type other than these three leaves the header text as it was.
                switch (check.CheckType)
                {
                    case EvmeVio.Application.DataObjects.Check.CHECKTYPE_FIRSTCHECK:
                        _customerSelection.Text = GlobalizationManager.Instance.GetString("checkup", DictionaryType.System, "common.check");
                        break;

                    case EvmeVio.Application.DataObjects.Check.CHECKTYPE_RECHECK:
                        _customerSelection.Text = GlobalizationManager.Instance.GetString("checkup", DictionaryType.System, "common.recheck");
                        break;

                    case EvmeVio.Application.DataObjects.Check.CHECKTYPE_GROUPCHECK:
                        _customerSelection.Text = GlobalizationManager.Instance.GetString("checkup", DictionaryType.System, "common.groupcheck");
                        break;
                }
            }
        }

        /// <summary>
        /// Writes both box texts into slots 0 and 1 of the current customer. The save and print
        /// workers call it first, so the current texts are part of every save.
        /// </summary>
        private void SaveRemarks()
        {
            this._remarks.SetRemark(0, this._customerSelection.CurrentCustomer, this._tbRemarks.Text);
            this._remarks.SetRemark(1, this._customerSelection.CurrentCustomer, this._tbNotices.Text);
        }

        /// <summary>
        /// Fills both boxes from slots 0 and 1 of the current customer.
        /// </summary>
        private void RestoreRemarks()
        {
            // Without a Remarks object both boxes are cleared.
            if (null != this._remarks)
            {
                this._tbRemarks.Text = this._remarks.GetRemark(0, this._customerSelection.CurrentCustomer);
                this._tbNotices.Text = this._remarks.GetRemark(1, this._customerSelection.CurrentCustomer);
            }
            else
            {
                this._tbRemarks.Text = this._tbNotices.Text = "";
            }
        }

        /// <summary>
        /// Switches to the customer picked in the list, then closes the list. With invalid input
        /// ShowSelectionList leaves the list open and shows a warning.
        /// </summary>
        private void list_CustomerSelected(Object sender, EventArgs e)
        {
            SelectCustomerList list = sender as SelectCustomerList;
            if (null != list)
            {
                Customer selectedCustomer = list.SelectedCustomer;
                this.SetCustomer(selectedCustomer);
                this.ShowSelectionList(false);
            }
        }

        /// <summary>
        /// Shows the help page for the module that the container reports as selected.
        /// </summary>
        private void _moduleContainer_ModuleSelected(String module)
        {
            this._panelHelp.ShowHelp(module);
        }

        /// <summary>
        /// Focuses the first module input whenever the parent's visibility changes, and then runs
        /// the base handling.
        /// </summary>
        protected override void OnParentVisibleChanged(EventArgs e)
        {
            this._modules.FocusFirstElement();
            base.OnParentVisibleChanged(e);
        }

        private void _tabs_SelectedIndexChanged(Object sender, EventArgs e)
        {
            // Choosing Help or Summary directly sets the F1 target to the opposite tab and then
            // toggles. The tab stays selected and the next F1 switches to the other one.
            if (this._tabs.SelectedTab == this._tabHelp)
            {
                EvmeVioApplication.Instance.TutorialId = "CheckUpControlHelp";
                // Trace: the target is set to Summary, so ToggleHelpButton calls ShowHelp, which
                // selects Help again and sets the target to Help. The next F1 then finds a target
                // other than Summary and shows Summary.
                this._f1ToggleCurrentTab = this._tabContent;
                this.ToggleHelpButton();
            }
            if (this._tabs.SelectedTab == this._tabContent)
            {
                EvmeVioApplication.Instance.TutorialId = "CheckUpControlCheckSummary";
                this._f1ToggleCurrentTab = this._tabHelp;
                this.ToggleHelpButton();
            }

            if (this._tabs.SelectedTab == this._tabCustomerRemarks)
            {
                EvmeVioApplication.Instance.TutorialId = "CheckUpControlCustomerRemarks";
            }
            if (this._tabs.SelectedTab == this._tabDocuments)
            {
                EvmeVioApplication.Instance.TutorialId = "CheckUpControlDocuments";
            }

            if (this._tabs.SelectedTab == this._tabPrivateRemarks)
            {
                EvmeVioApplication.Instance.TutorialId = "CheckUpControlCheckPrivateRemarks";
            }

            // Focus returns to the module input after any tab change.
            this._modulePanel.Focus();
            this._modules.FocusCurrentElement();
        }

        /// <summary>
        /// Opens the customer list as an overlay, or closes it, and records the new state.
        /// </summary>
        private void ShowSelectionList(Boolean show)
        {
            // The list can only be opened or closed while the current input is valid; otherwise a
            // warning is shown.
            if (this._modules.CheckInputValid())
            {
                this._customerSelectionVisible = show;
                if (show)
                {
                    SelectCustomerList list = this._customerList;
                    // The list takes the top and height of the module panel and the left and width
                    // of the header, so it covers the area below the header.
                    list.Top = this._modulePanel.Top;
                    list.Left = this._customerSelection.Left;
                    list.Height = this._modulePanel.Height;
                    list.Width = this._customerSelection.Width;
                    list.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                    // The list is given its customers and added before Reset, so the current
                    // customer can be marked in it.
                    list.Customers = this._customerSelection.Customers;
                    this.Controls.Add(list);
                    list.BringToFront();
                    list.SetFocus();
                    list.Reset(this._customerSelection.CurrentCustomer);
                }
                else
                {
                    // The list is only removed from Controls, not disposed, so the next open
                    // reuses it.
                    this.Controls.Remove(this._customerList);
                    this._modules.FocusCurrentElement();
                }
            }
            else
            {
                EvmeVioUI.Instance.ShowWarning(this,
                        EvmeVio.Application.Globalization.GlobalizationManager.Instance.GetString("warnings", EvmeVio.Application.Globalization.DictionaryType.UI, "checkdata.600101"),
                        EvmeVio.Application.Globalization.GlobalizationManager.Instance.GetString("warnings", EvmeVio.Application.Globalization.DictionaryType.UI, "checkdata.600102"),
                        false);
            }
        }

        /// <summary>
        /// Gives focus back to the container's current input.
        /// </summary>
        internal void ResetFocus()
        {
            this._modules.FocusCurrentElement();
        }

        /// <summary>
        /// Loads the current customer's remarks, documents and module data. Reset calls it on the
        /// UI thread and the load worker calls it on its own thread.
        /// </summary>
        private void PrepareModules()
        {
            RestoreRemarks();
            _documentList.SetDocuments(_documentHolder.GetDocumentsForCustomer(_customerSelection.CurrentCustomer.Internal.InternalId));
            // switch of current customer ...
            foreach (IModule module in EvmeVioApplication.Instance.Modules.GetUsedModules())
            {
                module.Controller.PrepareDataForCustomer(this._customerSelection.CurrentCustomer.Internal.InternalId);
            }
        }


        /// <summary>
        /// Validates and writes the current data, then moves the group list up one entry. The
        /// list's change handler does the actual navigation. When writing fails nothing moves and
        /// no warning is shown, and at index 0 nothing happens.
        /// </summary>
        private void _buttonBack_Click(Object sender, EventArgs e)
        {
            if (this._modules.CheckInputValid())
            {
                if (this._modules.WriteCheckDataForCurrentCustomer())
                {
                    // ListBoxGroupsSelectedIndexChanged reads this flag to open a group at its
                    // last tab and to step over an opened group header.
                    this._buttonBackClicked = true;
                    if (this._listBoxGroups.SelectedIndex > 0)
                    {
                        this._listBoxGroups.SelectedIndex--;
                    }
                }
            }
            else
            {
                this._modules.FocusCurrentElement();
                EvmeVioUI.Instance.ShowWarning(this,
                        EvmeVio.Application.Globalization.GlobalizationManager.Instance.GetString("warnings", EvmeVio.Application.Globalization.DictionaryType.UI, "checkdata.600101"),
                        EvmeVio.Application.Globalization.GlobalizationManager.Instance.GetString("warnings", EvmeVio.Application.Globalization.DictionaryType.UI, "checkdata.600102"),
                        false);
            }
        }

        /// <summary>
        /// Same as Back, but moves down one entry. At the last entry nothing happens.
        /// </summary>
        private void _buttonNext_Click(Object sender, EventArgs e)
        {
            if (this._modules.CheckInputValid())
            {
                if (this._modules.WriteCheckDataForCurrentCustomer())
                {
                    if (this._listBoxGroups.SelectedIndex < this._listBoxGroups.Items.Count - 1)
                    {
                        this._listBoxGroups.SelectedIndex++;
                    }
                }
            }
            else
            {
                this._modules.FocusCurrentElement();
                EvmeVioUI.Instance.ShowWarning(this,
                        EvmeVio.Application.Globalization.GlobalizationManager.Instance.GetString("warnings", EvmeVio.Application.Globalization.DictionaryType.UI, "checkdata.600101"),
                        EvmeVio.Application.Globalization.GlobalizationManager.Instance.GetString("warnings", EvmeVio.Application.Globalization.DictionaryType.UI, "checkdata.600102"),
                        false);
            }
        }

        /// <summary>
        /// Wired in InitializeComponent to the Load button. It asks before loading.
        /// </summary>
        private void button4_Click(Object sender, EventArgs e)
        {
            this.LoadCheck();
        }

        /// <summary>
        /// Finish validates first and then saves with the Finish state. The completion handler
        /// marks the checks finished and closes with OK.
        /// </summary>
        private void _buttonFinish_Click(Object sender, EventArgs e)
        {
            if (this._modules.CheckInputValid())
            {
                this.SaveCheck(SaveState.Finish);
            }
            else
            {
                this._modules.FocusCurrentElement();
                EvmeVioUI.Instance.ShowWarning(this,
                        EvmeVio.Application.Globalization.GlobalizationManager.Instance.GetString("warnings", EvmeVio.Application.Globalization.DictionaryType.UI, "checkdata.600101"),
                        EvmeVio.Application.Globalization.GlobalizationManager.Instance.GetString("warnings", EvmeVio.Application.Globalization.DictionaryType.UI, "checkdata.600102"),
                        false
                    );
            }
        }

        /// <summary>
        /// Toggles the customer list, the same as F2. Both go through ShowSelectionList.
        /// </summary>
        private void _buttonCustomerList_Click(Object sender, EventArgs e)
        {
            this.ShowSelectionList(!this._customerSelectionVisible);
        }

        /// <summary>
        /// Saves without input validation and keeps the control open afterwards.
        /// </summary>
        private void _buttonSave_Click(Object sender, EventArgs e)
        {
            this.SaveCheck(SaveState.Save);
        }

        /// <summary>
        /// F4 handling: from the notes tab it goes back to the remembered tab and focuses the
        /// current input. From any other tab it opens the notes.
        /// </summary>
        private void ToggleNoticeButton()
        {
            if (this._tabs.SelectedTab == this._tabPrivateRemarks)
            {
                this._tabs.SelectedTab = this._f4ToogleCurrentTab;
                this._modules.FocusCurrentElement();
                return;
            }
            // The tab shown before the notes is remembered, so a second F4 returns to it. F3 works
            // the same way for remarks.
            this._f4ToogleCurrentTab = this._tabs.SelectedTab;
            this.ShowNotices();
        }

        /// <summary>
        /// Unlike F3 and F4 this ignores the selected tab and reads only the stored F1 target.
        /// Pressing F1 on the Remarks tab therefore still alternates from the last Help or Summary
        /// choice.
        /// </summary>
        private void ToggleHelpButton()
        {
            if (this._f1ToggleCurrentTab == _tabContent)
            {
                ShowHelp();
            }
            else
            {
                ShowSummary();
            }
        }

        /// <summary>
        /// F3 handling, the same pattern as ToggleNoticeButton with the remarks tab and the remarks
        /// box.
        /// </summary>
        private void ToggleRemarkButton()
        {
            if (this._tabs.SelectedTab == this._tabCustomerRemarks)
            {
                this._tabs.SelectedTab = this._f3ToggleCurrentTab;
                this._modules.FocusCurrentElement();
                return;
            }
            this._f3ToggleCurrentTab = this._tabs.SelectedTab;
            this.ShowRemarks();
        }

        /// <summary>
        /// Selects Help and records it as the F1 target, so the next F1 shows Summary. Focus then
        /// goes back to the module input.
        /// </summary>
        internal void ShowHelp()
        {
            this._tabs.SelectedTab = this._f1ToggleCurrentTab = this._tabHelp;
            this._modulePanel.Focus();
            this._modules.FocusCurrentElement();
        }

        /// <summary>
        /// Loads the given page into the help panel before switching the tab to it.
        /// </summary>
        internal void ShowHelp(String uri)
        {
            _panelHelp.ShowHelpFromUri(uri);
            this.ShowHelp();
        }

        /// <summary>
        /// The given control is focused last, so it keeps the focus that ShowHelp had moved to the
        /// module input.
        /// </summary>
        internal void ShowHelp(String uri, Control focus)
        {
            _panelHelp.ShowHelpFromUri(uri);
            this.ShowHelp();
            focus.Focus();
        }

        /// <summary>
        /// Same as the URI variant, but it shows help by id and accepts a null focus control.
        /// </summary>
        internal void ShowHelpId(String id, Control focus)
        {
            _panelHelp.ShowHelp(id);
            this.ShowHelp();
            if (focus != null)
            {
                focus.Focus();
            }
        }

        /// <summary>
        /// Selects Summary and records it as the F1 target, so the next F1 shows Help.
        /// </summary>
        internal void ShowSummary()
        {
            this._tabs.SelectedTab = this._f1ToggleCurrentTab = this._tabContent;
            this._modulePanel.Focus();
            this._modules.FocusCurrentElement();
        }

        /// <summary>
        /// The given control is focused after ShowSummary and has to be non-null.
        /// </summary>
        internal void ShowSummary(Control focus)
        {
            this.ShowSummary();
            focus.Focus();
        }

        /// <summary>
        /// Opens the remarks tab and puts the cursor in the remarks box.
        /// </summary>
        private void ShowRemarks()
        {
            this._tabs.SelectedTab = this._tabCustomerRemarks;
            this._tbRemarks.Focus();
        }

        /// <summary>
        /// Opens the notes tab and puts the cursor in the notes box.
        /// </summary>
        private void ShowNotices()
        {
            this._tabs.SelectedTab = this._tabPrivateRemarks;
            this._tbNotices.Focus();
        }

        /// <summary>
        /// Chooses what happens after saving. Finish marks unfinished checks finished and closes
        /// with OK. Pause marks all checks not empty and closes with Cancel. Save keeps the control
        /// open. ForcedByUserManager acts like Pause, without status bar updates or printing, and
        /// blocks the caller until the worker is done.
        /// </summary>
        public enum SaveState
        {
            Finish,
            Pause,
            Save,
            //emergency save in case of dongle unplug
            ForcedByUserManager
        }

        /// <summary>
        /// Moves itself to the UI thread and checks the database. It then stores the shown
        /// customer's documents and module data, puts the overlay over the module panel and starts
        /// the save worker. The work itself runs in SaveWorkerDoWork.
        /// </summary>
        private void SaveCheck(SaveState saveState)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new SaveCheckDelegate(SaveCheck), saveState);
                return;
            }
            // While a save, load or print worker runs, further requests are ignored.
            if (this._threadRunning == false)
            {
                // The progress view is used only during the database check and is disposed on both
                // outcomes.
                ProgressView progView = new ProgressView();
                // Saving goes on only with a reachable database. Otherwise the failure is logged
                // and the control asks to be closed.
                if (ApplicationHelperTools.CheckAndWaitForDatabaseConnection(ShowDatabaseControl, progView) == false)
                {

                    LogManager.GetLogger(GetType()).Error("Save check-up data cancelled, database unreachable." + (ApplicationHelperTools.DataBaseTestError != null ? ApplicationHelperTools.DataBaseTestError.ToString() : ""));
                    progView.Dispose();
                    OnClosingRequired(this, EventArgs.Empty);
                    return;
                }
                progView.Dispose();


                // The action buttons stay disabled until SaveWorkerRunWorkerCompleted enables them
                // again.
                SetButtonState(false);
                // Documents and the data of the visible customer are written before the worker
                // reads them on its own thread.
                _documentHolder.SetDocumentsForCustomer(_customerSelection.CurrentCustomer.Internal.InternalId, _documentList.GetDocuments());
                this._modules.WriteCheckDataForCurrentCustomer();

                // The overlay copies the bounds of the module panel and is anchored on all sides,
                // so it resizes with the control while it is shown.
                _actionForm.Top = _modulePanel.Top;
                _actionForm.Width = _modulePanel.Width;
                _actionForm.Height = _modulePanel.Height;
                _actionForm.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                _actionForm.Left = _modulePanel.Left;
                // The module panel is hidden and the progress form takes its place and size until
                // the worker completes.
                this._modulePanel.Visible = false;

                this.Controls.Add(_actionForm);
                this._actionForm.BringToFront();
                this._actionForm.Headline = GlobalizationManager.Instance.GetString("checkup", DictionaryType.System, "saveCheckAction.headline");
                GlobalizationManager.Instance.GetString("checkup", DictionaryType.System, "saveCheckAction.headline");
                _saveWaitHandle.Reset();
                // Reset before starting so that a Set left over from an earlier save cannot
                // release the wait below early.
                this._saveWorker.RunWorkerAsync(saveState);
                // An emergency save blocks the calling thread until SaveWorkerDoWork reaches its
                // finally block. No other save state waits here.
                if (saveState == SaveState.ForcedByUserManager)
                {
                    _saveWaitHandle.WaitOne();
                }
            }
        }
        /// <summary>
        /// Database check callback. It returns true only when the user answers Yes to the question.
        /// </summary>
        private bool ShowDatabaseControl()
        {
            if (EvmeVioUI.Instance.ShowQuestion(EvmeVio.Localization.Application.CheckUpControl_CheckDatabaseQuestion) == DialogResult.Yes)
            {
                return true;
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// Runs on the save worker's thread. It stores remarks, saves the module states of every
        /// check, records the result and, except for an emergency save, prints all customers. Any
        /// exception is logged and ends the work early.
        /// </summary>
        private void SaveWorkerDoWork(Object sender, DoWorkEventArgs e)
        {
            try
            {
                this._threadRunning = true;
                this.SaveRemarks();
                // The converter reports progress through _saveWorker, so SaveWorkerProgressChanged
                // updates the overlay and the status bar.
                CallbackToBackgroundWorkerConverter callback = new CallbackToBackgroundWorkerConverter(this._saveWorker, 0, 100);
                // An emergency save shows no status progress and does not print.
                if ((SaveState)e.Argument != SaveState.ForcedByUserManager)
                {
                    EvmeVioUI.Instance.PerformStatusInfoChange(this, new StateInfoEventArgs(StatusInfoType.All, "", 0, 0, 100));
                }
                EvmeVioApplication.Instance.Modules.SaveModuleStates(this._checks, callback, this._remarks, this._documentHolder);
                // The requested state is copied to the result once the module states are saved.
                // Completion then still acts on it when printing fails, because that failure is
                // caught here and never reaches RunWorkerCompleted; a failed save leaves it null.
                e.Result = e.Argument;
                callback = new CallbackToBackgroundWorkerConverter(this._saveWorker, 0, 100);
                if ((SaveState)e.Argument != SaveState.ForcedByUserManager)
                {
                    EvmeVioUI.Instance.PerformStatusInfoChange(this, new StateInfoEventArgs(StatusInfoType.All, "", 0, 0, 100));
                }
                if ((SaveState)e.Argument != SaveState.ForcedByUserManager)
                {
                    // A normal save also prints all customers. The path is kept as
                    // LastCreatedDocument.
                    this.LastCreatedDocument = this.PrintCustomers(callback);
                }
                // The flag is cleared on the success path and in the catch block, so a failed save
                // does not block later saves, loads or prints.
                this._threadRunning = false;
            }
            catch (Exception ex)
            {
                LogManager.GetLogger(typeof(CheckUpControl)).Error(ex);
                this._threadRunning = false;
            }
            finally
            {
                // Set in finally so a waiting emergency caller is released even when saving
                // throws. The exception is only logged.
                this._saveWaitHandle.Set();
            }
        }

        /// <summary>
        /// Shows the reported text in both the status bar and the overlay. The worker has to pass a
        /// user state, because ToString is called on it.
        /// </summary>
        private void SaveWorkerProgressChanged(Object sender, ProgressChangedEventArgs e)
        {
            EvmeVioUI.Instance.PerformStatusInfoChange(this, new StateInfoEventArgs(StatusInfoType.TextAndProgressValue, e.UserState.ToString(), e.ProgressPercentage));
            this._actionForm.Description = e.UserState.ToString();
        }

        /// <summary>
        /// Runs after the save worker ends. It removes the overlay, shows the module panel, resets
        /// the status bar except after an emergency save, enables the buttons and then acts on the
        /// saved state.
        /// </summary>
        private void SaveWorkerRunWorkerCompleted(Object sender, RunWorkerCompletedEventArgs e)
        {
            this.Controls.Remove(this._actionForm);
            this._modulePanel.Visible = true;
            // A null result falls back to Save, which closes nothing and finishes nothing.
            SaveState state = e.Result == null ? SaveState.Save : (SaveState)e.Result;
            if (state != SaveState.ForcedByUserManager)
            {
                EvmeVioUI.Instance.PerformStatusInfoChange(this, new StateInfoEventArgs(StatusInfoType.Reset, ""));
            }
            SetButtonState(true);
            Int32 sessionId = -1;
            try
            {

                switch (state)
                {
                    case SaveState.Pause:
                        // Pausing marks every check as not empty, so Load is offered when the
                        // check is reopened.
                        foreach (Customer customer in this._checks.Keys)
                        {
                            this._checks[customer].SetNotEmpty();
                        }
                        // Pause and emergency save close with Cancel, Finish closes with OK.
                        this._result = DialogResult.Cancel;
                        this.OnClosingRequired?.Invoke(this, new EventArgs());
                        break;
                    case SaveState.ForcedByUserManager:
                        foreach (Customer customer in this._checks.Keys)
                        {
                            this._checks[customer].SetNotEmpty();
                        }
                        this._result = DialogResult.Cancel;
                        this.OnClosingRequired?.Invoke(this, new EventArgs());
                        break;
                    case SaveState.Finish:
                        // One session is used to finish all customers. It is closed in finally
                        // even when finishing throws; -1 means none was opened.
                        sessionId = EvmeVioApplication.Instance.Datalayer.OpenSession();
                        foreach (Customer customer in this._checks.Keys)
                        {
                            Check c = this._checks[customer];
                            // Checks already finished are left as they are.
                            if (!c.IsFinished)
                            {
                                // Each unfinished check is finished in the shared session, and its
                                // customer entry is updated in the same session with a sync
                                // request.
                                c.SetFinished(sessionId);
                                // force save
                                customer.UpdateDbEntry(sessionId, Customer.SyncDirective.RequestSync);
                            }
                        }

                        this._result = DialogResult.OK;
                        this.OnClosingRequired?.Invoke(this, new EventArgs());
                        break;
                    case SaveState.Save:
                        break;
                    default:
                        break;
                }
            }
            finally
            {
                if (sessionId != -1)
                {
                    EvmeVioApplication.Instance.Datalayer.CloseSession(sessionId);
                }
            }
        }

        /// <summary>
        /// Starts the print worker for the current customer, after storing the shown documents
        /// without deleted ones and writing the current module data. Unlike SaveCheck it does no
        /// thread change and no database check.
        /// </summary>
        private void PrintCheck(bool printAsPreview)
        {
            if (this._threadRunning == false)
            {

                SetButtonState(false);
                // Deleted documents are left out before printing. A null list becomes an empty
                // array.
                _documentHolder.SetDocumentsForCustomer(_customerSelection.CurrentCustomer.Internal.InternalId, _documentList.GetDocuments()?.Where(doc => doc.IsDeleted == false)?.ToArray() ?? new DocumentInformation[0]);
                this._modules.WriteCheckDataForCurrentCustomer();

                _actionForm.Top = _modulePanel.Top;
                _actionForm.Width = _modulePanel.Width;
                _actionForm.Height = _modulePanel.Height;
                _actionForm.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                _actionForm.Left = _modulePanel.Left;
                _actionForm.BringToFront();

                this._actionForm.Headline = EvmeVio.Application.Globalization.GlobalizationManager.Instance.GetString("checkup", EvmeVio.Application.Globalization.DictionaryType.System, "printCheckAction.headline");
                EvmeVio.Application.Globalization.GlobalizationManager.Instance.GetString("checkup", EvmeVio.Application.Globalization.DictionaryType.System, "printCheckAction.headline");

                this._modulePanel.Visible = false;
                this.Controls.Add(_actionForm);

                this._printWorker.RunWorkerAsync(printAsPreview);
            }
        }

        /// <summary>
        /// Called from the save worker. It writes the current data and prints every customer
        /// without preview, and the controller returns the path of the created document.
        /// </summary>
        private String PrintCustomers(IEvmeVioProgressCallback callback)
        {
            this._modules.WriteCheckDataForCurrentCustomer();
            var oldCustomer = this._customerSelection.CurrentCustomer;
            var createdDocument = this._controller.Print(this._customerSelection.Customers, callback, this._remarks, this._documentHolder, false);
            // Printing may change the current customer, so the previous one is put back.
            if (oldCustomer != null && this._customerSelection.CurrentCustomer.Internal.InternalId != oldCustomer.Internal.InternalId)
            {
                this._customerSelection.CurrentCustomer = oldCustomer;
            }
            return createdDocument;
        }

        /// <summary>
        /// Prints only the current customer, with or without preview, and returns the created
        /// document path.
        /// </summary>
        private String PrintCurrentCustomer(IEvmeVioProgressCallback callback, bool printAsPreview)
        {
            return this._controller.Print(new Customer[] { this._customerSelection.CurrentCustomer }, callback, this._remarks, this._documentHolder, printAsPreview);
        }

        /// <summary>
        /// Runs on the print worker's thread. Before printing it stores remarks, marks every check
        /// not empty and saves all module states, so a print also saves.
        /// </summary>
        private void _printWorker_DoWork(Object sender, DoWorkEventArgs e)
        {
            // Only a boxed Boolean true asks for a preview; anything else prints normally.
            Boolean printAsPreview = e.Argument != null && e.Argument.GetType() == typeof(Boolean) && (Boolean)e.Argument;
            this._threadRunning = true;
            this.SaveRemarks();

            // Checks are marked not empty before saving, the same as on pause.
            foreach (Customer customer in this._checks.Keys)
            {
                this._checks[customer].SetNotEmpty();
            }

            CallbackToBackgroundWorkerConverter callback = new CallbackToBackgroundWorkerConverter(this._printWorker, 0, 100);
            EvmeVioUI.Instance.PerformStatusInfoChange(this, new StateInfoEventArgs(StatusInfoType.All, "", 0, 0, 100));
            EvmeVioApplication.Instance.Modules.SaveModuleStates(this._checks, callback, this._remarks, this._documentHolder);

            callback = new CallbackToBackgroundWorkerConverter(this._printWorker, 0, 100);
            EvmeVioUI.Instance.PerformStatusInfoChange(this, new StateInfoEventArgs(StatusInfoType.All, "", 0, 0, 100));

            // Printing from the button covers only the current customer. Saving prints all
            // customers.
            String createdDocument = this.PrintCurrentCustomer(callback, printAsPreview);
            // The created path goes to the completion handler, which keeps it and shows the
            // documents.
            e.Result = createdDocument;

            this._threadRunning = false;
        }

        /// <summary>
        /// Runs the documents action for the broker's current customer with the given id. Without a
        /// registered action nothing happens.
        /// </summary>
        private void ShowDocuments(String id)
        {
            Customer customer = ModuleBroker.Instance.CurrentCustomer;
            EvmeVio.Application.Actions.IAction showDocumentsAction = EvmeVioApplication.Instance.Actions.GetAction("ShowDocuments");
            if (showDocumentsAction != null)
            {
                showDocumentsAction.Execute(customer, id);
            }
        }

        /// <summary>
        /// Clears the running flag, removes the overlay, resets the status bar and enables the
        /// buttons. Then it keeps the created path and shows it.
        /// </summary>
        private void _printWorker_RunWorkerCompleted(Object sender, RunWorkerCompletedEventArgs e)
        {
            this._threadRunning = false;
            Controls.Remove(this._actionForm);
            this._modulePanel.Visible = true;
            EvmeVioUI.Instance.PerformStatusInfoChange(this, new StateInfoEventArgs(StatusInfoType.Reset, ""));
            SetButtonState(true);
            // A null result means no document was created and nothing is shown.
            if (e.Result != null)
            {
                LastCreatedDocument = e.Result.ToString();
                ShowDocuments(e.Result.ToString());
            }
        }

        private void _printWorker_ProgressChanged(Object sender, ProgressChangedEventArgs e)
        {
            EvmeVioUI.Instance.PerformStatusInfoChange(this, new StateInfoEventArgs(StatusInfoType.TextAndProgressValue, e.UserState.ToString(), e.ProgressPercentage));
            this._actionForm.Description = e.UserState.ToString();
        }

        /// <summary>
        /// Asks before loading and starts nothing while a worker runs. The overlay replaces the
        /// module panel until the load ends.
        /// </summary>
        private void LoadCheck()
        {
            if (!this._threadRunning && DialogResult.Yes == EvmeVioUI.Instance.ShowQuestion(this, EvmeVio.Application.Globalization.GlobalizationManager.Instance.GetString("checkup", EvmeVio.Application.Globalization.DictionaryType.System, "loadCheckAction.question")))
            {
                this._actionForm.Top = this._modulePanel.Top;
                this._actionForm.Width = this._modulePanel.Width;
                this._actionForm.Height = this._modulePanel.Height;
                this._actionForm.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                this._actionForm.Left = this._modulePanel.Left;
                this._modulePanel.Visible = false;
                this.Controls.Add(_actionForm);
                this._actionForm.BringToFront();

                this._actionForm.Headline = EvmeVio.Application.Globalization.GlobalizationManager.Instance.GetString("checkup", EvmeVio.Application.Globalization.DictionaryType.System, "loadCheckAction.headline");
                EvmeVio.Application.Globalization.GlobalizationManager.Instance.GetString("checkup", EvmeVio.Application.Globalization.DictionaryType.System, "loadCheckAction.headline");
                this._loadWorker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Runs on the load worker's thread. It loads states for every check and then prepares the
        /// current customer's modules.
        /// </summary>
        private void _loadWorker_DoWork(Object sender, DoWorkEventArgs e)
        {
            this._threadRunning = true;
            CallbackToBackgroundWorkerConverter callback = new CallbackToBackgroundWorkerConverter(this._loadWorker, 0, 100);
            // Loading replaces check data, remarks and documents for all customers.
            // RunWorkerCompleted then refreshes the visible customer.
            EvmeVioApplication.Instance.Modules.LoadModuleStates(this._checks, callback, this._remarks, this._documentHolder);

            this.PrepareModules();
            this._threadRunning = false;
        }

        /// <summary>
        /// Shows the load progress text in the status bar and on the overlay.
        /// </summary>
        private void _loadWorker_ProgressChanged(Object sender, ProgressChangedEventArgs e)
        {
            EvmeVioUI.Instance.PerformStatusInfoChange(this, new StateInfoEventArgs(StatusInfoType.TextAndProgressValue, e.UserState.ToString(), e.ProgressPercentage));
            this._actionForm.Description = e.UserState.ToString();
        }

        /// <summary>
        /// Removes the overlay, refreshes the container for the current customer and fills the
        /// boxes from the loaded remarks, then shows a confirmation.
        /// </summary>
        private void _loadWorker_RunWorkerCompleted(Object sender, RunWorkerCompletedEventArgs e)
        {
            this.Controls.Remove(this._actionForm);
            this._modulePanel.Visible = true;
            EvmeVioUI.Instance.PerformStatusInfoChange(this, new StateInfoEventArgs(StatusInfoType.Reset, ""));
            this._modules.RefreshData(this._customerSelection.CurrentCustomer);
            // Remarks are read back from the loaded Remarks object.
            this.RestoreRemarks();
            EvmeVioUI.Instance.ShowConfirm(this.Parent, EvmeVio.Application.Globalization.GlobalizationManager.Instance.GetString("checkup", EvmeVio.Application.Globalization.DictionaryType.System, "loadCheckAction.confirm"));
        }

        /// <summary>
        /// True while SetButtonState has the action buttons disabled, which lasts from the start of
        /// a save or print until its completion handler.
        /// </summary>
        public bool IsWorking
        {
            get { return _isWorking; }
        }

        /// <summary>
        /// Set by the save worker after printing all customers and by the print completion handler.
        /// It stays null until one of them has produced a document.
        /// </summary>
        public String LastCreatedDocument { get; private set; }

        /// <summary>
        /// Switches only Save, Print, Pause and Load. Back, Next and Finish keep the state
        /// ShowGroup gave them.
        /// </summary>
        private void SetButtonState(Boolean enabled)
        {
            // IsWorking is true exactly while the action buttons are disabled.
            this._isWorking = !enabled;
            this._buttonSave.Enabled = enabled;
            this._buttonPrint.Enabled = enabled;
            this._buttonCancel.Enabled = enabled;
            this._buttonLoad.Enabled = enabled;
        }

        /// <summary>
        /// The print button prints the current customer as a preview, the same as F7.
        /// </summary>
        private void ButtonPrintClick(object sender, EventArgs e)
        {
            PrintCheck(true);
        }

        /// <summary>
        /// The pause button validates the input before saving with the Pause state.
        /// </summary>
        private void ButtonCancelClick(object sender, EventArgs e)
        {
            this.PauseCheck();
        }

        internal void PauseCheck(bool waitForCallback = false)
        {
            // Only the emergency path skips input validation, and it waits for the save to end.
            if (waitForCallback)
            {
                LogManager.GetLogger("PauseCheck").Error("Emergency pause Check-Up (dongle unplugged) started...");
                // When the save starts, SaveCheck blocks on the wait handle, so the next log line
                // follows the end of DoWork. If SaveCheck returns early because a worker is
                // running or the database cannot be reached, the next line follows at once.
                SaveCheck(SaveState.ForcedByUserManager);
                LogManager.GetLogger("PauseCheck").Error("... finished.");
            }
            else
            {
                if (this._modules.CheckInputValid())
                {
                    SaveCheck(SaveState.Pause);
                }
                else
                {
                    this._modules.FocusCurrentElement();
                    EvmeVioUI.Instance.ShowWarning(this,
                            EvmeVio.Application.Globalization.GlobalizationManager.Instance.GetString("warnings", EvmeVio.Application.Globalization.DictionaryType.UI, "checkdata.600101"),
                            EvmeVio.Application.Globalization.GlobalizationManager.Instance.GetString("warnings", EvmeVio.Application.Globalization.DictionaryType.UI, "checkdata.600102"),
                            false
                        );
                }
            }

        }


        /// <summary>
        /// This and the other add and remove methods pass straight to the document list. Added
        /// documents belong to the shown customer until SetCustomer, SaveCheck or PrintCheck stores
        /// the list in the holder.
        /// </summary>
        internal void AddDocument(string filename, DocumentType documentType)
        {
            this._documentList.AddDocument(filename, documentType);
        }

        internal void AddDocument(byte[] filedata, DocumentType documentType)
        {
            this._documentList.AddDocument(filedata, documentType);
        }

        internal void AddDocument(byte[] filedata, String title, DocumentType documentType)
        {
            this._documentList.AddDocument(filedata, title, documentType);
        }

        public void RemovePDFDocument(string id)
        {
            _documentList.RemovePDFDocument(id);
        }

        public void AddPDFDocument(string id, Stream stream, String name, String description)
        {
            _documentList.AddPDFDocument(id, stream, name, description);
        }

        /// <summary>
        /// A click on a customer in the header switches directly, without the validation that
        /// ShowSelectionList does.
        /// </summary>
        private void CustomerSelectionCustomerClicked(Customer customer)
        {
            this.SetCustomer(customer);
        }

        /// <summary>
        /// Toggles the group list by its visibility. OnResize can also show or hide it at the width
        /// limit.
        /// </summary>
        private void ButtonGroupListClick(Object sender, EventArgs e)
        {
            if (this._listBoxGroups.Visible)
            {
                this.HideGroupList();
            }
            else
            {
                ShowGroupList();
            }
        }

        /// <summary>
        /// Narrows the module container to make room for the list and the gap. With a module panel
        /// 620 wide and a list 250 wide, the container gets Left 260 and Width 360.
        /// </summary>
        private void ShowGroupList()
        {
            // The 10 px gap matches the width of _spacer2 between list and modules.
            this._modules.Width = this._modulePanel.Width - this._listBoxGroups.Width - 10;
            this._modules.Left = this._listBoxGroups.Right + 10;
            this._spacer2.Visible = true;
            buttonGroupList.IsSelected = true;
            this._listBoxGroups.Visible = true;
        }

        /// <summary>
        /// Gives the full module panel width back to the container and hides the gap.
        /// </summary>
        private void HideGroupList()
        {
            this.buttonGroupList.IsSelected = false;
            this._listBoxGroups.Visible = false;
            this._modules.Left = 0;
            this._modules.Width = this._modulePanel.Width;
            this._spacer2.Visible = false;
        }

        /// <summary>
        /// Fills the group list with one top-level entry per used group. Tab groups also get one
        /// sub entry per tab, which is held in SubItems and shown only when AddSubItems opens the
        /// group.
        /// </summary>
        private void CreateGroupNavi()
        {
            this._listBoxGroups.Items.Clear();
            foreach (ModuleGroup group in this._usedGroups)
            {
                // The index in _usedGroups is what ShowGroup expects, so list entries and groups
                // stay in the same order.
                var groupIndex = this._usedGroups.IndexOf(group);
                var parentItem = new NavigationListItem(group.DisplayName, new CheckUpNavigationInfo(groupIndex), 0);
                var moduleGroups = this._displayStructure[group].ToList();
                // CreateDisplayStructure stores only groups with at least one module, so this
                // holds for every used group.
                if (moduleGroups.Count > 0)
                {
                    if (group.DisplayType == ModuleStructureDisplayType.Tabs)
                    {
                        // Tab entries come from the template kept by CreateDisplayStructure,
                        // turned back into an activation string for the lookup.
                        ModuleStructureEntry[] moduleStructure = EvmeVioApplication.Instance.Modules.GetStructureInfoForGroup(_template.ToModuleActivationString(), group);
                        for (Int32 i = 0; i < moduleStructure.Length; i++)
                        {
                            var tab = moduleStructure[i];
                            // Only tabs whose module is displayed in this group get an entry.
                            if (moduleGroups.Where(m => m.ID == tab.ModuleId).ToList().Count > 0)
                            {
                                // Several modules can share a tab id. Only the first one adds an
                                // entry, so each tab is listed once.
                                if (parentItem.SubItems.Any(s => this.NavigationListItemContainsTab(s, tab.TabId)) == false)
                                {
                                    var module = moduleGroups.FirstOrDefault(m => m.ID == tab.ModuleId);
                                    var displayName = module?.Info?.DisplayName;
                                    // The structure headline wins; the module display name is the
                                    // fallback. A tab with neither is left out.
                                    var headline = tab.Headline ?? displayName;
                                    if (headline != null)
                                    {
                                        // The sub entry carries the group index and the tab id,
                                        // sits on level 1 and links back to its parent.
                                        var tabItem = new NavigationListItem(headline, new CheckUpNavigationInfo(groupIndex, tab.TabId), 1, parentItem);
                                        parentItem.SubItems.Add(tabItem);
                                    }
                                }
                            }
                        }
                    }

                    this._listBoxGroups.Items.Add(parentItem);
                }
            }
        }

        /// <summary>
        /// Tells whether a list entry's navigation info names the given tab id.
        /// </summary>
        private bool NavigationListItemContainsTab(NavigationListItem s, int tabId)
        {
            if (s == null)
            {
                return false;
            }
            // Entries without navigation info never count as a match.
            CheckUpNavigationInfo info = s.GetObject<CheckUpNavigationInfo>();
            if (info == null)
            {
                return false;
            }
            return info.TabId == tabId;
        }

        /// <summary>
        /// Returns the first structure entry for the module, or null when the module has none.
        /// </summary>
        private ModuleStructureEntry GetTabIndexForModule(IModule module, ModuleStructureEntry[] moduleStructure)
        {
            for (int i = 0; i < moduleStructure.Length; i++)
            {
                if (moduleStructure[i].ModuleId == module.ID)
                {
                    return moduleStructure[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Normally true. Code that changes the list selection itself turns it off briefly so the
        /// change handler skips navigation.
        /// </summary>
        private Boolean _processListGroupChange = true;
        /// <summary>
        /// Set by the Back button and cleared when a plain entry is handled or when Back opens a
        /// group at its last tab.
        /// </summary>
        private bool _buttonBackClicked;

        /// <summary>
        /// Navigates when the list selection changes. The change is refused with a warning when the
        /// input is invalid, and nothing moves when writing the data fails. Groups with tabs open
        /// on selection and move the selection to one of their tabs, which enters this handler
        /// again to show it.
        /// </summary>
        private void ListBoxGroupsSelectedIndexChanged(Object sender, EventArgs e)
        {
            // The flag is false while code syncs or reverts the selection itself.
            if (this._processListGroupChange == false)
            {
                return;
            }

            if (this._modules.CheckInputValid())
            {
                if (this._modules.WriteCheckDataForCurrentCustomer())
                {
                    NavigationListItem item = this._listBoxGroups.SelectedItem as NavigationListItem;
                    if (item != null)
                    {
                        CheckUpNavigationInfo navInfo = item.GetObject<CheckUpNavigationInfo>();
                        if (navInfo == null)
                        {
                            return;
                        }

                        // Trace with list A, B, where B has tabs b1 and b2. Next on A selects B,
                        // which is closed, so B opens into A, B, b1, b2 and b1 is selected and
                        // shown. Back on b1 lands on the opened B, so the selection steps on to A,
                        // and A closes B because it is a level 0 entry.
                        if (item.HasSubItems == true)
                        {
                            // has children
                            if (item.IsOpened == true)
                            {
                                // Going back onto an already opened parent skips it and steps one
                                // entry further up, so Back does not stop on the group header.
                                if (_buttonBackClicked && item.HasSubItems)
                                {
                                    if (_listBoxGroups.SelectedIndex > 0)
                                    {
                                        _listBoxGroups.SelectedIndex--;
                                    }
                                    else
                                    {
                                        _listBoxGroups.SelectedIndex = 0;
                                    }
                                    return;
                                }
                                else
                                {
                                    // open: close 
                                    this.RemoveSubitems(item);
                                    // Selecting an opened parent closes it and shows its first
                                    // tab. HasSubItems guarantees there is an index 0.
                                    navInfo = ((NavigationListItem)this._listBoxGroups.SelectedItem).SubItems[0].GetObject<CheckUpNavigationInfo>();
                                }
                            }
                            else
                            {
                                // closed: open
                                this.CloseAllSubItems();

                                this.AddSubItems(item);
                                // Setting SelectedItem re-enters this handler on the sub item, and
                                // that pass shows the group. Back lands on the last tab of the
                                // group, other moves on the first.
                                if (_buttonBackClicked)
                                {
                                    _buttonBackClicked = false;
                                    _listBoxGroups.SelectedItem = item.SubItems.LastOrDefault();
                                    return;
                                }
                                else
                                {
                                    _listBoxGroups.SelectedItem = item.SubItems.FirstOrDefault();
                                    return;
                                }
                            }
                        }
                        else
                        {
                            // A plain entry ends any pending Back step.
                            _buttonBackClicked = false;
                            // A top-level plain entry closes any opened group, so only the group
                            // being worked on shows its tabs.
                            if (item.Level == 0)
                            {
                                this.CloseAllSubItems();
                            }
                        }

                        // navInfo carries the group index and, for tab entries, the tab id, so
                        // ShowGroup can open the right tab.
                        this.ShowGroup(navInfo);
                    }
                }
            }
            else
            {
                // Puts the list back on the group still shown, with the handler muted so the
                // reverted selection does not trigger navigation.
                this._processListGroupChange = false;
                this._listBoxGroups.SelectedIndex = this._currentGroupIndex;
                this._processListGroupChange = true;
                this._modules.FocusCurrentElement();
                EvmeVioUI.Instance.ShowWarning(this,
                        EvmeVio.Application.Globalization.GlobalizationManager.Instance.GetString("warnings", EvmeVio.Application.Globalization.DictionaryType.UI, "checkdata.600101"),
                        EvmeVio.Application.Globalization.GlobalizationManager.Instance.GetString("warnings", EvmeVio.Application.Globalization.DictionaryType.UI, "checkdata.600102"),
                        false);
            }

            // Below 1250 px the list is hidden after each navigation so it does not stay over the
            // modules.
            if (this.Width < 1250)
            {
                this.HideGroupList();
            }
        }

        /// <summary>
        /// Closes every opened group in the list.
        /// </summary>
        private void CloseAllSubItems()
        {
            List<NavigationListItem> openedItems = new List<NavigationListItem>();

            // Opened items are collected first because RemoveSubitems changes Items while it runs.
            foreach (NavigationListItem item in this._listBoxGroups.Items)
            {
                if (item.IsOpened == true)
                {
                    openedItems.Add(item);
                }
            }

            foreach (NavigationListItem parent in openedItems)
            {
                RemoveSubitems(parent);
            }
        }

        /// <summary>
        /// Opens a group. The list A, B, C with B opened becomes A, B, b1, b2, C.
        /// </summary>
        private void AddSubItems(NavigationListItem parentItem)
        {
            parentItem.IsOpened = true;
            // ListBox items cannot be inserted in the middle here, so the whole list is rebuilt
            // with the sub items placed right after their parent.
            List<Object> items = new List<object>();
            foreach (Object item in this._listBoxGroups.Items)
            {
                items.Add(item);
                if (item == parentItem)
                {
                    foreach (NavigationListItem subitem in parentItem.SubItems)
                    {
                        items.Add(subitem);
                    }
                }
            }
            _listBoxGroups.Items.Clear();
            // With nothing collected the list stays empty after the clear.
            if (items == null || items.Count == 0)
            {
                return;
            }
            this._listBoxGroups.Items.AddRange(items.ToArray());
        }

        /// <summary>
        /// Entries are removed by reference. The parent keeps its SubItems, so AddSubItems can show
        /// the same entries again.
        /// </summary>
        private void RemoveSubitems(NavigationListItem parentItem)
        {
            // Only the sub items are removed. The parent keeps its SubItems for the next time it
            // opens.
            parentItem.IsOpened = false;
            foreach (NavigationListItem subitem in parentItem.SubItems)
            {
                this._listBoxGroups.Items.Remove(subitem);
            }
        }

        /// <summary>
        /// Shows the waiting overlay without an image.
        /// </summary>
        internal void ShowWaitingMode(IWaitingCanceledListener listener, String headline, String description)
        {
            this.ShowWaitingMode(listener, null, headline, description);
        }

        /// <summary>
        /// Covers the whole control with a waiting form, on top of every other control.
        /// ResetWaitingMode removes it and disposes it again.
        /// </summary>
        internal void ShowWaitingMode(IWaitingCanceledListener listener, Image image, String headline, String description)
        {
            this._waitingForm = new ActionWaitingForm(headline, description)
            {
                Dock = DockStyle.Fill
            };
            if (image != null)
            {
                _waitingForm.BackgroundImage = image;
            }
            Controls.Add(this._waitingForm);
            this._waitingForm.BringToFront();

            // Without a listener no cancel button is offered.
            if (listener == null)
            {
                return;
            }
            this._waitingForm.ShowCancelButton = true;
            // Only the listener is told about a cancel request. The form stays until
            // ResetWaitingMode is called.
            this._waitingForm.CancelRequestet += (sender, args) => { listener.WaitingCanceled(); };
        }

        internal void ResetWaitingMode()
        {
            // Can be called from any thread. Calling it again when nothing is shown does nothing.
            if (this.InvokeRequired)
            {
                // Moves the call to the UI thread before it touches Controls.
                this.InvokeSafe(this.ResetWaitingMode);
                return;
            }
            if (null == this._waitingForm)
            {
                return;
            }
            Controls.Remove(this._waitingForm);
            this._waitingForm.Dispose();
            this._waitingForm = null;
        }

        /// <summary>
        /// Keeps the group list in step with the width. For example, at 1300 px the list is shown
        /// and the modules narrowed, and at 1200 px it is hidden.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            // At 1250 px and wider the group list is always shown, below that it is hidden on
            // resize.
            if (this.Width < 1250 && this._listBoxGroups.Visible)
            {
                this.HideGroupList();
            }

            if (this.Width >= 1250 && this._listBoxGroups.Visible == false)
            {
                this.ShowGroupList();
            }
        }

        private void _listBoxGroups_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Up:
                    // Arrow keys go through the Back and Next handlers, so the same validation and
                    // saving apply.
                    this._buttonBack_Click(this, e);
                    e.Handled = true;
                    break;

                case Keys.Down:
                    this._buttonNext_Click(this, e);
                    e.Handled = true;
                    break;
            }
        }

        /// <summary>
        /// Runs on every Dispose call, before the base class disposes the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Module controls are cleared from the container before base disposal.
            this._modules.ClearContainer();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. A header 1000 wide and 60 high sits above the module panel (620
        /// wide), a 10 px spacer and the right toolbar (370 wide), and together these give the 1000
        /// px width. All three workers report progress, and their work, progress and completion
        /// handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CheckUpControl));
            this._saveWorker = new System.ComponentModel.BackgroundWorker();
            this._loadWorker = new System.ComponentModel.BackgroundWorker();
            this._printWorker = new System.ComponentModel.BackgroundWorker();
            this._toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.buttonGroupList = new EvmeVioToolbarButton();
            this._buttonCancel = new EvmeVioToolbarButton();
            this._buttonSave = new EvmeVioToolbarButton();
            this._buttonLoad = new EvmeVioToolbarButton();
            this._buttonPrint = new EvmeVioToolbarButton();
            this._buttonCustomerList = new EvmeVioToolbarButton();
            this._tabContent = new System.Windows.Forms.TabPage();
            this._summary = new SummaryControl();
            this._spacer = new VerticalControlSpace();
            this._customerSelection = new CurrentCustomerView();
            this._modulePanel = new EvmeVioToolBar();
            this._spacer2 = new VerticalControlSpace();
            this._listBoxGroups = new EvmeVioListBox();
            this._buttonNext = new EvmeVioArrowButton();
            this._buttonBack = new EvmeVioArrowButton();
            this._modules = new ModuleContainer();
            this._buttonFinish = new EvmeVioToolbarButton();
            this._toolbarRight = new EvmeVioToolBar();
            this._tabs = new EvmeVioTabControl();
            this._tabHelp = new System.Windows.Forms.TabPage();
            this._panelHelp = new HelpPanel();
            this._tabCustomerRemarks = new System.Windows.Forms.TabPage();
            this._tbRemarks = new HashtagTextBox();
            this._tabPrivateRemarks = new System.Windows.Forms.TabPage();
            this._tbNotices = new HashtagTextBox();
            this._tabDocuments = new System.Windows.Forms.TabPage();
            this._documentList = new DocumentList();
            this._tabContent.SuspendLayout();
            this._modulePanel.SuspendLayout();
            this._toolbarRight.SuspendLayout();
            this._tabs.SuspendLayout();
            this._tabHelp.SuspendLayout();
            this._tabCustomerRemarks.SuspendLayout();
            this._tabPrivateRemarks.SuspendLayout();
            this._tabDocuments.SuspendLayout();
            this.SuspendLayout();
            // 
            // _saveWorker
            // 
            this._saveWorker.WorkerReportsProgress = true;
            this._saveWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.SaveWorkerDoWork);
            this._saveWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.SaveWorkerProgressChanged);
            this._saveWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.SaveWorkerRunWorkerCompleted);
            // 
            // _loadWorker
            // 
            this._loadWorker.WorkerReportsProgress = true;
            this._loadWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this._loadWorker_DoWork);
            this._loadWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this._loadWorker_ProgressChanged);
            this._loadWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this._loadWorker_RunWorkerCompleted);
            // 
            // _printWorker
            // 
            this._printWorker.WorkerReportsProgress = true;
            this._printWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this._printWorker_DoWork);
            this._printWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this._printWorker_ProgressChanged);
            this._printWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this._printWorker_RunWorkerCompleted);
            // 
            // buttonGroupList
            // 
            this.buttonGroupList.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.buttonGroupList.ButtonStyle = EvmeVioButtonStyle.Default;
            this.buttonGroupList.CenterText = false;
            this.buttonGroupList.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonGroupList.GlobalShortCut = System.Windows.Forms.Keys.None;
            this.buttonGroupList.Image = ((System.Drawing.Image)(resources.GetObject("buttonGroupList.Image")));
            this.buttonGroupList.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonGroupList.ImageId = "icon_arrow_down";
            this.buttonGroupList.IsSelected = false;
            this.buttonGroupList.Location = new System.Drawing.Point(110, 10);
            this.buttonGroupList.Name = "buttonGroupList";
            this.buttonGroupList.ProcessGlobalKeyEvents = true;
            this.buttonGroupList.Size = new System.Drawing.Size(30, 30);
            this.buttonGroupList.TabIndex = 36;
            this.buttonGroupList.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._toolTip.SetToolTip(this.buttonGroupList, "Check-Ablauf");
            this.buttonGroupList.UseVisualStyleBackColor = true;
            this.buttonGroupList.Click += new System.EventHandler(this.ButtonGroupListClick);
            // 
            // _buttonCancel
            // 
            this._buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._buttonCancel.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._buttonCancel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._buttonCancel.ButtonStyle = EvmeVioButtonStyle.Default;
            this._buttonCancel.CenterText = false;
            this._buttonCancel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._buttonCancel.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._buttonCancel.Image = ((System.Drawing.Image)(resources.GetObject("_buttonCancel.Image")));
            this._buttonCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._buttonCancel.ImageId = "icon_pause";
            this._buttonCancel.IsSelected = false;
            this._buttonCancel.Location = new System.Drawing.Point(450, 10);
            this._buttonCancel.Name = "_buttonCancel";
            this._buttonCancel.ProcessGlobalKeyEvents = true;
            this._buttonCancel.Size = new System.Drawing.Size(40, 30);
            this._buttonCancel.TabIndex = 35;
            this._buttonCancel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._buttonCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._toolTip.SetToolTip(this._buttonCancel, "Checkup Unterbrechen");
            this._buttonCancel.UseVisualStyleBackColor = true;
            this._buttonCancel.Click += new System.EventHandler(this.ButtonCancelClick);
            // 
            // _buttonSave
            // 
            this._buttonSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._buttonSave.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._buttonSave.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._buttonSave.ButtonStyle = EvmeVioButtonStyle.Default;
            this._buttonSave.CenterText = false;
            this._buttonSave.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._buttonSave.Image = ((System.Drawing.Image)(resources.GetObject("_buttonSave.Image")));
            this._buttonSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._buttonSave.ImageId = "icon_save_20_white";
            this._buttonSave.IsSelected = true;
            this._buttonSave.Location = new System.Drawing.Point(330, 10);
            this._buttonSave.Name = "_buttonSave";
            this._buttonSave.ProcessGlobalKeyEvents = true;
            this._buttonSave.Size = new System.Drawing.Size(40, 30);
            this._buttonSave.TabIndex = 31;
            this._buttonSave.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._buttonSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this._toolTip.SetToolTip(this._buttonSave, "F5 - Speichern");
            this._buttonSave.UseVisualStyleBackColor = true;
            this._buttonSave.Click += new System.EventHandler(this._buttonSave_Click);
            // 
            // _buttonLoad
            // 
            this._buttonLoad.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._buttonLoad.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._buttonLoad.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._buttonLoad.ButtonStyle = EvmeVioButtonStyle.Default;
            this._buttonLoad.CenterText = false;
            this._buttonLoad.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._buttonLoad.Image = ((System.Drawing.Image)(resources.GetObject("_buttonLoad.Image")));
            this._buttonLoad.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._buttonLoad.ImageId = "icon_load";
            this._buttonLoad.IsSelected = true;
            this._buttonLoad.Location = new System.Drawing.Point(380, 10);
            this._buttonLoad.Name = "_buttonLoad";
            this._buttonLoad.ProcessGlobalKeyEvents = true;
            this._buttonLoad.Size = new System.Drawing.Size(40, 30);
            this._buttonLoad.TabIndex = 32;
            this._buttonLoad.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._buttonLoad.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this._toolTip.SetToolTip(this._buttonLoad, "F6 - Laden");
            this._buttonLoad.UseVisualStyleBackColor = true;
            this._buttonLoad.Click += new System.EventHandler(this.button4_Click);
            // 
            // _buttonPrint
            // 
            this._buttonPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._buttonPrint.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._buttonPrint.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._buttonPrint.ButtonStyle = EvmeVioButtonStyle.Default;
            this._buttonPrint.CenterText = false;
            this._buttonPrint.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._buttonPrint.Image = ((System.Drawing.Image)(resources.GetObject("_buttonPrint.Image")));
            this._buttonPrint.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._buttonPrint.ImageId = "icon_print_20_white";
            this._buttonPrint.IsSelected = true;
            this._buttonPrint.Location = new System.Drawing.Point(280, 10);
            this._buttonPrint.Name = "_buttonPrint";
            this._buttonPrint.ProcessGlobalKeyEvents = true;
            this._buttonPrint.Size = new System.Drawing.Size(40, 30);
            this._buttonPrint.TabIndex = 33;
            this._buttonPrint.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._buttonPrint.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this._toolTip.SetToolTip(this._buttonPrint, "F7 - Check Drucken");
            this._buttonPrint.UseVisualStyleBackColor = true;
            this._buttonPrint.Click += new System.EventHandler(this.ButtonPrintClick);
            // 
            // _buttonCustomerList
            // 
            this._buttonCustomerList.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._buttonCustomerList.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._buttonCustomerList.BackColor = System.Drawing.Color.Transparent;
            this._buttonCustomerList.ButtonStyle = EvmeVioButtonStyle.Default;
            this._buttonCustomerList.CenterText = false;
            this._buttonCustomerList.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._buttonCustomerList.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._buttonCustomerList.ImageId = null;
            this._buttonCustomerList.IsSelected = false;
            this._buttonCustomerList.Location = new System.Drawing.Point(220, 20);
            this._buttonCustomerList.Name = "_buttonCustomerList";
            this._buttonCustomerList.ProcessGlobalKeyEvents = true;
            this._buttonCustomerList.Size = new System.Drawing.Size(32, 30);
            this._buttonCustomerList.TabIndex = 0;
            this._buttonCustomerList.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._buttonCustomerList.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this._toolTip.SetToolTip(this._buttonCustomerList, "F2 - Kundenliste");
            this._buttonCustomerList.UseVisualStyleBackColor = false;
            this._buttonCustomerList.Click += new System.EventHandler(this._buttonCustomerList_Click);
            // 
            // _tabContent
            // 
            this._tabContent.Controls.Add(this._summary);
            this._tabContent.Location = new System.Drawing.Point(4, 39);
            this._tabContent.Margin = new System.Windows.Forms.Padding(0);
            this._tabContent.Name = "_tabContent";
            this._tabContent.Size = new System.Drawing.Size(362, 579);
            this._tabContent.TabIndex = 1;
            this._tabContent.Text = "Übersicht";
            this._toolTip.SetToolTip(this._tabContent, "F1 - Hilfe");
            this._tabContent.ToolTipText = "F1 - Hilfe";
            this._tabContent.UseVisualStyleBackColor = true;
            // 
            // _summary
            // 
            this._summary.AutoScroll = true;
            this._summary.Dock = System.Windows.Forms.DockStyle.Fill;
            this._summary.Location = new System.Drawing.Point(0, 0);
            this._summary.Name = "_summary";
            this._summary.Size = new System.Drawing.Size(362, 579);
            this._summary.TabIndex = 0;
            // 
            // _spacer
            // 
            this._spacer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            this._spacer.Location = new System.Drawing.Point(620, 60);
            this._spacer.Name = "_spacer";
            this._spacer.Size = new System.Drawing.Size(10, 630);
            this._spacer.SpacerMode = SpacerMode.Both;
            this._spacer.TabIndex = 35;
            this._spacer.Text = "verticalControlSpace1";
            // 
            // _customerSelection
            // 
            this._customerSelection.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this._customerSelection.CurrentCustomer = null;
            this._customerSelection.Customers = null;
            this._customerSelection.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._customerSelection.Location = new System.Drawing.Point(0, 0);
            this._customerSelection.Name = "_customerSelection";
            this._customerSelection.Size = new System.Drawing.Size(1000, 60);
            this._customerSelection.TabIndex = 0;
            this._customerSelection.CustomerClicked += new CustomerClickedEventHandler(this.CustomerSelectionCustomerClicked);
            this._customerSelection.SelectNewCustomerRequested += new System.EventHandler(this._customerSelection_SelectNewCustomerRequested);
            // 
            // _modulePanel
            // 
            this._modulePanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this._modulePanel.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._modulePanel.BackColor = System.Drawing.Color.White;
            this._modulePanel.Controls.Add(this._spacer2);
            this._modulePanel.Controls.Add(this._listBoxGroups);
            this._modulePanel.Controls.Add(this._buttonNext);
            this._modulePanel.Controls.Add(this.buttonGroupList);
            this._modulePanel.Controls.Add(this._buttonBack);
            this._modulePanel.Controls.Add(this._modules);
            this._modulePanel.Controls.Add(this._buttonFinish);
            this._modulePanel.Controls.Add(this._buttonCancel);
            this._modulePanel.Controls.Add(this._buttonSave);
            this._modulePanel.Controls.Add(this._buttonLoad);
            this._modulePanel.Controls.Add(this._buttonPrint);
            this._modulePanel.DrawBackground = true;
            this._modulePanel.DrawBottomLine = false;
            this._modulePanel.Location = new System.Drawing.Point(0, 60);
            this._modulePanel.Name = "_modulePanel";
            this._modulePanel.Size = new System.Drawing.Size(620, 630);
            this._modulePanel.TabIndex = 29;
            // 
            // _spacer2
            // 
            this._spacer2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this._spacer2.Location = new System.Drawing.Point(250, 0);
            this._spacer2.Name = "_spacer2";
            this._spacer2.Size = new System.Drawing.Size(10, 630);
            this._spacer2.SpacerMode = SpacerMode.Both;
            this._spacer2.TabIndex = 36;
            this._spacer2.Visible = false;
            // 
            // _listBoxGroups
            // 
            this._listBoxGroups.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this._listBoxGroups.BackColor = System.Drawing.Color.White;
            this._listBoxGroups.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._listBoxGroups.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this._listBoxGroups.FocusOnMouseOver = false;
            this._listBoxGroups.FormattingEnabled = true;
            this._listBoxGroups.IntegralHeight = false;
            this._listBoxGroups.ItemHeight = 25;
            this._listBoxGroups.Location = new System.Drawing.Point(0, 50);
            this._listBoxGroups.Name = "_listBoxGroups";
            this._listBoxGroups.ShowHiddenItems = false;
            this._listBoxGroups.Size = new System.Drawing.Size(250, 580);
            this._listBoxGroups.TabIndex = 9;
            this._listBoxGroups.Visible = false;
            this._listBoxGroups.SelectedIndexChanged += new System.EventHandler(this.ListBoxGroupsSelectedIndexChanged);
            this._listBoxGroups.KeyDown += new System.Windows.Forms.KeyEventHandler(this._listBoxGroups_KeyDown);
            // 
            // _buttonNext
            // 
            this._buttonNext.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._buttonNext.ButtonStyle = EvmeVioButtonStyle.Default;
            this._buttonNext.CenterText = false;
            this._buttonNext.Direction = System.Windows.Forms.ArrowDirection.Right;
            this._buttonNext.Enabled = false;
            this._buttonNext.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._buttonNext.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._buttonNext.Image = ((System.Drawing.Image)(resources.GetObject("_buttonNext.Image")));
            this._buttonNext.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this._buttonNext.ImageId = "icon_arrowcontinue";
            this._buttonNext.IsSelected = false;
            this._buttonNext.Location = new System.Drawing.Point(150, 10);
            this._buttonNext.Name = "_buttonNext";
            this._buttonNext.ProcessGlobalKeyEvents = true;
            this._buttonNext.Size = new System.Drawing.Size(90, 30);
            this._buttonNext.TabIndex = 5;
            this._buttonNext.Text = "Weiter";
            this._buttonNext.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._buttonNext.UseVisualStyleBackColor = true;
            this._buttonNext.Click += new System.EventHandler(this._buttonNext_Click);
            // 
            // _buttonBack
            // 
            this._buttonBack.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._buttonBack.ButtonStyle = EvmeVioButtonStyle.Default;
            this._buttonBack.CausesValidation = false;
            this._buttonBack.CenterText = false;
            this._buttonBack.Direction = System.Windows.Forms.ArrowDirection.Left;
            this._buttonBack.Enabled = false;
            this._buttonBack.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._buttonBack.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._buttonBack.Image = ((System.Drawing.Image)(resources.GetObject("_buttonBack.Image")));
            this._buttonBack.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._buttonBack.ImageId = "icon_arrowback";
            this._buttonBack.IsSelected = false;
            this._buttonBack.Location = new System.Drawing.Point(10, 10);
            this._buttonBack.Name = "_buttonBack";
            this._buttonBack.ProcessGlobalKeyEvents = true;
            this._buttonBack.Size = new System.Drawing.Size(90, 30);
            this._buttonBack.TabIndex = 4;
            this._buttonBack.Text = "Zurück";
            this._buttonBack.UseVisualStyleBackColor = true;
            this._buttonBack.Click += new System.EventHandler(this._buttonBack_Click);
            // 
            // _modules
            // 
            this._modules.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this._modules.AutoScroll = true;
            this._modules.AutoScrollMargin = new System.Drawing.Size(5, 5);
            this._modules.BackColor = System.Drawing.Color.White;
            this._modules.Location = new System.Drawing.Point(0, 50);
            this._modules.Name = "_modules";
            this._modules.Size = new System.Drawing.Size(620, 580);
            this._modules.TabIndex = 6;
            this._modules.ModuleSelected += new ModuleSelectedEventHandler(this._moduleContainer_ModuleSelected);
            // 
            // _buttonFinish
            // 
            this._buttonFinish.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._buttonFinish.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._buttonFinish.ButtonStyle = EvmeVioButtonStyle.Highlighted;
            this._buttonFinish.CenterText = false;
            this._buttonFinish.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._buttonFinish.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._buttonFinish.Image = ((System.Drawing.Image)(resources.GetObject("_buttonFinish.Image")));
            this._buttonFinish.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._buttonFinish.ImageId = "icon_okay";
            this._buttonFinish.IsSelected = true;
            this._buttonFinish.Location = new System.Drawing.Point(500, 10);
            this._buttonFinish.Name = "_buttonFinish";
            this._buttonFinish.ProcessGlobalKeyEvents = true;
            this._buttonFinish.Size = new System.Drawing.Size(110, 30);
            this._buttonFinish.TabIndex = 7;
            this._buttonFinish.Text = "Beenden";
            this._buttonFinish.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this._buttonFinish.UseVisualStyleBackColor = true;
            this._buttonFinish.Click += new System.EventHandler(this._buttonFinish_Click);
            // 
            // _toolbarRight
            // 
            this._toolbarRight.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            this._toolbarRight.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._toolbarRight.Controls.Add(this._tabs);
            this._toolbarRight.DrawBackground = true;
            this._toolbarRight.DrawBottomLine = false;
            this._toolbarRight.Location = new System.Drawing.Point(630, 60);
            this._toolbarRight.Margin = new System.Windows.Forms.Padding(0);
            this._toolbarRight.Name = "_toolbarRight";
            this._toolbarRight.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this._toolbarRight.Size = new System.Drawing.Size(370, 630);
            this._toolbarRight.TabIndex = 34;
            // 
            // _tabs
            // 
            this._tabs.Controls.Add(this._tabHelp);
            this._tabs.Controls.Add(this._tabContent);
            this._tabs.Controls.Add(this._tabCustomerRemarks);
            this._tabs.Controls.Add(this._tabPrivateRemarks);
            this._tabs.Controls.Add(this._tabDocuments);
            this._tabs.Dock = System.Windows.Forms.DockStyle.Fill;
            this._tabs.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this._tabs.ItemSize = new System.Drawing.Size(73, 35);
            this._tabs.Location = new System.Drawing.Point(0, 8);
            this._tabs.Margin = new System.Windows.Forms.Padding(0);
            this._tabs.Name = "_tabs";
            this._tabs.Padding = new System.Drawing.Point(0, 0);
            this._tabs.SelectedIndex = 0;
            this._tabs.Size = new System.Drawing.Size(370, 622);
            this._tabs.SizeMode = System.Windows.Forms.TabSizeMode.FillToRight;
            this._tabs.TabIndex = 33;
            this._tabs.SelectedIndexChanged += new System.EventHandler(this._tabs_SelectedIndexChanged);
            // 
            // _tabHelp
            // 
            this._tabHelp.BackColor = System.Drawing.Color.White;
            this._tabHelp.Controls.Add(this._panelHelp);
            this._tabHelp.ImageIndex = 4;
            this._tabHelp.Location = new System.Drawing.Point(4, 39);
            this._tabHelp.Margin = new System.Windows.Forms.Padding(0);
            this._tabHelp.Name = "_tabHelp";
            this._tabHelp.Size = new System.Drawing.Size(362, 579);
            this._tabHelp.TabIndex = 0;
            this._tabHelp.Text = "Hilfe";
            // 
            // _panelHelp
            // 
            this._panelHelp.Dock = System.Windows.Forms.DockStyle.Fill;
            this._panelHelp.Location = new System.Drawing.Point(0, 0);
            this._panelHelp.Margin = new System.Windows.Forms.Padding(0);
            this._panelHelp.Name = "_panelHelp";
            this._panelHelp.Size = new System.Drawing.Size(362, 579);
            this._panelHelp.TabIndex = 32;
            // 
            // _tabCustomerRemarks
            // 
            this._tabCustomerRemarks.Controls.Add(this._tbRemarks);
            this._tabCustomerRemarks.ImageIndex = 1;
            this._tabCustomerRemarks.Location = new System.Drawing.Point(4, 39);
            this._tabCustomerRemarks.Margin = new System.Windows.Forms.Padding(0);
            this._tabCustomerRemarks.Name = "_tabCustomerRemarks";
            this._tabCustomerRemarks.Size = new System.Drawing.Size(362, 579);
            this._tabCustomerRemarks.TabIndex = 2;
            this._tabCustomerRemarks.Text = "Bemerkungen";
            this._tabCustomerRemarks.UseVisualStyleBackColor = true;
            // 
            // _tbRemarks
            // 
            this._tbRemarks.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._tbRemarks.Dock = System.Windows.Forms.DockStyle.Fill;
            this._tbRemarks.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbRemarks.KeywordSourceId = null;
            this._tbRemarks.Location = new System.Drawing.Point(0, 0);
            this._tbRemarks.Margin = new System.Windows.Forms.Padding(0);
            this._tbRemarks.Multiline = true;
            this._tbRemarks.Name = "_tbRemarks";
            this._tbRemarks.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this._tbRemarks.Size = new System.Drawing.Size(362, 579);
            this._tbRemarks.TabIndex = 0;
            // 
            // _tabPrivateRemarks
            // 
            this._tabPrivateRemarks.Controls.Add(this._tbNotices);
            this._tabPrivateRemarks.ImageIndex = 2;
            this._tabPrivateRemarks.Location = new System.Drawing.Point(4, 39);
            this._tabPrivateRemarks.Name = "_tabPrivateRemarks";
            this._tabPrivateRemarks.Size = new System.Drawing.Size(362, 579);
            this._tabPrivateRemarks.TabIndex = 3;
            this._tabPrivateRemarks.Text = "Notizen";
            this._tabPrivateRemarks.UseVisualStyleBackColor = true;
            // 
            // _tbNotices
            // 
            this._tbNotices.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this._tbNotices.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._tbNotices.Dock = System.Windows.Forms.DockStyle.Fill;
            this._tbNotices.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbNotices.KeywordSourceId = null;
            this._tbNotices.Location = new System.Drawing.Point(0, 0);
            this._tbNotices.Margin = new System.Windows.Forms.Padding(0);
            this._tbNotices.Multiline = true;
            this._tbNotices.Name = "_tbNotices";
            this._tbNotices.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this._tbNotices.Size = new System.Drawing.Size(362, 579);
            this._tbNotices.TabIndex = 1;
            // 
            // _tabDocuments
            // 
            this._tabDocuments.Controls.Add(this._documentList);
            this._tabDocuments.Location = new System.Drawing.Point(4, 39);
            this._tabDocuments.Margin = new System.Windows.Forms.Padding(0);
            this._tabDocuments.Name = "_tabDocuments";
            this._tabDocuments.Size = new System.Drawing.Size(362, 579);
            this._tabDocuments.TabIndex = 4;
            this._tabDocuments.Text = "Anhänge";
            this._tabDocuments.UseVisualStyleBackColor = true;
            // 
            // _documentList
            // 
            this._documentList.Dock = System.Windows.Forms.DockStyle.Fill;
            this._documentList.Location = new System.Drawing.Point(0, 0);
            this._documentList.Name = "_documentList";
            this._documentList.Size = new System.Drawing.Size(362, 579);
            this._documentList.TabIndex = 0;
            // 
            // CheckUpControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this._spacer);
            this.Controls.Add(this._customerSelection);
            this.Controls.Add(this._modulePanel);
            this.Controls.Add(this._buttonCustomerList);
            this.Controls.Add(this._toolbarRight);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "CheckUpControl";
            this.Size = new System.Drawing.Size(1000, 690);
            this._tabContent.ResumeLayout(false);
            this._modulePanel.ResumeLayout(false);
            this._toolbarRight.ResumeLayout(false);
            this._tabs.ResumeLayout(false);
            this._tabHelp.ResumeLayout(false);
            this._tabCustomerRemarks.ResumeLayout(false);
            this._tabCustomerRemarks.PerformLayout();
            this._tabPrivateRemarks.ResumeLayout(false);
            this._tabPrivateRemarks.PerformLayout();
            this._tabDocuments.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Carries the group just shown by ShowGroup.
        /// </summary>
        public class GroupChangeEventArgs : EventArgs
        {
            /// <summary>
            /// Created by ShowGroup with the group it has just shown.
            /// </summary>
            public GroupChangeEventArgs(ModuleGroup group)
            {
                this.Group = group;
            }

            /// <summary>
            /// Set only through the constructor.
            /// </summary>
            public ModuleGroup Group { get; private set; }
        }
    }
}
