/*
 * Builds a vertical stack of LeftNavigationButton controls from the subnavigation configuration
 * named by SubNavigationId, keeping only items the current user may see, and tracks which button
 * and action are active. SetUser and the SubNavigationId setter rebuild the menu, raise
 * SubnavigationCreated and then select a default action. A click runs the button's Activating,
 * which raises SubnavigationActionWillChange with args wrapping the button's request. When a
 * button becomes selected, ButtonActivated deselects the previous one, applies modal locking and
 * sets CurrentAction, whose setter raises SubnavigationActionChanged and runs any one-shot
 * callback stored by GoToMenu.
 */
namespace EvmeVio.GUI.Style.Controls.Navigation.LeftNavigation
{
    using EvmeVio.Application;
    using EvmeVio.Application.Globalization;
    using EvmeVio.GUI.Style.Controls;
    using EvmeVio.GUI.Style.Properties;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using EvmeVio.Application.DataObjects;

    public class LeftNavigationControl : UserControl
    {
        /// <summary>
        /// The button whose action is current, or null when none is selected.
        /// </summary>
        private LeftNavigationButton _activeButton;
        private List<LeftNavigationButton> _buttonList;
        private string _currentAction;
        /// <summary>
        /// Top offset for the next button while the menu is built; each new button adds its height.
        /// </summary>
        private int _currentPosition;
        private User _currentUser;
        /// <summary>
        /// Set by GoToMenu and run once, on the next action change, then cleared.
        /// </summary>
        private Action _naviChangedCallback;
        private string _subnaviId;
        private System.ComponentModel.IContainer components;
        private Panel buttonPanel;
        private ToolTip _toolTip;
        private static readonly Color RightLine = ColorTranslator.FromHtml("#c9c9c9");

        public event SubnavigationActionChangedEventHandler SubnavigationActionChanged;

        public event SubnavigationActionWillChangeEventHandler SubnavigationActionWillChange;

        public event EventHandler<SubnavigationCreatedEventArgs> SubnavigationCreated;

        public LeftNavigationControl()
        {
            this.InitializeComponent();
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            // When false, neither subnavigation event is raised, though a pending GoToMenu
            // callback still runs.
            this.ThrowEvents = true;
        }

        private void ButtonActivated(object sender, EventArgs e)
        {
            LeftNavigationButton button = (LeftNavigationButton) sender;
            // Re-selecting the button that is already active does nothing, so a repeated trigger
            // for the same action raises no second change.
            if (button.IsSelected && (button != this._activeButton))
            {
                this.SuspendLayout();
                if (this._activeButton != null)
                {
                    // Setting IsSelected to false raises no Activated event, so deselecting the
                    // old button doesn't re-enter this handler.
                    this._activeButton.IsSelected = false;
                }
                this._activeButton = button;
                foreach (Control control in this.buttonPanel.Controls)
                {
                    if (control is LeftNavigationButton)
                    {
                        LeftNavigationButton panelButton = control as LeftNavigationButton;
                        // If the new active button is modal, only it stays enabled, because for
                        // every other button all three terms are false; a non-modal active button
                        // leaves every button enabled.
                        panelButton.Enabled = !this._activeButton.IsModalActionButton || ((panelButton == button) && panelButton.IsSelected) || !button.IsSelected;
                    }
                }
                // The modal flag is set before CurrentAction, whose setter raises the change
                // event.
                this.IsCurrentActionModal = button.IsModalActionButton;
                this.CurrentAction = button.ActionId;
                this.ResumeLayout();
            }
        }

        private void ButtonActivating(LeftNavigationButton button, NaviButtonActivatingEventArgs args)
        {
            // The event carries the action being left and its modality; the clicked button is not
            // selected here.
            this.OnSubnavigationActionWillChange(new SubnavigationActionWillChangeEventArgs(args, this.CurrentAction, this.IsCurrentActionModal));
        }

        private bool CreateButton(SubnavigationItem subnavigationItem)
        {
            // Items that fail the rights and licence check get no button.
            if (!NavigationRights.HasRight(this._currentUser, subnavigationItem.MinRight, subnavigationItem.LicenseType))
            {
                return false;
            }
            // Height scales from 60 by the control's DPI settings. The selected icon key is the
            // icon key plus an underscore and the current licence's product identifier, or the
            // literal reha when no application instance exists. Tag keeps the item id for
            // GoToMenu.
            LeftNavigationButton button = new LeftNavigationButton {
                Width = this.Width,
                Left = 0,
                Height = this.AutoScaleHeight(60, this.AutoScaleDimensions),
                Anchor = (AnchorStyles.Right | AnchorStyles.Left) | AnchorStyles.Top,
                Top = this._currentPosition,
                Text = GlobalizationManager.Instance.GetString("navigation", DictionaryType.UI, subnavigationItem.Text),
                ImageDefault = EvmeVioRendererHelper.GetImage(subnavigationItem.IconKey),
                ImageSelected = EvmeVioRendererHelper.GetImage(subnavigationItem.IconKey + "_" + ((EvmeVioApplication.Instance == null) ? "reha" : EvmeVioApplication.Instance.UserManager.GetCurrentLicense().ProductIdentifier)),
                ActionId = subnavigationItem.Action,
                IsModalActionButton = subnavigationItem.IsModal,
                Tag = subnavigationItem.Id,
                Font = this.Font,
                Cursor = Cursors.Hand
            };
            this._toolTip.SetToolTip(button, GlobalizationManager.Instance.GetString("navigation", DictionaryType.UI, subnavigationItem.DescriptionKey));
            button.Activated += new EventHandler(this.ButtonActivated);
            button.Activating += new FinishActivationEventHandler(this.ButtonActivating);
            this._buttonList.Add(button);
            this.buttonPanel.Controls.Add(button);
            // Buttons stack top to bottom in configuration order.
            this._currentPosition += button.Height;
            return true;
        }

        private void CreateMenu()
        {
            // Old buttons are unhooked and disposed before the new list starts at position 0.
            ClearControls();
            SubNavigationConfiguration subNaviConfig = NavigationFactory.GetSubnavigation(this._subnaviId);
            this._buttonList = new List<LeftNavigationButton>();
            this._currentPosition = 0;
            this.buttonPanel.Controls.Clear();
            string defaultAction = null;
            string defaultFallbackAction = null;
            if (subNaviConfig != null && subNaviConfig.Items != null)
            {
                foreach (object item in subNaviConfig.Items)
                {
                    SubnavigationItem subnavigationItem = item as SubnavigationItem;
                    if (subnavigationItem == null)
                    {
                        continue;
                    }
                    // An item with a visibility switch is shown only when that application setting
                    // exists and is true.
                    if (subnavigationItem.VisibleSwitchParameter != null)
                    {
                        object setting = EvmeVioApplication.Instance[subnavigationItem.VisibleSwitchParameter];
                        if (setting == null || !(bool)setting)
                        {
                            continue;
                        }
                    }

                    // With no current user every item is skipped, as is any item without a
                    // MinRight or whose MinRight the user lacks.
                    if (_currentUser == null || string.IsNullOrEmpty(subnavigationItem.MinRight) || !_currentUser.HasMinRight(subnavigationItem.MinRight))
                    {
                        continue;
                    }

                    // The default action is taken only from an item that both matches DefaultItem
                    // and got a button.
                    if (CreateButton(subnavigationItem) && subNaviConfig.DefaultItem == subnavigationItem.Id)
                    {
                        defaultAction = subnavigationItem.Action;
                    }
                    // The fallback is the first item that passed the filters above, set whether or
                    // not CreateButton made a button for it.
                    if(defaultFallbackAction == null)
                    {
                        defaultFallbackAction = subnavigationItem.Action;
                    }
                } 
                // The panel height becomes the sum of the button heights; with no configuration it
                // keeps its previous height.
                this.buttonPanel.Height = this._currentPosition;
            }
            SubnavigationCreatedEventArgs args = new SubnavigationCreatedEventArgs(this._subnaviId);
            if (this.SubnavigationCreated != null)
            {
                this.SubnavigationCreated(this, args);
            }
            // SubnavigationCreated handlers can set ProcessWithDefaultAction to false to skip
            // this; otherwise the default item's action is selected, or else the fallback.
            if ((defaultAction != null) && args.ProcessWithDefaultAction)
            {
                this.TriggerActionButtonClicked(defaultAction);
            }
            else if ((defaultFallbackAction != null) && args.ProcessWithDefaultAction)
            {
                this.TriggerActionButtonClicked(defaultFallbackAction);
            }
        }

        private void ClearControls()
        {
            // Iterates over a copy because disposing a button removes it from buttonPanel.Controls
            // during the loop.
            foreach (LeftNavigationButton button in new System.Collections.ArrayList(this.buttonPanel.Controls))
            {
                button.Activated -= new EventHandler(this.ButtonActivated);
                button.Activating -= new FinishActivationEventHandler(this.ButtonActivating);
                button.Dispose();
            }
            this.buttonPanel.Controls.Clear();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Re-enables every button and deselects the modal ones, clearing _activeButton if it was
        /// modal; CurrentAction is not changed and no event is raised.
        /// </summary>
        public void EnableControls()
        {
            foreach (Control control in this.buttonPanel.Controls)
            {
                if (control is LeftNavigationButton)
                {
                    LeftNavigationButton button = control as LeftNavigationButton;
                    button.Enabled = true;
                    if (button.IsModalActionButton)
                    {
                        if (button == this._activeButton)
                        {
                            this._activeButton = null;
                        }
                        button.IsSelected = false;
                    }
                }
            }
        }

        /// <summary>
        /// The callback waits for the next action change, so if no button has this id it stays
        /// pending until some later change.
        /// </summary>
        public void GoToMenu(string id, Action callback)
        {
            this._naviChangedCallback = callback;
            this.GoToMenu(id);
        }

        public void GoToMenu(string id)
        {
            foreach (Control control in this.buttonPanel.Controls)
            {
                // Matches by the item id stored in Tag and stops at the first match.
                if ((control is LeftNavigationButton) && ((LeftNavigationButton) control).Tag.ToString() == id)
                {
                    ((LeftNavigationButton) control).PerformClick();
                    return;
                }
            }
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.buttonPanel = new Panel();
            this._toolTip = new ToolTip(this.components);
            base.SuspendLayout();
            this.buttonPanel.Anchor = AnchorStyles.Right | AnchorStyles.Left | AnchorStyles.Top;
            this.buttonPanel.BackgroundImage = Resources.background_raster;
            this.buttonPanel.Location = new Point(0, 0);
            this.buttonPanel.Margin = new Padding(0);
            this.buttonPanel.Name = "buttonPanel";
            this.buttonPanel.Size = new Size(0x148, 0xed);
            this.buttonPanel.TabIndex = 1;
            base.AutoScaleDimensions = new SizeF(144f, 144f);
            base.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.White;
            this.BackgroundImage = Resources.background_raster;
            base.Controls.Add(this.buttonPanel);
            this.Font = new Font("Tahoma", 8.25f);
            this.Margin = new Padding(0);
            this.Name = "LeftNavigationControl";
            base.Size = new Size(0x148, 0x1c7);
            base.ResumeLayout(false);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle container = new Rectangle(0, 0, base.Width, base.Height);
            using (Pen pen = new Pen(RightLine))
            {
                // Paints a 1-pixel line in the rightmost column in the RightLine colour.
                g.DrawLine(pen, container.Right - 1, container.Top, container.Right - 1, container.Bottom);
            }
        }

        protected void OnSubnavigationActionChanged()
        {
            if (this.ThrowEvents && (this.SubnavigationActionChanged != null))
            {
                // The modal flag passed here is read from the active button, not from
                // IsCurrentActionModal.
                this.SubnavigationActionChanged(this, this._currentAction, ((this._activeButton != null) && this._activeButton.IsModalActionButton));
            }
            if (this._naviChangedCallback != null)
            {
                // Exceptions from the callback are logged, not rethrown, and the callback is
                // cleared in finally, so it runs at most once.
                try
                {
                    this._naviChangedCallback();
                }
                catch (Exception exception)
                {
                    log4net.LogManager.GetLogger(base.GetType()).Error(exception);
                }
                finally
                {
                    this._naviChangedCallback = null;
                }
            }
        }

        protected void OnSubnavigationActionWillChange(SubnavigationActionWillChangeEventArgs args)
        {
            if (this.ThrowEvents && (this.SubnavigationActionWillChange != null))
            {
                this.SubnavigationActionWillChange(this, args);
            }
        }

        public void Reset()
        {
            // Re-enables every control in the panel and deselects the active button without
            // raising change events.
            foreach (object control in this.buttonPanel.Controls)
            {
                ((LeftNavigationButton) control).Enabled = true;
            }
            if (this._activeButton != null)
            {
                this._activeButton.IsSelected = false;
            }
        }

        /// <summary>
        /// Changing the user rebuilds the whole menu, since item visibility depends on the user's
        /// rights.
        /// </summary>
        public void SetUser(User user)
        {
            this._currentUser = user;
            this.CreateMenu();
        }

        /// <summary>
        /// Selects every button with this action id directly, skipping Activating and
        /// SubnavigationActionWillChange; each newly selected button still reaches ButtonActivated.
        /// </summary>
        public void TriggerActionButtonClicked(string actionid)
        {
            foreach (Control control in this.buttonPanel.Controls)
            {
                if (control is LeftNavigationButton)
                {
                    LeftNavigationButton button = control as LeftNavigationButton;
                    if (button.ActionId == actionid)
                    {
                        button.IsSelected = true;
                    }
                }
            }
        }

        public string CurrentAction
        {
            get
            {
                return this._currentAction;
            }
            set
            {
                this._currentAction = value;
                // Clearing the action while a modal button is active deselects that button; the
                // change event is raised on every assignment, even of the same value.
                if ((this._currentAction == null) && ((this._activeButton != null) && this._activeButton.IsModalActionButton))
                {
                    this._activeButton.IsSelected = false;
                }
                this.OnSubnavigationActionChanged();
            }
        }

        public bool IsCurrentActionModal { get; set; }

        public string SubNavigationId
        {
            get
            {
                return this._subnaviId;
            }
            set
            {
                this._subnaviId = value;
                // Without an application instance the id is stored but no menu is built; a later
                // SetUser builds it.
                if (EvmeVioApplication.Instance != null)
                {
                    this.CreateMenu();
                }
            }
        }

        public bool ThrowEvents { get; set; }
    }
}
