/*
 * Shows a sorted list of customer locations. Selecting one displays its details in an embedded
 * browser page served by the application's local HTTP service. The user can also set or clear a
 * global location filter held in CRM.CurrentLocation. Data flows from SetActive or RefreshView
 * into LoadData, then a background worker fetches the locations within a datalayer session.
 * RunWorkerCompleted fills the list and reselects the requested item, and SelectedIndexChanged
 * then drives ShowLocation and finally DocumentCompleted. Two pieces of state interact throughout:
 * _currentLocation (the list selection) and CRM.CurrentLocation (the active filter). ShowButtons
 * and the item locks compare their Ids.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.CustomerRelationManagement;
using EvmeVio.GUI.Controls.Actions;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.GUI.Style;
using EvmeVio.GUI.Style.Controls.ActionBar;
using EvmeVio.GUI.Style.Controls.ListBox;
using EvmeVio.GUI.Style.Controls.Toolbar;
using EvmeVio.GUI.Style.Controls;
using ColorListItem = EvmeVio.GUI.Style.Controls.ListBox.ColorListItem;
using EvmeVio.Application.Actions;
using log4net;
using Action = System.Action;

namespace EvmeVio.GUI.Controls.CRMLocations
{
	public class LocationsView : ActionForm
	{
        private static readonly ILog Logger = LogManager.GetLogger(typeof(Group.GroupView));
        
		/// <summary>
		/// InitializeComponent must run first, because CreateAddButton and Init both use the
		/// controls it creates.
		/// </summary>
		public LocationsView()
		{
			InitializeComponent();
            CreateAddButton();
			Init();
		}

        public override bool AvoidDisposing
        {
            get { return true; }
        }

        /// <summary>
        /// The location selected in the list, or null. LoadData also sets it before loading, so the
        /// completed handler can reselect that location once the list is rebuilt.
        /// </summary>
        private CRMLocation _currentLocation;
        private System.ComponentModel.IContainer components;
        private WaitAnimation _waitAnimation;
        private EvmeVioListBox _locationItems;
        private WebBrowser _browser;
        private BackgroundWorker _loadListDataWorker;
        private WaitAnimation _waitAnimationContent;
        private EvmeVioToolBar _toolbar;
        private EvmeVioToolbarButton _buttonStatistics;
        private EvmeVioToolbarButton _buttonChangeLocation;
        private EvmeVioToolBar _toolbarMain;
        private VerticalControlSpace _spacer;
        private EvmeVioActionBar _actionBar;
        private EvmeVioActionBar _groupActions;
        private EvmeVioToolbarButton _resetLocationFilter;

        /// <summary>
        /// Replaces the designer's literal texts with localized ones.
        /// </summary>
        private void Init()
        {
            _waitAnimation.Text = Localization.Common.WaitAnimation;
            _waitAnimationContent.Text = Localization.Common.WaitAnimation;
            _resetLocationFilter.Text = Localization.Application.Locations_ResetLocationFilter;
            _buttonChangeLocation.Text = Localization.Application.Locations_FilterByLocation;
            _buttonStatistics.Text = Localization.Application.Locations_ButtonStatistics;
        }
        
        /// <summary>
        /// The bar is reset before adding, so the add action appears only once.
        /// </summary>
        private void CreateAddButton()
        {
            _actionBar.Reset();
            _actionBar.AddAction(Localization.Application.ActionBar_AddNewLocation,
                GUITools.GetImage("internal::icon_location_add_white", false),
                AddNewLocation);
        }
        
        /// <summary>
        /// Reloads without a preselection, which clears _currentLocation and leaves no item
        /// selected.
        /// </summary>
        public override void RefreshView()
        {
            base.RefreshView();
            LoadData();
        }

        public override void SetActive()
        {
            base.SetActive();
            // Passing true skips rebuilding the reminder cache on activation. The active filter
            // location is then preselected in the list.
            ProcessCurrentLocationFilter(true);
            LoadData(EvmeVioApplication.Instance.CRM.CurrentLocation);
        }
        
		/// <summary>
		/// While the worker is busy, nothing reloads, but _currentLocation is still overwritten.
		/// The running load will therefore reselect the most recently requested location.
		/// </summary>
		private void LoadData(CRMLocation selected = null)
		{
            _currentLocation = selected;
            if (!_loadListDataWorker.IsBusy)
            {
                ShowButtons(false);
                _groupActions.Visible = false;
                _locationItems.Visible = false;
                _waitAnimation.Visible = true;
                _locationItems.Items.Clear();
                _loadListDataWorker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// With show true, both buttons appear. With show false, statistics stay visible only when
        /// the selected location is the active filter. StatisticsAvailable false hides statistics
        /// in every case.
        /// </summary>
        private void ShowButtons(bool show)
        {
            SuspendLayout();
            
            _buttonStatistics.Visible = _buttonChangeLocation.Visible = show;
            
            if (!show && _currentLocation != null && EvmeVioApplication.Instance.CRM.CurrentLocation != null &&
            _currentLocation.Id == EvmeVioApplication.Instance.CRM.CurrentLocation.Id)
            {
                _buttonStatistics.Visible = true;
            }

            if (!ContentConfiguration.StatisticsAvailable)
            {
                _buttonStatistics.Visible = false;
            }

            ResumeLayout();
        }

        /// <summary>
        /// Runs on the worker thread. A sessionId of -1 means no session was opened, so finally
        /// closes only a real session. Any exception is logged and yields an empty array instead.
        /// </summary>
        private void _loadListDataWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            int sessionId = -1;
            
            try
            {
                sessionId = EvmeVioApplication.Instance.Datalayer.OpenSession();
                CRMLocation[] locations = EvmeVioApplication.Instance.CRM.GetAvailableCustomerLocations(sessionId);
                e.Result = locations ?? new CRMLocation[0];
            }
            catch(Exception ex)
            {
                Logger.Error(ex);
                e.Result = new CRMLocation[0];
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
        /// Runs on the UI thread, so it can touch the controls directly.
        /// </summary>
        private void _loadListDataWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            CRMLocation[] locations = e.Result as CRMLocation[];
            
            _waitAnimation.Visible = false;
            _locationItems.Visible = true;
            
            if(locations == null) return;
            
            List<CRMLocation> locationList = new List<CRMLocation>(locations);
            
            // Ordinal comparison sorts by character code, so "Berlin" comes before "aachen" and
            // "Zug" before "Zürich".
            locationList.Sort(delegate (CRMLocation a, CRMLocation b)
            {                
                return string.Compare(a.DisplayName, b.DisplayName, StringComparison.Ordinal);
            });
            locations = locationList.ToArray();
            
            int selectionPosition = -1;
            foreach (CRMLocation cl in locations)
            {
                // A location with no colour is drawn white. Lock marks the item that matches the
                // active filter.
                ImageTextListItem lti = new ColorListItem(
                    ColorTranslator.FromHtml(cl.Color 
                                             ?? "#ffffff"), 
                    cl.DisplayName, 
                    cl)
                {
                    Lock = EvmeVioApplication.Instance.CRM.CurrentLocation 
                           != null && EvmeVioApplication.Instance.CRM.CurrentLocation.Id == cl.Id
                };
                // Add returns the item's index, which follows the sorted order and gives the
                // position to reselect.
                int pos = _locationItems.Items.Add(lti);
                if (_currentLocation != null && _currentLocation.Id == cl.Id)
                    selectionPosition = pos;
            }
            
            // Setting SelectedIndex raises SelectedIndexChanged, which shows that location.
            // Otherwise the browser is navigated with an empty id.
            if (locations.Length > 0 && selectionPosition > -1)
            {
                _locationItems.SelectedIndex = selectionPosition;
            }
            else
            {
                ShowLocation(string.Empty);
            }
        }

        private void ShowLocation(string id)
        {
            _waitAnimationContent.Visible = true;
            _locationItems.Enabled = false;
            _browser.Visible = false;
            var theString = "http://127.0.0.1:" + EvmeVioApplication.Instance.HttpService.Port;
            theString += "/getLocationData:" + id;
            _browser.Navigate(theString);
            // With an id, the browser starts at 330, leaving room for the action column at x 270.
            // Without one it starts at 270. On a 1600-wide view the widths are 1270 or 1330.
            _browser.Left = string.IsNullOrEmpty(id) ? 270 : 330;
            _browser.Width = Width - _browser.Left;
            // Buttons show only when a location is displayed and it is not already the active
            // filter.
            ShowButtons(!string.IsNullOrEmpty(id) &&
                (EvmeVioApplication.Instance.CRM.CurrentLocation == null ||
            EvmeVioApplication.Instance.CRM.CurrentLocation.Id != _currentLocation.Id));
        }

        /// <summary>
        /// The per-location actions appear only when a location is selected.
        /// </summary>
        private void _browser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            _waitAnimationContent.Visible = false;
            _browser.Visible = true;
            _locationItems.Enabled = true;
            _groupActions.Visible = _currentLocation != null;
        }

        private void _locationItems_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Hides stale buttons before deciding what to show. A negative index means the
            // selection was cleared.
            ShowButtons(false);
            
            if (_locationItems.SelectedIndex < 0)
            {
                _currentLocation = null;
                ShowLocation(string.Empty);
                return;
            }
            // Assumes every item is an ImageTextListItem carrying a CRMLocation, as
            // RunWorkerCompleted creates them.
            ImageTextListItem item = (ImageTextListItem)((EvmeVioListBox) sender).SelectedItem;
            CRMLocation cl = ((CRMLocation)item.DataObject);
            if(cl== null)
            {
                _currentLocation = null;
                ShowLocation(string.Empty);
                return;
            }
            _currentLocation = cl;
            // Rebuilds the edit and delete actions so their labels name the new selection.
            SetActionButtons();

            ShowLocation(_currentLocation.Id);
        }

		private void _browser_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            if (e.Url.OriginalString.StartsWith("action://") && e.Url.OriginalString.EndsWith("addLocation/"))
            {
                AddNewLocation();
                e.Cancel = true;
            }
        }

        /// <summary>
        /// On success, the list is reloaded with the newly created location preselected.
        /// </summary>
        private void AddNewLocation()
        {
            EvmeVioUI.Instance.RunAction("CreateNewLocation", delegate(IAction action, ActionEventArgs args)
            {
                if (args.Success)
                {
                    LoadData(((CreateLocationEventArgs)args).Location);
                }
            }, null);
        }

        private void SetActionButtons()
        {
            // Reset first so actions from the previous selection do not accumulate.
            _groupActions.Reset();
            
            if (_currentLocation == null)
                return;
            string name = $"{_currentLocation.DisplayName}";
            CreateEditLocationAction(name);
            CreateDeleteLocationAction(name);
        }
        /// <summary>
        /// Editing reuses the CreateNewLocation action with the current location passed in. The
        /// callback reads _currentLocation when it fires, not when the action was added.
        /// </summary>
        private void CreateEditLocationAction(string name)
        {
            _groupActions.AddAction(string.Format(Localization.Common.EditWithName, name),
                EvmeVioStyle.Icons.ActionEdit, delegate {
                EvmeVioUI.Instance.RunAction("CreateNewLocation", delegate(IAction action, ActionEventArgs args)
                {
                    if (args.Success)
                    {
                        LoadData(_currentLocation);
                    }
                }, _currentLocation);
            });
        }
        
        /// <summary>
        /// After a successful delete, LoadData without an argument leaves nothing selected.
        /// </summary>
        private void CreateDeleteLocationAction(string name)
        {
            _groupActions.AddAction(string.Format(Localization.Common.DeleteWithName, name),
                EvmeVioStyle.Icons.ActionDelete, delegate
            {
                EvmeVioUI.Instance.RunAction("DeleteLocation", delegate(IAction action, ActionEventArgs args)
                {
                    if (args.Success)
                    {
                        LoadData();
                    }
                }, _currentLocation);
            });
        }

        private void _buttonChangeLocation_Click(object sender, EventArgs e)
        {
            // Makes the selected location the global filter, then refreshes everything that
            // depends on it.
            EvmeVioApplication.Instance.CRM.CurrentLocation = _currentLocation;
            ProcessCurrentLocationFilter();
        }

        /// <summary>
        /// Updates the reset button, the status bar entry, the button visibility and the item
        /// locks. It rebuilds the reminder cache too, unless called with initialSet true.
        /// </summary>
        private void ProcessCurrentLocationFilter(bool initialSet = false)
        {
            _resetLocationFilter.Visible = EvmeVioApplication.Instance.CRM.CurrentLocation != null; 
            EvmeVioUI.Instance.PerformStatusInfoChange(this,
                new StateInfoEventArgs(StatusInfoType.Location,
                    EvmeVioApplication.Instance.CRM.CurrentLocation == null
                        ? null
                        : EvmeVioApplication.Instance.CRM.CurrentLocation.ToString()));
            ShowButtons(_currentLocation != null &&
                    (EvmeVioApplication.Instance.CRM.CurrentLocation == null ||
                 EvmeVioApplication.Instance.CRM.CurrentLocation.Id != _currentLocation.Id));
            // The cast relies on each DataObject being a CRMLocation.
            foreach (ImageTextListItem et in _locationItems.Items)
            {
                et.Lock = EvmeVioApplication.Instance.CRM.CurrentLocation != null
                    && EvmeVioApplication.Instance.CRM.CurrentLocation.Id == ((CRMLocation)et.DataObject).Id;
            }
            if (!initialSet)
            {
                EvmeVioApplication.Instance.Reminder.CreateReminderCache(true);
            }
        }

        private void _resetLocationFilter_Click(object sender, EventArgs e)
        {
            // Clearing the filter goes through the same refresh as setting one.
            EvmeVioApplication.Instance.CRM.CurrentLocation = null;
            ProcessCurrentLocationFilter();
        }

        private void _buttonStatistics_Click(object sender, EventArgs e)
        {
            // The button stays highlighted while the action runs. The callback clears it whether
            // or not the action succeeded.
            _buttonStatistics.IsSelected = true;

            EvmeVioUI.Instance.RunAction("CreateLocationStatistics", delegate(IAction action, ActionEventArgs args)
            {
                _buttonStatistics.IsSelected = false;
            }, _currentLocation, _buttonStatistics);

        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer components container only on an explicit dispose.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The layout is a 260-wide list with its toolbar on the left, then a spacer, a 40-wide
        /// action column at 270, and the browser and main toolbar filling the rest of a 1600x980
        /// view.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LocationsView));
            this._waitAnimation = new EvmeVio.GUI.Controls.Common.WaitAnimation();
            this._browser = new System.Windows.Forms.WebBrowser();
            this._loadListDataWorker = new System.ComponentModel.BackgroundWorker();
            this._waitAnimationContent = new EvmeVio.GUI.Controls.Common.WaitAnimation();
            this._groupActions = new EvmeVio.GUI.Style.Controls.ActionBar.EvmeVioActionBar();
            this._spacer = new EvmeVio.GUI.Style.Controls.VerticalControlSpace();
            this._toolbar = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar();
            this._actionBar = new EvmeVio.GUI.Style.Controls.ActionBar.EvmeVioActionBar();
            this._resetLocationFilter = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
            this._locationItems = new EvmeVio.GUI.Style.Controls.ListBox.EvmeVioListBox();
            this._toolbarMain = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar();
            this._buttonChangeLocation = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
            this._buttonStatistics = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
            this._toolbar.SuspendLayout();
            this._toolbarMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // _waitAnimation
            // 
            this._waitAnimation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this._waitAnimation.Bordered = false;
            this._waitAnimation.IsSmallAnimation = false;
            this._waitAnimation.Location = new System.Drawing.Point(0, 60);
            this._waitAnimation.Name = "_waitAnimation";
            this._waitAnimation.Size = new System.Drawing.Size(260, 920);
            this._waitAnimation.TabIndex = 39;
            this._waitAnimation.Text = "Bitte warten...";
            // 
            // _browser
            // 
            this._browser.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._browser.Location = new System.Drawing.Point(330, 60);
            this._browser.MinimumSize = new System.Drawing.Size(20, 20);
            this._browser.Name = "_browser";
            this._browser.Size = new System.Drawing.Size(1270, 920);
            this._browser.TabIndex = 41;
            this._browser.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this._browser_DocumentCompleted);
            this._browser.Navigating += new System.Windows.Forms.WebBrowserNavigatingEventHandler(this._browser_Navigating);
            // 
            // _loadListDataWorker
            // 
            this._loadListDataWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this._loadListDataWorker_DoWork);
            this._loadListDataWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this._loadListDataWorker_RunWorkerCompleted);
            // 
            // _waitAnimationContent
            // 
            this._waitAnimationContent.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._waitAnimationContent.Bordered = false;
            this._waitAnimationContent.IsSmallAnimation = false;
            this._waitAnimationContent.Location = new System.Drawing.Point(330, 80);
            this._waitAnimationContent.Name = "_waitAnimationContent";
            this._waitAnimationContent.Size = new System.Drawing.Size(1270, 900);
            this._waitAnimationContent.TabIndex = 42;
            this._waitAnimationContent.Text = "Bitte warten...";
            this._waitAnimationContent.Visible = false;
            // 
            // _groupActions
            // 
            this._groupActions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this._groupActions.Location = new System.Drawing.Point(270, 120);
            this._groupActions.Name = "_groupActions";
            this._groupActions.Size = new System.Drawing.Size(40, 860);
            this._groupActions.TabIndex = 52;
            // 
            // _spacer
            // 
            this._spacer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this._spacer.Location = new System.Drawing.Point(260, 0);
            this._spacer.Name = "_spacer";
            this._spacer.Size = new System.Drawing.Size(10, 980);
            this._spacer.SpacerMode = EvmeVio.GUI.Style.Controls.SpacerMode.Both;
            this._spacer.TabIndex = 49;
            this._spacer.Text = "_spacer";
            // 
            // _toolbar
            // 
            this._toolbar.Controls.Add(this._actionBar);
            this._toolbar.Controls.Add(this._resetLocationFilter);
            this._toolbar.DrawBottomLine = true;
            this._toolbar.Location = new System.Drawing.Point(0, 0);
            this._toolbar.Name = "_toolbar";
            this._toolbar.Size = new System.Drawing.Size(260, 60);
            this._toolbar.TabIndex = 38;
            // 
            // _actionBar
            // 
            this._actionBar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._actionBar.Location = new System.Drawing.Point(220, 0);
            this._actionBar.Name = "_actionBar";
            this._actionBar.Size = new System.Drawing.Size(40, 39);
            this._actionBar.TabIndex = 49;
            // 
            // _resetLocationFilter
            // 
            this._resetLocationFilter.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.NotHighlightable;
            this._resetLocationFilter.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._resetLocationFilter.Image = ((System.Drawing.Image)(resources.GetObject("_resetLocationFilter.Image")));
            this._resetLocationFilter.ImageId = "icon_resetlocationfilter";
            this._resetLocationFilter.IsSelected = false;
            this._resetLocationFilter.Location = new System.Drawing.Point(10, 0);
            this._resetLocationFilter.Name = "_resetLocationFilter";
            this._resetLocationFilter.Size = new System.Drawing.Size(200, 40);
            this._resetLocationFilter.TabIndex = 48;
            this._resetLocationFilter.Text = "Standortfilter zurücksetzen";
            this._resetLocationFilter.UseVisualStyleBackColor = true;
            this._resetLocationFilter.Visible = false;
            this._resetLocationFilter.Click += new System.EventHandler(this._resetLocationFilter_Click);
            // 
            // _locationItems
            // 
            this._locationItems.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this._locationItems.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._locationItems.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this._locationItems.FormattingEnabled = true;
            this._locationItems.IntegralHeight = false;
            this._locationItems.ItemHeight = 40;
            this._locationItems.Location = new System.Drawing.Point(0, 60);
            this._locationItems.Name = "_locationItems";
            this._locationItems.Size = new System.Drawing.Size(260, 920);
            this._locationItems.TabIndex = 40;
            this._locationItems.SelectedIndexChanged += new System.EventHandler(this._locationItems_SelectedIndexChanged);
            // 
            // _toolbarMain
            // 
            this._toolbarMain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._toolbarMain.Controls.Add(this._buttonChangeLocation);
            this._toolbarMain.Controls.Add(this._buttonStatistics);
            this._toolbarMain.DrawBottomLine = false;
            this._toolbarMain.Location = new System.Drawing.Point(270, 0);
            this._toolbarMain.Name = "_toolbarMain";
            this._toolbarMain.Size = new System.Drawing.Size(1330, 70);
            this._toolbarMain.TabIndex = 43;
            // 
            // _buttonChangeLocation
            // 
            this._buttonChangeLocation.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.NotHighlightable;
            this._buttonChangeLocation.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._buttonChangeLocation.Image = ((System.Drawing.Image)(resources.GetObject("_buttonChangeLocation.Image")));
            this._buttonChangeLocation.ImageId = "icon_setlocationfilter";
            this._buttonChangeLocation.IsSelected = false;
            this._buttonChangeLocation.Location = new System.Drawing.Point(70, 0);
            this._buttonChangeLocation.Name = "_buttonChangeLocation";
            this._buttonChangeLocation.Size = new System.Drawing.Size(170, 40);
            this._buttonChangeLocation.TabIndex = 47;
            this._buttonChangeLocation.Text = "Standortfilter setzen";
            this._buttonChangeLocation.UseVisualStyleBackColor = true;
            this._buttonChangeLocation.Visible = false;
            this._buttonChangeLocation.Click += new System.EventHandler(this._buttonChangeLocation_Click);
            // 
            // _buttonStatistics
            // 
            this._buttonStatistics.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.NotHighlightable;
            this._buttonStatistics.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._buttonStatistics.Image = ((System.Drawing.Image)(resources.GetObject("_buttonStatistics.Image")));
            this._buttonStatistics.ImageId = "icon_statistics";
            this._buttonStatistics.IsSelected = false;
            this._buttonStatistics.Location = new System.Drawing.Point(250, 0);
            this._buttonStatistics.Name = "_buttonStatistics";
            this._buttonStatistics.Size = new System.Drawing.Size(120, 40);
            this._buttonStatistics.TabIndex = 46;
            this._buttonStatistics.Text = "Auswertung";
            this._buttonStatistics.UseVisualStyleBackColor = true;
            this._buttonStatistics.Visible = false;
            this._buttonStatistics.Click += new System.EventHandler(this._buttonStatistics_Click);
            // 
            // LocationsView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this._waitAnimationContent);
            this.Controls.Add(this._groupActions);
            this.Controls.Add(this._spacer);
            this.Controls.Add(this._browser);
            this.Controls.Add(this._waitAnimation);
            this.Controls.Add(this._toolbar);
            this.Controls.Add(this._locationItems);
            this.Controls.Add(this._toolbarMain);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "LocationsView";
            this.Size = new System.Drawing.Size(1600, 980);
            this._toolbar.ResumeLayout(false);
            this._toolbarMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
