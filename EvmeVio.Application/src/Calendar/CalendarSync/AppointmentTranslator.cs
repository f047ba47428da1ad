namespace EvmeVio.Application.Calendar.CalendarSync
{
    /// <summary>
    /// Shared settings of the appointment/event translators: the names of the iCal X-properties
    /// that carry the program's own appointment data through an external calendar, and the sync
    /// configuration. Titles of synced appointments may carry the original title behind
    /// <c>OriginalTitleKey + ":"</c>; readers strip that prefix.
    /// </summary>
    internal static class AppointmentTranslator
    {
        public const string AppointmentIdKey = "X-EVMEVIO-APPOINTMENT-ID";
        public const string CategoryIdKey = "X-EVMEVIO-CATEGORY-ID";
        public const string ResourceIdKey = "X-EVMEVIO-RESOURCE-ID";
        public const string CustomIterationTemplateIdKey = "X-EVMEVIO-ITERATION-TEMPLATE-ID";
        public const string OriginalTitleKey = "X-EVMEVIO-ORIGINAL-TITLE";
        public const string ExternalTitleKey = "X-EVMEVIO-EXTERNAL-TITLE";

        private static SyncConfiguration _configuration;

        public static SyncConfiguration Configuration
        {
            get { return _configuration ?? (_configuration = new SyncService().Configuration); }
        }
    }
}
