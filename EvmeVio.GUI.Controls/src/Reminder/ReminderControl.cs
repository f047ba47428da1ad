using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Extensions;
using EvmeVio.Application.Reminder;
using EvmeVio.GUI.Controls.Actions;
using EvmeVio.GUI.Style;
using EvmeVio.GUI.Style.Controls;
using EvmeVio.GUI.Style.Controls.ActionBar;
using EvmeVio.GUI.Style.Controls.ListBox;
using EvmeVio.GUI.Style.Controls.Toolbar;

namespace EvmeVio.GUI.Controls.Reminder
{
    using Application = EvmeVio.Localization.Application;
    using Common = EvmeVio.Localization.Common;

    public class ReminderControl : ActionForm
    {
        /// <summary>
        /// Items grouped by GetDisplayType; rebuilt on every RefreshTasks. Only keys 2, 1 and 0
        /// have buttons, so items of any other display type are grouped but never shown.
        /// </summary>
        private readonly Dictionary<int, List<IJournaledReminderItem>> _tasks;
        /// <summary>
        /// Reminder item id of the current list selection, used to reselect the same item after the
        /// list is rebuilt; null when nothing is selected.
        /// </summary>
        private string _currentSelectedItem;
        /// <summary>
        /// Level last filled in by ShowItemLevel, or -1 for none; RefreshTasks keeps this level
        /// while it still has items.
        /// </summary>
        private int _currentSelectedTab = -1;

        /// <summary>
        /// Counts timer ticks. While the builder runs, the modulus is 1, so every tick refreshes
        /// and resets it, leaving it at 1 after the increment.
        /// </summary>
        private int _taskRefreshCounts;

        public ReminderControl()
        {
            // Created before InitializeComponent and Init so the grouping exists before any
            // refresh can run.
            _tasks = new Dictionary<int, List<IJournaledReminderItem>>();

            InitializeComponent();

            // The print action opens a print preview of whatever page the browser currently holds.
            _actionBar.AddAction(Application.ReminderControl_PrintTasks,
                GUITools.GetImage("internal::icon_print_20_white", false), (() => { _browser.ShowPrintPreviewDialog(); }));

            Init();
        }

        /// <summary>
        /// Replaces the designer's fixed button and wait texts with localized strings; RefreshTasks
        /// later sets them again with a leading space.
        /// </summary>
        private void Init()
        {
            _rbLevel2.Text = Application.Appointment_StateOverdue;
            _rbLevel1.Text = Application.Appointment_StateToday;
            _rbLevel0.Text = Application.Appointment_StatePending;

            _waitAnimation.Text = Common.WaitAnimation;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Without an application instance, nothing is loaded and the timer never starts.
            if (EvmeVioApplication.Instance == null)
                return;

            // The list stays disabled until a timer tick or refresh sees that the cache builder is
            // idle.
            _itemList.Enabled = false;

            RefreshTasks();
            // Timer interval is 10000 ms, so after this first immediate refresh the next one comes
            // about 10 seconds later.
            _refreshTimer.Start();
        }

        public override void SetActive()
        {
            // Paired with the removal in CleanUp; calling SetActive twice without CleanUp would
            // subscribe twice and refresh twice per event.
            EvmeVioApplication.Instance.Reminder.ReminderCacheChanged += ReminderOnReminderCacheChanged;

            base.SetActive();
        }

        private void ReminderOnReminderCacheChanged(object sender, EventArgs eventArgs)
        {
            // InvokeSafe cannot be used here: RefreshTasks calls it again, and a nested call
            // waits for a worker that is still busy with the outer one.
            if (InvokeRequired)
            {
                // Invoke blocks until the UI thread has run this handler again; that second call
                // takes the direct path below.
                Invoke(new EventHandler(ReminderOnReminderCacheChanged), sender, eventArgs);
                return;
            }
            RefreshTasks();
        }

        public override void CleanUp()
        {
            // Resetting the remembered item and level lets the next refresh pick the tab by counts
            // alone.
            _currentSelectedItem = null;
            _currentSelectedTab = -1;

            EvmeVioApplication.Instance.Reminder.ReminderCacheChanged -= ReminderOnReminderCacheChanged;
            base.CleanUp();
        }

        /// <summary>
        /// The cache-changed event marshals its call onto the UI thread before calling this; data
        /// is grouped here and all control access goes through InvokeSafe.
        /// </summary>
        private void RefreshTasks()
        {
            var reminderCacheItems = EvmeVioApplication.Instance.Reminder.GetCachedReminderItems();

            // The lists are rebuilt from scratch, so items removed from the cache disappear and no
            // item is counted twice.
            _tasks.Clear();

            foreach (var cacheItem in reminderCacheItems)
            {
                var displayType = cacheItem.GetDisplayType();

                if (!_tasks.ContainsKey(displayType))
                    _tasks.Add(displayType, new List<IJournaledReminderItem>());

                _tasks[displayType].Add(cacheItem);
            }

            // Level 2 is overdue (red), 1 is today (yellow), 0 is pending (green), matching the
            // button texts set in Init. A level is enabled only when it has at least one item.
            var redEnabled = _tasks.ContainsKey(2) && _tasks[2].Count > 0;
            var yellowEnabled = _tasks.ContainsKey(1) && _tasks[1].Count > 0;
            var greenEnabled = _tasks.ContainsKey(0) && _tasks[0].Count > 0;

            // Count icons are drawn outside the marshaled block; with 3 overdue items the red icon
            // shows 3, and with none it shows 0.
            var redImage = EvmeVioRenderer.CreateCounterIcon(EvmeVioStyle.Red, redEnabled ? _tasks[2].Count : 0);
            var yellowImage = EvmeVioRenderer.CreateCounterIcon(EvmeVioStyle.Yellow,
                yellowEnabled ? _tasks[1].Count : 0);
            var greenImage = EvmeVioRenderer.CreateCounterIcon(EvmeVioStyle.Green,
                greenEnabled ? _tasks[0].Count : 0);

            this.InvokeSafe(() =>
            {
                _progress.DrawProgress = ReminderItemsBuilder.CacheBuildingInProgress;
                _progress.Percent = EvmeVioApplication.Instance.Reminder.CurrentBuilderProgress == null
                    ? 0
                    : EvmeVioApplication.Instance.Reminder.CurrentBuilderProgress.Percent;
                _waitAnimation.Visible = ReminderItemsBuilder.CacheBuildingInProgress;
                // One assignment both shows the browser and enables the list, only while no cache
                // build is running.
                _browser.Visible = _itemList.Enabled = !ReminderItemsBuilder.CacheBuildingInProgress;
                _waitAnimation.Visible = ReminderItemsBuilder.CacheBuildingInProgress;

                _rbLevel2.Enabled = redEnabled;
                // The leading space separates the text from the count icon set next.
                _rbLevel2.Text = " " + Application.Appointment_StateOverdue;
                _rbLevel2.Image = redImage;
                _rbLevel1.Enabled = yellowEnabled;
                _rbLevel1.Text = " " + Application.Appointment_StateToday;
                _rbLevel1.Image = yellowImage;
                _rbLevel0.Enabled = greenEnabled;
                _rbLevel0.Text = " " + Application.Appointment_StatePending;
                _rbLevel0.Image = greenImage;

                // A return here leaves only the lambda; the previously shown level is kept if it
                // still has items, and the radio buttons are left as they are.
                if (_currentSelectedTab != -1)
                {
                    if ((_currentSelectedTab == 2) && redEnabled) { ShowItemLevel(2); return; }
                    else if ((_currentSelectedTab == 1) && yellowEnabled) { ShowItemLevel(1); return; }
                    else if ((_currentSelectedTab == 0) && greenEnabled) { ShowItemLevel(0); return; }
                }

                // When the "today" tab was checked and upcoming items exist, the upcoming tab is
                // checked first; the lines below can still override it.
                if ((greenEnabled && (!_rbLevel2.Checked) && _rbLevel1.Checked)) _rbLevel0.Checked = true;
                // Overdue takes priority whenever it has items; otherwise today is checked when it
                // has items and overdue is not checked.
                if (redEnabled) _rbLevel2.Checked = true;
                if ((yellowEnabled && (!_rbLevel2.Checked))) _rbLevel1.Checked = true;

                // If neither overdue nor today is checked, level 0 is chosen even when empty.
                // ShowItemLevel then returns at once and keeps the old list.
                var level = _rbLevel2.Checked ? 2 : (_rbLevel1.Checked ? 1 : 0);
                // Called explicitly so the list matches the chosen level even when no
                // CheckedChanged handler runs.
                ShowItemLevel(level);
            });
        }

        private void ShowItemLevel(int selectedLevel)
        {
            List<IJournaledReminderItem> reminderCacheItemsInLevel = _tasks.ContainsKey(selectedLevel)
                ? _tasks[selectedLevel]
                : new List<IJournaledReminderItem>();

            // An empty or missing level leaves the list and _currentSelectedTab unchanged.
            if (reminderCacheItemsInLevel.Count == 0) return;

            // The helper orders the items before they are added, so the list shows them in its
            // order.
            ReminderItemHelper.SortReminderItemsList(reminderCacheItemsInLevel);

            _itemList.Items.Clear();

            var selectedItemIndex = -1;
            foreach (var cacheItem in reminderCacheItemsInLevel)
            {
                // Each row image is 50 by 50; the date is drawn into a 49 by 40 rectangle at y 5,
                // leaving 5 pixels above and below.
                var itemImage = new Bitmap(50, 50);
                using (var g = Graphics.FromImage(itemImage))
                {
                    g.Clear(EvmeVioStyle.Background);
                    var drawRectangle = new Rectangle(0, 5, itemImage.Width - 1, itemImage.Height - 10);
                    EvmeVioRenderer.RenderReminderDate(g, drawRectangle, cacheItem, false, true);
                    // Pixels still in the background color become transparent, so only the drawn
                    // date shows on the list's own background.
                    itemImage.MakeTransparent(EvmeVioStyle.Background);
                }

                var item = new ImageTextListItem(itemImage, ReminderItemHelper.GetItemDisplayName(cacheItem),
                    $"{cacheItem.Customer.GivenName} {cacheItem.Customer.Name}", cacheItem)
                {
                    RoundImage = false
                };

                var newIndex = _itemList.Items.Add(item);

                // Matches by reminder item id, so the previous selection survives a rebuild only
                // if that item is still in this level.
                if ((_currentSelectedItem != null) && (cacheItem.ReminderItemId == _currentSelectedItem))
                {
                    selectedItemIndex = newIndex;
                }
            }

            if (selectedItemIndex != -1)
            {
                // Setting the index runs _itemList_SelectedIndexChanged, which reloads the browser
                // page for that item.
                _itemList.SelectedIndex = selectedItemIndex;
            }

            // Recorded only when the level had items, after the list was filled.
            _currentSelectedTab = selectedLevel;
        }

        private void _refreshTimer_Tick(object sender, EventArgs e)
        {
            // While the cache builds, every tick refreshes; the divisor of 10 applies only to a
            // tick that sees no build running.
            if ((_taskRefreshCounts % (ReminderItemsBuilder.CacheBuildingInProgress ? 1 : 10)) == 0)
            {
                RefreshTasks();
                _taskRefreshCounts = 0;
            }

            _taskRefreshCounts++;

            // The first tick that sees no build running stops the timer for good and enables the
            // list; later updates come only from the cache-changed event.
            if (!ReminderItemsBuilder.CacheBuildingInProgress)
            {
                _refreshTimer.Stop();
                _itemList.Enabled = true;
            }
        }

        private void _rbLevel2_CheckedChanged(object sender, EventArgs e)
        {
            // The handler also runs when a button is unchecked, so work is done only for the newly
            // checked one.
            if (_rbLevel2.Checked)
            {
                _labelLevel.BackColor = EvmeVioStyle.Red;
                _labelLevel.Text = _rbLevel2.Text;
                ShowItemLevel(2);
            }
        }

        private void _rbLevel1_CheckedChanged(object sender, EventArgs e)
        {
            if (_rbLevel1.Checked)
            {
                _labelLevel.BackColor = EvmeVioStyle.Yellow;
                _labelLevel.Text = _rbLevel1.Text;
                ShowItemLevel(1);
            }
        }

        private void _rbLevel0_CheckedChanged(object sender, EventArgs e)
        {
            if (_rbLevel0.Checked)
            {
                _labelLevel.BackColor = EvmeVioStyle.Green;
                _labelLevel.Text = _rbLevel0.Text;
                ShowItemLevel(0);
            }
        }

        private void _itemList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_itemList.SelectedIndex > -1)
            {
                // Every row is an ImageTextListItem whose data object is the reminder item, as
                // built in ShowItemLevel.
                var reminderItem = (IJournaledReminderItem) ((ImageTextListItem) _itemList.Items[_itemList.SelectedIndex]).DataObject;
                ShowCustomerRminderItems(reminderItem.Customer.Internal.InternalId, reminderItem.ReminderItemId);

                _currentSelectedItem = reminderItem.ReminderItemId;

                // The action bar, which holds the print action, is shown only while a row is
                // selected.
                _actionBar.Visible = true;
            }
            else
            {
                _currentSelectedItem = null;
                _actionBar.Visible = false;
            }
        }

        private void ShowCustomerRminderItems(string customerId, string selectedItemId)
        {
            if (InvokeRequired)
            {
                // Re-runs this method on the UI thread, because the browser may only be used
                // there.
                Invoke(new Action<string, string>(ShowCustomerRminderItems), customerId, selectedItemId);
                return;
            }

            var uri = "http://127.0.0.1:" + EvmeVioApplication.Instance.HttpService.Port;
            uri += "/getReminderItems:" + customerId + "," + selectedItemId;

            _browser.Navigate(uri);
        }

        private void _browser_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            var uri = e.Url.AbsoluteUri;

            // The two scheme checks are independent; any other URL loads normally because Cancel
            // stays false.
            if (uri.StartsWith("action://"))
            {
                ResolveSelectedReminderItem(e);
                e.Cancel = true;
            }

            if (uri.StartsWith("select://"))
            {
                SelectReminderItem(e);
                e.Cancel = true;
            }
        }

        private void SelectReminderItem(WebBrowserNavigatingEventArgs e)
        {
            var id = e.Url.Segments[1];
            var type = e.Url.Host;

            var toSelect = EvmeVioApplication.Instance.Reminder.GetItemById(type, id);

            if (toSelect == null) return;

            // Fills the list with the item's level without changing the checked button, so the id
            // search below runs over that level.
            ShowItemLevel(toSelect.GetDisplayType());

            foreach (ImageTextListItem item in _itemList.Items)
            {
                var reminderDataType = ((IJournaledReminderItem) item.DataObject);

                if (id == reminderDataType.ReminderItemId)
                {
                    // Selecting the row runs the selection handler, which loads that item's page.
                    _itemList.SelectedItem = item;
                    return;
                }
            }
        }

        private void ResolveSelectedReminderItem(WebBrowserNavigatingEventArgs e)
        {
            var pos = PointToClient(Cursor.Position);

            // A 1 by 1 control placed at the cursor's client position is passed to Resolve.
            var ctrl = new Control("", pos.X, pos.Y, 1, 1);
            Controls.Add(ctrl);

            var type = e.Url.Host;
            var id = e.Url.Segments[1];

            var item = EvmeVioApplication.Instance.Reminder.GetItemById(type, id);

            if (item != null)
            {
                item.Resolve(ctrl, (reminderItem, resolved) =>
                {
                    // The anchor control is removed only on success; otherwise it stays in
                    // Controls.
                    if (!resolved) return;

                    // After a successful resolve, the item's level is listed again and the page is
                    // reloaded completely, not from the browser cache.
                    ShowItemLevel(item.GetDisplayType());

                    Controls.Remove(ctrl);
                    ctrl.Dispose();

                    _browser.Refresh(WebBrowserRefreshOption.Completely);
                });
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the components container, which owns the timer and the radio buttons
            // created with it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._itemList = new EvmeVio.GUI.Style.Controls.ListBox.EvmeVioListBox();
            this._spacer1 = new EvmeVio.GUI.Style.Controls.VerticalControlSpace();
            this._toolbar = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar();
            this._labelLevel = new System.Windows.Forms.Label();
            this._buttonPanel = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this._rbLevel2 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this._rbLevel1 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this._rbLevel0 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this._actionBar = new EvmeVio.GUI.Style.Controls.ActionBar.EvmeVioActionBar();
            this._progress = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioProgressToolBar();
            this._waitAnimation = new EvmeVio.GUI.Controls.Common.WaitAnimation();
            this._refreshTimer = new System.Windows.Forms.Timer(this.components);
            this._browser = new System.Windows.Forms.WebBrowser();
            this._toolbar.SuspendLayout();
            this._buttonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _itemList
            // 
            this._itemList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this._itemList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._itemList.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this._itemList.FocusOnMouseOver = false;
            this._itemList.FormattingEnabled = true;
            this._itemList.Location = new System.Drawing.Point(0, 41);
            this._itemList.Name = "_itemList";
            this._itemList.Size = new System.Drawing.Size(300, 559);
            this._itemList.TabIndex = 0;
            this._itemList.SelectedIndexChanged += new System.EventHandler(this._itemList_SelectedIndexChanged);
            // 
            // _spacer1
            // 
            this._spacer1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this._spacer1.Location = new System.Drawing.Point(300, 0);
            this._spacer1.Name = "_spacer1";
            this._spacer1.Size = new System.Drawing.Size(10, 600);
            this._spacer1.SpacerMode = EvmeVio.GUI.Style.Controls.SpacerMode.RightLineSpacer;
            this._spacer1.TabIndex = 1;
            // 
            // _toolbar
            // 
            this._toolbar.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._toolbar.Controls.Add(this._labelLevel);
            this._toolbar.Controls.Add(this._buttonPanel);
            this._toolbar.DrawBackground = true;
            this._toolbar.DrawBottomLine = false;
            this._toolbar.Location = new System.Drawing.Point(0, 0);
            this._toolbar.Name = "_toolbar";
            this._toolbar.Size = new System.Drawing.Size(310, 100);
            this._toolbar.TabIndex = 2;
            // 
            // _labelLevel
            // 
            this._labelLevel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this._labelLevel.BackColor = System.Drawing.Color.White;
            this._labelLevel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelLevel.ForeColor = System.Drawing.Color.White;
            this._labelLevel.Location = new System.Drawing.Point(0, 40);
            this._labelLevel.Name = "_labelLevel";
            this._labelLevel.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this._labelLevel.Size = new System.Drawing.Size(300, 1);
            this._labelLevel.TabIndex = 4;
            this._labelLevel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _buttonPanel
            // 
            this._buttonPanel.Buttons = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton[] {
        this._rbLevel2,
        this._rbLevel1,
        this._rbLevel0};
            this._buttonPanel.Controls.Add(this._rbLevel2);
            this._buttonPanel.Controls.Add(this._rbLevel1);
            this._buttonPanel.Controls.Add(this._rbLevel0);
            this._buttonPanel.Location = new System.Drawing.Point(0, 1);
            this._buttonPanel.Name = "_buttonPanel";
            this._buttonPanel.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.ButtonNoHoverRedLine;
            this._buttonPanel.SelectedIndex = -1;
            this._buttonPanel.Size = new System.Drawing.Size(300, 39);
            this._buttonPanel.TabIndex = 3;
            // 
            // _rbLevel2
            // 
            this._rbLevel2.AlwaysShowChecked = true;
            this._rbLevel2.Appearance = System.Windows.Forms.Appearance.Button;
            this._rbLevel2.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.ButtonNoHoverRedLine;
            this._rbLevel2.CheckedImage = null;
            this._rbLevel2.Cursor = System.Windows.Forms.Cursors.Hand;
            this._rbLevel2.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._rbLevel2.ImageId = null;
            this._rbLevel2.Location = new System.Drawing.Point(0, 0);
            this._rbLevel2.Name = "_rbLevel2";
            this._rbLevel2.OverImage = null;
            this._rbLevel2.ProcessGlobalKeyEvents = true;
            this._rbLevel2.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.ButtonNoHoverRedLine;
            this._rbLevel2.ShowText = false;
            this._rbLevel2.Size = new System.Drawing.Size(100, 39);
            this._rbLevel2.TabIndex = 0;
            this._rbLevel2.Text = "Überfällig";
            this._rbLevel2.UseVisualStyleBackColor = true;
            this._rbLevel2.CheckedChanged += new System.EventHandler(this._rbLevel2_CheckedChanged);
            // 
            // _rbLevel1
            // 
            this._rbLevel1.AlwaysShowChecked = true;
            this._rbLevel1.Appearance = System.Windows.Forms.Appearance.Button;
            this._rbLevel1.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.ButtonNoHoverYellowLine;
            this._rbLevel1.CheckedImage = null;
            this._rbLevel1.Cursor = System.Windows.Forms.Cursors.Hand;
            this._rbLevel1.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._rbLevel1.ImageId = null;
            this._rbLevel1.Location = new System.Drawing.Point(100, 0);
            this._rbLevel1.Name = "_rbLevel1";
            this._rbLevel1.OverImage = null;
            this._rbLevel1.ProcessGlobalKeyEvents = true;
            this._rbLevel1.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.ButtonNoHoverRedLine;
            this._rbLevel1.ShowText = false;
            this._rbLevel1.Size = new System.Drawing.Size(100, 39);
            this._rbLevel1.TabIndex = 1;
            this._rbLevel1.Text = "Heute";
            this._rbLevel1.UseVisualStyleBackColor = true;
            this._rbLevel1.CheckedChanged += new System.EventHandler(this._rbLevel1_CheckedChanged);
            // 
            // _rbLevel0
            // 
            this._rbLevel0.AlwaysShowChecked = true;
            this._rbLevel0.Appearance = System.Windows.Forms.Appearance.Button;
            this._rbLevel0.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.ButtonNoHoverGreenLine;
            this._rbLevel0.CheckedImage = null;
            this._rbLevel0.Cursor = System.Windows.Forms.Cursors.Hand;
            this._rbLevel0.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._rbLevel0.ImageId = null;
            this._rbLevel0.Location = new System.Drawing.Point(200, 0);
            this._rbLevel0.Name = "_rbLevel0";
            this._rbLevel0.OverImage = null;
            this._rbLevel0.ProcessGlobalKeyEvents = true;
            this._rbLevel0.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.ButtonNoHoverRedLine;
            this._rbLevel0.ShowText = false;
            this._rbLevel0.Size = new System.Drawing.Size(100, 39);
            this._rbLevel0.TabIndex = 2;
            this._rbLevel0.Text = "Anstehend";
            this._rbLevel0.UseVisualStyleBackColor = true;
            this._rbLevel0.CheckedChanged += new System.EventHandler(this._rbLevel0_CheckedChanged);
            // 
            // _actionBar
            // 
            this._actionBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this._actionBar.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._actionBar.BackColor = System.Drawing.Color.White;
            this._actionBar.DisplayStyle = EvmeVio.GUI.Style.Controls.ActionBar.EvmeVioActionBar.ActionBarDisplayStyle.ShowBorder;
            this._actionBar.Location = new System.Drawing.Point(310, 120);
            this._actionBar.Name = "_actionBar";
            this._actionBar.Size = new System.Drawing.Size(40, 480);
            this._actionBar.TabIndex = 7;
            this._actionBar.Visible = false;
            // 
            // _progress
            // 
            this._progress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._progress.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._progress.DrawBackground = true;
            this._progress.DrawBottomLine = false;
            this._progress.DrawProgress = false;
            this._progress.Location = new System.Drawing.Point(310, 0);
            this._progress.Name = "_progress";
            this._progress.Percent = 0;
            this._progress.Size = new System.Drawing.Size(800, 50);
            this._progress.TabIndex = 3;
            // 
            // _waitAnimation
            // 
            this._waitAnimation.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._waitAnimation.BackColor = System.Drawing.Color.White;
            this._waitAnimation.Bordered = false;
            this._waitAnimation.IsSmallAnimation = false;
            this._waitAnimation.Location = new System.Drawing.Point(310, 50);
            this._waitAnimation.Name = "_waitAnimation";
            this._waitAnimation.Size = new System.Drawing.Size(800, 550);
            this._waitAnimation.TabIndex = 5;
            this._waitAnimation.Text = "Bitte warten ...";
            this._waitAnimation.Visible = false;
            // 
            // _refreshTimer
            // 
            this._refreshTimer.Interval = 10000;
            this._refreshTimer.Tick += new System.EventHandler(this._refreshTimer_Tick);
            // 
            // _browser
            // 
            this._browser.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._browser.IsWebBrowserContextMenuEnabled = false;
            this._browser.Location = new System.Drawing.Point(370, 50);
            this._browser.MinimumSize = new System.Drawing.Size(20, 20);
            this._browser.Name = "_browser";
            this._browser.Size = new System.Drawing.Size(740, 550);
            this._browser.TabIndex = 6;
            this._browser.Navigating += new System.Windows.Forms.WebBrowserNavigatingEventHandler(this._browser_Navigating);
            // 
            // ReminderControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Controls.Add(this._actionBar);
            this.Controls.Add(this._browser);
            this.Controls.Add(this._waitAnimation);
            this.Controls.Add(this._progress);
            this.Controls.Add(this._spacer1);
            this.Controls.Add(this._itemList);
            this.Controls.Add(this._toolbar);
            this.Name = "ReminderControl";
            this.Size = new System.Drawing.Size(1110, 600);
            this._toolbar.ResumeLayout(false);
            this._buttonPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private EvmeVioListBox _itemList;
        private VerticalControlSpace _spacer1;
        private EvmeVioToolBar _toolbar;
        private EvmeVioRadioButtonPanel _buttonPanel;
        private EvmeVioRadioButton _rbLevel2;
        private EvmeVioRadioButton _rbLevel1;
        private EvmeVioRadioButton _rbLevel0;
        private EvmeVioProgressToolBar _progress;
        private EvmeVio.GUI.Controls.Common.WaitAnimation _waitAnimation;
        /// <summary>
        /// Started in OnLoad, and stopped by its own tick handler once no cache build is running.
        /// </summary>
        private Timer _refreshTimer;
        private WebBrowser _browser;
        private Label _labelLevel;
        private EvmeVioActionBar _actionBar;

        /// <summary>
        /// Container handed to the timer, button panel and radio buttons in InitializeComponent;
        /// disposed in Dispose.
        /// </summary>
        private IContainer components;
    }
}
