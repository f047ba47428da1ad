/*
 * Lets the user choose a customer category and a CRM location, under a settable headline.
 * RefreshLocationsAndCategories rebuilds both combo boxes from the application's CRM, which
 * discards any earlier selection. The LocationId and ProfileId setters only take effect once the
 * lists are filled; on an empty list they return without changes, so saved ids must be assigned
 * after a refresh. The location list holds a placeholder text at index 0, so real locations start
 * at index 1, while the profile list has no placeholder.
 */
using System;
using System.Windows.Forms;
using log4net;
using EvmeVio.Localization;
using EvmeVio.Application;
using EvmeVio.Application.Globalization;
using EvmeVio.Application.CustomerRelationManagement;

namespace EvmeVio.Application.Interfaces.MagicLine.Controls
{
    public partial class SubStudioConfig : UserControl
    {
        #region Constructors

        /// <summary>
        /// Default constructor.
        /// </summary>
        public SubStudioConfig()
        {
            // Creates the labels, so the localized texts below can only be assigned after this
            // call.
            InitializeComponent();

            #region Localize strings

            labelProfile.Text = EvmeVio.Localization.Application.SubStudioConfig_Profile;
            _labelCRMLocation.Text = EvmeVio.Localization.Application.SubStudioConfig_Location;

            #endregion
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Updates the customer profile list.
        /// </summary>
        private void FillProfiles()
        {
            _cbProfiles.Items.Clear();

            CustomerCategory[] categories = EvmeVioApplication.Instance.CRM.GetAvailableCustomerCategories();
            if (categories != null)
            {
                foreach (CustomerCategory category in categories)
                    _cbProfiles.Items.Add(category);
            }

            // Selects the first category so ProfileId returns a real id whenever any category
            // exists.
            if (_cbProfiles.Items.Count > 0)
                _cbProfiles.SelectedIndex = 0;
        }

        /// <summary>
        /// Updates the location list.
        /// </summary>
        private void FillLocations()
        {
            _cbLocations.Items.Clear();

            _cbLocations.Items.Add(GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "location.noSelection"));

            int currentIndex = 0;

            CRMLocation[] locations = EvmeVioApplication.Instance.CRM.GetAvailableCustomerLocations();

            // Each location lands at item index i + 1 because the placeholder occupies index 0;
            // e.g. with locations A, B, C and B current, currentIndex becomes 2.
            for (int i = 0; i < locations.Length; ++i)
            {
                CRMLocation location = locations[i];
                _cbLocations.Items.Add(location);
                if (EvmeVioApplication.Instance.CRM.CurrentLocation != null && location.Id == EvmeVioApplication.Instance.CRM.CurrentLocation.Id)
                    currentIndex = i + 1;
            }

            // Stays on the placeholder when no current location is set or it is not among the
            // listed locations.
            _cbLocations.SelectedIndex = currentIndex;

            // Enabled only when at least one real location exists beside the placeholder.
            _labelCRMLocation.Enabled = _cbLocations.Enabled = _cbLocations.Items.Count > 1;
        }

        #endregion

        #region Public Functions

        /// <summary>
        /// Gets/sets the headline
        /// </summary>
        public string Headline 
        {
            get { return _labelHeadline.Text; }
            set { _labelHeadline.Text = value; }
        }

        /// <summary>
        /// Should be called when a configuration changed event is fired in <see cref="CustomerRelationManager"/>.
        /// </summary>
        internal void RefreshLocationsAndCategories()
        {
            // It takes some time until our plugin is initialized by the kernel
            if (EvmeVioApplication.Instance != null)
            {
                // Clearing and refilling resets both selections, so ids set before this call are
                // lost.
                FillProfiles();
                FillLocations();
            }
        }

        /// <summary>
        /// Gets/sets the location id.
        /// </summary>
        public string LocationId
        {
            get
            {
                // Index 0 is the placeholder string, not a CRMLocation, so it and no selection
                // (-1) yield an empty id.
                if (_cbLocations.SelectedIndex >= 1)
                    return ((CRMLocation)_cbLocations.Items[_cbLocations.SelectedIndex]).Id;
                
                return "";
            }
            set
            {
                if (_cbLocations.Items.Count == 0)
                    return;

                // An empty id selects the placeholder, meaning no location.
                if (String.IsNullOrEmpty(value))
                {
                    _cbLocations.SelectedIndex = 0;
                    return;
                }

                // Starts at 1 to skip the placeholder; an unknown id leaves the current selection
                // unchanged.
                for (int i = 1; i < _cbLocations.Items.Count; ++i)
                {
                    if (((CRMLocation)_cbLocations.Items[i]).Id == value)
                    {
                        _cbLocations.SelectedIndex = i;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Gets/sets the profile id.
        /// </summary>
        public string ProfileId
        {
            get
            {
                if (_cbProfiles.SelectedIndex >= 0)
                    return ((CustomerCategory)_cbProfiles.Items[_cbProfiles.SelectedIndex]).CategoryId;
                
                return "";
            }
            set
            {
                if (_cbProfiles.Items.Count == 0)
                    return;

                // With no placeholder in this list, an empty id falls back to the first category
                // instead.
                if (String.IsNullOrEmpty(value))
                {
                    _cbProfiles.SelectedIndex = 0;
                    return;
                }

                // An unknown id leaves the current selection unchanged.
                for (int i = 0; i < _cbProfiles.Items.Count; ++i)
                {
                    if (((CustomerCategory)_cbProfiles.Items[i]).CategoryId == value)
                    {
                        _cbProfiles.SelectedIndex = i;
                        return;
                    }
                }
            }
        }

        #endregion
    }
}
