// Stand-in for the outside use statistics service: the configuration is kept, nothing is sent.
namespace EvmeVio.Application.UseStatistics
{
    /// <summary>
    /// Holds the use statistics configuration: loaded from the user configuration "UseStatistics"
    /// on first use, written back by <see cref="SaveConfig"/>. (Nothing is sent anywhere here.)
    /// </summary>
    public class UseStatisticsService
    {
        private const string ConfigId = "UseStatistics";
        private static UseStatisticsService _instance;
        private UseStatisticsConfiguration _configuration;

        public static UseStatisticsService Instance
        {
            get { return _instance ?? (_instance = new UseStatisticsService()); }
        }

        public UseStatisticsConfiguration Configuration
        {
            get
            {
                if (this._configuration == null)
                {
                    var configurationManager = EvmeVioApplication.Instance?.Configuration;
                    this._configuration = UseStatisticsConfiguration.FromXml(configurationManager?.LoadUserConfiguration(ConfigId));
                }
                return this._configuration;
            }
        }

        public void SaveConfig()
        {
            EvmeVioApplication.Instance?.Configuration?.SaveUserConfiguration(ConfigId, this.Configuration.ToXml());
        }
    }
}
