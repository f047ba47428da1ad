/*
 * Lists stored period templates sorted by title, lets the user mark templates for deletion, and
 * ties a yes/no switch to a reminder setting stored under the "ReminderList" user configuration
 * key. Deletions are only queued in a list and reach the data layer when GetConfiguration runs.
 * SetConfiguration must run before GetConfiguration, because both it and ConfigurationChanged
 * dereference the reminder config that SetConfiguration loads. For the "fw" license type the
 * switch is forced on and disabled, both at construction and whenever the configuration is loaded
 * or saved. Selecting a list item shows its name, training goal and icon in the detail area.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Broker;
using EvmeVio.Application.Configuration;
using EvmeVio.Application.CustomerRelationManagement;
using EvmeVio.Application.Extensions;
using EvmeVio.Application.Reminder;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.GUI.Style;
using EvmeVio.GUI.Style.Controls;
using EvmeVio.GUI.Style.Controls.ListBox;
using EvmeVio.GUI.Style.Controls.Toolbar;
using EvmeVio.Localization;
using EvmeVio.Application.Database;
using EvmeVio.Modules.RequiredModules.Trainingsziele;
using ReminderConfig = EvmeVio.Application.Reminder.ReminderConfig;
 
namespace EvmeVio.GUI.Workout.Configuration
{
	public partial class WorkoutPeriodTemplateConfigControl : UserConfigurationControl
    {
		#region Members

        /// <summary>
        /// Templates the user confirmed for deletion; they stay in the data layer until
        /// GetConfiguration deletes each one and then empties this list.
        /// </summary>
        private readonly List<PeriodTemplate> _deletedTemplates = new List<PeriodTemplate>();
	    /// <summary>
	    /// Reminder settings loaded by SetConfiguration; null until then, and a previous instance
	    /// is cleaned up before it is replaced.
	    /// </summary>
	    private ReminderConfig _currentReminderConfig;

		#endregion

		#region Construction
		public WorkoutPeriodTemplateConfigControl()
		{
			InitializeComponent();

            Init();
		    _labelTemplateName.Text = string.Empty;
            _labelTemplateDescription.Text = string.Empty;
            yNPeriodRenamingControl.Label = Localization.Application.UserConfig_UsePeriodizationAsCRMSchedule;

            // With the "fw" license type the switch is locked on; other types leave it editable,
            // showing the designer default of false until SetConfiguration loads the stored value.
            if (EvmeVioApplication.Instance.UserManager.GetCurrentLicense().LicenseType == "fw")
            {
                yNPeriodRenamingControl.Enabled = false;
                yNPeriodRenamingControl.Value = true;
            }
            else
            {
                yNPeriodRenamingControl.Enabled = true;
            }
		}

        private void Init()
        {
            _buttonDelete.Text = Common.Delete;
            _waitAnimationList.Text = Common.WaitAnimation;
        }

		protected override void OnLoad(EventArgs e)
		{
            LoadTemplates();
		}

        private void WorkoutTemplateEditViewLoad(object sender, EventArgs e)
        {
            LoadTemplates();
        }

		/// <summary>
		/// Rebuilds the list from scratch, clearing it first so repeated loads never duplicate
		/// entries; without an application instance the list stays empty.
		/// </summary>
		private void LoadTemplates()
		{
            _listBoxTemplates.Items.Clear();

            if (EvmeVioApplication.Instance == null)
                return;

            string filter = "";

            if (EvmeVioApplication.Instance != null)
            {
                List<PeriodTemplate> templates = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(typeof(PeriodTemplate), (filter == String.Empty) ? null : filter, "Title").Cast<PeriodTemplate>().ToList();
                // Ordinal comparison sorts by code point, so "Zone" comes before "aerob" because
                // uppercase letters sort ahead of lowercase ones.
                templates.Sort(CompareTemplates);
                foreach (PeriodTemplate template in templates)
                {
                    // Each item keeps the template as its data object, which ButtonDeleteClick
                    // reads back; the subtext is the training goal name.
                    _listBoxTemplates.Items.Add(new ImageTextListItem(null, template.Title, GetTrainingsziel(template.Trainingsziel), template));
                }
            }
		}

        private static int CompareTemplates(PeriodTemplate t1, PeriodTemplate t2)
        {
            return string.Compare(t1.Title, t2.Title, StringComparison.Ordinal);
        }

        /// <summary>
        /// Searches the configs from the module service for a matching id; if the service is
        /// missing or no id matches, the generic localized text is returned.
        /// </summary>
        private static string GetTrainingsziel(string id)
        {
            var trainingszielService = ModuleBroker.Instance.GetModuleService("Trainingsziele.config") as TrainingszielConfigService;

            if (trainingszielService != null)
            {
                TrainingszielConfig[] configs = trainingszielService.Invoke();

                foreach (TrainingszielConfig trainingszielConfig in configs)
                {
                    if (trainingszielConfig.Id == id)
                        return trainingszielConfig.Name;
                }
            }

            return Common.Generic;
        }
		#endregion

		private void ButtonDeleteClick(object sender, EventArgs e)
		{
			var selectedItem = (ImageTextListItem)_listBoxTemplates.SelectedItem;

            if (EvmeVioApplication.Instance == null)
                return;

            if (selectedItem == null)
                return;

            var template = selectedItem.DataObject as PeriodTemplate;

            if (template == null)
                return;

            // Only a confirmed deletion is queued and removed from the list box; nothing is
            // deleted from the data layer here.
            if (EvmeVioUI.Instance.ShowQuestion(string.Format(Localization.Application.WorkoutTemplateEditor_ReallyDeleteTemplate, template.Title)) == DialogResult.Yes)
                {
                    _deletedTemplates.Add(template);
                    _listBoxTemplates.Items.Remove(selectedItem);
                }
		}

        #region UserConfigurationControl Interface

        /// <summary>
        /// Discards any current reminder config, reads a new one from the stored "ReminderList"
        /// user configuration, and syncs the switch through ConfigurationChanged.
        /// </summary>
        public override void SetConfiguration(string xml)
        {
            if (_currentReminderConfig != null)
            {
                _currentReminderConfig.CleanUp();
            }

            _currentReminderConfig = ReminderConfig.FromXml(EvmeVioApplication.Instance.Configuration.LoadUserConfiguration("ReminderList"));

            ConfigurationChanged();
            yNPeriodRenamingControl.Value = _currentReminderConfig.UseWorkoutPeriodsAsCRMSchedule;
        }

        /// <summary>
        /// Runs the queued deletions first, then writes the switch value into the reminder config
        /// and saves it back under the same key.
        /// </summary>
        public override string GetConfiguration()
        {
            foreach (var deleted in _deletedTemplates)
            {
                if (EvmeVioApplication.Instance != null)
                    EvmeVioApplication.Instance.Datalayer.DeleteDataObject(deleted);
            }

            _deletedTemplates.Clear();

            _currentReminderConfig.UseWorkoutPeriodsAsCRMSchedule = yNPeriodRenamingControl.Value;
            // Calling ConfigurationChanged after copying the switch value reapplies the "fw" rule,
            // so for that license the saved value is always true.
            ConfigurationChanged();

            EvmeVioApplication.Instance.Configuration.SaveUserConfiguration("ReminderList", _currentReminderConfig.ToXml().OuterXML());
            return base.GetConfiguration();
        }

        #endregion

        /// <summary>
        /// Fills the detail area from the selected item, or blanks all three fields when no item is
        /// selected.
        /// </summary>
        private void ListBoxTemplatesSelectedIndexChanged(object sender, EventArgs e)
        {
            var item =(ImageTextListItem)_listBoxTemplates.SelectedItem;
            if (item == null)
            {
                _labelTemplateName.Text = string.Empty;
                _labelTemplateDescription.Text = string.Empty;
                _pictureBoxIcon.Image = null;
                return;
            }

            _labelTemplateName.Text = item.Text;
            _labelTemplateDescription.Text = item.SubText;
            _pictureBoxIcon.Image = item.NoImageIcon;
        }

        /// <summary>
        /// Pushes the config value to the switch, then for the "fw" license overrides both the
        /// switch and the config to true and disables the switch.
        /// </summary>
        private void ConfigurationChanged()
        {
            yNPeriodRenamingControl.Value = _currentReminderConfig.UseWorkoutPeriodsAsCRMSchedule;

            if (EvmeVioApplication.Instance.UserManager.GetCurrentLicense().LicenseType == "fw")
            {
                yNPeriodRenamingControl.Enabled = false;
                yNPeriodRenamingControl.Value = true;
                _currentReminderConfig.UseWorkoutPeriodsAsCRMSchedule = true;
            }
            else
            {
                yNPeriodRenamingControl.Enabled = true;
            }
        }
    }
}
