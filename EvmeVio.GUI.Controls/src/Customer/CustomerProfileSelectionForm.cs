/*
 * Hosts the category list, with add, edit and delete buttons and an OK button that ends the
 * action. Loading fills the list with nothing selected, and selecting a row enables edit and
 * delete. Double-clicking a row opens the editor just as the edit button does. Add and edit both
 * run a CustomerProfileEditor in a 640×500 dialog, and only on OK hand the result to the list,
 * which saves to the CRM and redraws.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Globalization;
using EvmeVio.GUI.Controls.Actions;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.GUI.Style;
using EvmeVio.GUI.Controls.Common.ToolBar;
using EvmeVio.Application.CustomerRelationManagement;
using EvmeVio.Application;

namespace EvmeVio.GUI.Controls.Customer
{
    public partial class CustomerProfileSelectionForm : ActionForm
    {
        public CustomerProfileSelectionForm()
        {
            InitializeComponent();
            this.Init();
        }

        private void Init()
        {
            _labelHeadline.Text = GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "customerProfileSelectionForm.manageCustomerProfilesHeadline");
            _buttonAdd.Text = GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "customerProfileSelectionForm.buttonAddProfile");
            _buttonDelete.Text = GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "customerProfileSelectionForm.buttonDeleteProfile");
            _buttonEdit.Text = GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "customerProfileSelectionForm.buttonEditProfile");
            _buttonOk.Text = GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "customerProfileSelectionForm.buttonOK");

        }

        private void ButtonOkClick(object sender, EventArgs e)
        {
            this.FinishSelectForm();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Loads the categories from the CRM with none preselected, so edit and delete stay
            // disabled until a row is picked.
            profileList.UpdateData(null);
           
        }

        private void FinishSelectForm()
        {
            // Ends the action with an Ok result. Each add, edit or delete has already been saved
            // through the list.
            this.OnActionFinished(ActionFormResult.Ok);
        }

        private void ProfileListProfileSelectionFinished(object sender, EventArgs e)
        {
           // The list raises this only while a row is selected, so the editor always receives a
           // profile.
           ButtonEditClick(sender, e);
        }

        private void ProfileListSelectedProfileChanged(object sender, EventArgs e)
        {
            // Both buttons follow whether a row is selected; with none, SelectedProfile is null
            // and they are disabled.
            _buttonDelete.Enabled = _buttonEdit.Enabled = (profileList.SelectedProfile != null);
        }

        private void ButtonAddClick(object sender, EventArgs e)
        {
            // A new category starts unlocked, with a freshly created id and a localised
            // placeholder name. Nothing is stored unless the dialog ends with OK.
            CustomerCategory profile = new CustomerCategory()
            {
                Locked = false,
                CategoryId = ApplicationHelperTools.CreateId(),
                DisplayName = GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "customerProfileSelectionForm.notNamed")
            };

            CustomerProfileEditor editor = new CustomerProfileEditor();
            editor.SetProfileData(profile);

            if (EvmeVioUI.Instance.ShowDialog(editor, GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "customerProfileSelectionForm.createProfile"), 640, 500, true, true) == DialogResult.OK)
            {
                // Profile data
                profile = editor.GetProfileData();

                // Add new 
                profileList.AddNewCategory(profile);
            }
        }

        private void ButtonDeleteClick(object sender, EventArgs e)
        {
            // Only a Yes answer deletes. RemoveSelected needs a selection, which the enabled state
            // of this button ensures.
            if (EvmeVioUI.Instance.ShowQuestion(this, GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "customerProfileSelectionForm.reallyDeleteProfileQuestion")) == DialogResult.Yes)
            {
                profileList.RemoveSelected();
            }
        }

        private void ButtonEditClick(object sender, EventArgs e)
        {
            // On OK, the list saves all categories again and keeps this selection by its id.
            CustomerCategory profile = profileList.SelectedProfile;

            CustomerProfileEditor editor = new CustomerProfileEditor();

            editor.SetProfileData(profile);

            if (EvmeVioUI.Instance.ShowDialog(editor, GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "customerProfileSelectionForm.editProfile"), 640, 500, true, true) == DialogResult.OK)
            {
                // Profile data
                profile = editor.GetProfileData();

                profileList.UpdateCategory(profile);
            }
        }

	
    }
}
