/*
 * Shows module activation templates as a list in a configuration page and lets the user create,
 * copy, edit, delete, enable, print, import and export them. SetConfiguration fills the list from
 * the application's ModuleActivationTemplates, and each item carries its template object. The list
 * is the working set: the add, copy, edit, delete and checkbox handlers change it or the objects
 * it holds, and GetConfiguration passes it back through RefreshTemplates. Selecting an item drives
 * which buttons are usable. Default templates can be copied and printed but not edited or deleted.
 * Import merges a file into the application's templates right away and then rebuilds the list.
 */
using EvmeVio.GUI.Style.Controls.ListBox;
using EvmeVio.GUI.Style.Controls.Toolbar;
using EvmeVio.GUI.Style.Controls.ActionBar;
using EvmeVio.GUI.Controls.Properties;
using EvmeVio.GUI.Style.Controls;
using log4net;
using EvmeVio.Application;
using EvmeVio.Application.Configuration;
using EvmeVio.Application.Modules;
using EvmeVio.GUI.Style;
using EvmeVio.Localization;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using System.Windows.Forms;
using EvmeVio.GUI.Controls.Common.ToolBar;
using ToolBarButton = EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton;


namespace EvmeVio.GUI.Controls.Check
{
    using Resources = EvmeVio.GUI.Controls.Properties.Resources;
    /// <summary>
    /// Configuration tab page of EvmeVioClient
    /// </summary>
    public class CheckTemplateConfiguration : UserConfigurationControl, IUserConfigurable
    {
        #region  Member variables

        /// <summary>
        /// Container for design-time created components.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Every item is an ImageTextListItem&lt;ModuleActivationTemplate&gt;, and the handlers
        /// cast to that type. Each template is read from or written to the item's DataObject.
        /// </summary>
        private EvmeVioListBox _listTemplates;
        private Label _labelTemplateHeadline;
        private Label _labelTemplateDescription;
        private EvmeVioToolBar _evmeVioToolPanel;

        private EvmeVioActionBar _actionBar;

        private VerticalControlSpace verticalControlSpace2;

        private EvmeVioToolbarButton _buttonDelete;
        private EvmeVioToolbarButton _buttonCreateKopie;
        private EvmeVioToolbarButton _buttonEdit;
        private ToolBarButton _buttonPrint;
        private ToolBarButton _buttonPrintTemplateWithHelp;
        private EvmeVioToolBar evmeVioToolBar1;
        /// <summary>
        /// Hidden until the first selection. It writes straight into the selected template's
        /// Enabled flag.
        /// </summary>
        private CheckBox _cbEnableTemplate;
        private EvmeVioToolbarButton evmeVioToolbarButtonImport;
        private EvmeVioToolbarButton evmeVioToolbarButtonExport;

        #endregion  Member variables

        /// <summary>
        /// Default constructor
        /// </summary>
        public CheckTemplateConfiguration()
        {
            // Builds the child controls first, because Initialize sets their texts, colours and
            // layout.
            InitializeComponent();

            Initialize();
        }

        /// <summary>
        /// Initialize conrtol
        /// </summary>
        private void Initialize()
        {
            // In the designer, or with no application instance, the page keeps its designer
            // placeholder texts and does nothing further.
            if (DesignMode || EvmeVioApplication.Instance == null) return;

            SuspendLayout();

            _buttonCreateKopie.Text = Localization.Common.Copy;
            _buttonEdit.Text = Localization.Common.Edit;
            _buttonDelete.Text = Localization.Common.Delete;

            _labelTemplateHeadline.Text = Localization.Application.UserConfig_CheckTemplateHeadline;
            _labelTemplateDescription.Text = Localization.Application.UserConfig_CheckTemplateHeadline;
            _buttonPrintTemplateWithHelp.Text = Localization.Application.UserConfig_PrintTemplateWithHelpButton;
            _buttonPrint.Text = Localization.Application.UserConfig_PrintTemplateButton;
            _cbEnableTemplate.Text = Localization.Application.UserConfig_EnableTemplate;

            // set item height depending on thumbnail size

            _listTemplates.ItemHeight = EvmeVioApplication.Instance.Configuration.CommonConfig.ThumbnailSize + 6;

            _listTemplates.BackColor = GUITools.GetColor(EvmeVioColors.Background);
            _listTemplates.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);

            BackColor = GUITools.GetColor(EvmeVioColors.Background);

            // Action bar items

            var iconAddWhite = GUITools.GetImage("internal::icon_add_20_white", false);

            // The action bar's add entry opens the editor for a new template through
            // CreateNewTemplate.
            _actionBar.AddAction(Localization.Application.CheckUp_NewTemplate, iconAddWhite, CreateNewTemplate);

            ResumeLayout();

            // some default data

            _labelTemplateHeadline.Text = String.Empty;
            // The detail area starts empty, and Copy, Edit and Delete stay disabled until
            // ListTemplatesSelectedIndexChanged sees a selection.
            _labelTemplateDescription.Text = String.Empty;
            _buttonPrint.Visible = false;
            _buttonPrintTemplateWithHelp.Visible = false;
            _buttonCreateKopie.Enabled = false;
            _buttonDelete.Enabled = false;
            _buttonEdit.Enabled = false;
        }

        /// <summary>
        /// Set configuration
        /// </summary>
        /// <param name="xml">Configurations XML file</param>
        public override void SetConfiguration(string xml)
        {
            // Rebuilds the whole list from Modules.ModuleActivationTemplates. The import handler
            // calls this after RefreshTemplates to show the merged result.
            _listTemplates.Items.Clear();

            foreach (var template in EvmeVioApplication.Instance.Modules.ModuleActivationTemplates)
            {
                // Lock follows the template's Default flag. The image comes from an optional PNG
                // named after the template id, and the two NoImageIcon values are supplied
                // alongside it.
                var item = new ImageTextListItem<ModuleActivationTemplate>(GetButtonImage(template.Id), template.DisplayName, template)
                {
                    NoImageIcon = GUITools.GetImage("internal::icon_checkup_light", false),
                    NoImageIconOver = GUITools.GetImage("internal::icon_checkup_white", false),
                    Lock = template.Default
                };

                
                _listTemplates.Items.Add(item);
            }
        }

        /// <summary>
        /// Returns template image
        /// </summary>
        /// <param name="templateId">Template Guid as string</param>
        private static Image GetButtonImage(string templateId)
        {
            // The folder is built from the $INTERNAL_CONFIG_PATH prefix plus templates and images,
            // and ApplicationHelperTools.ProcessPath processes that string into the folder path.
            var templateImageFolder = ApplicationHelperTools.ProcessPath(
                Path.Combine(
                    @"$INTERNAL_CONFIG_PATH",
                    @"templates" + Path.DirectorySeparatorChar + "images"));

            if (Directory.Exists(templateImageFolder))
            {
                var templateImageFile = Path.Combine(templateImageFolder, String.Format("{0}.png", templateId));
                if (File.Exists(templateImageFile))
                {
                    return Image.FromFile(templateImageFile);
                }
            }
            // Returns null when either the folder or the PNG file for this id is missing.
            return null;
        }

        /// <summary>
        /// Returns configuration
        /// </summary>
        public override string GetConfiguration()
        {
            var templates = new List<ModuleActivationTemplate>();
            // Collects the templates in list order, so additions, copies, edits, deletions and
            // checkbox changes all reach RefreshTemplates here.
            foreach (ImageTextListItem<ModuleActivationTemplate> item in _listTemplates.Items)
            {
                templates.Add(item.DataObject);
            }
            EvmeVioApplication.Instance.Modules.RefreshTemplates(templates.ToArray());

            return base.GetConfiguration();
        }

        /// <summary>
        /// changes to the selection of templates
        /// </summary>
        private void ListTemplatesSelectedIndexChanged(object sender, EventArgs e)
        {
            // With nothing selected, the detail area is cleared and the print buttons are hidden.
            // Copy, Edit and Delete are disabled. The checkbox is left as it is.
            if (_listTemplates.SelectedIndex < 0)
            {
                _buttonCreateKopie.Enabled = false;
                _buttonEdit.Enabled = false;
                _buttonDelete.Enabled = false;
                _labelTemplateHeadline.Text = String.Empty;
                _labelTemplateDescription.Text = String.Empty;
                _buttonPrint.Visible = false;
                _buttonPrintTemplateWithHelp.Visible = false;

                return;
            }

            var template = ((ImageTextListItem<ModuleActivationTemplate>)_listTemplates.Items[_listTemplates.SelectedIndex]).DataObject;

            // True only for a non-default template. Edit and Delete are enabled by this value,
            // while Copy and both print buttons need only a selection.
            var defaultTemplate = _listTemplates.SelectedIndex >= 0 && !template.Default;
            var selected = _listTemplates.SelectedIndex >= 0;

            // Setting Checked raises _cbEnableTemplate_CheckedChanged. Because SelectedIndex
            // already points at this template, that handler writes the same value back to it.
            _cbEnableTemplate.Checked = template.Enabled;
            _cbEnableTemplate.Visible = true;
            _buttonEdit.Enabled = defaultTemplate;
            _buttonDelete.Enabled = defaultTemplate;
            _buttonPrintTemplateWithHelp.Enabled = selected;
            _buttonPrint.Enabled = selected;
            _buttonCreateKopie.Enabled = selected;
            _buttonPrint.Visible = true;
            _buttonPrintTemplateWithHelp.Visible = true;
            _labelTemplateHeadline.Text = template.DisplayName;
            // Turns the literal four-character sequence backslash, r, backslash, n into real line
            // breaks. It doubles each ampersand so the Label shows it instead of taking it as a
            // mnemonic marker.
            _labelTemplateDescription.Text = template == null || template.Description == null ? String.Empty : template.Description.Replace("\\r\\n", Environment.NewLine).Replace("&","&&");
            // The description label auto-sizes to its text, so the buttons below it are moved
            // after the text changes.
            SetPrintButtonLocations();
        }

        /// <summary>
        /// Delete the selected template
        /// </summary>
        private void ButtonDeleteClick(object sender, EventArgs e)
        {
            // Reads the selected item without checking SelectedIndex, so it relies on Delete being
            // enabled only while a non-default item is selected.
            var template = ((ImageTextListItem<ModuleActivationTemplate>)_listTemplates.Items[_listTemplates.SelectedIndex]).DataObject;

            if (EvmeVioUI.Instance.ShowQuestion(this, String.Format(Localization.Application.Config_CheckTemplateReallyDeleteQuestion, template.DisplayName)) == DialogResult.Yes)
            {
                // Removes the item from the list only. The application's templates change when
                // GetConfiguration next calls RefreshTemplates.
                _listTemplates.Items.RemoveAt(_listTemplates.SelectedIndex);
            }
            Invalidate();
        }

        /// <summary>
        /// create new check template
        /// </summary>
        private void CreateNewTemplate()
        {
            var control = new CheckTemplateEditor();
            control.Initialize();

            // The editor is shown modally in a 900 × 700 dialog, and only OK adds the result.
            if (EvmeVioUI.Instance.ShowDialog(control, control.CheckData, Localization.Application.Config_NewCheckTemplateButton, 900, 700, true) == DialogResult.OK)
            {
                // New templates get the fixed editCheckTemplates image rather than a PNG looked up
                // by id.
                _listTemplates.Items.Add(new ImageTextListItem<ModuleActivationTemplate>(Resources.editCheckTemplates, control.GetTemplate().DisplayName, control.GetTemplate()));
            }
        }

        /// <summary>
        /// Create modified copy of the check template
        /// </summary>
        private void ButtonCreateKopieClick(object sender, EventArgs e)
        {
            var control = new CheckTemplateEditor();

            var template = ((ImageTextListItem<ModuleActivationTemplate>)_listTemplates.Items[_listTemplates.SelectedIndex]).DataObject;

            // The editor works on the object returned by Clone, not the one held by the list item.
            var newTemplate = (ModuleActivationTemplate)template.Clone();
            newTemplate.DisplayName = String.Format(Localization.Common.CopyOf, template.DisplayName);
            // Clearing Default makes the copy editable and deletable, even when the source is a
            // default template.
            newTemplate.Default = false;
            control.Initialize(newTemplate);
            // The copy gets a name from the CopyOf format, so copying "Basic" shows something like
            // "Copy of Basic" before the user edits it.
            if (EvmeVioUI.Instance.ShowDialog(control, control.CheckData, Localization.Application.Config_NewCheckTemplateCopyButton, 900, 700, true) == DialogResult.OK)
            {
                newTemplate = control.GetTemplate();
                _listTemplates.Items.Add(new ImageTextListItem<ModuleActivationTemplate>(Resources.editCheckTemplates, newTemplate.DisplayName, newTemplate));
            }
        }

        /// <summary>
        /// Edit a user defined check template
        /// </summary>
        private void ButtonEditClick(object sender, EventArgs e)
        {
            var control = new CheckTemplateEditor();
            // The index is saved first so the edited template can be put back at the same
            // position.
            var index = _listTemplates.SelectedIndex;
            var template = ((ImageTextListItem<ModuleActivationTemplate>)_listTemplates.Items[index]).DataObject;

            control.Initialize(template);
            if (EvmeVioUI.Instance.ShowDialog(control, control.CheckData, Localization.Application.Config_EditCheckTemplateButton, 900, 650, true) == DialogResult.OK)
            {
                _listTemplates.Items.RemoveAt(index);
                // The old item is removed and a new one is inserted at the same index, so the list
                // keeps its order. The reselect on the next line refreshes the detail area.
                _listTemplates.Items.Insert(index, new ImageTextListItem<ModuleActivationTemplate>(Resources.editCheckTemplates, control.GetTemplate().DisplayName, control.GetTemplate()));
                _listTemplates.SelectedIndex = index;
            }
        }

        /// <summary>
        /// Edits the check template
        /// </summary>
        private void ListTemplatesDoubleClick(object sender, EventArgs e)
        {
            // Opens the editor only when something is selected and the template is not a default,
            // which matches when the Edit button is enabled.
            if (_listTemplates.SelectedIndices.Count > 0 && !((ImageTextListItem<ModuleActivationTemplate>)_listTemplates.Items[_listTemplates.SelectedIndex]).DataObject.Default)
            {
                ButtonEditClick(sender, e);
            }
        }

        /// <summary>
        /// Erstellt eine PDF-Ausgabe des ausgewählten Templates
        /// </summary>
        private void ButtonPrintClick(object sender, EventArgs e)
        {
            // Prints without the help content.
            PrintTemplate();
        }

        /// <summary>
        /// Erstellt eine PDF-Ausgabe des ausgewählten Templates
        /// </summary>
        private void ButtonPrintTemplateWithHelpClick(object sender, EventArgs e)
        {
            // Prints with the help content.
            PrintTemplate(true);
        }

        /// <summary>
        /// Erstellt eine PDF-Ausgabe des ausgewählten Templates
        /// </summary>
        private void PrintTemplate(bool withHelp = false)
        {
            // Does nothing when no item is selected.
            if (_listTemplates.SelectedIndices.Count <= 0) return;

            var template = ((ImageTextListItem<ModuleActivationTemplate>)_listTemplates.Items[_listTemplates.SelectedIndex]).DataObject;

            // Modules.PrintTemplate returns a file path. The file is then opened with the shell's
            // default program for its type.
            var file = EvmeVioApplication.Instance.Modules.PrintTemplate(template, withHelp);


            // Only the existence check and the process launch are inside the try, and a failure
            // there is logged rather than shown.
            try
            {
                if (file != null && File.Exists(file))
                {
                    System.Diagnostics.Process.Start(file);
                }
            }
            catch (Exception ex)
            {
                LogManager.GetLogger(GetType()).Error(ex.Message, ex);
            }
        }
        
        #region IUserConfigurable Members

        public UserConfigurationControl CreateControl()
        {
            // Returns this same instance rather than creating a new control.
            return this;
        }

        public void RefreshConfiguration(string config)
        {
        }

        public bool PrefereLocalConfig
        {
            // Always false for this page.
            get { return false; }
        }

        public string DisplayName 
        {
            get { return Localization.Application.Config_CheckTemplateHeadline; }
        }

        public string Id 
        {
            // A fixed string that identifies this configuration page.
            get { return "CheckTemplateConfiguration"; }
        }

        #endregion

        /// <summary>
        /// Stacks the controls under the description. With the description at Y 110 and 20 px high,
        /// Print moves to 150, Print with help to 200 (150 + 40 + 10), and the checkbox to 250.
        /// </summary>
        private void SetPrintButtonLocations()
        {
            _buttonPrint.Location = new Point(_buttonPrint.Location.X, _labelTemplateDescription.Location.Y + _labelTemplateDescription.Height + 20);
            _buttonPrintTemplateWithHelp.Location = new Point(_buttonPrintTemplateWithHelp.Location.X, _buttonPrint.Location.Y + _buttonPrint.Height + 10);
            _cbEnableTemplate.Location = new Point(_buttonPrintTemplateWithHelp.Location.X, _buttonPrintTemplateWithHelp.Location.Y + _buttonPrintTemplateWithHelp.Height + 10);
        }

        private void LabelTemplateDescriptionSizeChanged(object sender, EventArgs e)
        {
            // Keeps the buttons below the description whenever the auto-sizing label grows or
            // shrinks, up to its 400 × 200 maximum.
            SetPrintButtonLocations();
        }


        private void _cbEnableTemplate_CheckedChanged(object sender, EventArgs e)
        {
            // Does nothing without a selection.
            if (_listTemplates.SelectedIndex < 0) return;

            var template = ((ImageTextListItem<ModuleActivationTemplate>)_listTemplates.Items[_listTemplates.SelectedIndex]).DataObject;
            // Changes the template object held by the item in place. The change is passed on with
            // the rest of the list in GetConfiguration.
            template.Enabled = _cbEnableTemplate.Checked;
        }

        private void evmeVioToolbarButtonImport_Click(object sender, EventArgs e)
        {
            OpenFileDialog importDialog = new OpenFileDialog()
            {
                AddExtension = true,
                CheckPathExists = true,
                DefaultExt = ".checkUpTemplates",
                Filter = "evmevio CheckUp-Templates|*.checkUpTemplates",
                Title = Localization.Application.Config_CheckTemplateImportFileHeadline,
                Multiselect = false
            };
            // Stops when the dialog is cancelled or the chosen file no longer exists.
            if (importDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK) return;
            if (!File.Exists(importDialog.FileName)) return;

            var xmlSerializer = new XmlSerializer(typeof(ModuleActivationTemplateList));
            var importedTemplates = new ModuleActivationTemplateList();
            {
                try
                {
                    StreamReader Reader = new StreamReader(importDialog.FileName);
                    // Reads the file as a ModuleActivationTemplateList. If reading fails, the
                    // error is logged and the empty list made above is kept.
                    importedTemplates = xmlSerializer.Deserialize(Reader) as ModuleActivationTemplateList;
                    Reader.Close();
                }
                catch (Exception exImport)
                {
                    var logger = LogManager.GetLogger("CheckTemplateImporter");
                    logger.Error("Failed to deserialize Check-Up-Templates from file " + importDialog.FileName + "\r\n" + exImport);
                }
            }

            var currentTemplates = new ModuleActivationTemplateList()
            {
                UserDefinedModuleActivationTemplates  = new List<ModuleActivationTemplate>()
            };

            // The merge starts from the application's non-default templates, not from the list
            // box, and default templates never take part in it.
            foreach (var template in EvmeVioApplication.Instance.Modules.ModuleActivationTemplates.Where(template => !template.Default))
            {
                currentTemplates.UserDefinedModuleActivationTemplates.Add(template);
            }

            foreach (var newTemplate in importedTemplates.UserDefinedModuleActivationTemplates)
            {
                // An imported template replaces the first existing one with the same Id or the
                // same DisplayName. For example, existing A(1) and B(2) plus imported B'(2) and C
                // give A, B', C.
                var existingitem = currentTemplates.UserDefinedModuleActivationTemplates.FirstOrDefault(c => c.Id == newTemplate.Id || c.DisplayName == newTemplate.DisplayName);
                if (existingitem != null)
                {
                    currentTemplates.UserDefinedModuleActivationTemplates.Remove(existingitem);
                }

                currentTemplates.UserDefinedModuleActivationTemplates.Add(newTemplate);
            }

            // Default templates go first, followed by the merged user templates. The application's
            // templates are replaced right away, without waiting for GetConfiguration.
            EvmeVioApplication.Instance.Modules.RefreshTemplates(
                EvmeVioApplication.Instance.Modules.ModuleActivationTemplates.Where(template => template.Default)
                    .Concat(currentTemplates.UserDefinedModuleActivationTemplates).ToArray());

            var sw = new StringWriter();

            xmlSerializer.Serialize(sw, currentTemplates);

            // Rebuilds the list box so it shows the merged templates.
            SetConfiguration(sw.ToString());

            sw.Close();
        }

        private void evmeVioToolbarButtonExport_Click(object sender, EventArgs e)
        {
            // Loaded before the dialog opens. The exact string returned by LoadUserConfiguration
            // is what gets written to the file.
            var templates =
            EvmeVioApplication.Instance.Configuration.LoadUserConfiguration("moduleActivationTemplates");

            SaveFileDialog exportDialog = new SaveFileDialog()
            {
                AddExtension = true,
                CheckPathExists = true,
                DefaultExt = ".checkUpTemplates",
                Filter = "evmevio CheckUp-Templates|*.checkUpTemplates",
                Title = Localization.Application.Config_CheckTemplateExportFileHeadline
            };
           
            if (exportDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK) return;
            // An existing file is overwritten only when the question is answered yes.
            if (File.Exists(exportDialog.FileName))
            {
               // An existing file is overwritten only when the user answers yes. Any other answer
               // ends the export without writing anything.
               if (ApplicationHelperTools.ShowQuestion(Localization.Common.OverwriteFileHeadline, String.Format(Localization.Common.OverwriteFileInfo,exportDialog.FileName)) != DialogResult.Yes)
                   return;
            }
            File.WriteAllText(exportDialog.FileName, templates);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only disposes the designer container when called from Dispose, not from a finalizer.
            // The base class then releases the control itself.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(CheckTemplateConfiguration));
            _listTemplates = new EvmeVioListBox();
            _labelTemplateHeadline = new Label();
            _labelTemplateDescription = new Label();
            _evmeVioToolPanel = new EvmeVioToolBar();
            evmeVioToolBar1 = new EvmeVioToolBar();
            evmeVioToolbarButtonImport = new EvmeVioToolbarButton();
            evmeVioToolbarButtonExport = new EvmeVioToolbarButton();
            _actionBar = new EvmeVioActionBar();
            _buttonDelete = new EvmeVioToolbarButton();
            _buttonCreateKopie = new EvmeVioToolbarButton();
            _buttonEdit = new EvmeVioToolbarButton();
            verticalControlSpace2 = new VerticalControlSpace();
            _buttonPrintTemplateWithHelp = new ToolBarButton();
            _buttonPrint = new ToolBarButton();
            _cbEnableTemplate = new CheckBox();
            _evmeVioToolPanel.SuspendLayout();
            evmeVioToolBar1.SuspendLayout();
            SuspendLayout();
            // 
            // _listTemplates
            // 
            _listTemplates.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left)));
            _listTemplates.BorderStyle = BorderStyle.None;
            _listTemplates.DrawMode = DrawMode.OwnerDrawVariable;
            _listTemplates.FocusOnMouseOver = false;
            _listTemplates.FormattingEnabled = true;
            _listTemplates.IntegralHeight = false;
            _listTemplates.Location = new Point(0, 60);
            _listTemplates.Name = "_listTemplates";
            _listTemplates.ShowHiddenItems = false;
            _listTemplates.Size = new Size(320, 370);
            _listTemplates.TabIndex = 2;
            _listTemplates.SelectedIndexChanged += new EventHandler(ListTemplatesSelectedIndexChanged);
            _listTemplates.DoubleClick += new EventHandler(ListTemplatesDoubleClick);
            // 
            // _labelTemplateHeadline
            // 
            _labelTemplateHeadline.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            _labelTemplateHeadline.Font = new Font("Tahoma", 12F);
            _labelTemplateHeadline.Location = new Point(380, 70);
            _labelTemplateHeadline.Name = "_labelTemplateHeadline";
            _labelTemplateHeadline.Size = new Size(380, 23);
            _labelTemplateHeadline.TabIndex = 13;
            _labelTemplateHeadline.Text = "[Template Headline]";
            _labelTemplateHeadline.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // _labelTemplateDescription
            // 
            _labelTemplateDescription.AutoSize = true;
            _labelTemplateDescription.Location = new Point(380, 110);
            _labelTemplateDescription.MaximumSize = new Size(400, 200);
            _labelTemplateDescription.MinimumSize = new Size(150, 20);
            _labelTemplateDescription.Name = "_labelTemplateDescription";
            _labelTemplateDescription.Size = new Size(150, 20);
            _labelTemplateDescription.TabIndex = 14;
            _labelTemplateDescription.Text = "[Template Headline]";
            _labelTemplateDescription.SizeChanged += new EventHandler(LabelTemplateDescriptionSizeChanged);
            // 
            // _evmeVioToolPanel
            // 
            _evmeVioToolPanel.AutoScaleDimensions = new SizeF(96F, 96F);
            _evmeVioToolPanel.Controls.Add(evmeVioToolBar1);
            _evmeVioToolPanel.Controls.Add(_buttonDelete);
            _evmeVioToolPanel.Controls.Add(_buttonCreateKopie);
            _evmeVioToolPanel.Controls.Add(_buttonEdit);
            _evmeVioToolPanel.Dock = DockStyle.Top;
            _evmeVioToolPanel.DrawBackground = true;
            _evmeVioToolPanel.DrawBottomLine = false;
            _evmeVioToolPanel.Location = new Point(0, 0);
            _evmeVioToolPanel.Name = "_evmeVioToolPanel";
            _evmeVioToolPanel.Size = new Size(800, 60);
            _evmeVioToolPanel.TabIndex = 49;
            // 
            // evmeVioToolBar1
            // 
            evmeVioToolBar1.AutoScaleDimensions = new SizeF(96F, 96F);
            evmeVioToolBar1.Controls.Add(evmeVioToolbarButtonImport);
            evmeVioToolBar1.Controls.Add(evmeVioToolbarButtonExport);
            evmeVioToolBar1.Controls.Add(_actionBar);
            evmeVioToolBar1.DrawBackground = true;
            evmeVioToolBar1.DrawBottomLine = true;
            evmeVioToolBar1.Location = new Point(0, 0);
            evmeVioToolBar1.Name = "evmeVioToolBar1";
            evmeVioToolBar1.Size = new Size(320, 60);
            evmeVioToolBar1.TabIndex = 54;
            // 
            // evmeVioToolbarButtonImport
            // 
            evmeVioToolbarButtonImport.AutoScaleDimensions = new SizeF(96F, 96F);
            evmeVioToolbarButtonImport.ButtonStyle = EvmeVioButtonStyle.Default;
            evmeVioToolbarButtonImport.CenterText = false;
            evmeVioToolbarButtonImport.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            evmeVioToolbarButtonImport.ForeColor = Color.White;
            evmeVioToolbarButtonImport.GlobalShortCut = Keys.None;
            evmeVioToolbarButtonImport.Image = ((Image)(resources.GetObject("evmeVioToolbarButtonImport.Image")));
            evmeVioToolbarButtonImport.ImageId = "icon_copy";
            evmeVioToolbarButtonImport.IsSelected = false;
            evmeVioToolbarButtonImport.Location = new Point(48, 0);
            evmeVioToolbarButtonImport.Name = "evmeVioToolbarButtonImport";
            evmeVioToolbarButtonImport.ProcessGlobalKeyEvents = true;
            evmeVioToolbarButtonImport.Size = new Size(110, 40);
            evmeVioToolbarButtonImport.SuppressHotkeyDisplay = false;
            evmeVioToolbarButtonImport.TabIndex = 56;
            evmeVioToolbarButtonImport.Text = "Import";
            evmeVioToolbarButtonImport.UseVisualStyleBackColor = true;
            evmeVioToolbarButtonImport.Click += new EventHandler(evmeVioToolbarButtonImport_Click);
            // 
            // evmeVioToolbarButtonExport
            // 
            evmeVioToolbarButtonExport.AutoScaleDimensions = new SizeF(96F, 96F);
            evmeVioToolbarButtonExport.ButtonStyle = EvmeVioButtonStyle.Default;
            evmeVioToolbarButtonExport.CenterText = false;
            evmeVioToolbarButtonExport.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            evmeVioToolbarButtonExport.ForeColor = Color.White;
            evmeVioToolbarButtonExport.GlobalShortCut = Keys.None;
            evmeVioToolbarButtonExport.Image = ((Image)(resources.GetObject("evmeVioToolbarButtonExport.Image")));
            evmeVioToolbarButtonExport.ImageId = "icon_copy";
            evmeVioToolbarButtonExport.IsSelected = false;
            evmeVioToolbarButtonExport.Location = new Point(164, 0);
            evmeVioToolbarButtonExport.Name = "evmeVioToolbarButtonExport";
            evmeVioToolbarButtonExport.ProcessGlobalKeyEvents = true;
            evmeVioToolbarButtonExport.Size = new Size(110, 40);
            evmeVioToolbarButtonExport.SuppressHotkeyDisplay = false;
            evmeVioToolbarButtonExport.TabIndex = 55;
            evmeVioToolbarButtonExport.Text = "Export";
            evmeVioToolbarButtonExport.UseVisualStyleBackColor = true;
            evmeVioToolbarButtonExport.Click += new EventHandler(evmeVioToolbarButtonExport_Click);
            // 
            // _actionBar
            // 
            _actionBar.AutoScaleDimensions = new SizeF(96F, 96F);
            _actionBar.DisplayStyle = EvmeVioActionBar.ActionBarDisplayStyle.Default;
            _actionBar.Location = new Point(280, 0);
            _actionBar.Name = "_actionBar";
            _actionBar.Size = new Size(40, 39);
            _actionBar.TabIndex = 50;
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
            _buttonDelete.Location = new Point(620, 0);
            _buttonDelete.Name = "_buttonDelete";
            _buttonDelete.ProcessGlobalKeyEvents = true;
            _buttonDelete.Size = new Size(110, 40);
            _buttonDelete.SuppressHotkeyDisplay = false;
            _buttonDelete.TabIndex = 53;
            _buttonDelete.Text = "Löschen";
            _buttonDelete.UseVisualStyleBackColor = true;
            _buttonDelete.Click += new EventHandler(ButtonDeleteClick);
            // 
            // _buttonCreateKopie
            // 
            _buttonCreateKopie.AutoScaleDimensions = new SizeF(96F, 96F);
            _buttonCreateKopie.ButtonStyle = EvmeVioButtonStyle.Default;
            _buttonCreateKopie.CenterText = false;
            _buttonCreateKopie.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            _buttonCreateKopie.ForeColor = Color.White;
            _buttonCreateKopie.GlobalShortCut = Keys.None;
            _buttonCreateKopie.Image = ((Image)(resources.GetObject("_buttonCreateKopie.Image")));
            _buttonCreateKopie.ImageId = "icon_copy";
            _buttonCreateKopie.IsSelected = false;
            _buttonCreateKopie.Location = new Point(370, 0);
            _buttonCreateKopie.Name = "_buttonCreateKopie";
            _buttonCreateKopie.ProcessGlobalKeyEvents = true;
            _buttonCreateKopie.Size = new Size(110, 40);
            _buttonCreateKopie.SuppressHotkeyDisplay = false;
            _buttonCreateKopie.TabIndex = 52;
            _buttonCreateKopie.Text = "Kopieren";
            _buttonCreateKopie.UseVisualStyleBackColor = true;
            _buttonCreateKopie.Click += new EventHandler(ButtonCreateKopieClick);
            // 
            // _buttonEdit
            // 
            _buttonEdit.AutoScaleDimensions = new SizeF(96F, 96F);
            _buttonEdit.ButtonStyle = EvmeVioButtonStyle.Default;
            _buttonEdit.CenterText = false;
            _buttonEdit.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            _buttonEdit.ForeColor = Color.White;
            _buttonEdit.GlobalShortCut = Keys.None;
            _buttonEdit.Image = ((Image)(resources.GetObject("_buttonEdit.Image")));
            _buttonEdit.ImageId = "icon_edit";
            _buttonEdit.IsSelected = false;
            _buttonEdit.Location = new Point(490, 0);
            _buttonEdit.Name = "_buttonEdit";
            _buttonEdit.ProcessGlobalKeyEvents = true;
            _buttonEdit.Size = new Size(120, 40);
            _buttonEdit.SuppressHotkeyDisplay = false;
            _buttonEdit.TabIndex = 51;
            _buttonEdit.Text = "Bearbeiten";
            _buttonEdit.UseVisualStyleBackColor = true;
            _buttonEdit.Click += new EventHandler(ButtonEditClick);
            // 
            // verticalControlSpace2
            // 
            verticalControlSpace2.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left)));
            verticalControlSpace2.Location = new Point(320, 0);
            verticalControlSpace2.Name = "verticalControlSpace2";
            verticalControlSpace2.Size = new Size(10, 430);
            verticalControlSpace2.SpacerMode = SpacerMode.Line;
            verticalControlSpace2.TabIndex = 50;
            verticalControlSpace2.Text = "verticalControlSpace2";
            // 
            // _buttonPrintTemplateWithHelp
            // 
            _buttonPrintTemplateWithHelp.Action = null;
            _buttonPrintTemplateWithHelp.ButtonFunction = ToolBarButton.ToolBarButtonFunction.Button;
            _buttonPrintTemplateWithHelp.ButtonStyle = ToolBarButton.ToolBarButtonStyle.Bump;
            _buttonPrintTemplateWithHelp.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            _buttonPrintTemplateWithHelp.InvertBackground = false;
            _buttonPrintTemplateWithHelp.Location = new Point(380, 200);
            _buttonPrintTemplateWithHelp.MouseOverImage = null;
            _buttonPrintTemplateWithHelp.Name = "_buttonPrintTemplateWithHelp";
            _buttonPrintTemplateWithHelp.RenderBorder = true;
            _buttonPrintTemplateWithHelp.Rounded = true;
            _buttonPrintTemplateWithHelp.Size = new Size(250, 40);
            _buttonPrintTemplateWithHelp.TabIndex = 99;
            _buttonPrintTemplateWithHelp.Text = "Als PDF mit Hilfe anzeigen...";
            _buttonPrintTemplateWithHelp.UseVisualStyleBackColor = true;
            _buttonPrintTemplateWithHelp.Click += new EventHandler(ButtonPrintTemplateWithHelpClick);
            // 
            // _buttonPrint
            // 
            _buttonPrint.Action = null;
            _buttonPrint.ButtonFunction = ToolBarButton.ToolBarButtonFunction.Button;
            _buttonPrint.ButtonStyle = ToolBarButton.ToolBarButtonStyle.Bump;
            _buttonPrint.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            _buttonPrint.InvertBackground = false;
            _buttonPrint.Location = new Point(380, 150);
            _buttonPrint.MouseOverImage = null;
            _buttonPrint.Name = "_buttonPrint";
            _buttonPrint.RenderBorder = true;
            _buttonPrint.Rounded = true;
            _buttonPrint.Size = new Size(250, 40);
            _buttonPrint.TabIndex = 98;
            _buttonPrint.Text = "Als PDF anzeigen...";
            _buttonPrint.UseVisualStyleBackColor = true;
            _buttonPrint.Click += new EventHandler(ButtonPrintClick);
            // 
            // _cbEnableTemplate
            // 
            _cbEnableTemplate.AutoSize = true;
            _cbEnableTemplate.Font = new Font("Tahoma", 9.75F);
            _cbEnableTemplate.Location = new Point(380, 254);
            _cbEnableTemplate.Name = "_cbEnableTemplate";
            _cbEnableTemplate.Size = new Size(162, 20);
            _cbEnableTemplate.TabIndex = 100;
            _cbEnableTemplate.Text = "Checkvorlage aktivieren";
            _cbEnableTemplate.UseVisualStyleBackColor = true;
            _cbEnableTemplate.Visible = false;
            _cbEnableTemplate.CheckedChanged += new EventHandler(_cbEnableTemplate_CheckedChanged);
            // 
            // CheckTemplateConfiguration
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            Controls.Add(_cbEnableTemplate);
            Controls.Add(_buttonPrintTemplateWithHelp);
            Controls.Add(_buttonPrint);
            Controls.Add(verticalControlSpace2);
            Controls.Add(_evmeVioToolPanel);
            Controls.Add(_labelTemplateDescription);
            Controls.Add(_labelTemplateHeadline);
            Controls.Add(_listTemplates);
            Font = new Font("Tahoma", 8.25F);
            Name = "CheckTemplateConfiguration";
            Size = new Size(800, 430);
            _evmeVioToolPanel.ResumeLayout(false);
            evmeVioToolBar1.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
      
    }
}
