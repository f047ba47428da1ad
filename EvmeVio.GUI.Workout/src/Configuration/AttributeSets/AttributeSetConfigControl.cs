/*
 * Configures attribute templates: each template from WorkoutManager gets its own
 * AttributeSetControl, and the template drop-down picks which one the content panel shows. The
 * template marked as default is kept as an id in _default, written as XML by GetConfiguration and
 * read back by SetConfiguration. GetConfiguration also saves each control's template data as a
 * side effect. The toolbar button restores default templates after a confirmation and rebuilds the
 * combo and control lists.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Configuration;
using EvmeVio.Application.Workout;
using EvmeVio.Application.Workout.Exercises;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Style.Controls.ListBox;
using EvmeVio.Localization;
using log4net;

namespace EvmeVio.GUI.Workout.Configuration.AttributeSets
{
    public partial class AttributeSetConfigControl : UserConfigurationControl
    {
        /// <summary>
        /// Id of the default template; only RefreshDefaultId writes it, from the current combo
        /// selection.
        /// </summary>
        private string _default;
        #region Constructors and Destructors

        public AttributeSetConfigControl()
        {
            this.InitializeComponent();
            this.Initialize();
        }

        #endregion

        /// <summary>
        /// Index i here belongs to combo item i, as both are filled in the same loop; changing one
        /// list alone breaks the lookups in the selection handler.
        /// </summary>
        private readonly List<AttributeSetControl> _controls = new List<AttributeSetControl>();

        #region Methods

        private void Initialize()
        {
            _labelDesign.Text = EvmeVio.Localization.Application.UserConfig_WorkoutControlTemplate;
            _rbDefault.Text = EvmeVio.Localization.Application.UserConfig_WorkoutControlDefaultTemplate;

            var info = new ToolTip();
            info.SetToolTip(this.evmeVioToolbarButtonClearConfig, EvmeVio.Localization.Application.UserConfig_WorkoutControlResetDefaultTables);

            // Skipped in design mode or without an application instance, so no templates are
            // loaded then.
            if (!this.DesignMode && EvmeVioApplication.Instance != null)
            {
                this.SuspendLayout();

                this.BackColor = GUITools.GetColor(EvmeVioColors.Background);
                this._contentPanel.BackColor = this.BackColor;

                this.FillAvailableDesigns();

                this.ResumeLayout(true);
            }
        }

        private void FillAvailableDesigns()
        {
            this._comboTemplates.Items.Clear();
            this._controls.Clear();

            foreach (var t in WorkoutManager.Instance.AttributeTemplates.GetTemplates())
            {
                var control = new AttributeSetControl();
                control.Initialize(t);

                this._comboTemplates.Items.Add(t);
                this._controls.Add(control);
            }
            // Selecting index 0 raises the selection handler, which shows the first control; with
            // no templates the panel keeps its content.
            if (this._comboTemplates.Items.Count > 0)
            {
                this._comboTemplates.SelectedIndex = 0;
            }
        }

        private void _comboTemplates_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Checking the radio button raises _rbDefault_CheckedChanged, which sets _default to
            // this same id; unchecking leaves _default as it was.
            var template = this._comboTemplates.Items[_comboTemplates.SelectedIndex] as AttributeTemplate;
            this._rbDefault.Checked = this._default == template.Id;
            this.ShowAttributeSetControl(this._controls[_comboTemplates.SelectedIndex]);
        }

        private void ShowAttributeSetControl(AttributeSetControl control)
        {
            this.SuspendLayout();
            // Controls.Clear only detaches the previous control, which stays in _controls with its
            // edits when another template is shown.
            this._contentPanel.Controls.Clear();
            this._contentPanel.Controls.Add(control);
            control.Dock = DockStyle.Top;
            this.ResumeLayout(true);
        }

        public override String GetConfiguration()
        {
            foreach(var control in this._controls) {
                var template = control.GetTemplateData();
                // Templates whose control returns no data are not saved; the returned XML holds
                // only the default id.
                if (template != null)
                    WorkoutManager.Instance.AttributeTemplates.SaveUserTemplateConfiguration(template);
            }
            var conf = new AttributeSetConfig();
            conf.DefaultId = this._default;
            return conf.ToXml();
        }

        public override void SetConfiguration(string xml)
        {
            var configXml = AttributeSetConfig.FromXml(xml);
            int selectIndex = 0;
            if (configXml != null)
            {
                // Example: items with ids A, B, C and DefaultId B select index 1; an id that is
                // not found leaves index 0, so the first template becomes default.
                for (int i = 0; i < this._comboTemplates.Items.Count; i++)
                {
                    if ((this._comboTemplates.Items[i] as AttributeTemplate).Id == configXml.DefaultId)
                    {
                        selectIndex = i;
                        break;
                    }
                }
                // Setting the index runs the selection handler with the old _default first;
                // RefreshDefaultId then stores the new id and the radio button is checked to
                // match.
                this._comboTemplates.SelectedIndex = selectIndex;
                this.RefreshDefaultId();
                this._rbDefault.Checked = true;
            }
            base.SetConfiguration(xml);
        }

        private void RefreshDefaultId()
        {
            var selected = this._comboTemplates.Items[this._comboTemplates.SelectedIndex] as AttributeTemplate;
            this._default = selected.Id;
        }

        private void _rbDefault_CheckedChanged(object sender, EventArgs e)
        {
            if (this._rbDefault.Checked)
            {
                RefreshDefaultId();
            }
        }


        private void evmeVioToolbarButtonClearConfig_Click(object sender, EventArgs e)
        {
            var conf = new AttributeSetConfig();
            conf.DefaultId = this._default;
            AttributeTemplate selected = this._comboTemplates.SelectedItem as AttributeTemplate;
            // Without a selection, templateID is null, the question covers all sets and
            // RestoreDefaultTemplate receives null.
            string templateID = selected != null ? selected.Id : null;
            if (!String.IsNullOrEmpty(templateID))
            {
                if (EvmeVioUI.Instance.ShowQuestion(String.Format(EvmeVio.Localization.Application.ExerciseAttributes_ResetAttributeSet, selected.DisplayName)) != DialogResult.Yes)
                    return;
            }
            else
            {
                if (EvmeVioUI.Instance.ShowQuestion(EvmeVio.Localization.Application.ExerciseAttributes_ResetAllAttributeSets) != DialogResult.Yes)
                    return;
            }
            // Rebuilding creates new controls and selects index 0, so the template chosen before
            // is looked up again by id.
            WorkoutManager.Instance.AttributeTemplates.RestoreDefaultTemplate(templateID, WorkoutManager.Configuration);
            this.FillAvailableDesigns();
            if (!String.IsNullOrEmpty(templateID))
            {
                foreach (AttributeTemplate template in this._comboTemplates.Items)
                {
                    if (template.Id == templateID)
                    {
                        this._comboTemplates.SelectedItem = template;
                        break;
                    }
                }
            }
        }
        #endregion
    }
}
