/*
 * Edits a list of work-shift categories that is read from XML in SetConfiguration and written back
 * in GetConfiguration, so SetConfiguration must run before the other members use _config. The left
 * list holds one ColorListItem per category whose DataObject is the category object itself, so the
 * title and color handlers write their edits straight into that object. Default duration and the
 * can-have-appointments flag are only copied back by UpdateCategory, which runs when the selection
 * moves away from a category and in GetConfiguration. Allowed appointment types are kept as ids on
 * the selected category, and a shared placeholder item fills their list whenever it is empty.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace EvmeVio.GUI.Controls.Configuration.Calendar
{
    using System.ComponentModel.Design;
    using Application;
    using Application.Configuration;
    using Application.Calendar.Configuration;
    using GUI.Style.Controls;
    using GUI.Style.Controls.ActionBar;
    using GUI.Style.Controls.ListBox;
    using GUI.Style.Controls.Toolbar;

    public partial class WorkShiftCategoryConfigurationControl : UserConfigurationControl
    {
        private global::EvmeVio.Application.Calendar.Configuration.WorkShiftCategoryConfiguration _config;
        private WorkShiftCategory _selectedCategory;
        private TextListItem _emptyAppointmentTypeItem;
        /// <summary>
        /// True when the selected category's Id matches a category in the default configuration; it
        /// reads _selectedCategory without a null check, so it is only evaluated once a category is
        /// selected.
        /// </summary>
        private bool IsDefaultCategory => _config.DefaultConfig.WorkShiftCategories.Any(c => _selectedCategory.Id == c.Id);

        public WorkShiftCategoryConfigurationControl()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it configures the controls that the designer
            // code creates.
            Initialize();
        }

        private void Initialize()
        {
            Color color = GUITools.GetColor(EvmeVioColors.Background);
            BackColor = color;

            // One add icon serves both action bars: the left one creates a category through
            // CreateNewCategory, the allowed-appointments one opens the picker through
            // AddAppointmentType.
            Image icon = GUITools.GetImage("internal::icon_add_20_white", false);
            _actionBar.AddAction(Localization.Application.UserConfig_WorkshiftsNewShift, icon, CreateNewCategory);
            _actionBarAllowedAppointments.AddAction(Localization.Application.AppointmentTypeEditor_NewType, icon, AddAppointmentType);
            // A single placeholder instance is kept because later code detects it by reference
            // comparison against Items[0].
            _emptyAppointmentTypeItem = new TextListItem(Localization.Application.UserConfig_WorkShiftsAllCategoriesEntry);

            _headlineAllowedAppointments.Text = Localization.Application.UserConfig_WorkShiftsAllowedAppointments;
            _yesNoConfigurationCanHaveAppointments.Label = Localization.Application.UserConfig_WorkshiftsCanHaveAppointments;
            _maskedTextConfigurationDefaultDuration.Label = Localization.Application.UserConfig_WorkshiftsConfigurationDefaultDuration;
            _colorConfiguration.Label = Localization.Common.Color;
            _buttonDelete.Text = Localization.Common.Delete;
            _evmeVioToolbarButtonRemoveAllowedAppointment.Text = Localization.Common.ButtonRemove;
            _textConfigurationControlTitle.Label = Localization.Common.Title;

            // The help page is only loaded when an application instance exists; otherwise the help
            // browser stays empty.
            if (EvmeVioApplication.Instance != null)
            {
                string url = ApplicationHelperTools.ProcessURLPath(System.IO.Path.Combine(System.IO.Path.Combine("$APPLICATION_URL", "help"), "Help_Workshift.htm"));
                url = Localization.Tools.ConvertUnglobalizedURI(url);
                _help.Navigate(url);
            }
        }

        public override void SetConfiguration(string xml)
        {
            // In single-user mode the editor is disabled and the notice bar is shown, with the
            // content shifted down by the bar's 33 px height.
            if (ContentConfiguration.IsSingleUser)
            {
                panelContent.Enabled = false;
                panelDisabled.Visible = true;
                panelContent.Location = new Point(0, 33);
            }
            else
            {
                panelContent.Enabled = true;
                panelContent.Location = new Point(0, 0);
            }

            // If FromXml returns null an empty configuration is used, so _config is never null
            // after this line.
            _config = global::EvmeVio.Application.Calendar.Configuration.WorkShiftCategoryConfiguration.FromXml(xml) ?? new global::EvmeVio.Application.Calendar.Configuration.WorkShiftCategoryConfiguration();

            _evmeVioListBox.Items.Clear();
            foreach (WorkShiftCategory category in _config.Categories)
            {
                ColorListItem item = new ColorListItem(category.Color, category.Title, category);
                _evmeVioListBox.Items.Add(item);
            }

            SetEvmeVioListBoxAllowedAppointmentsHeight();
            // Selecting the first category goes through the SelectedIndexChanged handler, which
            // fills the editors via ShowSelectedCategory.
            _evmeVioListBox.SelectedIndex = _config.Categories.Count > 0 ? 0 : -1;
        }

        /// <summary>
        /// Ensures an empty allowed list shows the placeholder, then resizes it so that exactly
        /// that one row is visible.
        /// </summary>
        private void HandleEmptyItemList()
        {
            if (_evmeVioListBoxAllowedAppointments.Items.Count == 0)
            {
                _evmeVioListBoxAllowedAppointments.Items.Add(_emptyAppointmentTypeItem);
            }

            SetEvmeVioListBoxAllowedAppointmentsHeight();
        }

        /// <summary>
        /// Pending duration and flag edits of the selected category are flushed first, but only
        /// when the content panel is enabled. If the duration does not parse, UpdateCategory warns
        /// and changes nothing, and the XML is still returned.
        /// </summary>
        public override string GetConfiguration()
        {
            if (panelContent.Enabled && _selectedCategory != null)
            {
                UpdateCategory(_selectedCategory);
            }
            return _config.ToXml();
        }

        private void EvmeVioListBoxSelectedIndexChanged(object sender, EventArgs e)
        {
            ShowSelectedCategory();
        }

        private void ButtonDeleteClick(object sender, EventArgs e)
        {
            DeleteSelectedItem();
        }

        /// <summary>
        /// The new category goes into UserCategories, and selecting the appended last item saves
        /// the previous category and shows the new one through the selection handler.
        /// </summary>
        private void CreateNewCategory()
        {
            WorkShiftCategory category = new WorkShiftCategory { Title = "Neue Kategorie" };
            _config.UserCategories.Add(category);
            ColorListItem item = new ColorListItem(category.Color, category.Title, category);
            _evmeVioListBox.Items.Add(item);
            _evmeVioListBox.SelectedIndex = _evmeVioListBox.Items.Count - 1;
        }

        /// <summary>
        /// _selectedCategory is cleared before the list changes, so the selection change that
        /// follows does not copy editor values into the removed category. Afterwards the last item
        /// is selected, or -1 when the list is empty, which disables the editors. Only
        /// UserCategories is changed.
        /// </summary>
        public void DeleteSelectedItem()
        {
            ColorListItem item = (ColorListItem)_evmeVioListBox.SelectedItem;
            if (item == null)
                return;
            _selectedCategory = null;
            _config.UserCategories.Remove((WorkShiftCategory)item.DataObject);
            _evmeVioListBox.Items.Remove(item);
            _evmeVioListBox.SelectedIndex = _evmeVioListBox.Items.Count - 1;
        }

        /// <summary>
        /// Saves the editor values into the previously selected category before switching, then
        /// loads the new one; with no selection the editors are disabled and the method stops.
        /// </summary>
        public void ShowSelectedCategory()
        {
            if (_selectedCategory != null)
                UpdateCategory(_selectedCategory);

            ColorListItem selectedItem = (ColorListItem)_evmeVioListBox.SelectedItem;

            if (selectedItem == null)
            {
                _textConfigurationControlTitle.Enabled = false;
                _colorConfiguration.Enabled = false;
                _maskedTextConfigurationDefaultDuration.Enabled = false;
                _actionBarAllowedAppointments.Enabled = false;
                _evmeVioToolbarButtonRemoveAllowedAppointment.Enabled = false;
                _evmeVioListBoxAllowedAppointments.Enabled = false;
                return;
            }

            _selectedCategory = (WorkShiftCategory)selectedItem.DataObject;

            if (_selectedCategory == null)
                return;

            // Ids with no matching appointment category are not listed but stay in
            // AllowedAppointments.
            _evmeVioListBoxAllowedAppointments.Items.Clear();
            foreach (string id in _selectedCategory.AllowedAppointments)
            {
                Category category = AppointmentTypeConfiguration.StaticInstance.GetCategory(id);
                if (category != null)
                {
                    _evmeVioListBoxAllowedAppointments.Items.Add(new ColorListItem(category.Color, category.Title, category) { ShowSelectedIcon = false });
                }
            }
            SetEvmeVioListBoxAllowedAppointmentsHeight();
            HandleEmptyItemList();

            _textConfigurationControlTitle.Value = _selectedCategory.Title;
            _colorConfiguration.SelectedColor = _selectedCategory.Color;
            _maskedTextConfigurationDefaultDuration.Value = _selectedCategory.DefaultDuration.ToString();
            _yesNoConfigurationCanHaveAppointments.Value = _selectedCategory.CanAddAppointments;

            // Default-config categories keep their title, so only user categories get an editable
            // title; the remove button waits for a row to be selected.
            _textConfigurationControlTitle.Enabled = !IsDefaultCategory;
            _evmeVioToolbarButtonRemoveAllowedAppointment.Enabled = false;
            _colorConfiguration.Enabled = true;
            _maskedTextConfigurationDefaultDuration.Enabled = true;
            _yesNoConfigurationCanHaveAppointments.Enabled = true;
            _actionBarAllowedAppointments.Enabled = true;
            _evmeVioListBoxAllowedAppointments.Enabled = true;
        }

        /// <summary>
        /// Parses the masked "##:##" text as a TimeSpan, e.g. "01:30" gives 1 h 30 min; the
        /// unfilled value "  :" fails, which shows a warning and leaves the category unchanged.
        /// </summary>
        private void UpdateCategory(WorkShiftCategory category)
        {
            TimeSpan duration;
            if (!TimeSpan.TryParse(_maskedTextConfigurationDefaultDuration.Value, out duration))
            {
                EvmeVioUI.Instance.ShowWarning(this, Localization.Application.AppointmentTypeEditor_WrongDurationHeadline, Localization.Application.AppointmentTypeEditor_WrongDurationEnteredException, true);
                return;
            }

            category.DefaultDuration = duration;
            category.CanAddAppointments = _yesNoConfigurationCanHaveAppointments.Value;

            // Callers pass _selectedCategory, so category and _selectedCategory are the same
            // object here. A default category is copied into UserCategories, replacing any entry
            // with the same Id, so that the user list carries the edited version.
            if (IsDefaultCategory)
            {
                WorkShiftCategory catInDefaultConfig = _config.UserCategories.FirstOrDefault(c => c.Id == _selectedCategory.Id);
                if (catInDefaultConfig != null)
                {
                    _config.UserCategories.Remove(catInDefaultConfig);
                }
                _config.UserCategories.Add(_selectedCategory);
            }
        }

        /// <summary>
        /// Writes the title into the category behind the selected list item and relabels that item;
        /// Invalidate(true) repaints the owner-drawn list with the new text.
        /// </summary>
        private void TextConfigurationControlTitleValueChanged(object sender, EventArgs e)
        {
            ColorListItem item = (ColorListItem)_evmeVioListBox.SelectedItem;

            if (item == null)
                return;

            WorkShiftCategory category = (WorkShiftCategory)item.DataObject;
            category.Title = _textConfigurationControlTitle.Value;
            item.Text = category.Title;
            _evmeVioListBox.Invalidate(true);
        }

        /// <summary>
        /// Same pattern as the title handler, for the color swatch of the selected item.
        /// </summary>
        private void ColorConfigurationSelectedColorChanged(object sender, EventArgs e)
        {
            ColorListItem item = (ColorListItem)_evmeVioListBox.SelectedItem;

            if (item == null)
                return;

            WorkShiftCategory category = (WorkShiftCategory)item.DataObject;
            category.Color = _colorConfiguration.SelectedColor;
            item.Color = category.Color;
            _evmeVioListBox.Invalidate(true);
        }

        /// <summary>
        /// Does nothing unless the category may have appointments. The popup lists all visible
        /// appointment categories, and picking one adds its id to the selected category.
        /// </summary>
        private void AddAppointmentType()
        {
            if (!_yesNoConfigurationCanHaveAppointments.Value)
                return;

            EvmeVioListBox listBoxAppointments = new EvmeVioListBox
            {
                Width = 400,
                Height = 300
            };

            Common.PopupControls.Popup popup = new Common.PopupControls.Popup(listBoxAppointments);

            foreach (Category category in AppointmentTypeConfiguration.StaticInstance.GetVisibleCategories(true))
            {
                listBoxAppointments.Items.Add(new ColorListItem(category.Color, category.Title, category) { ShowSelectedIcon = false });
            }

            listBoxAppointments.SelectedIndexChanged += (s, args) =>
            {
                ColorListItem item = (ColorListItem)listBoxAppointments.SelectedItem;
                Category category = (Category)item.DataObject;

                // Prevent double adding
                if (_selectedCategory.AllowedAppointments.Contains(category.Id))
                    return;

                // Remove "NONE"-Entry
                if (_evmeVioListBoxAllowedAppointments.Items.Count == 1 && _evmeVioListBoxAllowedAppointments.Items[0] == _emptyAppointmentTypeItem)
                {
                    // The placeholder is only present as the single item, so clearing removes just
                    // it before the real item is added.
                    _evmeVioListBoxAllowedAppointments.Items.Clear();
                }

                _selectedCategory.AllowedAppointments.Add(category.Id);
                // The item picked in the popup list is reused as the row in the allowed list.
                _evmeVioListBoxAllowedAppointments.Items.Add(item);
                SetEvmeVioListBoxAllowedAppointmentsHeight();

                popup.Close();
            };

            popup.Show(_actionBarAllowedAppointments);
        }

        /// <summary>
        /// The list height is the item count times the first item's ItemHeight, e.g. 3 items of 30
        /// px give 90 px; an empty list gets a fixed 60 px.
        /// </summary>
        private void SetEvmeVioListBoxAllowedAppointmentsHeight()
        {
            if (_evmeVioListBoxAllowedAppointments.Items.Count == 0)
            {
                _evmeVioListBoxAllowedAppointments.Height = 60;
                return;
            }
            int height = _evmeVioListBoxAllowedAppointments.Items.Count * ((TextListItem)_evmeVioListBoxAllowedAppointments.Items[0]).ItemHeight;
            _evmeVioListBoxAllowedAppointments.Height = height;
        }

        /// <summary>
        /// Removes both the id and the row; if that empties the list, HandleEmptyItemList puts the
        /// placeholder back.
        /// </summary>
        private void EvmeVioToolbarButtonRemoveAllowedAppointmentClick(object sender, EventArgs e)
        {
            if (_evmeVioListBoxAllowedAppointments.SelectedItem == null)
                return;

            ColorListItem item = (ColorListItem)_evmeVioListBoxAllowedAppointments.SelectedItem;
            Category category = (Category)item.DataObject;
            _selectedCategory.AllowedAppointments.Remove(category.Id);

            _evmeVioListBoxAllowedAppointments.Items.Remove(item);
            SetEvmeVioListBoxAllowedAppointmentsHeight();
            HandleEmptyItemList();
        }

        /// <summary>
        /// The allowed-appointments section is only visible when the flag is yes. Switching to no
        /// discards all allowed ids of the selected category and leaves only the placeholder.
        /// </summary>
        private void YesNoConfigurationCanHaveAppointmentsValueChanged(object sender, EventArgs e)
        {
            _headlineAllowedAppointments.Visible = _yesNoConfigurationCanHaveAppointments.Value;
            _evmeVioToolBarAllowedAppointments.Visible = _yesNoConfigurationCanHaveAppointments.Value;
            _evmeVioListBoxAllowedAppointments.Visible = _yesNoConfigurationCanHaveAppointments.Value;

            if (!_yesNoConfigurationCanHaveAppointments.Value && _selectedCategory != null)
            {
                _selectedCategory.AllowedAppointments.Clear();
                _evmeVioListBoxAllowedAppointments.Items.Clear();
                HandleEmptyItemList();
            }
        }

        /// <summary>
        /// The remove button stays disabled while the placeholder is the only row, so the
        /// placeholder can never reach the remove handler.
        /// </summary>
        private void EvmeVioListBoxAllowedAppointmentsSelectedIndexChanged(object sender, EventArgs e)
        {
            if (_evmeVioListBoxAllowedAppointments.Items.Count == 1 && _evmeVioListBoxAllowedAppointments.Items[0] == _emptyAppointmentTypeItem)
            {
                _evmeVioToolbarButtonRemoveAllowedAppointment.Enabled = false;
            }
            else
            {
                _evmeVioToolbarButtonRemoveAllowedAppointment.Enabled = _evmeVioListBoxAllowedAppointments.SelectedIndex >= 0;
            }
        }
    }
}
