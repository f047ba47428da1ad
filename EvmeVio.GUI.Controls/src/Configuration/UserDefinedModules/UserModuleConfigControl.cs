/*
 * Lists user-defined module configurations in a list box and edits the selected one in a
 * properties panel. SetConfiguration fills the list from XML, the action bar's new action and the
 * delete handler add and remove entries, and GetConfiguration turns every list item back into XML.
 * Each list item carries its ModuleConfigurationObject as DataObject. Selecting an item loads that
 * object into the panel, and the panel's display-name event writes the name back into the selected
 * item's text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using EvmeVio.GUI.Style;
using EvmeVio.GUI.Style.Controls.ActionBar;
using EvmeVio.GUI.Style.Controls.ListBox;
using EvmeVio.GUI.Style.Controls;
using EvmeVio.GUI.Controls.Dialogs;
using EvmeVio.Application;
using EvmeVio.Application.Configuration;
using EvmeVio.Application.Modules;

namespace EvmeVio.GUI.Controls.Configuration.UserDefinedModules
{
    public partial class UserModuleConfigControl : UserConfigurationControl
    {
        public UserModuleConfigControl()
        {
            InitializeComponent();

            // The create action is added only above content level 1, so lower levels cannot create
            // modules from this control.
            if (EvmeVioApplication.Instance.UserManager.ContentLevel > 1)
            {
                this._actionBar.AddAction(EvmeVio.Localization.Application.CheckUp_NewTemplate,
                    EvmeVioStyle.Icons.ActionNew, new Action(CreateNewModule));
            }

            this.evmeVioToolbarButton1.Text = EvmeVio.Localization.Common.Delete;
            this._buttonDelete.Text = EvmeVio.Localization.Common.Delete;
         }

        private void _listTemplates_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The panel and delete button show only while an index is selected; at -1 they are
            // hidden, but the panel's previous Data is left in place.
            this._moduleProperties.Visible = this._buttonDelete.Visible = this._listTemplates.SelectedIndex >= 0;
            if (this._listTemplates.SelectedItem == null)
                return;

            this._moduleProperties.Data = (ModuleConfigurationObject)((SimpleTextListItem)
                this._listTemplates.SelectedItem).DataObject;
        }

        private void CreateNewModule()
        {
            // Below content level 4 only one module may exist. For example, at level 3 with 1 item
            // the warning appears and nothing is added, while at level 4 any number can be added.
            if (EvmeVioApplication.Instance.UserManager.ContentLevel < 4 &&
                this._listTemplates.Items.Count > 0)
            {
                EvmeVio.GUI.Controls.Dialogs.DialogWarning.Show(this,
                    EvmeVio.Localization.Application.UserDefinedModule_UserDefinedModuleLimitMessageHeadline,
                    EvmeVio.Localization.Application.UserDefinedModule_UserDefinedModuleLimitMessage, 
                    false);
                return;
            }

            ModuleConfigurationObject newModule = new ModuleConfigurationObject();
            int index = this._listTemplates.Items.Add(new SimpleTextListItem(
                    newModule.DescriptionFile.Info.DisplayName, newModule));
            // Setting the index raises SelectedIndexChanged, which loads the new module into the
            // properties panel.
            this._listTemplates.SelectedIndex = index;
        }

        private void _moduleProperties_DisplayNameChanged(object sender, EventArgs e)
        {
            if (this._listTemplates.SelectedItem != null)
            {
                SimpleTextListItem item = (SimpleTextListItem)this._listTemplates.SelectedItem;
                // The text is refreshed from Content.UIConfiguration.Name, whereas items are first
                // created with DescriptionFile.Info.DisplayName.
                item.Text = ((ModuleConfigurationObject)item.DataObject).Content.UIConfiguration.Name;
            }
        }

        public override string GetConfiguration()
        {
            List<ModuleDescriptionFile> fileList =  new List<ModuleDescriptionFile>();
            foreach (SimpleTextListItem item in this._listTemplates.Items)
            {
                // Files are collected in list order, each refreshed through
                // GetUpdatedDescriptionFile so that edits made in the panel are included.
                fileList.Add(((ModuleConfigurationObject)item.DataObject).GetUpdatedDescriptionFile());
            }

            UserDefinedModulesConfiguration config = new UserDefinedModulesConfiguration();
            config.ModuleFiles = fileList.ToArray();

            return config.ToXml();
        }

        public override void SetConfiguration(string xml)
        {
            // Reads the given configuration xml. Each file is appended to the
            // list without clearing it first.
            ModuleDescriptionFile[] moduleFiles = UserDefinedModulesConfiguration.FromXml(
                xml).ModuleFiles;

            // When the XML holds no module files, the list is left unchanged.
            if (moduleFiles == null)
                return;

            foreach (ModuleDescriptionFile file in moduleFiles)
            {
                ModuleConfigurationObject data = new ModuleConfigurationObject(file);
                this._listTemplates.Items.Add(new SimpleTextListItem(
                    data.DescriptionFile.Info.DisplayName, data));
            }
        }

        private void DeleteButton_Click(object sender, EventArgs e)
        {
            SimpleTextListItem selectedItem = this._listTemplates.SelectedItem as SimpleTextListItem;
            if (selectedItem == null)
                return; 
            ModuleConfigurationObject item = selectedItem.DataObject as ModuleConfigurationObject;

            DialogResult result = EvmeVioUI.Instance.ShowQuestion(
                String.Format(EvmeVio.Localization.Application.UserDefinedModule_DeleteQuestion, 
                    item.DescriptionFile.Info.DisplayName));
            // Only an explicit No cancels; any other dialog result goes on to delete.
            if (result == DialogResult.No)
                return;

            this._listTemplates.Items.Remove(this._listTemplates.SelectedItem);
            // After removal the first remaining item is selected; an empty list is left with no
            // selection.
            if (this._listTemplates.Items.Count > 0)
                this._listTemplates.SelectedIndex = 0;
        }


    }
}
