/*
 * Shows the customer profiles in a list and the selected profile's page in an embedded browser,
 * with actions to add, edit and delete profiles. OnLoad and every save run FillProfileList, which
 * clears the list and loads categories on a background worker. The completion handler refills the
 * list with unlocked profiles, reselects the remembered profile by CategoryId, and navigates the
 * browser. Add, edit and delete all end in UpdateProfile, which writes the whole list back to the
 * CRM and then reloads it. Saves are skipped while a load is running.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Configuration;
using EvmeVio.Application.CustomerRelationManagement;
using EvmeVio.Application.Globalization;
using EvmeVio.Application.Tools;
using EvmeVio.GUI.Controls.Actions;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.GUI.Style;
using EvmeVio.GUI.Style.Controls;
using EvmeVio.GUI.Style.Controls.ActionBar;
using EvmeVio.GUI.Style.Controls.ListBox;
using EvmeVio.GUI.Style.Controls.Toolbar;

namespace EvmeVio.GUI.Controls.Customer
{
    public class CustomerProfileView : ActionForm
    {
        private IContainer components;
        private EvmeVioActionBar _groupActions;
        private EvmeVioToolBar _toolbarMain;
        private WaitAnimation _waitAnimationList;
        private EvmeVioActionBar _actionBar;
        private VerticalControlSpace _spacer;
        private EvmeVioToolBar _toolbar;
        private EvmeVioListBox _listBoxProfiles;
        /// <summary>
        /// The remembered selection, kept across reloads and matched again by CategoryId; null
        /// means nothing is selected.
        /// </summary>
        private CustomerCategory _selectedProfile;
        private WaitAnimation _waitAnimationContent;
        private WebBrowser _browser;
        private BackgroundWorker _loadProfilesWorker;

        public CustomerProfileView()
        {
            InitializeComponent();
            CreateAddButton();

            // Both animations start hidden; FillProfileList shows the list one during each load
            // and ShowProfile shows the content one.
            _waitAnimationList.Visible = false;
            _waitAnimationContent.Visible = false;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            FillProfileList();
        }

        private void CreateAddButton()
        {
            _actionBar.Reset();
            _actionBar.AddAction(EvmeVio.Localization.Application.ActionBar_AddNewProfile, GUITools.GetImage(@"internal::icon_add_20_white", false), AddNewProfile);
        }

        /// <summary>
        /// A new profile gets a fresh id and a placeholder name. It is only added and saved if the
        /// editor dialog returns OK.
        /// </summary>
        private void AddNewProfile()
        {
            // Returns while a load is running, because the list is being cleared and refilled.
            if (_loadProfilesWorker.IsBusy) return;
            var profile = new CustomerCategory()
            {
                Locked = false,
                CategoryId = ApplicationHelperTools.CreateId(),
                DisplayName =
                    GlobalizationManager.Instance.GetString("controls", DictionaryType.UI,
                        "customerProfileSelectionForm.notNamed")
                };

            var editor = new CustomerProfileEditor();
            editor.SetProfileData(profile);
            if (EvmeVioUI.Instance.ShowDialog(editor, GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "customerProfileSelectionForm.createProfile"), 640, 500, true, true) == DialogResult.OK)
            {
                profile = editor.GetProfileData();
                this.AddNewProfileToList(profile);
                // This runs before the reload started by AddNewProfileToList finishes, because the
                // completion handler is queued to this UI thread. The reloaded list therefore
                // selects the new profile.
                _selectedProfile = profile;
            }
        }

        private void AddNewProfileToList(CustomerCategory profile)
        {
            _listBoxProfiles.Items.Add(new TextListItem(profile.DisplayName, profile));
            UpdateProfile();
        }

        /// <summary>
        /// Persists all list entries as the complete category set, then reloads. Locked categories
        /// never reach the list, so they are not in the set passed here.
        /// </summary>
        private void UpdateProfile()
        {
            // The guard stops RunWorkerAsync in FillProfileList from being called on a busy
            // worker, which throws InvalidOperationException.
            if (_loadProfilesWorker.IsBusy) return;
            var all = new TextListItem[_listBoxProfiles.Items.Count];
            _listBoxProfiles.Items.CopyTo(all, 0);

            EvmeVioApplication.Instance.CRM.UpdateCategories(all.Select(i => (CustomerCategory)i.DataObject).ToArray());
           
            FillProfileList();
        }

        private void FillProfileList()
        {
            _waitAnimationList.Visible = true;
            _listBoxProfiles.Items.Clear();
            _loadProfilesWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Runs on a worker thread and only reads from the CRM; all list changes wait for the
        /// completion handler on the UI thread.
        /// </summary>
        private void LoadProfilesWorkerDoWork(object sender, DoWorkEventArgs e)
        {
            var categories = new List<CustomerCategory>(EvmeVioApplication.Instance.CRM.GetAvailableCustomerCategories());
            e.Result = categories;
        }

        private void LoadProfilesWorkerRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            var profiles = (List<CustomerCategory>)e.Result;
            // Stays -1 when the remembered profile is missing or locked, so the list ends with no
            // selection.
            int selectedIndex = -1;
            int counter = 0;
            foreach (var profile in profiles)
            {
                if (!profile.Locked)
                {
                    if (_selectedProfile != null && profile.CategoryId == _selectedProfile.CategoryId)
                    {
                        selectedIndex = counter;
                    }
                    _listBoxProfiles.Items.Add(new TextListItem(profile.DisplayName, profile));
                    // Counts only the unlocked profiles that were added, so the index matches the
                    // list position. For example, with A unlocked, B locked and C unlocked, a
                    // selected C gets index 1.
                    counter++;
                }
            }

            _listBoxProfiles.SelectedIndex = selectedIndex;
            _waitAnimationList.Visible = false;

            // Called even when nothing is selected: setting SelectedIndex to -1 gives a null
            // SelectedItem, and the change handler then returns without showing anything.
            ShowProfile();
        }

        private void ListBoxProfilesSelectedIndexChanged(object sender, EventArgs e)
        {
            // This check also filters out the null item that comes with SelectedIndex -1.
            if (!(_listBoxProfiles.SelectedItem is TextListItem)) return;

            _selectedProfile = (CustomerCategory)((_listBoxProfiles.SelectedItem as TextListItem)).DataObject;
            ShowProfile();
            SetActionButtons();
        }

        private void ShowProfile()
        {
            _waitAnimationContent.Visible = true;
            _browser.Visible = false;

            var categoryId = _selectedProfile != null ? _selectedProfile.CategoryId : string.Empty;
            var url = "http://127.0.0.1:" + EvmeVioApplication.Instance.HttpService.Port;
            url += "/getCustomerProfileData:" + categoryId;
            _browser.Navigate(url);

            // With a selection, the browser starts at 330 to leave room for the 40-pixel action
            // column at 270. Without one, it covers that column. The width then fills the rest of
            // the form.
            _browser.Left = string.IsNullOrEmpty(categoryId)
                                ? 270
                                : 330;
            _browser.Width = Width - _browser.Left;
        }

        /// <summary>
        /// The actions are rebuilt on every selection change, so their labels carry the current
        /// display name.
        /// </summary>
        private void SetActionButtons()
        {
            _groupActions.Reset();
            if (_selectedProfile == null) return;
            var name = string.Format("{0}", _selectedProfile.DisplayName);
            this.CreateEditAction(name);
            this.CreateDeleteAction(name);
        }

        private void CreateEditAction(string name)
        {
            // The delegate reads _selectedProfile when clicked, not when created. The name shown
            // in the label stays the one passed in.
            this._groupActions.AddAction(string.Format(EvmeVio.Localization.Common.EditWithName, name), EvmeVioStyle.Icons.ActionEdit,
                                         delegate
                                             {
                                                 var editor = new CustomerProfileEditor();
                                                 editor.SetProfileData(_selectedProfile);
                                                 if (EvmeVioUI.Instance.ShowDialog(editor, GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "customerProfileSelectionForm.editProfile"), 640, 500, true, true) == DialogResult.OK)
                                                 {
                                                     _selectedProfile = editor.GetProfileData();
                                                     UpdateProfile();
                                                 }
                                             });
        }

        private void CreateDeleteAction(string name)
        {
            this._groupActions.AddAction(string.Format(EvmeVio.Localization.Common.DeleteWithName, name), EvmeVioStyle.Icons.ActionDelete,
                                         delegate
                                             {
                                                 if (EvmeVioUI.Instance.ShowQuestion(this, GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "customerProfileSelectionForm.reallyDeleteProfileQuestion")) == DialogResult.Yes)
                                                 {
                                                     this.RemoveSelected();
                                                 }
                                             });
        }

        /// <summary>
        /// The selection is cleared before saving, so the reload selects nothing and the action
        /// column is left empty.
        /// </summary>
        private void RemoveSelected()
        {
            var item = (TextListItem)_listBoxProfiles.SelectedItem;
            _listBoxProfiles.Items.Remove(item);
            _selectedProfile = null;
            SetActionButtons();
            UpdateProfile();
        }

        /// <summary>
        /// Swaps the wait animation back for the browser once the page has loaded.
        /// </summary>
        private void BrowserDocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            _waitAnimationContent.Visible = false;
            _browser.Visible = true;
        }

        private void BrowserNavigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            if (e.Url.OriginalString.StartsWith("action://") && e.Url.OriginalString.EndsWith("addProfile/"))
            {
                AddNewProfile();
                e.Cancel = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Sets up the fixed 1000x800 layout: a 260-wide list column on the left, a spacer, then
        /// the action column at x 270 and the browser area. It also connects the list, browser and
        /// worker events.
        /// </summary>
        private void InitializeComponent()
        {
            this._groupActions = new EvmeVio.GUI.Style.Controls.ActionBar.EvmeVioActionBar();
            this._toolbarMain = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar();
            this._waitAnimationList = new EvmeVio.GUI.Controls.Common.WaitAnimation();
            this._actionBar = new EvmeVio.GUI.Style.Controls.ActionBar.EvmeVioActionBar();
            this._spacer = new EvmeVio.GUI.Style.Controls.VerticalControlSpace();
            this._toolbar = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar();
            this._listBoxProfiles = new EvmeVio.GUI.Style.Controls.ListBox.EvmeVioListBox();
            this._waitAnimationContent = new EvmeVio.GUI.Controls.Common.WaitAnimation();
            this._browser = new System.Windows.Forms.WebBrowser();
            this._loadProfilesWorker = new System.ComponentModel.BackgroundWorker();
            this._toolbar.SuspendLayout();
            this.SuspendLayout();
            // 
            // _groupActions
            // 
            this._groupActions.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left)));
            this._groupActions.Location = new System.Drawing.Point(270, 130);
            this._groupActions.Name = "_groupActions";
            this._groupActions.Size = new System.Drawing.Size(40, 600);
            this._groupActions.TabIndex = 60;
            // 
            // _toolbarMain
            // 
            this._toolbarMain.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this._toolbarMain.DrawBottomLine = false;
            this._toolbarMain.Location = new System.Drawing.Point(270, 0);
            this._toolbarMain.Name = "_toolbarMain";
            this._toolbarMain.Size = new System.Drawing.Size(730, 70);
            this._toolbarMain.TabIndex = 59;
            // 
            // _waitAnimationList
            // 
            this._waitAnimationList.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left)));
            this._waitAnimationList.Bordered = false;
            this._waitAnimationList.IsSmallAnimation = false;
            this._waitAnimationList.Location = new System.Drawing.Point(10, 70);
            this._waitAnimationList.Name = "_waitAnimationList";
            this._waitAnimationList.Size = new System.Drawing.Size(240, 720);
            this._waitAnimationList.TabIndex = 58;
            this._waitAnimationList.Text = "Bitte warten...";
            // 
            // _actionBar
            // 
            this._actionBar.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this._actionBar.Location = new System.Drawing.Point(220, 0);
            this._actionBar.Name = "_actionBar";
            this._actionBar.Size = new System.Drawing.Size(40, 39);
            this._actionBar.TabIndex = 49;
            // 
            // _spacer
            // 
            this._spacer.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left)));
            this._spacer.Location = new System.Drawing.Point(260, 0);
            this._spacer.Name = "_spacer";
            this._spacer.Size = new System.Drawing.Size(10, 800);
            this._spacer.SpacerMode = EvmeVio.GUI.Style.Controls.SpacerMode.Both;
            this._spacer.TabIndex = 57;
            this._spacer.Text = "_spacer";
            // 
            // _toolbar
            // 
            this._toolbar.Controls.Add(this._actionBar);
            this._toolbar.DrawBottomLine = true;
            this._toolbar.Location = new System.Drawing.Point(0, 0);
            this._toolbar.Name = "_toolbar";
            this._toolbar.Size = new System.Drawing.Size(260, 60);
            this._toolbar.TabIndex = 56;
            // 
            // _listBoxProfiles
            // 
            this._listBoxProfiles.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left)));
            this._listBoxProfiles.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._listBoxProfiles.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this._listBoxProfiles.FormattingEnabled = true;
            this._listBoxProfiles.IntegralHeight = false;
            this._listBoxProfiles.ItemHeight = 40;
            this._listBoxProfiles.Location = new System.Drawing.Point(0, 60);
            this._listBoxProfiles.Name = "_listBoxProfiles";
            this._listBoxProfiles.Size = new System.Drawing.Size(260, 738);
            this._listBoxProfiles.TabIndex = 55;
            this._listBoxProfiles.SelectedIndexChanged += new System.EventHandler(this.ListBoxProfilesSelectedIndexChanged);
            // 
            // _waitAnimationContent
            // 
            this._waitAnimationContent.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this._waitAnimationContent.Bordered = false;
            this._waitAnimationContent.IsSmallAnimation = false;
            this._waitAnimationContent.Location = new System.Drawing.Point(350, 80);
            this._waitAnimationContent.Name = "_waitAnimationContent";
            this._waitAnimationContent.Size = new System.Drawing.Size(620, 700);
            this._waitAnimationContent.TabIndex = 62;
            this._waitAnimationContent.Text = "Bitte warten...";
            this._waitAnimationContent.Visible = false;
            // 
            // _browser
            // 
            this._browser.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this._browser.Location = new System.Drawing.Point(330, 60);
            this._browser.MinimumSize = new System.Drawing.Size(20, 20);
            this._browser.Name = "_browser";
            this._browser.Size = new System.Drawing.Size(670, 740);
            this._browser.TabIndex = 61;
            this._browser.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.BrowserDocumentCompleted);
            this._browser.Navigating += new System.Windows.Forms.WebBrowserNavigatingEventHandler(this.BrowserNavigating);
            // 
            // _loadProfilesWorker
            // 
            this._loadProfilesWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.LoadProfilesWorkerDoWork);
            this._loadProfilesWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.LoadProfilesWorkerRunWorkerCompleted);
            // 
            // CustomerProfileView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this._waitAnimationContent);
            this.Controls.Add(this._browser);
            this.Controls.Add(this._groupActions);
            this.Controls.Add(this._toolbarMain);
            this.Controls.Add(this._waitAnimationList);
            this.Controls.Add(this._spacer);
            this.Controls.Add(this._toolbar);
            this.Controls.Add(this._listBoxProfiles);
            this.Name = "CustomerProfileView";
            this.Size = new System.Drawing.Size(1000, 800);
            this._toolbar.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
