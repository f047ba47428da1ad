/*
 * Shows the anamnesis question catalogues as a list, lets the user create, edit, copy, delete,
 * import and export them and choose one as default, and turns the list to and from configuration
 * XML. SetConfiguration empties the list and fills it from the given XML merged with the module's
 * own catalogues, and GetConfiguration serializes the list back in list order. Each list item
 * wraps one Template, and _currentDefault tracks which of them carries IsDefault;
 * SetConfiguration, the default button and import keep it in step. Selecting an item drives which
 * buttons are enabled. The create, edit and copy handlers read _module.RegisteredQuestionTypes, so
 * they need the constructor that takes a module.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using log4net;
using EvmeVio.Application;
using EvmeVio.Application.Configuration;
using EvmeVio.Application.Globalization;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Style.Controls;
using EvmeVio.GUI.Style.Controls.ActionBar;
using EvmeVio.GUI.Style.Controls.ListBox;
using EvmeVio.Localization;
using EvmeVio.Modules.Anamnesis.Properties;

namespace EvmeVio.Modules.Anamnesis.CommonAnamnesis.ConfigurationUI
{
    public partial class ConfigurationControl : UserConfigurationControl
    {
        #region Private Fields

        /// <summary>
        /// Null after the parameterless constructor; read by SetConfiguration for the built-in
        /// catalogues and by every handler that opens the catalogue dialog.
        /// </summary>
        private readonly Module _module;
        /// <summary>
        /// The template whose IsDefault flag is set, or null when none is; compared by Id to keep
        /// the default button disabled for the template that already is the default.
        /// </summary>
        private Template _currentDefault;

        #endregion

        #region Constructor

        public ConfigurationControl()
        {
            InitializeComponent();

            // Must run after InitializeComponent because it styles controls created there; it
            // returns without doing anything in design mode or when no application instance
            // exists.
            Initialize();
        }

        public ConfigurationControl(Module module)
        {
            InitializeComponent();

            _module = module;

            Initialize();
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Wenn die Eingaben im Dialog gültig sind und dieser geschlossen wird werden diese an
        /// den Manager zurückgegeben um in das Konfigurations XML gespeichert zu werden. Hier
        /// einfach die Eingaben mit ToXml serialisieren und als string zurück geben.
        /// </summary>
        public override string GetConfiguration()
        {
            // Locked templates are included here, unlike in export. If several items were flagged
            // default, the last one wins: items A, B (default), C give Templates [A, B, C] and
            // Default = B.Id.
            List<Template> tmp = new List<Template>();
            string d = "";
            foreach (ImageTextListItem<Template> item in _listTemplates.Items)
            {
                tmp.Add(item.DataObject);
                if (item.DataObject.IsDefault)
                    d = item.DataObject.Id;
            }

            TemplateConfiguration config = new TemplateConfiguration
                                               {
                                                   Default = d,
                                                   Templates = tmp.ToArray(),
                                               };
            return config.ToXml();
        }

        public override void SetConfiguration(string xml)
        {
            // Everything starts disabled and is enabled again only by
            // ListTemplatesSelectedIndexChanged, and _currentDefault is reset so it cannot point
            // into a previously loaded configuration.
            _buttonDefault.Enabled = false;
            _buttonDelete.Enabled = false;
            _buttonEdit.Enabled = false;
            _buttonCreateKopie.Enabled = false;

            _buttonDefault.Visible = false;
            _currentDefault = null;
            _listTemplates.Items.Clear();

            TemplateConfiguration c = null;
            // The module's own configuration is read only when a module exists; the parameterless
            // constructor leaves _module null.
            TemplateConfiguration defaultTemplateConfiguration = _module?.Templates;
            // With no XML the module's catalogues are used as they are; with XML the stored
            // configuration is parsed and then merged below.
            if (string.IsNullOrEmpty(xml))
            {
                if (_module != null)
                {
                    c = defaultTemplateConfiguration;
                }
            }
            else
            {
                c = TemplateConfiguration.FromXml(xml);
            }

            // The stored XML and the module's built-in catalogues are merged here, and only the
            // merged result is loaded into the list; without a module there is nothing to merge.
            if (defaultTemplateConfiguration != null)
                TemplateConfiguration.MergeConfigs(ref c, ref defaultTemplateConfiguration);

            // c stays null when the XML is empty and there is no module, leaving the list empty.
            if ((c != null) && (c.Templates != null))
            {
                // The icon is fetched once and shared; the items are created with a null image and
                // get it as NoImageIcon.
                Image NoImageIcon = GUITools.GetImage("internal::icon_anamnese");

                foreach (Template tmp in c.Templates)
                {
                    ImageTextListItem<Template> li = new ImageTextListItem<Template>(null, tmp.Name, tmp);
                    li.NoImageIcon = NoImageIcon;
                    _listTemplates.Items.Add(li);
                    // The last template flagged IsDefault becomes _currentDefault.
                    if (tmp.IsDefault)
                        _currentDefault = tmp;
                }
            }

            base.SetConfiguration(xml);
        }

        #endregion

        #region Interne Ereignisbehandlung

        private void ListTemplatesSelectedIndexChanged(object sender, EventArgs e)
        {
            // Reached when the selection is cleared, for example by the delete handler setting
            // SelectedIndex to -1; button enabling is left unchanged here, only the detail labels
            // and the default button are hidden.
            if (_listTemplates.SelectedIndex < 0)
            {
                _labelTemplateHeadline.Text = string.Empty;
                _labelTemplateDescription.Text = string.Empty;
                _buttonDefault.Visible = false;
                return;
            }

            ImageTextListItem<Template> tmp = _listTemplates.Items[_listTemplates.SelectedIndex] as ImageTextListItem<Template>;
            // Locked templates may be copied but not edited or deleted.
            var isOk = _listTemplates.SelectedIndices.Count > 0 && !tmp.DataObject.Locked;
            _buttonEdit.Enabled = isOk;
            _buttonDelete.Enabled = isOk;
            _buttonCreateKopie.Enabled = _listTemplates.SelectedIndices.Count > 0;
            // With default Id X, selecting the template with Id X disables the button and
            // selecting any other enables it; with no default, any selection enables it.
            if (_currentDefault != null)
            {
                _buttonDefault.Enabled = (_listTemplates.SelectedIndices.Count > 0) && (tmp.DataObject.Id != _currentDefault.Id);
            }
            else
            {
                _buttonDefault.Enabled = _buttonDefault.Enabled = _listTemplates.SelectedIndices.Count > 0;
            }
            _labelTemplateHeadline.Text = tmp.DataObject.Name;
            _labelTemplateDescription.Text = tmp.DataObject.ToInfoString();
            _buttonDefault.Visible = true;
        }

        /// <summary>
        /// Removal happens only after the confirmation returns Yes, but the selection is cleared in
        /// either case.
        /// </summary>
        private void ButtonDeleteClick(object sender, EventArgs e)
        {
            if (EvmeVioUI.Instance.ShowQuestion(this, GlobalizationManager.Instance.GetUIString(GetType(), "question")) == DialogResult.Yes)
            {
                _listTemplates.Items.RemoveAt(_listTemplates.SelectedIndex);
            }
            _listTemplates.SelectedIndex = -1;
            Invalidate();
        }

        /// <summary>
        /// Clearing the old default's flag first keeps at most one template flagged; the button is
        /// then disabled because the selected template is now the default.
        /// </summary>
        private void ButtonDefaultClick(object sender, EventArgs e)
        {
            Template t = (_listTemplates.Items[_listTemplates.SelectedIndex] as ImageTextListItem<Template>).DataObject;
            if (_currentDefault != null)
            {
                _currentDefault.IsDefault = false;
            }
            t.IsDefault = true;
            _currentDefault = t;
            _buttonDefault.Enabled = false;
            Refresh();
        }

        /// <summary>
        /// Registered on the action bar in Initialize; null as the template starts the dialog
        /// empty, and an accepted result is appended with Resources.template as its image, unlike
        /// items loaded from configuration.
        /// </summary>
        private void CreateNewTemplate()
        {
            CatalogControl ctrl = new CatalogControl();
            ctrl.Initialize(_module.RegisteredQuestionTypes, null);
            if (EvmeVioUI.Instance.ShowDialog(ctrl, ctrl.CheckData, GlobalizationManager.Instance.GetUIString(typeof(ConfigurationControl), "dialog1"), 900, 700, true) == DialogResult.OK)
            {
                Image NoImageIcon = Resources.template;
                _listTemplates.Items.Add(new ImageTextListItem<Template>(NoImageIcon, ctrl.GetTemplate().Name, ctrl.GetTemplate()));
            }
        }

        /// <summary>
        /// On OK the selected list item is replaced in place by a new item wrapping the template
        /// returned by the dialog.
        /// </summary>
        private void ButtonEditClick(object sender, EventArgs e)
        {
            CatalogControl ctrl = new CatalogControl();
            ctrl.Initialize(_module.RegisteredQuestionTypes, (_listTemplates.Items[_listTemplates.SelectedIndex] as ImageTextListItem<Template>).DataObject);
            if (EvmeVioUI.Instance.ShowDialog(ctrl, ctrl.CheckData, GlobalizationManager.Instance.GetUIString(typeof(ConfigurationControl), "dialog2"), 900, 700, true) == DialogResult.OK)
            {
                Image NoImageIcon = GUITools.GetImage("internal::icon_anamnese");
                _listTemplates.Items[_listTemplates.SelectedIndex] = new ImageTextListItem<Template>(null, ctrl.GetTemplate().Name, ctrl.GetTemplate()) { NoImageIcon = NoImageIcon };
                _listTemplates.Refresh();
            }
        }

        /// <summary>
        /// Same locked check that governs the edit button, so double-clicking a locked template
        /// does nothing.
        /// </summary>
        private void ListTemplatesDoubleClick(object sender, EventArgs e)
        {
            if ((_listTemplates.SelectedIndices.Count > 0) && !(_listTemplates.Items[_listTemplates.SelectedIndex] as ImageTextListItem<Template>).DataObject.Locked)
            {
                ButtonEditClick(sender, e);
            }
        }

        /// <summary>
        /// CreateCopy is handed to the dialog so edits go to the copy and the original item stays
        /// unchanged; the accepted copy is appended at the end of the list.
        /// </summary>
        private void ButtonCreateKopieClick(object sender, EventArgs e)
        {
            CatalogControl ctrl = new CatalogControl();
            ctrl.Initialize(_module.RegisteredQuestionTypes, (_listTemplates.Items[_listTemplates.SelectedIndex] as ImageTextListItem<Template>).DataObject.CreateCopy());
            if (EvmeVioUI.Instance.ShowDialog(ctrl, ctrl.CheckData, GlobalizationManager.Instance.GetUIString(typeof(ConfigurationControl), "dialog2"), 900, 700, true) == DialogResult.OK)
            {
                Image NoImageIcon = Resources.template;
                _listTemplates.Items.Add(new ImageTextListItem<Template>(NoImageIcon, ctrl.GetTemplate().Name, ctrl.GetTemplate()));
                _listTemplates.Refresh();
            }
        }

        #endregion

        #region Initialize
        
        /// <summary>
        /// When the application is running, the localized "default" UI string replaces the text
        /// Initialize set during construction.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            if (EvmeVioApplication.Instance != null)
            {
                _buttonDefault.Text = GlobalizationManager.Instance.GetUIString(GetType(), "default");
            }
            base.OnLoad(e);
        }
        private void Initialize()
        {
            if (DesignMode || EvmeVioApplication.Instance == null)
            {
                return;
            }

            SuspendLayout();
            // Items are 6 pixels taller than the configured thumbnail size, e.g. 48 gives 54.
            _listTemplates.ItemHeight = EvmeVioApplication.Instance.Configuration.CommonConfig.ThumbnailSize + 6;
            _listTemplates.BackColor = GUITools.GetColor(EvmeVioColors.Background);
            _listTemplates.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
            BackColor = GUITools.GetColor(EvmeVioColors.Background);

            Image NewIcon = GUITools.GetImage("internal::icon_add_20_white");
            // The action bar entry is the only path into CreateNewTemplate.
            _actionBar.AddAction(Localization.Application.Anamnesis_NewCatalog, NewIcon, CreateNewTemplate);

            ResumeLayout();
            _labelTemplateHeadline.Text = string.Empty;
            _labelTemplateDescription.Text = string.Empty;

            _buttonCreateKopie.Text = Common.Copy;
            _buttonDelete.Text = Common.Delete;
            _buttonEdit.Text = Common.Edit;

            _buttonDefault.Text = Localization.Application.CommonAnamnesis_DefineDefault;
        }

        #endregion

        #region Import/Export

        /// <summary>
        /// Reads a template XML file and merges it into the list without touching the stored
        /// configuration; that happens only when GetConfiguration is later called.
        /// </summary>
        private void evmeVioToolbarButtonImport_Click(object sender, EventArgs e)
        {
            var ofd = new OpenFileDialog
                          {
                              AddExtension = true,
                              CheckPathExists = true,
                              DefaultExt = ".anamneseTemplates",
                              Filter = @"evmevio Anamnese-Templates|*.anamneseTemplates",
                              Title = Localization.Application.Config_AnamnesisTemplateImportFileHeadline,
                              Multiselect = false,
                          };
            if (ofd.ShowDialog() != DialogResult.OK)
                return;

            if (!File.Exists(ofd.FileName))
                return;

            try
            {
                TemplateConfiguration config = TemplateConfiguration.FromXml(File.ReadAllText(ofd.FileName));
                if (config?.Templates == null)
                    return;

                // An imported template replaces an unlocked item with the same Id and otherwise is
                // appended; locked items are never matched, so importing a locked template's Id
                // adds a second entry.
                foreach (Template template in config.Templates)
                {
                    ImageTextListItem<Template> oldItem = null;
                    foreach (ImageTextListItem<Template> li in _listTemplates.Items)
                    {
                        if ((li != null) && !li.DataObject.Locked)
                        {
                            if (li?.DataObject.Id == template.Id)
                            {
                                oldItem = li;
                                break;
                            }
                        }
                    }

                    // The imported template's own IsDefault is discarded: it inherits the flag of
                    // the item it replaces, and becomes _currentDefault if that item was the
                    // default.
                    bool oldIsDefault = ((oldItem != null) && oldItem.DataObject?.IsDefault == true);

                    if(oldItem != null)
                        _listTemplates.Items.Remove(oldItem);

                    template.IsDefault = oldIsDefault;
                    if (oldIsDefault)
                        _currentDefault = template;
                    _listTemplates.Items.Add(new ImageTextListItem<Template>(Resources.template, template.Name, template));
                }

                _listTemplates.Refresh();
            }
            catch (Exception ex)
            {
                // Any exception from reading, parsing or merging shows a warning and is logged;
                // templates processed before the failure stay in the list.
                ApplicationHelperTools.ShowWarning(Localization.Application.ImportAnamnesisError, ex.ToString(), true, false);
                ILog log = LogManager.GetLogger("ImportAnamnesisTemplate");
                log.Error("Failed to import anamnesis questions:\r\n" + ex?.ToString());
            }
        }

        private void evmeVioToolbarButtonExport_Click(object sender, EventArgs e)
        {
            // Only unlocked templates are exported and Default is not set, so an import never
            // carries a default choice.
            List<Template> lst = new List<Template>();
            foreach (ImageTextListItem<Template> li in _listTemplates.Items)
            {
                if (!li.DataObject.Locked)
                    lst.Add(li.DataObject);
            }
            TemplateConfiguration config = new TemplateConfiguration
                                    {                                       
                                        Templates = lst.ToArray(),
                                    };
            var exportXml = config.ToXml();
            var sfd = new SaveFileDialog
                          {
                              AddExtension = true,
                              CheckPathExists = true,
                              DefaultExt = ".anamneseTemplates",
                              Filter = @"evmevio Anamnese-Templates|*.anamneseTemplates",
                              Title = Localization.Application.Config_AnamnesisExportFileHeadline,
                          };
            if (sfd.ShowDialog() != DialogResult.OK)
                return;


            // An existing file is overwritten only when the question is answered yes.
            if (File.Exists(sfd.FileName))
            {
                // Declining the overwrite question ends the export without writing.
                if (ApplicationHelperTools.ShowQuestion(Localization.Common.OverwriteFileHeadline, string.Format(Localization.Common.OverwriteFileInfo, sfd.FileName)) != DialogResult.Yes)
                    return;
            }
            File.WriteAllText(sfd.FileName, exportXml);
        }

        #endregion

    }
}
