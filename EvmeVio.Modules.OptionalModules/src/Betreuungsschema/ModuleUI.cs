/*
 * Shows the configured templates as push-button style radio buttons and tracks the chosen template
 * id in _selectedId. FillData loads the stored id. DoLayout then runs on Load, rebuilds the
 * buttons and pre-checks the button whose template id matches. ButtonCheckedChanged recolors
 * buttons and records a newly checked template. CollectData writes the id back into the first data
 * object. Configure has to supply the template list before the control loads, because DoLayout
 * iterates it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using EvmeVio.Application.Configuration;
using EvmeVio.Application.Modules;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.Modules;

namespace EvmeVio.Modules.OptionalModules.Betreuungsschema
{
    public partial class ModuleUI : ModuleUIBase
    {
        private Configuration _config = new Configuration();
        /// <summary>
        /// An empty value means no template is chosen. CollectData stores whatever is here, so an
        /// untouched form saves an empty id.
        /// </summary>
        private string _selectedId = string.Empty;

        public ModuleUI()
        {
            InitializeComponent();
        }

        public Module Module { get; internal set; }

        /// <summary>
        /// Only datasets[0] is used. If it holds no object yet, one is created through
        /// Module.CreateDataObject, so a first save still produces a record. A null list returns
        /// true without writing anything.
        /// </summary>
        public override bool CollectData(List<ModuleDataSet> datasets)
        {
            if (datasets != null)
            {
                ModuleDataSet dataSet = datasets[0];
                if (dataSet.DataSet.Count == 0)
                {
                    dataSet.DataSet.Add(Module.CreateDataObject(dataSet.DataType));
                }

                ((ModuleData)dataSet.DataSet[0]).SelectedId = _selectedId;
            }

            return true;
        }

        public override bool FillData(List<ModuleDataSet> datasets)
        {
            // The id is reset before loading, so a record with no data does not carry over the
            // previous selection.
            _selectedId = string.Empty;
            if (datasets != null)
            {
                ModuleDataSet dataSet = datasets[0];
                if (dataSet.DataSet != null && dataSet.DataSet.Count > 0)
                {
                    ModuleData data = (ModuleData)dataSet.DataSet[0];
                    if (data != null)
                    {
                        _selectedId = data.SelectedId;
                    }
                }
            }

            return true;

        }

        internal void Configure(Configuration configuration)
        {

            _config = configuration;

        }

        private void ModuleUILoad(object sender, EventArgs e)
        {
            DoLayout();
        }

        /// <summary>
        /// Radio buttons in one container uncheck each other, so this handler fires for both the
        /// previously checked button and the newly checked one. The else branch restores the
        /// unchecked colors on the old button.
        /// </summary>
        private void ButtonCheckedChanged(object sender, EventArgs e)
        {
            if (! (sender is RadioButton))
            {
                return;
            }

            RadioButton button = sender as RadioButton;
            if (button.Checked)
            {
                button.ForeColor = Color.White;
                button.BackColor = GUITools.GetColor(EvmeVioColors.EvmeVioCI);
            }
            else
            {
                button.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
                button.BackColor = GUITools.GetColor(EvmeVioColors.EvmeVioCILightLight);
            }

            // Only a button that became checked and carries a Template in its Tag updates the
            // selection. Uncheck events leave _selectedId as it was.
            if (!button.Checked || button.Tag == null || !(button.Tag is Template))
            {
                return;
            }

            _selectedId = (button.Tag as Template).Id;

        }

        private void DoLayout()
        {
            // Every child is disposed before the panel is rebuilt. Disposing a control also
            // removes it from its parent's collection, so iterating from the last index keeps the
            // remaining indices valid.
            for (int i = _flowPanel.Controls.Count - 1; i >= 0; i--)
            {
                _flowPanel.Controls[i].Dispose();
            }
            _flowPanel.Controls.Clear();

            foreach (Template template in _config.Templates)
            {
                RadioButton templateButton = new RadioButton
                {
                    Appearance = Appearance.Button,
                    Width = 150,
                    Height = 120,
                    Font = Font,
                    ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText),
                    BackColor = GUITools.GetColor(EvmeVioColors.EvmeVioCILightLight),
                    Text = template.Title,
                    Margin = new Padding(5),
                    TextAlign = ContentAlignment.TopCenter,
                    Padding = new Padding(0, 2, 0, 0),
                    ImageAlign = ContentAlignment.BottomCenter,
                    Tag = template,
                    Cursor = Cursors.Hand,
                    Image = GetButtonImage(template.ImagePath)
                };

                templateButton.CheckedChanged += ButtonCheckedChanged;
                // A button is pre-checked only when its template has a WorkoutTemplateId and its
                // Id equals the stored one. Otherwise no button starts checked. The handler is
                // attached first, so checking here also applies the selected colors and sets
                // _selectedId to the same id.
                if (!string.IsNullOrEmpty(template.WorkoutTemplateId))
                {
                    if (template.Id == _selectedId)
                    {
                        templateButton.Checked = true;
                    }
                }
                _flowPanel.Controls.Add(templateButton);
            }
        }

        /// <summary>
        /// A path starting with "internal:" is looked up by name in the assembly resources. For
        /// example, "internal:Plan1" looks up the resource "Plan1", and the result is null if it is
        /// missing or not an Image. Any other value is loaded from disk by Image.FromFile, which
        /// throws if the file does not exist.
        /// </summary>
        private Image GetButtonImage(string imagePath)
        {
            // first check for embedded resource
            if (imagePath.StartsWith("internal:"))
            {
                string resourceName = imagePath.Replace("internal:", "");

                return Properties.Resources.ResourceManager.GetObject(resourceName) as Image;
            }

            return Image.FromFile(imagePath);
        }
    }
}
