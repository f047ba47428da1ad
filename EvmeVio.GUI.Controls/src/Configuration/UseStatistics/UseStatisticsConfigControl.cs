/*
 * Shows the use-statistics setting on a settings page and keeps it in step with the current user's
 * configuration. `Init` fills the label with the current team member's display name, loads the
 * stored on/off value and shows the status log. When the user changes the value, the handler
 * records the status change first, then refreshes the log so it shows the new entry, then saves
 * the configuration.
 */
namespace EvmeVio.GUI.Controls.Configuration.UseStatistics
{
    using Application;
    using Application.UseStatistics;
    using System;
    using System.Windows.Forms;
    using EvmeVio.Localization;

    public partial class UseStatisticsConfigControl : UserControl
    {
        public UseStatisticsConfigControl()
        {
            InitializeComponent();
            Init();
        }

        private void Init()
        {
            // If there is no application instance or no current team member, the format argument
            // is null and `string.Format` inserts an empty string in its place.
            this.ynActivateUseStatisticsForUser.Label = string.Format(EvmeVio.Localization.Application.UseStatisticConfig_UseStatistics, 
                EvmeVioApplication.Instance?.UserManager.GetCurrentTeamMember(false)?.DisplayName);
            this._headlineUseStatistics.Text = EvmeVio.Localization.Application.UseStatisticConfig_Headline;

            this.ynActivateUseStatisticsForUser.Value = UseStatisticsConfiguration.ActiveForCurrentUser;

            this.RefreshLog();
        }

        private void RefreshLog()
        {
            this.textBoxUseStatisticsLog.Text = UseStatisticsConfiguration.CurrentUser.StatusChanges;
        }

        private void ynActivateUseStatisticsForUser_ValueChanged(object sender, EventArgs e)
        {
            UseStatisticsConfiguration.CurrentUser.ChangeStatus(this.ynActivateUseStatisticsForUser.Value);
            this.RefreshLog();

            UseStatisticsService.Instance.SaveConfig();
        }
    }
}
