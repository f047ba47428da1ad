/*
 * Lets the user check resources in a list, save the checked set as a named filter, pick saved
 * filters, delete them and choose a default filter, with both lists narrowed by the location combo
 * box. The constructor loads every stored filter into the in-memory Filter list and fills the
 * location combo. Selecting that location raises its change handler, which rebuilds both lists;
 * OnLoad rebuilds the filter list again. Picking a saved filter checks the matching resources, and
 * checking an item by hand clears that pick again. The Übernehmen button only raises
 * FilterSelected, so listeners read SelectedItems and SelectedFilterName to get the result.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using EvmeVio.Application.Calendar;
using EvmeVio.Application.Calendar.Configuration;
using EvmeVio.Application.CustomerRelationManagement;
using static EvmeVio.Localization.Tools;
using EvmeVio.GUI.Style;
using EvmeVio.GUI.Style.Controls.ListBox;
using EvmeVio.Application;

namespace EvmeVio.GUI.Controls.CalendarControls
{
    /// <summary>
    /// Represents a user control of resource filter settings.
    /// </summary>
    public partial class ResourceFilterPopup : UserControl
    {
        private bool _isResourceSelectionVisible;

        /// <summary>
        /// True only while a picked filter is being applied to the check boxes, so
        /// CheckedListBoxItemCheck does not treat those programmatic checks as a manual edit and
        /// clear the pick.
        /// </summary>
        private bool _isFilterLoading;

        /// <summary>
        /// Null when no saved filter is picked; SelectedFilterName then returns an empty string.
        /// </summary>
        private ResourceFilter _selectedFilter;

        private bool Initializing;

        /// <summary>
        /// The last non-null list given to FillResourceList, reused whenever the view is refreshed
        /// after a location change.
        /// </summary>
        private IEnumerable<Resource> _resources;

        /// <summary>
        /// Compared by reference in GetFilterLocation, which maps it to string.Empty, meaning only
        /// entries that have no location.
        /// </summary>
        private ComboBoxItem AllLocationsExclusiveItem = new ComboBoxItem(EvmeVio.Localization.Application.LocationData_AllLocationsExclusive, "");

        /// <summary>
        /// GetFilterLocation maps this item, like an empty selection, to null, meaning no location
        /// restriction at all.
        /// </summary>
        private ComboBoxItem AllLocationsItem = new ComboBoxItem(EvmeVio.Localization.Application.LocationData_AllLocations, null);

        /// <summary>
        /// Initializes a new instance of the <see cref="ResourceFilterPopup"/> class.
        /// </summary>
        public ResourceFilterPopup()
        {
            InitializeComponent();

            _checkedListBox.DisplayMember = "Category.Title";
            Filter = new List<ResourceFilter>();
            // Loaded once here; later saves and deletes update this list and the database side by
            // side instead of reloading.
            Filter.AddRange(ResourceFilter.LoadResourceFilter());

            _panelHeader.BackColor = EvmeVioStyle.GetProductColor(ColorGraduations.C500);

            var img = GUITools.GetImage("internal::icon_add_20_white", false);
            _actionBar.AddAction(EvmeVio.Localization.Application.Calendar_AddRessourceFilter, img, () =>
            {
                _panelSave.Visible = true;
            });
            // Preselects the current CRM location when one exists, otherwise the all-locations
            // entry; the resulting SelectedIndexChanged already fills both lists during
            // construction.
            if (EvmeVioApplication.Instance?.CRM.CurrentLocation != null)
            {
                FillComboBoxLocations(EvmeVioApplication.Instance.CRM.CurrentLocation);
            }
            else
            {
                FillComboBoxLocations();
            }
        }

        /// <summary>
        /// Occurs when filter got selected.
        /// </summary>
        public event EventHandler FilterSelected;

        /// <summary>
        /// Gets or sets value if resource selection is visible for resource filter management.
        /// </summary>
        /// <value>
        /// True if resource selection should be shown; otherwise false.
        /// </value>
        public bool IsResouceSelectionVisible
        {
            get
            {
                return _isResourceSelectionVisible;
            }

            set
            {
                _isResourceSelectionVisible = value;
                // The layout is changed at once, so setting this before or after the control is
                // shown both work.
                UpdateGui();
            }
        }

        /// <summary>
        /// Gets items of resource selection in this control.
        /// </summary>
        public IEnumerable<Resource> Items
        {
            get
            {
                return _checkedListBox.Items.Cast<Resource>();
            }
        }

        /// <summary>
        /// Gets the selected items.
        /// </summary>
        public IEnumerable<Resource> SelectedItems
        {
            get
            {
                // These are the checked entries, not the highlighted row, and they are what a new
                // filter saves.
                return _checkedListBox.CheckedItems.Cast<Resource>();
            }
        }

        private List<ResourceFilter> Filter { get; set; }

        /// <summary>
        /// Name of selected filter.
        /// </summary>
        public string SelectedFilterName
        {
            get { return _selectedFilter == null ? string.Empty : _selectedFilter.Name; }
        }

        /// <inheritdoc />
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            FillFilterList();
        }

        private void UpdateGui()
        {
            // With Width 700 and a 200 wide panel, the list box moves to x = 200 and gets width
            // 500; when hidden it takes x = 0 and the full 700.
            if (IsResouceSelectionVisible)
            {
                _evmeVioListBox.Location = new Point(_panelResourceFilter.Right, _evmeVioListBox.Location.Y);
                _evmeVioListBox.Width = Width - _panelResourceFilter.Width;
                _panelResourceFilter.Visible = true;
            }
            else
            {
                _evmeVioListBox.Location = new Point(0, _evmeVioListBox.Location.Y);
                _evmeVioListBox.Width = Width;
                _panelResourceFilter.Visible = false;
            }
        }

        /// <summary>
        /// Sets items for resource selection in this control.
        /// </summary>
        /// <param name="items">Items</param>
        public void FillResourceList(IEnumerable<Resource> items = null)
        {
            // Null reuses the cached list, or an empty one if none was ever given; a non-null
            // argument replaces the cache.
            if (items == null)
            {
                items = _resources ?? new List<Resource>();
            }
            else
            {
                _resources = items;
            }
            _checkedListBox.Items.Clear();

            string filterLocationId = GetFilterLocation();
            foreach (var resource in items)
            {
                // && binds tighter than ||: an entry passes if no location is chosen, or the
                // exclusive entry is chosen and the resource has no location, or the ids match.
                // With "" chosen, a resource with LocationId null passes, one with "A" does not.
                // Every added entry starts checked.
                if (filterLocationId == null || filterLocationId.Equals(string.Empty) && string.IsNullOrEmpty(resource.LocationId) || resource.LocationId == filterLocationId)
                {
                    _checkedListBox.Items.Add(resource, true);
                }
            }
        }

        private void FillFilterList()
        {
            _evmeVioListBox.Items.Clear();
            _comboBoxDefaultFilter.Items.Clear();

            string filterLocationId = GetFilterLocation();
            foreach (var filter in Filter)
            {
                // Same location rule as for resources, except that the All filter is listed for
                // every location.
                if (filterLocationId == null || filterLocationId.Equals(string.Empty) && string.IsNullOrEmpty(filter.CRMLocationId) || filter.CRMLocationId == filterLocationId || filter.FilterId == ResourceFilter.All.FilterId)
                {
                    var item = new TextListItem(filter.Name, filter);
                    _evmeVioListBox.Items.Add(item);
                    _comboBoxDefaultFilter.Items.Add(filter);
                    if (filter.IsDefault)
                    {
                        // Setting the selection raises ComboBoxDefaultFilterSelectedIndexChanged,
                        // so a shown default is stored again; if several are marked, the last one
                        // wins.
                        _comboBoxDefaultFilter.SelectedItem = filter;
                    }
                }
            }

            // When no listed filter is the default, the first one is selected, and the change
            // handler then stores it as the new default.
            if (_comboBoxDefaultFilter.SelectedIndex < 0 && _comboBoxDefaultFilter.Items.Count > 0)
            {
                _comboBoxDefaultFilter.SelectedIndex = 0;
            }
        }

        private string GetFilterLocation()
        {
            // Marshals onto the UI thread, because the combo box may only be read there.
            if (InvokeRequired)
            {
                return (string)Invoke(new Func<string>(GetFilterLocation));
            }
            if (_comboBoxLocations.SelectedItem == null || _comboBoxLocations.SelectedItem == AllLocationsItem)
            {
                return null; // All
            }

            if (_comboBoxLocations.SelectedItem == AllLocationsExclusiveItem)
            {
                return string.Empty; // No location
            }

            // Every other entry carries a CRMLocation as its data object.
            return ((CRMLocation)(((ComboBoxItem)(_comboBoxLocations.SelectedItem)).DataObject)).Id;
        }

        private void FillComboBoxLocations(CRMLocation desiredLocation = null)
        {
            Initializing = true;
            var locations = EvmeVioApplication.Instance.CRM.GetAvailableCustomerLocations();
            // If the desired location is not among the available ones, nothing stays selected,
            // which GetFilterLocation treats as all locations.
            _comboBoxLocations.Items.Add(AllLocationsItem);
            if (desiredLocation == null)
            {
                _comboBoxLocations.SelectedItem = AllLocationsItem;
            }
            _comboBoxLocations.Items.Add(AllLocationsExclusiveItem);
            foreach (var location in locations)
            {
                var item = new ComboBoxItem(location.DisplayName, location);
                _comboBoxLocations.Items.Add(item);
                if (desiredLocation?.Id == location.Id)
                {
                    _comboBoxLocations.SelectedItem = item;
                }
            }
            Initializing = false;
        }

        private void ButtonSaveFilterClick(object sender, EventArgs e)
        {
            _panelSave.Visible = true;
        }

        private void ButtonSaveClick(object sender, EventArgs e)
        {
            var rf = new ResourceFilter();
            rf.Name = _textBoxNewFilterName.Text;
            // The new filter is bound to the location now chosen; null makes it visible under
            // every location.
            rf.CRMLocationId = GetFilterLocation();

            foreach (var resource in SelectedItems)
            {
                var rsr = new ResourceFilterResourceRelation();
                // The id is read before UpdateDb, so the relations carry whatever id the new
                // filter already has at this point.
                rsr.FilterId = rf.FilterId;
                rsr.ResourceId = resource.Id;
                rf.Resources.Add(rsr);
            }

            rf.UpdateDb();
            Filter.Add(rf);
            // The filter is kept in Filter in any case, but is only listed if it matches the
            // current location.
            FillFilterList();

            _textBoxNewFilterName.Text = string.Empty;
            _panelSave.Visible = false;
        }

        private void EvmeVioListBoxSelectedIndexChanged(object sender, EventArgs e)
        {
            // A cleared selection, for instance after a manual check, forgets the picked filter
            // and disables deleting.
            if (_evmeVioListBox.SelectedItem == null)
            {
                _selectedFilter = null;
                _evmeVioToolbarButtonRemoveAllowedResource.Enabled = false;
                return;
            }

            _isFilterLoading = true;
            if (_evmeVioListBox.SelectedItem is TextListItem)
            {
                _selectedFilter = (ResourceFilter)(_evmeVioListBox.SelectedItem as TextListItem).DataObject;
                _evmeVioToolbarButtonRemoveAllowedResource.Enabled = !_selectedFilter.Equals(ResourceFilter.All);
                for (int i = 0; i < _checkedListBox.Items.Count; i++)
                {
                    // The All filter checks every entry; any other checks an entry only if one of
                    // its relations has that resource's id, e.g. relations for ids 3 and 7 check
                    // just those two resources.
                    var filterContainsResource = _selectedFilter.Equals(ResourceFilter.All) || _selectedFilter.Resources.Any(r => r.ResourceId == ((Resource)_checkedListBox.Items[i]).Id);
                    _checkedListBox.SetItemChecked(i, filterContainsResource);
                }
            }
            _isFilterLoading = false;
        }

        private void CheckedListBoxItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (_isFilterLoading)
            {
                return;
            }

            // A manual change means the checked set no longer equals the picked filter, so the
            // pick is dropped and SelectedFilterName becomes empty.
            _evmeVioListBox.SelectedItem = null;
        }

        private void ButtonCancelClick(object sender, EventArgs e)
        {
            _textBoxNewFilterName.Text = string.Empty;
            _panelSave.Visible = false;
            _evmeVioListBox.Invalidate(true);
        }

        private void ButtonCloseClick(object sender, EventArgs e)
        {
            if (FilterSelected != null)
            {
                // Carries no data; listeners must read the public properties of this control.
                FilterSelected.Invoke(this, new EventArgs());
            }
        }

        private void EvmeVioToolbarButtonRemoveAllowedResourceClick(object sender, EventArgs e)
        {
            if (!(_evmeVioListBox.SelectedItem is TextListItem))
            {
                return;
            }

            var listItem = _evmeVioListBox.SelectedItem as TextListItem;
            if (!(listItem.DataObject is ResourceFilter))
            {
                return;
            }

            var filter = listItem.DataObject as ResourceFilter;
            // The built-in All filter is never removed, even though the button is only enabled for
            // other filters.
            if (ReferenceEquals(filter, ResourceFilter.All))
            {
                return;
            }

            // Removed from memory first, then from the database, then the lists are rebuilt
            // without it.
            Filter.Remove(filter);
            filter.Delete();

            FillFilterList();
        }

        private void ComboBoxDefaultFilterSelectedIndexChanged(object sender, EventArgs e)
        {
            if (!(_comboBoxDefaultFilter.SelectedItem is ResourceFilter))
            {
                return;
            }

            // Each change of this combo, including those made by FillFilterList, is stored at
            // once.
            ResourceFilter.SetDefaultFilter(_comboBoxDefaultFilter.SelectedItem as ResourceFilter);
        }

        private void ComboBoxLocations_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshView(GetFilterLocation());
        }

        private void RefreshView(string locationId)
        {
            // Resources are refilled from the cache and come back all checked, so any earlier
            // manual check state is lost.
            FillResourceList(null);
            FillFilterList();
        }
    }
}
