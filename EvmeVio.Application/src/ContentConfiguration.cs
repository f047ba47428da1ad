namespace EvmeVio.Application
{
    /// <summary>
    /// Which content the running installation offers. <see cref="Configure"/> works it out from the
    /// licence; it runs at the end of the start and after each log-in. Before that, and without an
    /// application, the installation counts as multi-user without PPT content.
    /// </summary>
    public static class ContentConfiguration
    {
        /// <summary>
        /// Content level of the personal-training licence (the PPT content).
        /// </summary>
        private const int PPTContentLevel = 2;

        static ContentConfiguration()
        {
            LaktateAvailable = true;
            StatisticsAvailable = true;
            TherapieHistoryAvailable = true;
            MagicLineInterfaceAvailable = true;
        }

        public static bool ContainsPPT { get; private set; }

        public static bool IsSingleUser { get; private set; }

        public static bool LaktateAvailable { get; private set; }

        public static bool StatisticsAvailable { get; private set; }

        public static bool TherapieHistoryAvailable { get; private set; }

        public static bool MagicLineInterfaceAvailable { get; private set; }

        public static void Configure()
        {
            var application = EvmeVioApplication.Instance;
            if (application == null || application.UserManager == null)
                return;

            IsSingleUser = application["isSingleUser"] as bool? ?? false;
            ContainsPPT = application.UserManager.ContentLevel == PPTContentLevel;
        }
    }
}
