/*
 * Edits the list of appointment categories held in a configuration that is loaded from and saved
 * back to XML. SetConfiguration parses the XML into the shared static configuration and builds a
 * controller, handing it UpdateCategory as the callback that copies field values into a category.
 * It then hooks the controller's events so a selection change refills the fields and a list change
 * rebuilds the category list. Field edits mostly wait in the controls until UpdateCategory runs or
 * GetConfiguration saves. Title, colour, billing and the popups for external service, result
 * groups and allowed resources write straight into the selected category. Closing the result group
 * popup also saves that category at once.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.BackOffice;
using EvmeVio.Application.Calendar.Configuration;
using EvmeVio.Application.Calendar.Services;
using EvmeVio.Application.Configuration;
using EvmeVio.Application.Database;
using EvmeVio.Application.Extensions;
using EvmeVio.Application.SyncServices.ApiConnector.DTOs;
using EvmeVio.GUI.Controls.Common.PopupControls;
using EvmeVio.GUI.Style;
using EvmeVio.GUI.Style.Controls;
using EvmeVio.GUI.Style.Controls.ActionBar;
using EvmeVio.GUI.Style.Controls.ListBox;
using EvmeVio.GUI.Style.Controls.Toolbar;
using EvmeVio.Localization;
using static EvmeVio.Localization.Application;
using CommonStrings = EvmeVio.Localization.Common;
using SystemStrings = EvmeVio.Localization.SystemStrings;

namespace EvmeVio.GUI.Controls.Configuration.Calendar
{
	using Tools = EvmeVio.Localization.Tools;
	/// <summary>
	/// Settings editor for appointment categories. SetConfiguration must run before any handler
	/// that touches _controller, since the controller is only created there.
	/// </summary>
	public class AppointmentCategoryConfigurationControl : UserConfigurationControl
	{
		/// <summary>
		/// Stays null until SetConfiguration creates it, and a new one replaces it on every later
		/// SetConfiguration call.
		/// </summary>
		AppointmentCategoryConfigurationController _controller;
		/// <summary>
		/// Created once and compared by reference wherever the code needs to recognise the "all
		/// resources" row, so the same instance must be the one added to the list each time.
		/// </summary>
		TextListItem _emptyResourceTypeItem;
		/// <summary>
		/// True only while FillConfigurationControlsItems copies a category into the fields.
		/// </summary>
		bool _isItemLoading;
		/// <summary>
		/// The category the open or last result group popup was opened for. popupClosed writes to
		/// it rather than to the current selection.
		/// </summary>
		Category _categoryForResultGroupSelector;
		/// <summary>
		/// The selector shown in the most recent result group popup, read back by popupClosed.
		/// </summary>
		ResultGroupSelector _editResultGroups;
		
		public AppointmentCategoryConfigurationControl()
		{
			// Initialize sets labels and actions on the child controls, so it needs
			// InitializeComponent to have created them first.
			InitializeComponent();
			Initialize();
		}

		void Initialize()
		{
			var backColor = GUITools.GetColor(EvmeVioColors.Background);
            BackColor = backColor;
			// Localized texts here replace the literal texts set in InitializeComponent.
			_buttonDelete.Text = CommonStrings.Delete;
			
			_yesNoConfigurationProfileLock.Label = AppointmentTypeEditor_ProfileLock;
			_yesNoConfigurationIsTitleEditable.Label = AppointmentTypeEditor_EditableTitle;
			_yesNoConfigCategoryAlwaysAvailable.Label = AppointmentTypeEditor_CategoryAlwaysAvailable;
			_yesNoConfigurationCategoryIsActive.Label = AppointmentTypeEditor_CategoryIsVisible;
			_integerConfigurationMaxParticipants.Label = AppointmentTypeEditor_MaxParticipants;
			_maskedTextConfigurationDefaultDuration.Label = AppointmentTypeEditor_DurationLabel;
			_comboBoxConfigurationParticipants.Label = AppointmentTypeEditor_Participants;
			_yesNoIsExportAllowed.Label = AppointmentTypeEditor_ExportToLanvaRio;
			_colorConfiguration.Label = CommonStrings.Color;
			_textConfigurationControlTitle.Label = CommonStrings.Title;
			_textMnemonic.Label = AppointmentTypeEditor_Mnemonic;
			_cbBilling.Label = AppointmentTypeEditor_BillingText;
			_cABEditAppointmentResultsGroup.Label = AppointmentTypeEditor_AppointmentResultGroupLabel;
			_cABEditAppointmentResultsGroup.ButtonText = AppointmentTypeEditor_AppointmentResultGroupButton;

			var imageAdd = GUITools.GetImage("internal::icon_add_20_white", false);

			// The order of these three items gives the indexes 0, 1 and 2 that
			// FillConfigurationControlsItems, UpdateCategory and both participant handlers rely
			// on. Reordering them changes what every stored category means.
			_comboBoxConfigurationParticipants.Items.Add(AppointmentTypeEditor_NoParticipants);
			_comboBoxConfigurationParticipants.Items.Add(AppointmentTypeEditor_CountParticipants);
			_comboBoxConfigurationParticipants.Items.Add(AppointmentTypeEditor_LogParticipants);

			_comboBoxConfigurationResource.Label = AppointmentTypeEditor_BoundResource;

			_headlineAllowedResources.Text = AppointmentTypeEditor_AllowedResource;
			_evmeVioToolbarButtonRemoveAllowedResource.Text = CommonStrings.ButtonRemove;

			_emptyResourceTypeItem = new TextListItem(AppointmentTypeEditor_AllResourceTypes);

			// The lambda reads _controller only when clicked, because at construction it is still
			// null.
			_actionBar.AddAction(AppointmentTypeEditor_NewType, imageAdd, () => _controller.CreateNewCategory());
			_actionBarAllowedResource.AddAction(UserConfig_ResourcesNewResource, imageAdd, AddResource);

			// Only the API state is checked here. FillConfigurationControlsItems and the
			// participants handler also require participants.
			_yesNoIsExportAllowed.Enabled = EvmeVioApi.Instance.Enabled;
			
			SetExternalServiceLabel();
			_actionButtonConfigurationControlOnlineService.ButtonText = CategoryConfiguration_OnlineServiceButton;
			_actionButtonConfigurationControlOnlineService.ButtonAction = OnlineServiceSelectButtonPressed;

			// The help page is only loaded at runtime and not in the designer, where there is no
			// application instance.
			if (EvmeVioApplication.Instance != null)
			{
				var helpAppId = "Help_AppointmentTypes.htm";

				// Path.Combine joins with the platform separator, for example
				// $APPLICATION_URL\help\Help_AppointmentTypes.htm on Windows, before the two
				// helpers turn it into the URI the browser opens.
				var helpFilePath = System.IO.Path.Combine(System.IO.Path.Combine("$APPLICATION_URL", "help"), helpAppId);
				var helpUri = ApplicationHelperTools.ProcessURLPath(helpFilePath);
				helpUri = Tools.ConvertUnglobalizedURI(helpUri);

				_help.Navigate(helpUri);
			}
            _cABEditAppointmentResultsGroup.ButtonAction = SelectResultGroupsAction;
            // The billing choices are read once at construction, so articles added later do not
            // appear until a new control is built.
            FillConfigurationComboBoxBilling();
        }

        /// <summary>
        /// Only the stored name is tested, not the Id, so a category with an Id but an empty name
        /// shows the unused text.
        /// </summary>
        private void SetExternalServiceLabel()
        {
			// With no controller yet, for example when Initialize calls this, the label shows the
			// unused text.
			if (string.IsNullOrEmpty(_controller?.SelectedCategory?.ExternalServiceName))
				_actionButtonConfigurationControlOnlineService.Label = string.Format(CategoryConfiguration_OnlineServiceLabel, CategoryConfiguration_OnlineServiceLabelUnused);
			else
                _actionButtonConfigurationControlOnlineService.Label = string.Format(CategoryConfiguration_OnlineServiceLabel, _controller.SelectedCategory.ExternalServiceName);
        }
        /// <summary>
        /// Opens a popup with the service list, passing the current Id so it can be preselected.
        /// CloseAction writes the Id and the name together, keeping the label in step with what
        /// SetExternalServiceLabel shows later. An empty pick resets both to Guid.Empty and an
        /// empty name.
        /// </summary>
        private void OnlineServiceSelectButtonPressed()
		{
			// Needs a selected category, since both arguments dereference it.
			var selectControl = new SelectExternalServiceControl(_controller.SelectedCategory,
				_controller.SelectedCategory.ExternalServiceId);
			
			var servicesPopup = new Popup(selectControl);
			servicesPopup.AutoClose = true;
			servicesPopup.Closed += ExternalServicePopupCloseCondition;
			
			selectControl.CloseAction = () =>
			{
				var service = selectControl.SelectedService;
                if (service != null)
                {
                    _controller.SelectedCategory.ExternalServiceId = service.Id;
                    _actionButtonConfigurationControlOnlineService.Label = string.Format(CategoryConfiguration_OnlineServiceLabel, service.Title);
                    _controller.SelectedCategory.ExternalServiceName = service.Title;
                }
                else
                {
                    _actionButtonConfigurationControlOnlineService.Label = string.Format(CategoryConfiguration_OnlineServiceLabel, CategoryConfiguration_OnlineServiceLabelUnused);
                    _controller.SelectedCategory.ExternalServiceId = Guid.Empty;
                    _controller.SelectedCategory.ExternalServiceName = "";
                }

                servicesPopup.Close();
			};
			
			// The popup opens anchored to the service button.
			servicesPopup.Show(_actionButtonConfigurationControlOnlineService);
		}

		private void ExternalServicePopupCloseCondition(object sender, ToolStripDropDownClosedEventArgs e)
		{
		}
		
		/// <summary>
		/// Does nothing before SetConfiguration or without a selected category. Otherwise it opens
		/// a fresh selector built from the selected category.
		/// </summary>
		private void SelectResultGroupsAction()
		{
			if (_controller == null || _controller.SelectedCategory == null) return;

			// The category is captured when the popup opens, so the groups are saved to this
			// category even if the selection changes before the popup closes.
			_categoryForResultGroupSelector = _controller.SelectedCategory;
			_editResultGroups = new ResultGroupSelector(_categoryForResultGroupSelector);
    		var popup = new Popup(_editResultGroups);
			popup.Show(_cABEditAppointmentResultsGroup);
			// The handler is attached after Show, and every opening adds one more subscription to
			// a new popup.
			popup.Closed += popupClosed;
		}
		
		private void popupClosed(object sender, ToolStripDropDownClosedEventArgs e)
		{
			if (_categoryForResultGroupSelector == null) return;

			// The selector's result replaces the whole list of group Ids and does not merge with
			// the old one.
			_categoryForResultGroupSelector.AppointmentResultGroupIds = _editResultGroups.GetSelectedGroupIds();
			// Closing the popup saves the chosen result groups at once, apart from the general
			// save.
			_controller.SaveCategory(_categoryForResultGroupSelector);
		}
        
        /// <summary>
        /// Index 0 is always the placeholder, followed by the articles in the order GetArticles
        /// returns them, each shown as "number (name)", for example "A100 (Massage)". When this
        /// runs from the constructor, setting SelectedIndex raises _cbBilling_SelectedIndexChanged,
        /// which returns early because _controller is still null.
        /// </summary>
        private void FillConfigurationComboBoxBilling()
        {
            var articleService = new ArticleService();
            // The session is only used to read the articles and is disposed when the block ends.
            using (var session = new DatabaseSession())
            {
                // The placeholder article uses Guid.Empty as its DomainId.
                // _cbBilling_SelectedIndexChanged maps it back to a null RelatedArticle.
                _cbBilling.Items.Add(new SimpleTextListItem(SystemStrings.Backoffice_UnbilledArticleName, new MCArticle { DomainId = Guid.Empty.ToString(), ArticleNo = SystemStrings.Backoffice_UnbilledArticleName }));
                foreach (var article in articleService.GetArticles(session.SessionId))
                {
                    this._cbBilling.Items.Add(new SimpleTextListItem(article.ArticleNo + " (" + article.Name + ")", article));
                }
                _cbBilling.SelectedIndex = 0;
            }
        }
		
		/// <summary>
		/// Needs SetConfiguration to have run, because the controller is used without a check.
		/// </summary>
		public override string GetConfiguration()
		{
			// Called off the UI thread, this marshals itself onto the UI thread and returns the
			// value the inner call produced.
			if (InvokeRequired)
			{
				var result = string.Empty;
				this.InvokeSafe(() => { result = GetConfiguration(); });
				return result;
			}

			// The open category is written back first, so unsaved edits in the controls reach the
			// XML.
			_controller.SaveSelectedCategory();
			return _controller.GetXml();
		}

		void EvmeVioListBoxSelectedIndexChanged(object sender, EventArgs e)
		{
			// The controller index is set first because every later line reads SelectedCategory
			// and IsDefaultCategory from it.
			_controller.SelectedIndex = _evmeVioListBox.SelectedIndex;
			
			// The default categories are locked, except the one with this Id, which keeps an
			// editable title. The same Id is checked again for IsReadOnly in
			// FillConfigurationControlsItems.
			_yesNoConfigurationIsTitleEditable.Enabled = !_controller.IsDefaultCategory || _controller.SelectedCategory.Id == "BDBE6871-99C8-473A-ABEC-27594D53BC56";
			// A default category keeps its participant mode, so the combo is locked for it.
			_comboBoxConfigurationParticipants.Enabled = !_controller.IsDefaultCategory;

			// Index 0 is no participants and 1 is counted participants. Profile lock is only
			// offered for index 2, the logged list.
			if (_comboBoxConfigurationParticipants.SelectedIndex <= 1)
			{
				_yesNoConfigurationProfileLock.Enabled = false;
			}

			// The maximum only applies to the logged list. For example, index 1 (counted) disables
			// it and index 2 enables it.
			_integerConfigurationMaxParticipants.Enabled = _comboBoxConfigurationParticipants.SelectedIndex > 1;
			
			// A category already used by appointments cannot be deleted, and neither can a default
			// category.
			var appointmentsForType = AppointmentService.ExistsAppointmentWithCategory(_controller.SelectedCategory);
			// For example, a category with no appointments gets an enabled button only if it is
			// not a default category. Once any appointment uses it, the button is disabled.
			_buttonDelete.Enabled = !_controller.IsDefaultCategory && !appointmentsForType;
			
			// This runs after the participant rules above and overrides their Enabled states for
			// online booked categories.
			SettingsForOnlineBookingCategories(_controller.SelectedCategory.IsOnlineBooked);

			// The resource controls start hidden and disabled in the designer, so they only appear
			// when resources are turned on.
			if (EvmeVioApplication.Instance.CalendarManager.Configuration.UseResources)
			{
				_comboBoxConfigurationResource.Visible = true;
				_evmeVioListBoxAllowedResources.Visible = true;
				_evmeVioToolBarAllowedResources.Visible = true;
				_headlineAllowedResources.Visible = true;
				_evmeVioListBoxAllowedResources.Enabled = true;
				_actionBarAllowedResource.Enabled = true;
				
				SetResources();
			}
		}

		/// <summary>
		/// The chained assignment gives all seven fields the same Enabled value, the inverse of
		/// isOnlineBooked.
		/// </summary>
		void SettingsForOnlineBookingCategories(bool isOnlineBooked)
		{
			// An online booked category keeps these fields read-only. It is forced active so it
			// cannot be hidden while bookings come in.
			_yesNoConfigurationProfileLock.Enabled = _yesNoConfigurationCategoryIsActive.Enabled = 
				_yesNoConfigCategoryAlwaysAvailable.Enabled = _integerConfigurationMaxParticipants.Enabled =
				_comboBoxConfigurationParticipants.Enabled = _textMnemonic.Enabled =
				_maskedTextConfigurationDefaultDuration.Enabled = !isOnlineBooked;
			
			// Only the true case writes a value. For other categories the active switch keeps the
			// value loaded from the category.
			if(isOnlineBooked)
				_yesNoConfigurationCategoryIsActive.Value = true;
		}

		/// <summary>
		/// Rebuilds both resource lists from the selected category. An empty allowed list means all
		/// resources are allowed. The placeholder item is shown then, and the fixed-resource choice
		/// is offered from all user resources.
		/// </summary>
		void SetResources()
		{
			_comboBoxConfigurationResource.Items.Clear();
			_evmeVioListBoxAllowedResources.Items.Clear();
			var allowedResources = _controller.SelectedCategory.AllowedResources;
			if (allowedResources.Any())
			{
				_comboBoxConfigurationResource.Visible = true;
				foreach (var resource in allowedResources.OrderBy(r => r.Title))
				{
					_evmeVioListBoxAllowedResources.Items.Add(
							new ImageTextListItem(null, resource.Title, resource)
						{
							NoImageIcon = (Bitmap)ResourceIcons.ResourceManager.GetObject(resource.IconId)
						});
				}
				// With a non-empty allowed list, the fixed-resource combo offers only those
				// resources.
				SetPreselectedResourceComboBox(allowedResources);
			}
			else
			{
				_evmeVioListBoxAllowedResources.Items.Add(_emptyResourceTypeItem);
				SetPreselectedResourceComboBox(EvmeVioApplication.Instance.CalendarManager.ResourceConfiguration.UserResources);
			}
			SetEvmeVioListBoxAllowedResourcesHeight();
		}

		/// <summary>
		/// Does not clear the combo itself and relies on SetResources having done so. For example,
		/// resources B and A become None, A, B, and a ResourceId that matches A selects index 1.
		/// </summary>
		void SetPreselectedResourceComboBox(IEnumerable<Resource> resources)
		{
			_comboBoxConfigurationResource.Items.AddRange(resources.OrderBy(r => r.Title).ToArray());
			// The "None" entry has an empty Id and always sits at index 0, so index 0 means no
			// fixed resource. It is added after the sort so it stays first.
			_comboBoxConfigurationResource.Items.Insert(0, new Resource { Title = CommonStrings.None, Id = string.Empty});
			_comboBoxConfigurationResource.SelectedIndex = 0;
			if (string.IsNullOrEmpty(_controller.SelectedCategory.ResourceId))
				return;
			var item = _comboBoxConfigurationResource.Items.Cast<Resource>().FirstOrDefault(cbItem => cbItem.Id == _controller.SelectedCategory.ResourceId);
			// If the stored ResourceId is no longer among the offered resources, "None" stays
			// selected.
			if (item == null) return;
			var index = _comboBoxConfigurationResource.Items.IndexOf(item);
			_comboBoxConfigurationResource.SelectedIndex = index < 0 ? 0 : index;
		}

		public void FillConfigurationControlsItems()
		{
			// Category.Empty is a sentinel for no selection, and the controls are left as they
			// are.
			if (_controller.SelectedCategory == Category.Empty)
				return;

			// This suppresses the title and colour change handlers while the values are loaded, so
			// loading does not write back into the category or refresh the list.
			_isItemLoading = true;

			// Only controls directly inside _scrollPanel are enabled, so the Enabled state of each
			// field keeps whatever the handlers last set.
			EnableConfigurationItems();

			_textConfigurationControlTitle.Value = _controller.SelectedCategory.Title;
			
			_integerConfigurationMaxParticipants.Value = _controller.SelectedCategory.MaximumParticipants;
			
			_maskedTextConfigurationDefaultDuration.Value = _controller.SelectedCategory.DefaultDuration.ToString();
			
			_textMnemonic.Value = _controller.SelectedCategory.Mnemonic ?? string.Empty;
			
			_colorConfiguration.SelectedColor = _controller.SelectedCategory.Color;

			SetArticleForBilling();
			
			var selectedResource = _comboBoxConfigurationResource.Items.Cast<Resource>().FirstOrDefault(cbItem => cbItem.Id == _controller.SelectedCategory.ResourceId);

            // An id with no match gives index -1, which leaves the combo with no selection.
            // UpdateCategory then skips the ResourceId.
            _comboBoxConfigurationResource.SelectedIndex = selectedResource == null ? -1 : _comboBoxConfigurationResource.Items.IndexOf(selectedResource);

			// Maps the category to the combo items in the order they were added in Initialize. No
			// participants gives 0, counted gives 1, and fixed or logged gives 2.
			_comboBoxConfigurationParticipants.SelectedIndex = !_controller.SelectedCategory.HasParticipants ? 0
				: _controller.SelectedCategory.IsFixedParticipants ? 2 : 1;

			SetExternalServiceLabel();
			// The online service button is disabled for categories that
			// Category.IsReallyOnlineBookedCategory picks out by Id.
			_actionButtonConfigurationControlOnlineService.Enabled = !Category.IsReallyOnlineBookedCategory(_controller.SelectedCategory.Id);

			_evmeVioListBox.SelectedIndex = _controller.SelectedIndex;

			_yesNoConfigurationIsTitleEditable.Value = _controller.SelectedCategory.IsTitleEditable;
			// Read-only applies to default categories, except the one Id that
			// EvmeVioListBoxSelectedIndexChanged also leaves editable.
			_textConfigurationControlTitle.IsReadOnly = _controller.IsDefaultCategory && _controller.SelectedCategory.Id != "BDBE6871-99C8-473A-ABEC-27594D53BC56";
			_yesNoConfigurationCategoryIsActive.Value = _controller.SelectedCategory.IsActive;
			_yesNoConfigurationProfileLock.Value = _controller.SelectedCategory.HasProfileLock;
			// Export is allowed only when the API is enabled and the category has participants. A
			// disabled switch always shows false.
			_yesNoIsExportAllowed.Enabled = EvmeVioApi.Instance.Enabled && _controller.SelectedCategory.HasParticipants;
			_yesNoIsExportAllowed.Value = _controller.SelectedCategory.IsExportAllowed && _yesNoIsExportAllowed.Enabled;
			_yesNoConfigCategoryAlwaysAvailable.Value = _controller.SelectedCategory.AlwaysAvailable;

			_isItemLoading = false;
		}

        /// <summary>
        /// Index 0 is the "unbilled" item with an empty-Guid DomainId. If no DomainId matches
        /// RelatedArticle, the previous selection is kept.
        /// </summary>
        private void SetArticleForBilling()
        {
            if (string.IsNullOrEmpty(_controller.SelectedCategory.RelatedArticle))
            {
                _cbBilling.SelectedIndex = 0;
                return;
            }

            for (int i = 0; i < _cbBilling.Items.Count; i++)
            {
                if (_controller.SelectedCategory.RelatedArticle != SimpleTextListItem.GetObject<MCArticle>(_cbBilling.Items[i]).DomainId)
                    continue;
                _cbBilling.SelectedIndex = i;
                break;
            }
        }

        /// <summary>
        /// Resets the text, number, duration, colour and two switches to fixed defaults, for
        /// example a duration of "01:00" and white. Participants, resource, billing, export and the
        /// active state keep their previous values.
        /// </summary>
        public void EmptyConfigurationItems()
		{
			_textConfigurationControlTitle.Value = string.Empty;
			_textConfigurationControlTitle.IsReadOnly = false;
			
			_integerConfigurationMaxParticipants.Value = 0;
			
			_maskedTextConfigurationDefaultDuration.Value = "01:00";
			
			_colorConfiguration.SelectedColor = Color.White;

			_yesNoConfigurationIsTitleEditable.Value = true;
			_yesNoConfigurationProfileLock.Value = false;
			
			// This clears Text, while everything else goes through Value.
			_textMnemonic.Text = string.Empty;
		}

		/// <summary>
		/// The controller calls this to copy the fields into a category. Category.Empty is skipped
		/// because it stands for no selection.
		/// </summary>
		void UpdateCategory(Category category)
		{
			if (category == Category.Empty)
				return;

			// An unparseable duration aborts the whole update. None of the other fields are
			// written then, and the category keeps its old values.
			if (!TimeSpan.TryParse(_maskedTextConfigurationDefaultDuration.Value, out var defaultDuration))
			{
				EvmeVioUI.Instance.ShowWarning(this, AppointmentTypeEditor_WrongDurationHeadline, AppointmentTypeEditor_WrongDurationEnteredException, true);
				return;
			}
			
			// Written even when the title field is read-only. In that case the field holds the
			// value loaded from the category.
			category.Title = _textConfigurationControlTitle.Value;
			category.IsTitleEditable = _yesNoConfigurationIsTitleEditable.Value;

			// Index 0 means no participants, and 2 means a fixed list.
			category.HasParticipants = _comboBoxConfigurationParticipants.SelectedIndex > 0;
			// For example, index 1 gives HasParticipants true and IsFixedParticipants false, and
			// index 0 gives false for both.
			category.IsFixedParticipants = _comboBoxConfigurationParticipants.SelectedIndex == 2;
			// The designer limits this control to values from 1 to 999.
			category.MaximumParticipants = _integerConfigurationMaxParticipants.Value;
			category.Color = _colorConfiguration.SelectedColor;
			category.DefaultDuration = defaultDuration;
			category.Mnemonic = _textMnemonic.Value ?? string.Empty;
			category.HasProfileLock = _yesNoConfigurationProfileLock.Value; 
			category.IsExportAllowed = _yesNoIsExportAllowed.Value;
			category.AlwaysAvailable = _yesNoConfigCategoryAlwaysAvailable.Value;
			category.IsActive = _yesNoConfigurationCategoryIsActive.Value;

			// ResourceId only changes when resources are on and something is selected. Otherwise
			// the stored value is kept.
			if (EvmeVioApplication.Instance.CalendarManager.Configuration.UseResources && _comboBoxConfigurationResource.SelectedIndex >= 0)
			{
				// Picking the "None" entry writes its empty Id, which clears the fixed resource.
				var selected = (Resource) _comboBoxConfigurationResource.Items[_comboBoxConfigurationResource.SelectedIndex];
				category.ResourceId = selected.Id;
			}
		}

		/// <summary>
		/// _scrollPanel's only direct child is _controlPanel, so this enables that panel as a
		/// whole.
		/// </summary>
		void EnableConfigurationItems()
		{
			foreach (Control control in _scrollPanel.Controls)
				control.Enabled = true;
		}

		/// <summary>
		/// Has no _isItemLoading check, so it also runs when FillConfigurationControlsItems sets
		/// the index. For example, index 0 disables the profile lock, the maximum and the export
		/// switch, and sets export to false.
		/// </summary>
		void ComboBoxConfigurationParticipantsSelectedIndexChanged(object sender, EventArgs e)
		{
			if (_comboBoxConfigurationParticipants.SelectedIndex <= 1)
				_yesNoConfigurationProfileLock.Enabled = false;
			
			_integerConfigurationMaxParticipants.Enabled = _comboBoxConfigurationParticipants.SelectedIndex > 1;
			// Keeps the export switch tied to having participants. Its value is shown from the
			// category, not from the switch's previous state.
			_yesNoIsExportAllowed.Enabled = EvmeVioApi.Instance.Enabled && _comboBoxConfigurationParticipants.SelectedIndex > 0;
			_yesNoIsExportAllowed.Value = _controller.SelectedCategory.IsExportAllowed && _yesNoIsExportAllowed.Enabled;
		}

		/// <summary>
		/// Unlike most fields, the title is written into the category at each change, and not only
		/// when UpdateCategory runs.
		/// </summary>
		void TextConfigurationControlTitleValueChanged(object sender, EventArgs e)
		{
			// Title and colour are mirrored into the list item as the user types, not only on
			// save.
			if (_isItemLoading) return;

			_controller.SelectedCategory.Title = _textConfigurationControlTitle.Value;
			// Refreshes the list entry, so the category list shows the new title or colour at
			// once.
			_controller.UpdateListProperties();
		}

		void ColorConfigurationSelectedColorChanged(object sender, EventArgs e)
		{
			if (_isItemLoading) return;

			_controller.SelectedCategory.Color = _colorConfiguration.SelectedColor;
			_controller.UpdateListProperties();
		}

		/// <summary>
		/// The question quotes the title field, which may still hold unsaved edits.
		/// </summary>
		void ButtonDeleteClick(object sender, EventArgs e)
		{
			var question = string.Format(UserConfig_CategoryConfigDeleteQuestion, _textConfigurationControlTitle.Value);

			if (EvmeVioUI.Instance.ShowQuestion(question) == DialogResult.Yes)
				_controller.DeleteSelectedItem();
		}

		/// <summary>
		/// Offers every user resource in a 400 × 300 list popup, including ones already in the
		/// allowed list.
		/// </summary>
		private void AddResource()
		{
			var listBoxResources = new EvmeVioListBox
			{
				Width = 400,
				Height = 300
			};
			var resourcesPopup = new Popup(listBoxResources);
			foreach (var resource in EvmeVioApplication.Instance.CalendarManager.ResourceConfiguration.UserResources)
			{
				listBoxResources.Items.Add(new ImageTextListItem(null, resource.Title, resource)
				{
					NoImageIcon = (Bitmap)ResourceIcons.ResourceManager.GetObject(resource.IconId)
				});
			}
			// Picking a row in the popup is the confirmation. There is no separate OK step.
			listBoxResources.SelectedIndexChanged += (s, args) =>
			{
				// SelectedItem can be null if the selection is cleared. The cast then gives null
				// and the next line throws.
				var selectedListItem = (ImageTextListItem) listBoxResources.SelectedItem;
				var selectedResource = (Resource)selectedListItem.DataObject;
				
				// Drops the "all resources" placeholder before the first real entry is added.
				if(_evmeVioListBoxAllowedResources.Items.Count == 1 && _evmeVioListBoxAllowedResources.Items[0] == _emptyResourceTypeItem)
					_evmeVioListBoxAllowedResources.Items.Clear();
				
				// Adding the same resource twice is not blocked here. Each pick adds another Id
				// and another list row.
				_controller.SelectedCategory.AllowedResourceIds.Add(selectedResource.Id);
				// The popup's list item object itself is moved into the allowed list rather than a
				// copy.
				_evmeVioListBoxAllowedResources.Items.Add(selectedListItem);
				
				SetEvmeVioListBoxAllowedResourcesHeight();
				resourcesPopup.Close();
			};
			
			resourcesPopup.Show(_actionBarAllowedResource);
		}

		/// <summary>
		/// All rows are assumed to have the height of the first row.
		/// </summary>
		private void SetEvmeVioListBoxAllowedResourcesHeight()
		{
			if (_evmeVioListBoxAllowedResources.Items.Count == 0)
			{
				// This branch is reached between removing the last row and HandleEmptyItemList
				// putting the placeholder back.
				_evmeVioListBoxAllowedResources.Height = 60;
				return;
			}
			// The list is sized to fit its rows with no scrollbar. For example, 3 items of height
			// 56 give a height of 168. An empty list gets a fixed height of 60.
			var height = _evmeVioListBoxAllowedResources.Items.Count * 
				((TextListItem) _evmeVioListBoxAllowedResources.Items[0]).ItemHeight;
			_evmeVioListBoxAllowedResources.Height = height;
		}

		private void EvmeVioToolbarButtonRemoveAllowedResourcesClick(object sender, EventArgs e)
		{
			if (_evmeVioListBoxAllowedResources.SelectedItem == null)
				return;
			// The remove button is disabled while the placeholder is selected, so this cast
			// normally sees a real resource row.
			var selectedListItem = (ImageTextListItem)_evmeVioListBoxAllowedResources.SelectedItem;
			var selectedResource = (Resource) selectedListItem.DataObject;
			
			_controller.SelectedCategory.AllowedResourceIds.Remove(selectedResource.Id);
			_evmeVioListBoxAllowedResources.Items.Remove(selectedListItem);
			SetEvmeVioListBoxAllowedResourcesHeight();
			// When the last resource is removed, the placeholder is put back, which again means
			// all resources are allowed.
			HandleEmptyItemList();
		}

		/// <summary>
		/// The placeholder cannot be removed, so the remove button is disabled while it is the only
		/// row.
		/// </summary>
		private void HandleEmptyItemList()
		{
			if (_evmeVioListBoxAllowedResources.Items.Count == 0)
			{
				_evmeVioListBoxAllowedResources.Items.Add(_emptyResourceTypeItem);
				_evmeVioToolbarButtonRemoveAllowedResource.Enabled = false;
			}
			
			// With just the placeholder, the height becomes one row of its ItemHeight.
			SetEvmeVioListBoxAllowedResourcesHeight();
		}

		/// <summary>
		/// Any real resource row enables removal, and the placeholder row disables it.
		/// </summary>
		private void EvmeVioListBoxAllowedResourcesSelectedIndexChanged(object sender, EventArgs e)
		{
			if (_evmeVioListBoxAllowedResources.SelectedItem == _emptyResourceTypeItem)
				_evmeVioToolbarButtonRemoveAllowedResource.Enabled = false;
			else _evmeVioToolbarButtonRemoveAllowedResource.Enabled = true;
		}

		void TextMnemonicValueChanged(object sender, EventArgs e)
		{
			// An empty mnemonic is not checked, so an error shown earlier stays until a non-empty
			// value is entered.
			if (string.IsNullOrEmpty(_textMnemonic.Value))
				return;

			// The controller decides whether the mnemonic collides, and ShowError then shows the
			// ErrorText set in the designer.
			_textMnemonic.ShowError = _controller.HasMnemonicError(_textMnemonic.Value);
		}

		/// <summary>
		/// The null checks cover the SelectedIndex that FillConfigurationControlsItems sets during
		/// construction, before a controller exists.
		/// </summary>
		private void _cbBilling_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (_controller == null || _controller.SelectedCategory == null)
                return;
            
            // The "unbilled" placeholder is saved as a null RelatedArticle, and any other choice
            // as its DomainId.
            _controller.SelectedCategory.RelatedArticle = SimpleTextListItem.GetObject<MCArticle>(this._cbBilling.Items[this._cbBilling.SelectedIndex]).DomainId == Guid.Empty.ToString()
                ? null
                : SimpleTextListItem.GetObject<MCArticle>(this._cbBilling.Items[this._cbBilling.SelectedIndex]).DomainId;
        }
        
		/// <summary>
		/// Each call builds a new controller and hooks new handlers to it. Handlers on the earlier
		/// controller stay attached to that object.
		/// </summary>
		public override void SetConfiguration(string xml)
		{
			// Falls back to an empty configuration when FromXml returns null. The static instance
			// is replaced, so other readers of StaticInstance see the loaded settings.
			AppointmentTypeConfiguration.StaticInstance = AppointmentTypeConfiguration.FromXml(xml) ?? new AppointmentTypeConfiguration();

			// UpdateCategory is passed in so the controller can write the control values back into
			// a category when the selection changes or on save.
			_controller = new AppointmentCategoryConfigurationController(
				AppointmentTypeConfiguration.StaticInstance, UpdateCategory);

			_controller.SelectedCategoryChanged += (s, e) =>
			{
				FillConfigurationControlsItems();
			};
			_controller.CategoriesChanged += (s, e) =>
			{
				UpdateList();
			};

			// Runs after the event hooks are attached, so the list selection it sets raises
			// SelectedIndexChanged against a ready controller.
			FillInterface();

			// The base call runs last, after the list has been filled.
			base.SetConfiguration(xml);
		}

		void FillInterface()
		{
			UpdateList();
		}

		/// <summary>
		/// After Clear the list has no selection. A negative controller index falls back to 0, the
		/// first category.
		/// </summary>
		void UpdateList()
		{
			_evmeVioListBox.Items.Clear();
			_evmeVioListBox.Items.AddRange(_controller.CategoryItems.ToArray<object>());
			_evmeVioListBox.SelectedIndex = _controller.SelectedIndex >= 0 ? _controller.SelectedIndex : 0;
		}

		/// <summary>
		/// Container for the radio button panels created with it, disposed in Dispose.
		/// </summary>
		System.ComponentModel.IContainer components;
		EvmeVioToolBar _evmeVioToolPanel;
		EvmeVioActionBar _actionBar;
		EvmeVioListBox _evmeVioListBox;
		VerticalControlSpace verticalControlSpace2;
		VerticalControlSpace _spacer;
		WebBrowser _help;
		/// <summary>
		/// Scrollable host whose only direct child is _controlPanel, which holds all the category
		/// fields.
		/// </summary>
		Panel _scrollPanel;
		EvmeVioToolBar evmeVioToolBar1;
		TextConfigurationControl _textConfigurationControlTitle;
		YesNoConfigurationControl _yesNoConfigurationIsTitleEditable;
		MaskedTextConfigurationControl _maskedTextConfigurationDefaultDuration;
		ColorConfigurationControl _colorConfiguration;
		ComboBoxConfigurationControl _comboBoxConfigurationParticipants;
		IntegerConfigurationControl _integerConfigurationMaxParticipants;
		YesNoConfigurationControl _yesNoConfigurationProfileLock;
		EvmeVioToolbarButton _buttonDelete;
		Panel _controlPanel;
		ComboBoxConfigurationControl _comboBoxConfigurationResource;
		EvmeVioListBox _evmeVioListBoxAllowedResources;
		EvmeVioToolBar _evmeVioToolBarAllowedResources;
		EvmeVioActionBar _actionBarAllowedResource;
		EvmeVioToolbarButton _evmeVioToolbarButtonRemoveAllowedResource;
		HeadlineLabel _headlineAllowedResources;
		TextConfigurationControl _textMnemonic;
		YesNoConfigurationControl _yesNoIsExportAllowed;
		/// <summary>
		/// The radio button panels below are created inside the yes/no controls as their switch
		/// parts.
		/// </summary>
		EvmeVioRadioButtonPanel evmeVioRadioButtonPanelExport;
		EvmeVioRadioButtonPanel evmeVioRadioButtonPanel1;
		ComboBoxConfigurationControl _cbBilling;
		ActionButtonConfigurationControl _cABEditAppointmentResultsGroup;
		YesNoConfigurationControl _yesNoConfigCategoryAlwaysAvailable;
		EvmeVioRadioButtonPanel _buttonPanel;
		EvmeVioRadioButtonPanel evmeVioRadioButtonPanel2;
		EvmeVioRadioButtonPanel evmeVioRadioButtonPanel3;
		YesNoConfigurationControl _yesNoConfigurationCategoryIsActive;
		EvmeVioRadioButtonPanel evmeVioRadioButtonPanelIsActive;
		ActionButtonConfigurationControl _actionButtonConfigurationControlOnlineService;

		/// <summary>
		/// Disposes the components container before the base class disposes the child controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Lays out the category list on the left, 250 px wide, the fields at x = 260, 450 px wide,
		/// and the help browser from x = 720. The literal labels set here are replaced by localized
		/// texts in Initialize, and the resource controls start hidden and disabled.
		/// </summary>
		void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(AppointmentCategoryConfigurationControl));
			_evmeVioToolPanel = new EvmeVioToolBar();
			evmeVioToolBar1 = new EvmeVioToolBar();
			_buttonDelete = new EvmeVioToolbarButton();
			_actionBar = new EvmeVioActionBar();
			_evmeVioListBox = new EvmeVioListBox();
			verticalControlSpace2 = new VerticalControlSpace();
			_spacer = new VerticalControlSpace();
			_help = new WebBrowser();
			_scrollPanel = new Panel();
			_controlPanel = new Panel();
			_evmeVioListBoxAllowedResources = new EvmeVioListBox();
			_evmeVioToolBarAllowedResources = new EvmeVioToolBar();
			_actionBarAllowedResource = new EvmeVioActionBar();
			_evmeVioToolbarButtonRemoveAllowedResource = new EvmeVioToolbarButton();
			_headlineAllowedResources = new HeadlineLabel();
			_actionButtonConfigurationControlOnlineService = new ActionButtonConfigurationControl();
			_yesNoConfigurationCategoryIsActive = new YesNoConfigurationControl();
			evmeVioRadioButtonPanelIsActive = new EvmeVioRadioButtonPanel(components);
			_textMnemonic = new TextConfigurationControl();
			_cABEditAppointmentResultsGroup = new ActionButtonConfigurationControl();
			_yesNoConfigCategoryAlwaysAvailable = new YesNoConfigurationControl();
			_buttonPanel = new EvmeVioRadioButtonPanel(components);
			evmeVioRadioButtonPanel2 = new EvmeVioRadioButtonPanel(components);
			evmeVioRadioButtonPanel3 = new EvmeVioRadioButtonPanel(components);
			_cbBilling = new ComboBoxConfigurationControl();
			_yesNoIsExportAllowed = new YesNoConfigurationControl();
			evmeVioRadioButtonPanelExport = new EvmeVioRadioButtonPanel(components);
			evmeVioRadioButtonPanel1 = new EvmeVioRadioButtonPanel(components);
			_comboBoxConfigurationResource = new ComboBoxConfigurationControl();
			_textConfigurationControlTitle = new TextConfigurationControl();
			_yesNoConfigurationProfileLock = new YesNoConfigurationControl();
			_yesNoConfigurationIsTitleEditable = new YesNoConfigurationControl();
			_integerConfigurationMaxParticipants = new IntegerConfigurationControl();
			_maskedTextConfigurationDefaultDuration = new MaskedTextConfigurationControl();
			_comboBoxConfigurationParticipants = new ComboBoxConfigurationControl();
			_colorConfiguration = new ColorConfigurationControl();
			_evmeVioToolPanel.SuspendLayout();
			evmeVioToolBar1.SuspendLayout();
			_scrollPanel.SuspendLayout();
			_controlPanel.SuspendLayout();
			_evmeVioToolBarAllowedResources.SuspendLayout();
			_yesNoConfigurationCategoryIsActive.SuspendLayout();
			_yesNoConfigCategoryAlwaysAvailable.SuspendLayout();
			_yesNoIsExportAllowed.SuspendLayout();
			SuspendLayout();
			// 
			// _evmeVioToolPanel
			// 
			_evmeVioToolPanel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			_evmeVioToolPanel.AutoScaleDimensions = new SizeF(96F, 96F);
			_evmeVioToolPanel.Controls.Add(evmeVioToolBar1);
			_evmeVioToolPanel.DrawBackground = true;
			_evmeVioToolPanel.DrawBottomLine = false;
			_evmeVioToolPanel.Location = new Point(0, 0);
			_evmeVioToolPanel.Name = "_evmeVioToolPanel";
			_evmeVioToolPanel.Size = new Size(1050, 60);
			_evmeVioToolPanel.TabIndex = 49;
			// 
			// evmeVioToolBar1
			// 
			evmeVioToolBar1.AutoScaleDimensions = new SizeF(96F, 96F);
			evmeVioToolBar1.Controls.Add(_buttonDelete);
			evmeVioToolBar1.DrawBackground = true;
			evmeVioToolBar1.DrawBottomLine = true;
			evmeVioToolBar1.Location = new Point(0, 0);
			evmeVioToolBar1.Name = "evmeVioToolBar1";
			evmeVioToolBar1.Size = new Size(710, 60);
			evmeVioToolBar1.TabIndex = 50;
			// 
			// _buttonDelete
			// 
			_buttonDelete.AutoScaleDimensions = new SizeF(96F, 96F);
			_buttonDelete.ButtonStyle = EvmeVioButtonStyle.Default;
			_buttonDelete.CenterText = false;
			_buttonDelete.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			_buttonDelete.ForeColor = Color.White;
			_buttonDelete.GlobalShortCut = Keys.None;
			_buttonDelete.Image = ((Image)(resources.GetObject("_buttonDelete.Image")));
			_buttonDelete.ImageId = "icon_delete";
			_buttonDelete.IsSelected = false;
			_buttonDelete.Location = new Point(320, 0);
			_buttonDelete.Name = "_buttonDelete";
			_buttonDelete.ProcessGlobalKeyEvents = true;
			_buttonDelete.Size = new Size(110, 40);
			_buttonDelete.TabIndex = 4;
			_buttonDelete.Text = "Löschen";
			_buttonDelete.UseVisualStyleBackColor = true;
			_buttonDelete.Click += ButtonDeleteClick;
			// 
			// _actionBar
			// 
			_actionBar.AutoScaleDimensions = new SizeF(96F, 96F);
			_actionBar.DisplayStyle = EvmeVioActionBar.ActionBarDisplayStyle.Default;
			_actionBar.Location = new Point(210, 0);
			_actionBar.Name = "_actionBar";
			_actionBar.Size = new Size(40, 39);
			_actionBar.TabIndex = 52;
			// 
			// _evmeVioListBox
			// 
			_evmeVioListBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
			_evmeVioListBox.BorderStyle = BorderStyle.None;
			_evmeVioListBox.DrawMode = DrawMode.OwnerDrawVariable;
			_evmeVioListBox.FocusOnMouseOver = false;
			_evmeVioListBox.FormattingEnabled = true;
			_evmeVioListBox.IntegralHeight = false;
			_evmeVioListBox.Location = new Point(0, 60);
			_evmeVioListBox.Name = "_evmeVioListBox";
			_evmeVioListBox.ShowHiddenItems = false;
			_evmeVioListBox.Size = new Size(250, 1335);
			_evmeVioListBox.TabIndex = 51;
			_evmeVioListBox.SelectedIndexChanged += EvmeVioListBoxSelectedIndexChanged;
			// 
			// verticalControlSpace2
			// 
			verticalControlSpace2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
			verticalControlSpace2.Location = new Point(250, 0);
			verticalControlSpace2.Name = "verticalControlSpace2";
			verticalControlSpace2.Size = new Size(10, 1395);
			verticalControlSpace2.SpacerMode = SpacerMode.Both;
			verticalControlSpace2.TabIndex = 50;
			verticalControlSpace2.Text = "verticalControlSpace2";
			// 
			// _spacer
			// 
			_spacer.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
			_spacer.Location = new Point(710, 0);
			_spacer.Name = "_spacer";
			_spacer.Size = new Size(10, 1395);
			_spacer.SpacerMode = SpacerMode.Both;
			_spacer.TabIndex = 53;
			// 
			// _help
			// 
			_help.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			_help.Location = new Point(720, 60);
			_help.MinimumSize = new Size(20, 20);
			_help.Name = "_help";
			_help.Size = new Size(330, 1335);
			_help.TabIndex = 54;
			// 
			// _scrollPanel
			// 
			_scrollPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
			_scrollPanel.AutoScroll = true;
			_scrollPanel.BackColor = Color.White;
			_scrollPanel.Controls.Add(_controlPanel);
			_scrollPanel.Location = new Point(260, 60);
			_scrollPanel.Name = "_scrollPanel";
			_scrollPanel.Size = new Size(450, 1335);
			_scrollPanel.TabIndex = 55;
			// 
			// _controlPanel
			// 
			_controlPanel.AutoSize = true;
			_controlPanel.Controls.Add(_actionButtonConfigurationControlOnlineService);
			_controlPanel.Controls.Add(_yesNoConfigurationCategoryIsActive);
			_controlPanel.Controls.Add(_textMnemonic);
			_controlPanel.Controls.Add(_cABEditAppointmentResultsGroup);
			_controlPanel.Controls.Add(_evmeVioListBoxAllowedResources);
			_controlPanel.Controls.Add(_yesNoConfigCategoryAlwaysAvailable);
			_controlPanel.Controls.Add(_cbBilling);
			_controlPanel.Controls.Add(_yesNoIsExportAllowed);
			_controlPanel.Controls.Add(_evmeVioToolBarAllowedResources);
			_controlPanel.Controls.Add(_headlineAllowedResources);
			_controlPanel.Controls.Add(_comboBoxConfigurationResource);
			_controlPanel.Controls.Add(_textConfigurationControlTitle);
			_controlPanel.Controls.Add(_yesNoConfigurationProfileLock);
			_controlPanel.Controls.Add(_yesNoConfigurationIsTitleEditable);
			_controlPanel.Controls.Add(_integerConfigurationMaxParticipants);
			_controlPanel.Controls.Add(_maskedTextConfigurationDefaultDuration);
			_controlPanel.Controls.Add(_comboBoxConfigurationParticipants);
			_controlPanel.Controls.Add(_colorConfiguration);
			_controlPanel.Dock = DockStyle.Top;
			_controlPanel.Location = new Point(0, 0);
			_controlPanel.Name = "_controlPanel";
			_controlPanel.Size = new Size(450, 1293);
			_controlPanel.TabIndex = 7;
			// 
			// _evmeVioListBoxAllowedResources
			// 
			_evmeVioListBoxAllowedResources.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			_evmeVioListBoxAllowedResources.BorderStyle = BorderStyle.None;
			_evmeVioListBoxAllowedResources.DrawMode = DrawMode.OwnerDrawVariable;
			_evmeVioListBoxAllowedResources.Enabled = false;
			_evmeVioListBoxAllowedResources.FocusOnMouseOver = false;
			_evmeVioListBoxAllowedResources.FormattingEnabled = true;
			_evmeVioListBoxAllowedResources.Location = new Point(0, 1122);
			_evmeVioListBoxAllowedResources.Name = "_evmeVioListBoxAllowedResources";
			_evmeVioListBoxAllowedResources.ShowHiddenItems = false;
			_evmeVioListBoxAllowedResources.Size = new Size(450, 168);
			_evmeVioListBoxAllowedResources.Sorted = true;
			_evmeVioListBoxAllowedResources.TabIndex = 65;
			_evmeVioListBoxAllowedResources.Visible = false;
			_evmeVioListBoxAllowedResources.SelectedIndexChanged += EvmeVioListBoxAllowedResourcesSelectedIndexChanged;
			// 
			// _evmeVioToolBarAllowedResources
			// 
			_evmeVioToolBarAllowedResources.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			_evmeVioToolBarAllowedResources.AutoScaleDimensions = new SizeF(96F, 96F);
			_evmeVioToolBarAllowedResources.Controls.Add(_actionBarAllowedResource);
			_evmeVioToolBarAllowedResources.Controls.Add(_evmeVioToolbarButtonRemoveAllowedResource);
			_evmeVioToolBarAllowedResources.DrawBackground = false;
			_evmeVioToolBarAllowedResources.DrawBottomLine = true;
			_evmeVioToolBarAllowedResources.Location = new Point(0, 1077);
			_evmeVioToolBarAllowedResources.Name = "_evmeVioToolBarAllowedResources";
			_evmeVioToolBarAllowedResources.Size = new Size(450, 70);
			_evmeVioToolBarAllowedResources.TabIndex = 66;
			_evmeVioToolBarAllowedResources.Visible = false;
			// 
			// _actionBarAllowedResource
			// 
			_actionBarAllowedResource.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			_actionBarAllowedResource.AutoScaleDimensions = new SizeF(96F, 96F);
			_actionBarAllowedResource.DisplayStyle = EvmeVioActionBar.ActionBarDisplayStyle.Default;
			_actionBarAllowedResource.Enabled = false;
			_actionBarAllowedResource.Location = new Point(390, 1);
			_actionBarAllowedResource.Name = "_actionBarAllowedResource";
			_actionBarAllowedResource.Size = new Size(40, 40);
			_actionBarAllowedResource.TabIndex = 61;
			// 
			// _evmeVioToolbarButtonRemoveAllowedResource
			// 
			_evmeVioToolbarButtonRemoveAllowedResource.AutoScaleDimensions = new SizeF(96F, 96F);
			_evmeVioToolbarButtonRemoveAllowedResource.ButtonStyle = EvmeVioButtonStyle.Default;
			_evmeVioToolbarButtonRemoveAllowedResource.CenterText = false;
			_evmeVioToolbarButtonRemoveAllowedResource.Enabled = false;
			_evmeVioToolbarButtonRemoveAllowedResource.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			_evmeVioToolbarButtonRemoveAllowedResource.ForeColor = Color.White;
			_evmeVioToolbarButtonRemoveAllowedResource.GlobalShortCut = Keys.None;
			_evmeVioToolbarButtonRemoveAllowedResource.Image = ((Image)(resources.GetObject("_evmeVioToolbarButtonRemoveAllowedResource.Image")));
			_evmeVioToolbarButtonRemoveAllowedResource.ImageId = "icon_delete";
			_evmeVioToolbarButtonRemoveAllowedResource.IsSelected = false;
			_evmeVioToolbarButtonRemoveAllowedResource.Location = new Point(60, 0);
			_evmeVioToolbarButtonRemoveAllowedResource.Name = "_evmeVioToolbarButtonRemoveAllowedResource";
			_evmeVioToolbarButtonRemoveAllowedResource.ProcessGlobalKeyEvents = true;
			_evmeVioToolbarButtonRemoveAllowedResource.Size = new Size(110, 40);
			_evmeVioToolbarButtonRemoveAllowedResource.TabIndex = 61;
			_evmeVioToolbarButtonRemoveAllowedResource.Text = "Entfernen";
			_evmeVioToolbarButtonRemoveAllowedResource.UseVisualStyleBackColor = true;
			_evmeVioToolbarButtonRemoveAllowedResource.Click += EvmeVioToolbarButtonRemoveAllowedResourcesClick;
			// 
			// _headlineAllowedResources
			// 
			_headlineAllowedResources.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			_headlineAllowedResources.Location = new Point(0, 1057);
			_headlineAllowedResources.Name = "_headlineAllowedResources";
			_headlineAllowedResources.Size = new Size(450, 20);
			_headlineAllowedResources.TabIndex = 64;
			_headlineAllowedResources.Text = "Erlaubte Ressourcen";
			_headlineAllowedResources.Visible = false;
			// 
			// _actionButtonConfigurationControlOnlineService
			// 
			_actionButtonConfigurationControlOnlineService.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			_actionButtonConfigurationControlOnlineService.BackColor = Color.White;
			_actionButtonConfigurationControlOnlineService.ButtonAction = null;
			_actionButtonConfigurationControlOnlineService.Font = new Font("Tahoma", 8.25F);
			_actionButtonConfigurationControlOnlineService.ForeColor = Color.FromArgb(27, 27, 27);
			_actionButtonConfigurationControlOnlineService.Label = "Online Service: - nicht verbunden -";
			_actionButtonConfigurationControlOnlineService.Location = new Point(0, 72);
			_actionButtonConfigurationControlOnlineService.Name = "_actionButtonConfigurationControlOnlineService";
			_actionButtonConfigurationControlOnlineService.Size = new Size(450, 70);
			_actionButtonConfigurationControlOnlineService.TabIndex = 73;
			// 
			// _yesNoConfigurationCategoryIsActive
			// 
			_yesNoConfigurationCategoryIsActive.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			_yesNoConfigurationCategoryIsActive.BackColor = Color.White;
			_yesNoConfigurationCategoryIsActive.Controls.Add(evmeVioRadioButtonPanelIsActive);
			_yesNoConfigurationCategoryIsActive.Font = new Font("Tahoma", 8.25F);
			_yesNoConfigurationCategoryIsActive.ForeColor = Color.FromArgb(27, 27, 27);
			_yesNoConfigurationCategoryIsActive.Label = "Verwendung zulassen";
			_yesNoConfigurationCategoryIsActive.Location = new Point(0, 2);
			_yesNoConfigurationCategoryIsActive.Name = "_yesNoConfigurationCategoryIsActive";
			_yesNoConfigurationCategoryIsActive.Size = new Size(450, 70);
			_yesNoConfigurationCategoryIsActive.TabIndex = 72;
			_yesNoConfigurationCategoryIsActive.Value = false;
			// 
			// evmeVioRadioButtonPanelIsActive
			// 
			evmeVioRadioButtonPanelIsActive.Anchor = AnchorStyles.Right;
			evmeVioRadioButtonPanelIsActive.Buttons = null;
			evmeVioRadioButtonPanelIsActive.Location = new Point(320, 10);
			evmeVioRadioButtonPanelIsActive.Name = "evmeVioRadioButtonPanelIsActive";
			evmeVioRadioButtonPanelIsActive.RadioButtonStyle = EvmeVioRadioButtonStyle.Switch;
			evmeVioRadioButtonPanelIsActive.SelectedIndex = -1;
			evmeVioRadioButtonPanelIsActive.Size = new Size(110, 50);
			evmeVioRadioButtonPanelIsActive.TabIndex = 2;
			// 
			// _textMnemonic
			// 
			_textMnemonic.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			_textMnemonic.BackColor = Color.White;
			_textMnemonic.ErrorText = "Dieses Kürzel wird bereits verwendet";
			_textMnemonic.Font = new Font("Tahoma", 8.25F);
			_textMnemonic.ForeColor = Color.FromArgb(27, 27, 27);
			_textMnemonic.IsReadOnly = false;
			_textMnemonic.IsUppercaseOnly = true;
			_textMnemonic.Label = "Kürzel";
			_textMnemonic.Location = new Point(0, 917);
			_textMnemonic.Name = "_textMnemonic";
			_textMnemonic.ShowError = false;
			_textMnemonic.Size = new Size(450, 70);
			_textMnemonic.TabIndex = 68;
			_textMnemonic.Value = "";
			_textMnemonic.ValueChanged += TextMnemonicValueChanged;
			// 
			// _cABEditAppointmentResultsGroup
			// 
			_cABEditAppointmentResultsGroup.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			_cABEditAppointmentResultsGroup.BackColor = Color.White;
			_cABEditAppointmentResultsGroup.ButtonAction = null;
			_cABEditAppointmentResultsGroup.Font = new Font("Tahoma", 8.25F);
			_cABEditAppointmentResultsGroup.ForeColor = Color.FromArgb(27, 27, 27);
			_cABEditAppointmentResultsGroup.Label = "Terminerfolge";
			_cABEditAppointmentResultsGroup.Location = new Point(0, 779);
			_cABEditAppointmentResultsGroup.Name = "_cABEditAppointmentResultsGroup";
			_cABEditAppointmentResultsGroup.Size = new Size(450, 70);
			_cABEditAppointmentResultsGroup.TabIndex = 71;
			// 
			// _yesNoConfigCategoryAlwaysAvailable
			// 
			_yesNoConfigCategoryAlwaysAvailable.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			_yesNoConfigCategoryAlwaysAvailable.BackColor = Color.White;
			_yesNoConfigCategoryAlwaysAvailable.Controls.Add(_buttonPanel);
			_yesNoConfigCategoryAlwaysAvailable.Controls.Add(evmeVioRadioButtonPanel2);
			_yesNoConfigCategoryAlwaysAvailable.Controls.Add(evmeVioRadioButtonPanel3);
			_yesNoConfigCategoryAlwaysAvailable.Font = new Font("Tahoma", 8.25F);
			_yesNoConfigCategoryAlwaysAvailable.ForeColor = Color.FromArgb(27, 27, 27);
			_yesNoConfigCategoryAlwaysAvailable.Label = "Termintyp immer zulassen";
			_yesNoConfigCategoryAlwaysAvailable.Location = new Point(0, 847);
			_yesNoConfigCategoryAlwaysAvailable.Name = "_yesNoConfigCategoryAlwayAvailable";
			_yesNoConfigCategoryAlwaysAvailable.Size = new Size(450, 70);
			_yesNoConfigCategoryAlwaysAvailable.TabIndex = 71;
			_yesNoConfigCategoryAlwaysAvailable.Value = false;
			// 
			// _buttonPanel
			// 
			_buttonPanel.Anchor = AnchorStyles.Right;
			_buttonPanel.Buttons = null;
			_buttonPanel.Location = new Point(303, 10);
			_buttonPanel.Name = "_buttonPanel";
			_buttonPanel.RadioButtonStyle = EvmeVioRadioButtonStyle.Switch;
			_buttonPanel.SelectedIndex = -1;
			_buttonPanel.Size = new Size(110, 50);
			_buttonPanel.TabIndex = 2;
			// 
			// evmeVioRadioButtonPanel2
			// 
			evmeVioRadioButtonPanel2.Anchor = AnchorStyles.Right;
			evmeVioRadioButtonPanel2.Buttons = null;
			evmeVioRadioButtonPanel2.Location = new Point(320, 10);
			evmeVioRadioButtonPanel2.Name = "evmeVioRadioButtonPanel2";
			evmeVioRadioButtonPanel2.RadioButtonStyle = EvmeVioRadioButtonStyle.Switch;
			evmeVioRadioButtonPanel2.SelectedIndex = -1;
			evmeVioRadioButtonPanel2.Size = new Size(110, 50);
			evmeVioRadioButtonPanel2.TabIndex = 2;
			// 
			// evmeVioRadioButtonPanel3
			// 
			evmeVioRadioButtonPanel3.Anchor = AnchorStyles.Right;
			evmeVioRadioButtonPanel3.Buttons = null;
			evmeVioRadioButtonPanel3.Location = new Point(303, 10);
			evmeVioRadioButtonPanel3.Name = "evmeVioRadioButtonPanel3";
			evmeVioRadioButtonPanel3.RadioButtonStyle = EvmeVioRadioButtonStyle.Switch;
			evmeVioRadioButtonPanel3.SelectedIndex = -1;
			evmeVioRadioButtonPanel3.Size = new Size(110, 50);
			evmeVioRadioButtonPanel3.TabIndex = 2;
			// 
			// _cbBilling
			// 
			_cbBilling.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			_cbBilling.BackColor = Color.White;
			_cbBilling.DataSource = null;
			_cbBilling.DisplayMember = "Title";
			_cbBilling.Font = new Font("Tahoma", 8.25F);
			_cbBilling.ForeColor = Color.FromArgb(27, 27, 27);
			_cbBilling.Label = "Abrechnen mit";
			_cbBilling.Location = new Point(0, 709);
			_cbBilling.Name = "_cbBilling";
			_cbBilling.SelectedIndex = -1;
			_cbBilling.SelectedItem = null;
			_cbBilling.Size = new Size(450, 70);
			_cbBilling.TabIndex = 70;
			_cbBilling.Value = null;
			_cbBilling.SelectedIndexChanged += _cbBilling_SelectedIndexChanged;
			// 
			// _yesNoIsExportAllowed
			// 
			_yesNoIsExportAllowed.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			_yesNoIsExportAllowed.BackColor = Color.White;
			_yesNoIsExportAllowed.Controls.Add(evmeVioRadioButtonPanelExport);
			_yesNoIsExportAllowed.Controls.Add(evmeVioRadioButtonPanel1);
			_yesNoIsExportAllowed.Font = new Font("Tahoma", 8.25F);
			_yesNoIsExportAllowed.ForeColor = Color.FromArgb(27, 27, 27);
			_yesNoIsExportAllowed.Label = "lanvario Terminanfragen zulassen";
			_yesNoIsExportAllowed.Location = new Point(0, 639);
			_yesNoIsExportAllowed.Name = "_yesNoIsExportAllowed";
			_yesNoIsExportAllowed.Size = new Size(450, 70);
			_yesNoIsExportAllowed.TabIndex = 69;
			_yesNoIsExportAllowed.Value = false;
			// 
			// evmeVioRadioButtonPanelExport
			// 
			evmeVioRadioButtonPanelExport.Anchor = AnchorStyles.Right;
			evmeVioRadioButtonPanelExport.Buttons = null;
			evmeVioRadioButtonPanelExport.Location = new Point(320, 10);
			evmeVioRadioButtonPanelExport.Name = "evmeVioRadioButtonPanelExport";
			evmeVioRadioButtonPanelExport.RadioButtonStyle = EvmeVioRadioButtonStyle.Switch;
			evmeVioRadioButtonPanelExport.SelectedIndex = -1;
			evmeVioRadioButtonPanelExport.Size = new Size(110, 50);
			evmeVioRadioButtonPanelExport.TabIndex = 2;
			// 
			// evmeVioRadioButtonPanel1
			// 
			evmeVioRadioButtonPanel1.Anchor = AnchorStyles.Right;
			evmeVioRadioButtonPanel1.Buttons = null;
			evmeVioRadioButtonPanel1.Location = new Point(303, 10);
			evmeVioRadioButtonPanel1.Name = "evmeVioRadioButtonPanel1";
			evmeVioRadioButtonPanel1.RadioButtonStyle = EvmeVioRadioButtonStyle.Switch;
			evmeVioRadioButtonPanel1.SelectedIndex = -1;
			evmeVioRadioButtonPanel1.Size = new Size(110, 50);
			evmeVioRadioButtonPanel1.TabIndex = 2;
			// 
			// _comboBoxConfigurationResource
			// 
			_comboBoxConfigurationResource.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			_comboBoxConfigurationResource.BackColor = Color.White;
			_comboBoxConfigurationResource.DataSource = null;
			_comboBoxConfigurationResource.DisplayMember = "Title";
			_comboBoxConfigurationResource.Font = new Font("Tahoma", 8.25F);
			_comboBoxConfigurationResource.ForeColor = Color.FromArgb(27, 27, 27);
			_comboBoxConfigurationResource.Label = "Feste Resource";
			_comboBoxConfigurationResource.Location = new Point(0, 987);
			_comboBoxConfigurationResource.Name = "_comboBoxConfigurationResource";
			_comboBoxConfigurationResource.SelectedIndex = -1;
			_comboBoxConfigurationResource.SelectedItem = null;
			_comboBoxConfigurationResource.Size = new Size(450, 70);
			_comboBoxConfigurationResource.TabIndex = 7;
			_comboBoxConfigurationResource.Value = null;
			_comboBoxConfigurationResource.Visible = false;
			// 
			// _textConfigurationControlTitle
			// 
			_textConfigurationControlTitle.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			_textConfigurationControlTitle.BackColor = Color.White;
			_textConfigurationControlTitle.ErrorText = "";
			_textConfigurationControlTitle.Font = new Font("Tahoma", 8.25F);
			_textConfigurationControlTitle.ForeColor = Color.FromArgb(27, 27, 27);
			_textConfigurationControlTitle.IsReadOnly = false;
			_textConfigurationControlTitle.IsUppercaseOnly = false;
			_textConfigurationControlTitle.Label = "Titel";
			_textConfigurationControlTitle.Location = new Point(0, 147);
			_textConfigurationControlTitle.Name = "_textConfigurationControlTitle";
			_textConfigurationControlTitle.ShowError = false;
			_textConfigurationControlTitle.Size = new Size(450, 70);
			_textConfigurationControlTitle.TabIndex = 0;
			_textConfigurationControlTitle.Value = "";
			_textConfigurationControlTitle.ValueChanged += TextConfigurationControlTitleValueChanged;
			// 
			// _yesNoConfigurationProfileLock
			// 
			_yesNoConfigurationProfileLock.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			_yesNoConfigurationProfileLock.BackColor = Color.White;
			_yesNoConfigurationProfileLock.Font = new Font("Tahoma", 8.25F);
			_yesNoConfigurationProfileLock.ForeColor = Color.FromArgb(27, 27, 27);
			_yesNoConfigurationProfileLock.Label = "Nur Kunden vom gleichen Profil";
			_yesNoConfigurationProfileLock.Location = new Point(0, 497);
			_yesNoConfigurationProfileLock.Name = "_yesNoConfigurationProfileLock";
			_yesNoConfigurationProfileLock.Size = new Size(450, 70);
			_yesNoConfigurationProfileLock.TabIndex = 6;
			_yesNoConfigurationProfileLock.Value = false;
			// 
			// _yesNoConfigurationIsTitleEditable
			// 
			_yesNoConfigurationIsTitleEditable.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			_yesNoConfigurationIsTitleEditable.BackColor = Color.White;
			_yesNoConfigurationIsTitleEditable.Font = new Font("Tahoma", 8.25F);
			_yesNoConfigurationIsTitleEditable.ForeColor = Color.FromArgb(27, 27, 27);
			_yesNoConfigurationIsTitleEditable.Label = "Titel editierbar";
			_yesNoConfigurationIsTitleEditable.Location = new Point(0, 217);
			_yesNoConfigurationIsTitleEditable.Name = "_yesNoConfigurationIsTitleEditable";
			_yesNoConfigurationIsTitleEditable.Size = new Size(450, 70);
			_yesNoConfigurationIsTitleEditable.TabIndex = 1;
			_yesNoConfigurationIsTitleEditable.Value = false;
			// 
			// _integerConfigurationMaxParticipants
			// 
			_integerConfigurationMaxParticipants.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			_integerConfigurationMaxParticipants.BackColor = Color.White;
			_integerConfigurationMaxParticipants.Font = new Font("Tahoma", 8.25F);
			_integerConfigurationMaxParticipants.ForeColor = Color.FromArgb(27, 27, 27);
			_integerConfigurationMaxParticipants.Label = "Maximum Teilnehmer";
			_integerConfigurationMaxParticipants.Location = new Point(0, 569);
			_integerConfigurationMaxParticipants.Maximum = 999;
			_integerConfigurationMaxParticipants.Minimum = 1;
			_integerConfigurationMaxParticipants.Name = "_integerConfigurationMaxParticipants";
			_integerConfigurationMaxParticipants.Size = new Size(450, 70);
			_integerConfigurationMaxParticipants.TabIndex = 5;
			_integerConfigurationMaxParticipants.Value = 1;
			// 
			// _maskedTextConfigurationDefaultDuration
			// 
			_maskedTextConfigurationDefaultDuration.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			_maskedTextConfigurationDefaultDuration.BackColor = Color.White;
			_maskedTextConfigurationDefaultDuration.Font = new Font("Tahoma", 8.25F);
			_maskedTextConfigurationDefaultDuration.ForeColor = Color.FromArgb(27, 27, 27);
			_maskedTextConfigurationDefaultDuration.Label = "Standard Dauer";
			_maskedTextConfigurationDefaultDuration.Location = new Point(0, 287);
			_maskedTextConfigurationDefaultDuration.Mask = "##:##";
			_maskedTextConfigurationDefaultDuration.Name = "_maskedTextConfigurationDefaultDuration";
			_maskedTextConfigurationDefaultDuration.Size = new Size(450, 70);
			_maskedTextConfigurationDefaultDuration.TabIndex = 2;
			_maskedTextConfigurationDefaultDuration.Value = "  :";
			// 
			// _comboBoxConfigurationParticipants
			// 
			_comboBoxConfigurationParticipants.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			_comboBoxConfigurationParticipants.BackColor = Color.White;
			_comboBoxConfigurationParticipants.DataSource = null;
			_comboBoxConfigurationParticipants.DisplayMember = "";
			_comboBoxConfigurationParticipants.Font = new Font("Tahoma", 8.25F);
			_comboBoxConfigurationParticipants.ForeColor = Color.FromArgb(27, 27, 27);
			_comboBoxConfigurationParticipants.Label = "Teilnehmer";
			_comboBoxConfigurationParticipants.Location = new Point(0, 427);
			_comboBoxConfigurationParticipants.Name = "_comboBoxConfigurationParticipants";
			_comboBoxConfigurationParticipants.SelectedIndex = -1;
			_comboBoxConfigurationParticipants.SelectedItem = null;
			_comboBoxConfigurationParticipants.Size = new Size(450, 70);
			_comboBoxConfigurationParticipants.TabIndex = 4;
			_comboBoxConfigurationParticipants.Value = null;
			_comboBoxConfigurationParticipants.SelectedIndexChanged += ComboBoxConfigurationParticipantsSelectedIndexChanged;
			// 
			// _colorConfiguration
			// 
			_colorConfiguration.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			_colorConfiguration.BackColor = Color.White;
			_colorConfiguration.Font = new Font("Tahoma", 8.25F);
			_colorConfiguration.ForeColor = Color.FromArgb(27, 27, 27);
			_colorConfiguration.Label = "Farbe";
			_colorConfiguration.Location = new Point(0, 357);
			_colorConfiguration.Name = "_colorConfiguration";
			_colorConfiguration.SelectedColor = Color.Firebrick;
			_colorConfiguration.Size = new Size(450, 70);
			_colorConfiguration.TabIndex = 3;
			_colorConfiguration.SelectedColorChanged += ColorConfigurationSelectedColorChanged;
			// 
			// AppointmentCategoryConfigurationControl
			// 
			AutoScaleMode = AutoScaleMode.None;
			Controls.Add(_scrollPanel);
			Controls.Add(_spacer);
			Controls.Add(_help);
			Controls.Add(_actionBar);
			Controls.Add(_evmeVioListBox);
			Controls.Add(verticalControlSpace2);
			Controls.Add(_evmeVioToolPanel);
			Name = "AppointmentCategoryConfigurationControl";
			Size = new Size(1050, 1395);
			_evmeVioToolPanel.ResumeLayout(false);
			evmeVioToolBar1.ResumeLayout(false);
			_scrollPanel.ResumeLayout(false);
			_scrollPanel.PerformLayout();
			_controlPanel.ResumeLayout(false);
			_evmeVioToolBarAllowedResources.ResumeLayout(false);
			_yesNoConfigurationCategoryIsActive.ResumeLayout(false);
			_yesNoConfigCategoryAlwaysAvailable.ResumeLayout(false);
			_yesNoIsExportAllowed.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
