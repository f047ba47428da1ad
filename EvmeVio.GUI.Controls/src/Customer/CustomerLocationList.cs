/*
 * Shows the available customer locations as a list and reports the user's choice to the host
 * control. LoadData rebuilds the list from the CRM and restores a selection by Id. The list's
 * SelectedIndexChanged is forwarded as SelectedLocationChanged, and a double-click on a selected
 * row raises LocationSelectionFinished. Hosts call UpdateData to refill the list and read
 * SelectedLocation to get the chosen location.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.CustomerRelationManagement;

namespace EvmeVio.GUI.Controls.Customer
{
    public partial class CustomerLocationList: UserControl
    {
        public CustomerLocationList()
        {
            InitializeComponent();

            // Styling reads the application configuration, so it is skipped when no application
            // instance exists and the designer defaults stay in place.
            if (EvmeVioApplication.Instance != null)
            {
                SetStyles();
            }
        }

        private void SetStyles()
        {
            // Rows are six pixels taller than the configured thumbnail size; a thumbnail size of
            // 64 gives 70 instead of the designer's 50.
            _listProfiles.ItemHeight = EvmeVioApplication.Instance.Configuration.CommonConfig.ThumbnailSize + 6;
            _listProfiles.BackColor = GUITools.GetColor(EvmeVioColors.Background);

            _listProfiles.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);

            _buttonName.Text = EvmeVio.Application.Globalization.GlobalizationManager.Instance.GetString("controls", EvmeVio.Application.Globalization.DictionaryType.UI, "customerLocationList.headlineButtonStandort");

        }

        private void LoadData(CRMLocation selectedLocation)
        {
            _listProfiles.Items.Clear();

            CRMLocation[] locations = EvmeVio.Application.EvmeVioApplication.Instance.CRM.GetAvailableCustomerLocations();

            // With no locations the list stays empty after the Clear above.
            if (locations == null)
            {
                return;
            }
            int selectedIndex = -1;

            for (int i = 0; i < locations.Length; i++)
            {
                CRMLocation loc = locations[i];

                // Matching is by Id, so a different instance of the same location is still
                // selected; if several locations share that Id, the last one wins.
                if(selectedLocation != null&& loc.Id == selectedLocation.Id )
                {
                    selectedIndex = i;                
                }
                this._listProfiles.Items.Add(new LocationListItem(loc));
            }

            // -1 leaves no row selected when nothing matched or null was passed.
            this._listProfiles.SelectedIndex = selectedIndex;
        }

        internal void UpdateData(CRMLocation cRmLocation)
        {
            LoadData(cRmLocation);
        }

        public event EventHandler SelectedLocationChanged;

        private void ListProfilesSelectedIndexChanged(object sender, EventArgs e)
        {
            if (SelectedLocationChanged != null)
            { 
                this.SelectedLocationChanged(this, e);
            }
        }

        public CRMLocation SelectedLocation
        {
            get {

                if (this._listProfiles.SelectedIndex <= -1)
                {
                    return null;
                }

                // The cast holds because LoadData adds only LocationListItem objects.
                return ((LocationListItem)this._listProfiles.Items[this._listProfiles.SelectedIndex]).CRMLocation;
            }
        }

        private void ListProfilesMouseDoubleClick(object sender, MouseEventArgs e)
        {
            // A double-click with no row selected finishes nothing.
            if (this._listProfiles.SelectedItems.Count > 0)
            {
                this.Finish();
            }
        }

        private void Finish()
        {
            if (this.LocationSelectionFinished != null)
            {
                this.LocationSelectionFinished(this, new EventArgs());
            }
        }

        public event EventHandler LocationSelectionFinished;

     
    }
}
