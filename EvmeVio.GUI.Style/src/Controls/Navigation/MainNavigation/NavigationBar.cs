namespace EvmeVio.GUI.Style.Controls.Navigation.MainNavigation
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using EvmeVio.Application;
    using EvmeVio.Application.DataObjects;
    using EvmeVio.Application.Globalization;

    /// <summary>
    /// Main menu along the top of the application. It holds one button per main menu item the
    /// user may see; choosing another item raises SubNavigationChanged, and the owner, once it has
    /// shown the item's action form, reports back with MenuChangeFinished.
    /// </summary>
    public class NavigationBar : UserControl
    {
        private readonly List<NavigationButton> _buttons = new List<NavigationButton>();
        private MainNavigationConfiguration _configuration;
        private MainNavigationItem _selectedItem;
        private User _currentUser;
        private Action<Control> _menuChangedCallback;
        private Control _currentForm;

        /// <summary>
        /// Raised when the user or GoToMenu chooses another main menu item.
        /// </summary>
        public event EventHandler SubNavigationChanged;

        public NavigationBar()
        {
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.BackColor = Color.White;
            this.Name = "NavigationBar";
        }

        /// <summary>
        /// Read on first use; the default item is chosen until the user or GoToMenu chooses
        /// another.
        /// </summary>
        private MainNavigationConfiguration Configuration
        {
            get
            {
                if (_configuration == null)
                {
                    _configuration = NavigationFactory.GetMainNavigation();
                    _selectedItem = _configuration.Items.FirstOrDefault(i => i.Id == _configuration.DefaultItem) ?? _configuration.Items.FirstOrDefault();
                }
                return _configuration;
            }
        }

        private MainNavigationItem SelectedItem
        {
            get { return this.Configuration == null ? null : _selectedItem; }
        }

        /// <summary>
        /// Subnavigation of the chosen item; before any choice, that of the default item.
        /// </summary>
        public string SubNavigationId
        {
            get
            {
                if (this.DesignMode)
                    return null;
                return this.SelectedItem == null ? null : this.SelectedItem.Subnavigation;
            }
        }

        /// <summary>
        /// Type name of the chosen item's action form, or null.
        /// </summary>
        public string GetSelectedActionForm()
        {
            return this.SelectedItem == null ? null : this.SelectedItem.ActionForm;
        }

        /// <summary>
        /// Rebuilds the buttons for the user's rights; no user leaves the bar empty.
        /// </summary>
        public void SetUser(User user)
        {
            _currentUser = user;
            this.CreateMenu();
        }

        /// <summary>
        /// Chooses the item with the given id as a click would. The callback gets the action form
        /// once MenuChangeFinished reports it; for the item that is already chosen it runs at
        /// once with the current form. An unknown id does nothing.
        /// </summary>
        public void GoToMenu(string id, Action<Control> callback)
        {
            MainNavigationItem item = FindItem(id);
            if (item == null)
                return;
            if (item == this.SelectedItem)
            {
                if (callback != null)
                    callback(_currentForm);
                return;
            }
            _menuChangedCallback = callback;
            this.Select(item);
        }

        /// <summary>
        /// Called by the owner after the chosen item's action form is shown. Runs the GoToMenu
        /// callback once; its exceptions are logged.
        /// </summary>
        public void MenuChangeFinished(Control form)
        {
            _currentForm = form;
            Action<Control> callback = _menuChangedCallback;
            _menuChangedCallback = null;
            if (callback != null)
            {
                try
                {
                    callback(form);
                }
                catch (Exception exception)
                {
                    log4net.LogManager.GetLogger(base.GetType()).Error(exception);
                }
            }
        }

        private MainNavigationItem FindItem(string id)
        {
            return id == null ? null : this.Configuration.Items.FirstOrDefault(i => i.Id == id);
        }

        private void Select(MainNavigationItem item)
        {
            _selectedItem = item;
            foreach (NavigationButton button in _buttons)
            {
                button.IsActive = button.ItemId == item.Id;
            }
            if (this.SubNavigationChanged != null)
            {
                this.SubNavigationChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Buttons stand side by side from the left, each as wide as its text, over the full
        /// height of the bar.
        /// </summary>
        private void CreateMenu()
        {
            foreach (NavigationButton button in _buttons)
            {
                button.Click -= this.ButtonClick;
                this.Controls.Remove(button);
                button.Dispose();
            }
            _buttons.Clear();
            if (_currentUser == null)
                return;

            int left = this.AutoScaleWidth(20, this.AutoScaleDimensions);
            using (Graphics g = this.CreateGraphics())
            using (Font font = new Font(ContentConfiguration.ContainsPPT ? EvmeVioStyle.PPTText.FontFamily : EvmeVioStyle.DefaultText.FontFamily, 13f, FontStyle.Regular))
            {
                foreach (MainNavigationItem item in this.Configuration.Items)
                {
                    if (!NavigationRights.HasRight(_currentUser, item.MinRight, item.LicenseType))
                        continue;
                    NavigationButton button = new NavigationButton
                    {
                        ItemId = item.Id,
                        Text = GlobalizationManager.Instance.GetString("navigation", DictionaryType.UI, item.Text),
                        Top = 0,
                        Left = left,
                        Height = this.Height,
                        Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left,
                        IsActive = item == this.SelectedItem
                    };
                    button.Width = (int) Math.Ceiling(g.MeasureString(button.Text, font).Width) + this.AutoScaleWidth(10, this.AutoScaleDimensions);
                    button.Click += this.ButtonClick;
                    _buttons.Add(button);
                    this.Controls.Add(button);
                    left += button.Width + this.AutoScaleWidth(20, this.AutoScaleDimensions);
                }
            }
        }

        private void ButtonClick(object sender, EventArgs e)
        {
            NavigationButton button = (NavigationButton) sender;
            if (this.SelectedItem != null && button.ItemId == this.SelectedItem.Id)
                return;
            this.Select(FindItem(button.ItemId));
        }
    }
}
