/*
 * Edits customer-history user settings. Init localizes the labels and fills the style list,
 * GetConfiguration copies the three controls into a CustomerHistoryConfigurationSet and returns
 * its XML, and SetConfiguration parses XML and writes the values back. The style list index is
 * cast directly to and from CustomerHistoryRenderStyle, so the list order must match that enum.
 */
using EvmeVio.Application.Configuration;
using EvmeVio.Localization;
using EvmeVio.Application.CustomerRelationManagement;
using EvmeVio.Application;

namespace EvmeVio.GUI.Controls.Configuration.CustomerHistory
{
    public partial class CustomerHistoryConfiguration : UserConfigurationControl
    {
        public CustomerHistoryConfiguration()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it writes into the controls created there.
            Init();
        }

        void Init()
        {
            _yesNoShowTherapy.Label = Localization.Application.UserConfig_ShowPatientFile;
            _allowShortHistoryEntries.Label = Localization.Application.UserConfig_AllowShortHistoryEntries;

            //Anzeige
            _configRenderStyle.Label = Localization.Application.CustomerHistory_HistoryStyle;
            _configRenderStyle.Items.Add(Localization.Application.CustomerHistory_CalendarPage);
            _configRenderStyle.Items.Add(Localization.Application.CustomerHistory_Table);
            // Index 0 is the calendar page and 1 the table, and selecting 0 replaces the
            // designer's -1.
            _configRenderStyle.SelectedIndex = 0;

            // Shown only when an application instance exists and the license product is "reha";
            // hidden, its Value, true by default, is still saved.
            _yesNoShowTherapy.Visible = (EvmeVioApplication.Instance != null && EvmeVioApplication.Instance.UserManager.GetCurrentLicense().ProductIdentifier == "reha");
        }

        public override string GetConfiguration()
        {
            CustomerHistoryConfigurationSet config = new CustomerHistoryConfigurationSet();

            config.AllowShortHistoryEntries = _allowShortHistoryEntries.Value;
            // For example, the table entry at index 1 is stored as style value 1.
            config.RenderStyle = (CustomerHistoryRenderStyle)_configRenderStyle.SelectedIndex;
            config.ShowTherapyHistory = _yesNoShowTherapy.Value;
            return config.ToXml();
        }

        public override void SetConfiguration(string xml)
        {
            CustomerHistoryConfigurationSet config = CustomerHistoryConfigurationSet.FromXml(xml);

            _allowShortHistoryEntries.Value = config.AllowShortHistoryEntries;
            _configRenderStyle.SelectedIndex = (int)config.RenderStyle;
            _yesNoShowTherapy.Value = config.ShowTherapyHistory;
        }
    }
}
