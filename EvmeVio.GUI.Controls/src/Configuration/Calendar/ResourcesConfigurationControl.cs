/*
 * Lets the user edit the list of calendar resources held in a ResourceConfiguration, which
 * SetConfiguration parses from XML and GetConfiguration writes back. The left list box shows the
 * resources, narrowed by a location filter combo box, and each list item carries the Resource
 * object itself as its DataObject. Selecting an item runs ShowSelectedResource, which first saves
 * the previously selected resource with UpdateResource and then loads the editor controls. The
 * editor handlers write straight into that Resource. Allowed appointment categories and an
 * external calendar link are edited through popups that change the selected resource in place.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using EvmeVio.Application.Calendar.Configuration;
using EvmeVio.Application.Configuration;
using EvmeVio.GUI.Controls.Common.PopupControls;
using EvmeVio.GUI.Style.Controls;
using EvmeVio.GUI.Style.Controls.ListBox;
using EvmeVio.Localization;
using EvmeVio.GUI.Controls.TeamMember;
using System.Drawing;
using EvmeVio.GUI.Controls.Configuration;
using EvmeVio.GUI.Style.Controls.ActionBar;
using EvmeVio.Application;

namespace EvmeVio.GUI.Controls.Configuration.Calendar
{
    using Tools = EvmeVio.Localization.Tools;
    public partial class ResourcesConfigurationControl : UserConfigurationControl
    {

        #region private fields

        /// <summary>
        /// GetFilterLocation tells the two special filter entries apart by reference. This entry
        /// maps to the empty string, meaning resources with no location.
        /// </summary>
        private readonly Tools.ComboBoxItem AllLocationsExclusiveItem = new Tools.ComboBoxItem(Localization.Application.LocationData_AllLocationsExclusive, "");
        /// <summary>
        /// Maps to null, meaning no location filtering. The same instance is also the first entry
        /// of the resource location combo box, where it means "no location assigned".
        /// </summary>
        private readonly Tools.ComboBoxItem AllLocationsItem = new Tools.ComboBoxItem(Localization.Application.LocationData_AllLocations, null);

        /// <summary>
        /// Working copy of the whole resource configuration. Replaced on every SetConfiguration
        /// call and serialized by GetConfiguration.
        /// </summary>
        private ResourceConfiguration _config;
        /// <summary>
        /// Resource last loaded into the editor. UpdateResource writes it back into _config, so it
        /// is set to null wherever a stale reference must not be written back.
        /// </summary>
        private Resource _selectedResource;

        /// <summary>
        /// Placeholder row shown in the allowed-categories list when the resource has no allowed
        /// categories. Handlers compare against this instance to recognise it.
        /// </summary>
        private TextListItem _emptyResourceTypeItem;

        /// <summary>
        /// Calendar id of the selected resource captured on the first popup opening, while the
        /// field is still Guid.Empty. It is then passed to every later popup together with the
        /// current id.
        /// </summary>
        private Guid _rememberedExternalCalendarId;
        /// <summary>
        /// Re-entrancy guard that keeps a second external calendar popup from opening while one is
        /// active. It is cleared when the popup control loses focus or closes.
        /// </summary>
        private bool SelectExternalCalendarControlWorking;

        #endregion

        #region constructor

        /// <summary>
        /// The designer controls must exist before Initialize sets their labels and actions.
        /// </summary>
        public ResourcesConfigurationControl()
        {
            InitializeComponent();
            Initialize();
        }

        /// <summary>
        /// Applies the theme colour, localised labels and button actions. Loading help and filling
        /// the location combo boxes needs a running application instance.
        /// </summary>
        private void Initialize()
        {
            var color = GUITools.GetColor(EvmeVioColors.Background);
            BackColor = color;

            var image = GUITools.GetImage("internal::icon_add_20_white", false);
            _actionBar.AddAction(Localization.Application.UserConfig_ResourcesNewResource, image, CreateNewResource);
            _buttonDelete.Text = Localization.Common.Delete;

            _textConfigurationControlTitle.Label = Localization.Common.Title;
            _yesNoConfigurationShowInCompactView.Label = Localization.Application.ResourceConfigControl_ShowInCompactView;
            _yesNoConfigurationControlNonBlocking.Label = Localization.Application.ResourceConfigControl_NonblockingResource;

            _actionBarAllowedAppointmentCategory.AddAction(Localization.Application.UserConfig_ResourcesNewResource, image, AddAppointment);

            _emptyResourceTypeItem = new TextListItem(Localization.Application.AppointmentTypeEditor_AllAppointmentTypes);
            _actionButtonConfigurationControlOnlineService.ButtonText = Localization.Application.ResourceConfigControl_OnlineServiceButton;
            _actionButtonConfigurationControlOnlineService.ButtonAction = OnlineServiceSelectButtonPressed;

            // When no application instance exists, help navigation and the filling of both
            // location combo boxes are skipped, so both combo boxes stay empty.
            if (EvmeVioApplication.Instance != null)
            {
                // Combines the placeholder root with "help" and the help page file name, then lets
                // the application resolve the placeholder and localise the URI.
                var helpPath = ApplicationHelperTools.ProcessURLPath(System.IO.Path.Combine(System.IO.Path.Combine("$APPLICATION_URL", "help"), "Help_Resources.htm"));
                helpPath = Localization.Tools.ConvertUnglobalizedURI(helpPath);
                _help.Navigate(helpPath);
                
                FillComboBoxResourceLocations();
                FillComboBoxLocationFilter();
            }
        }

        #endregion

        #region override methods

        /// <summary>
        /// Rebuilds the list from XML; a null parse result falls back to an empty configuration.
        /// _selectedResource is cleared before the list is emptied so that the selection change
        /// cannot write a resource from the previous configuration into the new one.
        /// </summary>
        public override void SetConfiguration(string xml)
        {
            if (ContentConfiguration.IsSingleUser)
                Enabled = false; 
            _config = ResourceConfiguration.FromXml(xml) ?? new ResourceConfiguration();
            _selectedResource = null;
            _evmeVioListBox.Items.Clear();

            var filterLocation = GetFilterLocation();

            foreach (Resource resource in _config.UserResources.OrderBy(r => r.Title))
            {
                var item = new ImageTextListItem(null, resource.Title, resource)
                    {
                        NoImageIcon = (Bitmap)Style.ResourceIcons.ResourceManager.GetObject(resource.IconId)
                    };
                // Same filter as UpdateDisplayedResourceList. A filter of "" keeps resources whose
                // LocationId is null (or equal to ""), a filter of null keeps every resource, and
                // any other filter keeps exact LocationId matches.
                if ((filterLocation == "" && resource.LocationId == null) || (filterLocation == null || resource.LocationId == filterLocation))
                    _evmeVioListBox.Items.Add(item);
            }

            // Setting the index raises SelectedIndexChanged, which loads the first resource into
            // the editor, or clears the selection when the list is empty.
            _evmeVioListBox.SelectedIndex = _evmeVioListBox.Items.Count > 0 ? 0 : -1;
        }

        /// <summary>
        /// Writes the currently edited resource back into _config before serializing, so edits made
        /// since the last selection change are included.
        /// </summary>
        public override string GetConfiguration()
        {
            UpdateResource();
            return _config.ToXml();
        }
        #endregion

        #region private methods

        /// <summary>
        /// Opens a popup for choosing an external calendar for the selected resource. The popup's
        /// close action stores the chosen calendar id and name, or Guid.Empty and the localised "no
        /// external calendar" text when nothing is chosen. It then refreshes the label and releases
        /// the guard.
        /// </summary>
        private void OnlineServiceSelectButtonPressed()
        {
            if (SelectExternalCalendarControlWorking)
                return;
            SelectExternalCalendarControlWorking = true;

            // Only the first opening records the original id; later openings reuse it even after
            // the selection in the popup has changed.
            if (_rememberedExternalCalendarId == Guid.Empty)
                _rememberedExternalCalendarId = _selectedResource.ExternalCalendarId;
            var selectOnlineCalendarControl = new SelectExternalCalendarControl(_rememberedExternalCalendarId, _selectedResource.ExternalCalendarId, Application.SyncServices.ApiConnector.ExternalCalendarType.ResourceCalendar);
            var popup = new Popup(selectOnlineCalendarControl);
            popup.AutoClose = true;
            selectOnlineCalendarControl.LostFocus += (source, eargs) =>
                            {
                                SelectExternalCalendarControlWorking = false;
                            };

            selectOnlineCalendarControl.CloseAction = () =>
                {
                    var calendarDTO = selectOnlineCalendarControl.SelectedCalendar;

                    if (calendarDTO != null)
                    {
                        _selectedResource.ExternalCalendarId = calendarDTO.Id;
                        _selectedResource.ExternalCalendarName = calendarDTO.Name;
                        _actionButtonConfigurationControlOnlineService.Text = calendarDTO.Name;
                    }
                    else
                    {
                        _selectedResource.ExternalCalendarId = Guid.Empty;
                        _selectedResource.ExternalCalendarName = Localization.Application.ResourceConfigControl_NoExternalCalendar;
                        _actionButtonConfigurationControlOnlineService.Text = "";
                    }

                    popup.Close();
                    UpdateResource();
                    SetExternalCalendarLabel();
                    SelectExternalCalendarControlWorking = false;
                };

            popup.Show(_actionButtonConfigurationControlOnlineService);
        }
        
        /// <summary>
        /// Every selection change in the resource list, including changes set from code, goes
        /// through ShowSelectedResource.
        /// </summary>
        private void EvmeVioListBoxSelectedIndexChanged(object sender, EventArgs e)
        {
            ShowSelectedResource();
        }

        private void ButtonDeleteClick(object sender, EventArgs e)
        {
            DeleteSelectedItem();
        }

        /// <summary>
        /// Deletes the Resource and all the calendar relations
        /// </summary>
        public void DeleteSelectedItem()
        {
            // Removes the resource from _config and from the list, and asks ResourceService to
            // delete its relations. The selection then moves to the last remaining item.
            var item = (ImageTextListItem)_evmeVioListBox.SelectedItem;
            if (item == null)
                return;
            // Cleared before the selection changes so that ShowSelectedResource does not call
            // UpdateResource and add the removed resource back to _config.
            _selectedResource = null;
            var resource = (Resource)item.DataObject;
            _config.UserResources.Remove(resource);

            //delete relations in linked appointment types
            Application.Calendar.Services.ResourceService.DeleteRelationsToResource(resource);

            _evmeVioListBox.Items.Remove(item);
            _evmeVioListBox.SelectedIndex = _evmeVioListBox.Items.Count - 1;
            // With no resources left, every editor control is hidden. The title control itself is
            // disabled by ShowSelectedResource when the selection becomes empty.
            if (_evmeVioListBox.Items.Count == 0)
            {
                _textConfigurationControlTitle.Visible = false;
                _iconConfigurationControl.Visible = false;
                _yesNoConfigurationShowInCompactView.Visible = false;
                _yesNoConfigurationControlNonBlocking.Visible = false;
                _evmeVioListBoxAllowedAppointmentCategories.Visible = false;
                _actionButtonConfigurationControlOnlineService.Visible = false;
                _comboBoxConfigurationLocation.Visible = false;
                _evmeVioToolBarAllowedAppointmentCategories.Visible = false;
            }
        }

        /// <summary>
        /// Saves the resource being left, then copies the newly selected Resource into the editor
        /// controls and makes them visible and enabled. With no selection, it only disables the
        /// title editor.
        /// </summary>
        public void ShowSelectedResource()
        {
            if (_selectedResource != null)
            {
                UpdateResource();
            }

            var item = (ImageTextListItem)_evmeVioListBox.SelectedItem;
            if (item == null)
            {
                _textConfigurationControlTitle.Enabled = false;
                return;
            }
            // Each list item's DataObject is a Resource, so later edits change the same object
            // that _config holds.
            _selectedResource = (Resource)item.DataObject;

            if (_selectedResource == null)
                return;

            SetAppointmentTypeConfiguration();
            _textConfigurationControlTitle.Value = _selectedResource.Title;
            _iconConfigurationControl.SelectedIconKey = _selectedResource.IconId;
            _yesNoConfigurationShowInCompactView.Value = _selectedResource.IsVisibleInCompactView;
            SetResourceLocation(_selectedResource.LocationId);
            _yesNoConfigurationControlNonBlocking.Value = _selectedResource.NonblockingResource;
            SetExternalCalendarLabel();

            _textConfigurationControlTitle.Visible = true;
            _iconConfigurationControl.Visible = true;
            _yesNoConfigurationShowInCompactView.Visible = true;
            _yesNoConfigurationControlNonBlocking.Visible = true;
            _textConfigurationControlTitle.Enabled = true;
            _evmeVioListBoxAllowedAppointmentCategories.Visible = true;
            _actionButtonConfigurationControlOnlineService.Visible = true;
            _comboBoxConfigurationLocation.Visible = true;
            _evmeVioToolBarAllowedAppointmentCategories.Visible = true;
            _actionBarAllowedAppointmentCategory.Enabled = true;
            _evmeVioListBoxAllowedAppointmentCategories.Enabled = true;
            _evmeVioToolBarAllowedAppointmentCategories.Enabled = true;
        }

        /// <summary>
        /// The null-conditional comparison against null is also true when no resource is selected,
        /// so that case shows the "no external calendar" label too.
        /// </summary>
        private void SetExternalCalendarLabel()
        {
            if (_selectedResource?.ExternalCalendarId == Guid.Empty || _selectedResource?.ExternalCalendarId == null)
            {
                _actionButtonConfigurationControlOnlineService.Label = string.Format(Localization.Application.ResourceConfigControl_ExternalCalendarLabel, Localization.Application.ResourceConfigControl_NoExternalCalendar);
                return;
            }
            _actionButtonConfigurationControlOnlineService.Label = string.Format(Localization.Application.ResourceConfigControl_ExternalCalendarLabel, _selectedResource.ExternalCalendarName);
        }

        /// <summary>
        /// Selects the combo box entry whose CRMLocation Id equals locationId. Entries without a
        /// data object, such as AllLocationsItem, are skipped. With no match, index 0 is selected,
        /// which is AllLocationsItem when the box was filled by FillComboBoxResourceLocations.
        /// </summary>
        private void SetResourceLocation(string locationId)
        {
            foreach (Tools.ComboBoxItem item in _comboBoxConfigurationLocation.Items)
            {
                if (item?.DataObject != null && ((Application.CustomerRelationManagement.CRMLocation)item.DataObject).Id == locationId)
                {
                    _comboBoxConfigurationLocation.SelectedItem = item;
                    return;
                }
            }

            if (_comboBoxConfigurationLocation.Items.Count > 0)
                _comboBoxConfigurationLocation.SelectedIndex = 0;
        }

        /// <summary>
        /// Filter entries, in order: AllLocationsItem, AllLocationsExclusiveItem, then one entry
        /// per customer location. AllLocationsItem is selected unless desiredLocation matches a
        /// location by Id.
        /// </summary>
        private void FillComboBoxLocationFilter(Application.CustomerRelationManagement.CRMLocation desiredLocation = null)
        {
            var customerLocations = EvmeVioApplication.Instance.CRM.GetAvailableCustomerLocations();

            _comboBoxLocationFilter.Items.Add(AllLocationsItem);
            if (desiredLocation == null)
                _comboBoxLocationFilter.SelectedItem = AllLocationsItem;

            _comboBoxLocationFilter.Items.Add(AllLocationsExclusiveItem);

            foreach (var customerLocation in customerLocations)
            {
                var item = new Tools.ComboBoxItem(customerLocation.DisplayName, customerLocation);
                _comboBoxLocationFilter.Items.Add(item);
                if (desiredLocation?.Id == customerLocation.Id)
                {
                    _comboBoxLocationFilter.SelectedItem = item;
                }
            }
        }

        /// <summary>
        /// Returns "" for the exclusive entry or for no selection, null for all locations, and
        /// otherwise the selected location's Id. A call from another thread is marshalled onto the
        /// UI thread with Invoke.
        /// </summary>
        private string GetFilterLocation()
        {
            if (InvokeRequired)
            {
                return (string)Invoke(new Func<string>(GetFilterLocation));
            }

            if (_comboBoxLocationFilter.SelectedItem == null || _comboBoxLocationFilter.SelectedItem == AllLocationsExclusiveItem)
                return "";
            if (_comboBoxLocationFilter.SelectedItem == null || _comboBoxLocationFilter.SelectedItem == AllLocationsItem)
                return null;
            return ((Application.CustomerRelationManagement.CRMLocation)((Tools.ComboBoxItem)_comboBoxLocationFilter.SelectedItem).DataObject).Id;
        }

        /// <summary>
        /// Returns null for AllLocationsItem or no selection, and otherwise the Id of the selected
        /// CRMLocation. Like GetFilterLocation, it runs on the UI thread.
        /// </summary>
        private string GetResourceLocation()
        {
            if (InvokeRequired)
            {
                return (string)Invoke(new Func<string>(GetResourceLocation));
            }

            if (_comboBoxConfigurationLocation.SelectedItem == null || _comboBoxConfigurationLocation.SelectedItem == AllLocationsItem)
                return null;
            return ((Application.CustomerRelationManagement.CRMLocation)((Tools.ComboBoxItem)_comboBoxConfigurationLocation.SelectedItem).DataObject).Id;
        }

        /// <summary>
        /// Fills the per-resource location box with AllLocationsItem followed by every customer
        /// location.
        /// </summary>
        private void FillComboBoxResourceLocations(Application.CustomerRelationManagement.CRMLocation desiredLocation = null)
        {
            var customerLocations = EvmeVioApplication.Instance.CRM.GetAvailableCustomerLocations();

            _comboBoxConfigurationLocation.Items.Add(AllLocationsItem);
            if (desiredLocation == null)
                _comboBoxConfigurationLocation.SelectedItem = AllLocationsItem;

            foreach (var customerLocation in customerLocations)
            {
                var item = new Tools.ComboBoxItem(customerLocation.DisplayName, customerLocation);
                _comboBoxConfigurationLocation.Items.Add(item);
                if (desiredLocation?.Id == customerLocation.Id)
                {
                    _comboBoxConfigurationLocation.SelectedItem = item;
                }
            }
            // With only AllLocationsItem present, meaning there are no customer locations, the box
            // stays disabled.
            _comboBoxConfigurationLocation.Enabled = _comboBoxConfigurationLocation.Items.Count > 1;
        }

        /// <summary>
        /// Replaces any entry in UserResources with the same Id by _selectedResource. The resource
        /// is appended at the end, so repeated calls move it to the end of the list. A resource
        /// missing from the list, for example one just created, is added.
        /// </summary>
        private void UpdateResource()
        {
            if (_selectedResource == null)
            {
                return;
            }

            var existing = _config.UserResources.FirstOrDefault(c => c.Id == _selectedResource.Id);
            

            if (existing != null)
            {
                _config.UserResources.Remove(existing);
            }
            _config.UserResources.Add(_selectedResource);
        }

        /// <summary>
        /// Creates a resource with the localised default title, visible in compact view, using the
        /// key of the first entry in the icon resource set. It takes its location from the current
        /// filter, which is null for all locations, "" for the exclusive entry, or a location Id.
        /// Selecting the new last item loads it into the editor.
        /// </summary>
        private void CreateNewResource()
        {
            var iconSet = Style.ResourceIcons.ResourceManager.GetResourceSet(System.Globalization.CultureInfo.CurrentUICulture, true, true);
            var resource = new Resource { Title = Localization.Application.UserConfig_ResourcesNewResource, IsVisibleInCompactView = true };
            _config.UserResources.Add(resource);
            resource.IconId = (string)(iconSet.Cast<System.Collections.DictionaryEntry>().First()).Key;
            resource.LocationId = GetFilterLocation();

            var item = new ImageTextListItem(null, resource.Title, resource);
            _evmeVioListBox.Items.Add(item);
            _evmeVioListBox.SelectedIndex = _evmeVioListBox.Items.Count - 1;
        }

        /// <summary>
        /// Writes the title into the selected resource and its list item, then repaints the list so
        /// the new text shows without rebuilding it.
        /// </summary>
        private void TextConfigurationControlTitleValueChanged(object sender, EventArgs e)
        {
            var item = (ImageTextListItem)_evmeVioListBox.SelectedItem;
            if (item == null)
            {
                return;
            }

            var resource = (Resource)item.DataObject;
            resource.Title = _textConfigurationControlTitle.Value;
            item.Text = resource.Title;
            _evmeVioListBox.Invalidate(true);
        }

        /// <summary>
        /// Stores the chosen icon key and reloads its bitmap for the list item.
        /// </summary>
        private void IconConfigurationControlSelectedIconChanged(object sender, EventArgs e)
        {
            var item = (ImageTextListItem)_evmeVioListBox.SelectedItem;
            if (item == null)
            {
                return;
            }

            var resource = (Resource)item.DataObject;
            resource.IconId = _iconConfigurationControl.SelectedIconKey;
            item.NoImageIcon = (Bitmap)Style.ResourceIcons.ResourceManager.GetObject(resource.IconId);
            _evmeVioListBox.Invalidate(true);
        }

        private void YesNoConfigurationShowInCompactViewValueChanged(object sender, EventArgs e)
        {
            var item = (ImageTextListItem)_evmeVioListBox.SelectedItem;
            if (item == null)
            {
                return;
            }

            var resource = (Resource)item.DataObject;
            resource.IsVisibleInCompactView = _yesNoConfigurationShowInCompactView.Value;
        }

        /// <summary>
        /// Lists the resource's allowed categories sorted by title, leaving out inactive ones. When
        /// none are allowed, only the placeholder row appears. If every allowed category is
        /// inactive, the list stays empty and its height falls to 60.
        /// </summary>
        private void SetAppointmentTypeConfiguration()
        {
            _evmeVioListBoxAllowedAppointmentCategories.Items.Clear();
            var allowedTypes = _selectedResource.AllowedAppointmentCategories;
            if (allowedTypes.Any())
            {
                foreach (Category category in allowedTypes.OrderBy(r => r.Title))
                {
                    if (category.IsActive == false)
                        continue; //hide deactivated categories
                    _evmeVioListBoxAllowedAppointmentCategories.Items.Add(new TextListItem(category.Title, category));
                }
            }
            else
            {
                _evmeVioListBoxAllowedAppointmentCategories.Items.Add(_emptyResourceTypeItem);
            }
            SetEvmeVioListBoxAllowedAppointmentCategoriesHeight();
        }

        /// <summary>
        /// Shows a 400 by 300 popup listing every user category by title. Picking one removes the
        /// placeholder if it is the only row, adds the category id to the resource, moves the same
        /// list item into the allowed list, resizes it and closes the popup.
        /// </summary>
        private void AddAppointment()
        {
            var listBoxAppointments = new EvmeVioListBox
            {
                Width = 400,
                Height = 300
            };

            var popup = new Popup(listBoxAppointments);

            foreach (Category category in AppointmentTypeConfiguration.StaticInstance.UserCategories.OrderBy(c => c.Title))
            {
                listBoxAppointments.Items.Add(new TextListItem(category.Title, category));
            }

            listBoxAppointments.SelectedIndexChanged += (s, args) =>
                {
                    var item = (TextListItem)listBoxAppointments.SelectedItem;
                    var category = (Category)item.DataObject;

                    if (_evmeVioListBoxAllowedAppointmentCategories.Items.Count == 1 && _evmeVioListBoxAllowedAppointmentCategories.Items[0] == _emptyResourceTypeItem)
                    {
                        _evmeVioListBoxAllowedAppointmentCategories.Items.Clear();
                    }
                    _selectedResource.AllowedAppointmentCategoryIds.Add(category.Id);

                    _evmeVioListBoxAllowedAppointmentCategories.Items.Add(item);

                    SetEvmeVioListBoxAllowedAppointmentCategoriesHeight();
                    popup.Close();
                };

            popup.Show(_actionBarAllowedAppointmentCategory);
        }

        /// <summary>
        /// Sizes the list to fit its rows using the first row's height. For example, 3 rows of
        /// height 30 give 90. An empty list gets a fixed height of 60.
        /// </summary>
        private void SetEvmeVioListBoxAllowedAppointmentCategoriesHeight()
        {
            if (_evmeVioListBoxAllowedAppointmentCategories.Items.Count == 0)
            {
                _evmeVioListBoxAllowedAppointmentCategories.Height = 60;
                return;
            }
            var listHeight = _evmeVioListBoxAllowedAppointmentCategories.Items.Count*((TextListItem)_evmeVioListBoxAllowedAppointmentCategories.Items[0]).ItemHeight;
            _evmeVioListBoxAllowedAppointmentCategories.Height = listHeight;
        }

        /// <summary>
        /// Removing the placeholder row is not possible, so the remove button is disabled while it
        /// is selected.
        /// </summary>
        private void EvmeVioListBoxAllowedAppointmentCategoriesSelectedIndexChanged(object sender, EventArgs e)
        {
            if (_evmeVioListBoxAllowedAppointmentCategories.SelectedItem == _emptyResourceTypeItem)
            {
                _evmeVioToolbarButtonRemoveAllowedAppointmentCategory.Enabled = false;
                return;
            }
            _evmeVioToolbarButtonRemoveAllowedAppointmentCategory.Enabled = true;
        }

        /// <summary>
        /// Removes the selected category's id and row from the resource. HandleEmptyItemList puts
        /// the placeholder back when the last row goes.
        /// </summary>
        private void EvmeVioToolbarButtonRemoveAllowedAppointmentCategoryClick(object sender, EventArgs e)
        {
            if (_evmeVioListBoxAllowedAppointmentCategories.SelectedItem == null)
            {
                return;
            }

            var item = (TextListItem)_evmeVioListBoxAllowedAppointmentCategories.SelectedItem;
            var category = (Category)item.DataObject;

            _selectedResource.AllowedAppointmentCategoryIds.Remove(category.Id);

            _evmeVioListBoxAllowedAppointmentCategories.Items.Remove(item);
            SetEvmeVioListBoxAllowedAppointmentCategoriesHeight();
            HandleEmptyItemList();
        }

        private void HandleEmptyItemList()
        {
            if (_evmeVioListBoxAllowedAppointmentCategories.Items.Count == 0)
            {
                _evmeVioListBoxAllowedAppointmentCategories.Items.Add(_emptyResourceTypeItem);
                _evmeVioToolbarButtonRemoveAllowedAppointmentCategory.Enabled = false;
            }
            SetEvmeVioListBoxAllowedAppointmentCategoriesHeight();
        }

        #endregion

        /// <summary>
        /// Writes the non-blocking flag of the editor into the resource selected in the list.
        /// </summary>
        private void YesNoConfigurationControlSoftBlocking_ValueChanged(object sender, EventArgs e)
        {
            var item = (ImageTextListItem)_evmeVioListBox.SelectedItem;
            if (item == null)
            {
                return;
            }

            var resource = (Resource)item.DataObject;
            resource.NonblockingResource = _yesNoConfigurationControlNonBlocking.Value;
        }

        /// <summary>
        /// Stores the chosen location Id, or null for AllLocationsItem, on the selected resource.
        /// </summary>
        private void _comboBoxConfigurationLocation_SelectedIndexChanged(object sender, EventArgs e)
        {
            var item = (ImageTextListItem)_evmeVioListBox.SelectedItem;
            if (item == null)
                return;

            var resource = (Resource)item.DataObject;
            resource.LocationId = GetResourceLocation();
        }

        private void ComboBoxLocationFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateDisplayedResourceList();
        }

        /// <summary>
        /// Rebuilds the list after a filter change, with the same filter rule as SetConfiguration.
        /// </summary>
        private void UpdateDisplayedResourceList()
        {
            if (_config == null|| _config.UserResources == null)
                return;

            // Only the LocationId of the previous selection is kept. The list is rebuilt from new
            // items, so the old item cannot be found again.
            string lastSelectedResourceLocation = _evmeVioListBox.SelectedItem == null ? null : ((Resource)((ImageTextListItem)_evmeVioListBox.SelectedItem).DataObject)?.LocationId;
            _evmeVioListBox.Items.Clear();

            var filterLocation = GetFilterLocation();

            foreach (Resource resource in _config.UserResources.OrderBy(r => r.Title))
            {
                var item = new ImageTextListItem(null, resource.Title, resource)
                {
                    NoImageIcon = (Bitmap)Style.ResourceIcons.ResourceManager.GetObject(resource.IconId)
                };
                if ((filterLocation == "" && resource.LocationId == null) || (filterLocation == null || resource.LocationId == filterLocation))
                {
                    _evmeVioListBox.Items.Add(item);
                    // Selects each visible resource sharing that LocationId, so the last one in
                    // title order stays selected. If none matches, the first visible item is
                    // selected.
                    if (resource.LocationId == lastSelectedResourceLocation)
                    {
                        _evmeVioListBox.SelectedItem = item;
                    }
                }
            }
            if (_evmeVioListBox.SelectedItem == null && _evmeVioListBox.Items.Count > 0)
                _evmeVioListBox.SelectedIndex = 0;
        }
    }
}
