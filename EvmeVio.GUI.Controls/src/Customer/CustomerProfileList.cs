/*
 * Shows the unlocked customer categories known to the CRM and writes changes to them back through
 * it. _profiles holds every category the CRM returned, locked ones included, and UpdateList puts
 * only the unlocked ones into the list box. AddNewCategory, UpdateCategory and RemoveSelected each
 * save the whole _profiles array with CRM.UpdateCategories and then rebuild the list. Selection
 * changes and double-clicks are passed on to the owner as SelectedProfileChanged and
 * ProfileSelectionFinished.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.GUI.Style;
using EvmeVio.GUI.Style.Controls.ListBox;
using EvmeVio.Localization;
using EvmeVio.Application;
using EvmeVio.Application.CustomerRelationManagement;

namespace EvmeVio.GUI.Controls.Customer
{
    public partial class CustomerProfileList : UserControl
    {
        public event EventHandler SelectedProfileChanged;

        public event EventHandler ProfileSelectionFinished;

        /// <summary>
        /// A working copy of all categories, including the locked ones that are never listed. Its
        /// whole contents are passed to CRM.UpdateCategories on every change.
        /// </summary>
        private List<CustomerCategory> _profiles = new List<CustomerCategory>();

        public CustomerProfileList()
        {
            InitializeComponent();

            if (EvmeVioApplication.Instance != null)
            {
                // Styles
                this.SetStyles();
            }
        }

        private void SetStyles()
        {
            // Rows are six pixels taller than the configured thumbnail size, so a thumbnail size
            // of 40 gives 46-pixel rows.
            _listProfiles.ItemHeight = EvmeVioApplication.Instance.Configuration.CommonConfig.ThumbnailSize + 6;
            _listProfiles.BackColor = GUITools.GetColor(EvmeVioColors.Background);
            _listProfiles.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);

            // Translate GUI Elements
            _buttonName.Text = EvmeVio.Localization.Application.CustomerProfile;
            _buttonImage.Text = EvmeVio.Localization.Common.Image;

        }

        

        private void ListProfilesDoubleClick(object sender, EventArgs e)
        {
            // Raised only when a row is selected, so a handler can rely on SelectedProfile being
            // non-null.
            if (_listProfiles.SelectedItems.Count > 0)
            {
                Finish();
            }
        }

        private void Finish()
        {
            if (this.ProfileSelectionFinished != null)
            {
                this.ProfileSelectionFinished(this, new EventArgs());
            }
        }


        private void ListProfilesSelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.SelectedProfileChanged != null)
            {
                this.SelectedProfileChanged(this, e);
            }
        }

        public CustomerCategory SelectedProfile
        {
            get
            {
                if (_listProfiles.SelectedIndex > -1)
                {
                    return ((CustomerProfileListItem)_listProfiles.Items[_listProfiles.SelectedIndex]).CustomerCategory;
                }
                return null;
            }
        }

        internal void UpdateData(CustomerCategory profile)
        {
            this.LoadData(profile);
        }

        private void LoadData(CustomerCategory selectedProfile)
        {
            // Replaces the working copy with a fresh load from the CRM.
            _profiles = new List<CustomerCategory>(EvmeVioApplication.Instance.CRM.GetAvailableCustomerCategories());


            this.UpdateList(selectedProfile);
        }

        

        private void UpdateList(CustomerCategory selectedProfile)
        {
            _listProfiles.Items.Clear();
            int selectedIndex = -1;
            // index counts only the listed, unlocked rows, unlike i, so it matches list box
            // positions. With [locked A, B, C] and C selected, i is 2 but selectedIndex becomes 1.
            // Matching is by CategoryId, so a freshly loaded copy is still found. No match leaves
            // -1, which clears the selection.
            int index = 0;
            for (int i = 0; i < _profiles.Count; i++)
            {
                CustomerCategory profile = _profiles[i];
                if (!profile.Locked)
                {
                    if (selectedProfile != null)
                    {
                        if (profile.CategoryId == selectedProfile.CategoryId)
                        {
                            selectedIndex = index;
                        }
                    }

                    _listProfiles.Items.Add(new CustomerProfileListItem(profile));

                    index++;
                }
            }
            _listProfiles.SelectedIndex = selectedIndex;
        }

        internal void AddNewCategory(CustomerCategory category)
        {
            // The new category is saved together with the existing ones. The list is then reloaded
            // from the CRM, and the new entry is selected by its id.
            _profiles.Add(category);

            EvmeVioApplication.Instance.CRM.UpdateCategories(_profiles.ToArray());

            this.UpdateData(category);
        }

        internal void UpdateCategory(CustomerCategory category)
        {
            // Captured before the list is cleared, so the same category can be selected again by
            // id after the rebuild.
            CustomerCategory selected = this.SelectedProfile;

            EvmeVioApplication.Instance.CRM.UpdateCategories(_profiles.ToArray());

            this.UpdateList(selected);
        }

        

        internal void RemoveSelected()
        {
            // Needs a selected row. The item wraps an instance taken from _profiles, so Remove
            // finds it. The rebuild afterwards leaves nothing selected.
            CustomerCategory selected = ((CustomerProfileListItem)_listProfiles.SelectedItem).CustomerCategory;

            _profiles.Remove(selected);

            EvmeVioApplication.Instance.CRM.UpdateCategories(_profiles.ToArray());

            this.UpdateList(null);
        }


    }
}
