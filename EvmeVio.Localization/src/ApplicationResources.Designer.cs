namespace EvmeVio.Localization {
    public partial class Application {
        
        public static string UserConfig_ContractReminderLeadTime {
            get {
                return ResourceManager.GetString("UserConfig_ContractReminderLeadTime", resourceCulture);
            }
        }
        
        public static string UserConfig_CreateCheckInTasks {
            get {
                return ResourceManager.GetString("UserConfig_CreateCheckInTasks", resourceCulture);
            }
        }
        
        public static string UserConfig_CustomerHistoryHeadline {
            get {
                return ResourceManager.GetString("UserConfig_CustomerHistoryHeadline", resourceCulture);
            }
        }
        
        public static string UserConfig_DaysWithoutCheckIn {
            get {
                return ResourceManager.GetString("UserConfig_DaysWithoutCheckIn", resourceCulture);
            }
        }
        
        public static string UserConfig_EasyTorqueActive {
            get {
                return ResourceManager.GetString("UserConfig_EasyTorqueActive", resourceCulture);
            }
        }
        
        public static string UserConfig_EasyTorqueCalibrating1 {
            get {
                return ResourceManager.GetString("UserConfig_EasyTorqueCalibrating1", resourceCulture);
            }
        }
        
        public static string UserConfig_EasyTorqueCalibrating2 {
            get {
                return ResourceManager.GetString("UserConfig_EasyTorqueCalibrating2", resourceCulture);
            }
        }
        
        public static string UserConfig_EasyTorqueCalibration {
            get {
                return ResourceManager.GetString("UserConfig_EasyTorqueCalibration", resourceCulture);
            }
        }
        
        public static string UserConfig_EasyTorqueLastCalibrated {
            get {
                return ResourceManager.GetString("UserConfig_EasyTorqueLastCalibrated", resourceCulture);
            }
        }
        
        public static string UserConfig_EasyTorqueMeasuredOffset {
            get {
                return ResourceManager.GetString("UserConfig_EasyTorqueMeasuredOffset", resourceCulture);
            }
        }
        
        public static string UserConfig_EasyTorqueNotCalibrated {
            get {
                return ResourceManager.GetString("UserConfig_EasyTorqueNotCalibrated", resourceCulture);
            }
        }
        
        public static string UserConfig_EasyTorqueSettings {
            get {
                return ResourceManager.GetString("UserConfig_EasyTorqueSettings", resourceCulture);
            }
        }
        
        public static string UserConfig_EasyTorqueStartCalibration {
            get {
                return ResourceManager.GetString("UserConfig_EasyTorqueStartCalibration", resourceCulture);
            }
        }
        
        public static string UserConfig_EasyTorqueStartInstacal {
            get {
                return ResourceManager.GetString("UserConfig_EasyTorqueStartInstacal", resourceCulture);
            }
        }
        
        public static string UserConfig_EasyTorqueUseFastRenderer {
            get {
                return ResourceManager.GetString("UserConfig_EasyTorqueUseFastRenderer", resourceCulture);
            }
        }
        
        public static string UserConfig_Email {
            get {
                return ResourceManager.GetString("UserConfig_Email", resourceCulture);
            }
        }
        
        public static string UserConfig_EmailHeadline {
            get {
                return ResourceManager.GetString("UserConfig_EmailHeadline", resourceCulture);
            }
        }
        
        public static string UserConfig_EmailLoggingTooltip {
            get {
                return ResourceManager.GetString("UserConfig_EmailLoggingTooltip", resourceCulture);
            }
        }
        
        public static string UserConfig_EmailLogInCustomerHistory {
            get {
                return ResourceManager.GetString("UserConfig_EmailLogInCustomerHistory", resourceCulture);
            }
        }
        
        public static string UserConfig_EmailPortTooltip {
            get {
                return ResourceManager.GetString("UserConfig_EmailPortTooltip", resourceCulture);
            }
        }
        
        public static string UserConfig_EmailSSLTooltip {
            get {
                return ResourceManager.GetString("UserConfig_EmailSSLTooltip", resourceCulture);
            }
        }
        
        public static string UserConfig_EmailTemplates {
            get {
                return ResourceManager.GetString("UserConfig_EmailTemplates", resourceCulture);
            }
        }
        
        public static string UserConfig_EmailTimeout {
            get {
                return ResourceManager.GetString("UserConfig_EmailTimeout", resourceCulture);
            }
        }
        
        public static string UserConfig_EmailTooltipHtml {
            get {
                return ResourceManager.GetString("UserConfig_EmailTooltipHtml", resourceCulture);
            }
        }
        
        public static string UserConfig_EmailTooltipSender {
            get {
                return ResourceManager.GetString("UserConfig_EmailTooltipSender", resourceCulture);
            }
        }
        
        public static string UserConfig_EmailTooltipServer {
            get {
                return ResourceManager.GetString("UserConfig_EmailTooltipServer", resourceCulture);
            }
        }
        
        public static string UserConfig_EmailTooltipTestEmail {
            get {
                return ResourceManager.GetString("UserConfig_EmailTooltipTestEmail", resourceCulture);
            }
        }
        
        public static string UserConfig_EmailTooltipTimeOut {
            get {
                return ResourceManager.GetString("UserConfig_EmailTooltipTimeOut", resourceCulture);
            }
        }
        
        public static string UserConfig_EmailUseSSL {
            get {
                return ResourceManager.GetString("UserConfig_EmailUseSSL", resourceCulture);
            }
        }
        
        public static string UserConfig_EnableReminderPrograms {
            get {
                return ResourceManager.GetString("UserConfig_EnableReminderPrograms", resourceCulture);
            }
        }
        
        public static string UserConfig_EnableTemplate {
            get {
                return ResourceManager.GetString("UserConfig_EnableTemplate", resourceCulture);
            }
        }
        
        public static string UserConfig_EnumAutomatic {
            get {
                return ResourceManager.GetString("UserConfig_EnumAutomatic", resourceCulture);
            }
        }
        
        public static string UserConfig_EnumBasic {
            get {
                return ResourceManager.GetString("UserConfig_EnumBasic", resourceCulture);
            }
        }
        
        public static string UserConfig_EnumDaily {
            get {
                return ResourceManager.GetString("UserConfig_EnumDaily", resourceCulture);
            }
        }
        
        public static string UserConfig_EnumDay {
            get {
                return ResourceManager.GetString("UserConfig_EnumDay", resourceCulture);
            }
        }
        
        public static string UserConfig_EnumMonth {
            get {
                return ResourceManager.GetString("UserConfig_EnumMonth", resourceCulture);
            }
        }
        
        public static string UserConfig_EnumMonthly {
            get {
                return ResourceManager.GetString("UserConfig_EnumMonthly", resourceCulture);
            }
        }
        
        public static string UserConfig_EnumNever {
            get {
                return ResourceManager.GetString("UserConfig_EnumNever", resourceCulture);
            }
        }
        
        public static string UserConfig_EnumNone {
            get {
                return ResourceManager.GetString("UserConfig_EnumNone", resourceCulture);
            }
        }
        
        public static string UserConfig_EnumQuestion {
            get {
                return ResourceManager.GetString("UserConfig_EnumQuestion", resourceCulture);
            }
        }
        
        public static string UserConfig_EnumStrict {
            get {
                return ResourceManager.GetString("UserConfig_EnumStrict", resourceCulture);
            }
        }
        
        public static string UserConfig_EnumWeek {
            get {
                return ResourceManager.GetString("UserConfig_EnumWeek", resourceCulture);
            }
        }
        
        public static string UserConfig_EnumWeekly {
            get {
                return ResourceManager.GetString("UserConfig_EnumWeekly", resourceCulture);
            }
        }
        
        public static string UserConfig_ErrorSaving {
            get {
                return ResourceManager.GetString("UserConfig_ErrorSaving", resourceCulture);
            }
        }
        
        public static string UserConfig_GATActivate {
            get {
                return ResourceManager.GetString("UserConfig_GATActivate", resourceCulture);
            }
        }
        
        public static string UserConfig_GATAuthcode {
            get {
                return ResourceManager.GetString("UserConfig_GATAuthcode", resourceCulture);
            }
        }
        
        public static string UserConfig_GATBeep {
            get {
                return ResourceManager.GetString("UserConfig_GATBeep", resourceCulture);
            }
        }
        
        public static string UserConfig_GATDevice {
            get {
                return ResourceManager.GetString("UserConfig_GATDevice", resourceCulture);
            }
        }
        
        public static string UserConfig_GoogleActivate {
            get {
                return ResourceManager.GetString("UserConfig_GoogleActivate", resourceCulture);
            }
        }
        
        public static string UserConfig_GoogleCalendar {
            get {
                return ResourceManager.GetString("UserConfig_GoogleCalendar", resourceCulture);
            }
        }
        
        public static string UserConfig_GoogleSyncHeadline {
            get {
                return ResourceManager.GetString("UserConfig_GoogleSyncHeadline", resourceCulture);
            }
        }
        
        public static string UserConfig_HRVStresspilotPathLabel {
            get {
                return ResourceManager.GetString("UserConfig_HRVStresspilotPathLabel", resourceCulture);
            }
        }
        
        public static string UserConfig_Inbody2017CheckboxActivate {
            get {
                return ResourceManager.GetString("UserConfig_Inbody2017CheckboxActivate", resourceCulture);
            }
        }
        
        public static string UserConfig_Inbody2017UserConfigHeadline {
            get {
                return ResourceManager.GetString("UserConfig_Inbody2017UserConfigHeadline", resourceCulture);
            }
        }
        
        public static string UserConfig_InterfaceColorScheme {
            get {
                return ResourceManager.GetString("UserConfig_InterfaceColorScheme", resourceCulture);
            }
        }
        
        public static string UserConfig_MacroPeriodReminder {
            get {
                return ResourceManager.GetString("UserConfig_MacroPeriodReminder", resourceCulture);
            }
        }
        
        public static string UserConfig_MagicLineAllowLocal {
            get {
                return ResourceManager.GetString("UserConfig_MagicLineAllowLocal", resourceCulture);
            }
        }
        
        public static string UserConfig_MagicLineConfirmInitialImport {
            get {
                return ResourceManager.GetString("UserConfig_MagicLineConfirmInitialImport", resourceCulture);
            }
        }
        
        public static string UserConfig_MagicLineCustomerID {
            get {
                return ResourceManager.GetString("UserConfig_MagicLineCustomerID", resourceCulture);
            }
        }
        
        public static string UserConfig_MagicLineGroupHeadline {
            get {
                return ResourceManager.GetString("UserConfig_MagicLineGroupHeadline", resourceCulture);
            }
        }
        
        public static string UserConfig_MagicLineImportSystemConflict {
            get {
                return ResourceManager.GetString("UserConfig_MagicLineImportSystemConflict", resourceCulture);
            }
        }
        
        public static string UserConfig_MagicLineIntervall {
            get {
                return ResourceManager.GetString("UserConfig_MagicLineIntervall", resourceCulture);
            }
        }
        
        public static string UserConfig_MagicLineIntervallDescription {
            get {
                return ResourceManager.GetString("UserConfig_MagicLineIntervallDescription", resourceCulture);
            }
        }
        
        public static string UserConfig_MagicLineIsActive {
            get {
                return ResourceManager.GetString("UserConfig_MagicLineIsActive", resourceCulture);
            }
        }
        
        public static string UserConfig_MagicLineSyncComplete {
            get {
                return ResourceManager.GetString("UserConfig_MagicLineSyncComplete", resourceCulture);
            }
        }
        
        public static string UserConfig_MailAdressDiverse {
            get {
                return ResourceManager.GetString("UserConfig_MailAdressDiverse", resourceCulture);
            }
        }
        
        public static string UserConfig_MailAdressEmpty {
            get {
                return ResourceManager.GetString("UserConfig_MailAdressEmpty", resourceCulture);
            }
        }
        
        public static string UserConfig_MailAdressFemale {
            get {
                return ResourceManager.GetString("UserConfig_MailAdressFemale", resourceCulture);
            }
        }
        
        public static string UserConfig_MailAdressMale {
            get {
                return ResourceManager.GetString("UserConfig_MailAdressMale", resourceCulture);
            }
        }
        
        public static string UserConfig_EvmeVioExercisesConfigHeadline {
            get {
                return ResourceManager.GetString("UserConfig_EvmeVioExercisesConfigHeadline", resourceCulture);
            }
        }
        
        public static string UserConfig_MesoPeriodReminder {
            get {
                return ResourceManager.GetString("UserConfig_MesoPeriodReminder", resourceCulture);
            }
        }
        
        public static string UserConfig_MicroPeriodReminder {
            get {
                return ResourceManager.GetString("UserConfig_MicroPeriodReminder", resourceCulture);
            }
        }
        
        public static string UserConfig_Sellazo360 {
            get {
                return ResourceManager.GetString("UserConfig_Sellazo360", resourceCulture);
            }
        }
        
        public static string UserConfig_DravoNoGroupSignature {
            get {
                return ResourceManager.GetString("UserConfig_DravoNoGroupSignature", resourceCulture);
            }
        }
        
        public static string UserConfig_DravoNoIsActive {
            get {
                return ResourceManager.GetString("UserConfig_DravoNoIsActive", resourceCulture);
            }
        }
        
        public static string UserConfig_DravoNoPath {
            get {
                return ResourceManager.GetString("UserConfig_DravoNoPath", resourceCulture);
            }
        }
        
        public static string UserConfig_DravoNoPDFAttchment {
            get {
                return ResourceManager.GetString("UserConfig_DravoNoPDFAttchment", resourceCulture);
            }
        }
        
        public static string UserConfig_SellazoReplyTimeout {
            get {
                return ResourceManager.GetString("UserConfig_SellazoReplyTimeout", resourceCulture);
            }
        }
        
        public static string UserConfig_MySQLButtonDump {
            get {
                return ResourceManager.GetString("UserConfig_MySQLButtonDump", resourceCulture);
            }
        }
        
        public static string UserConfig_MySQLButtonDumpMultifile {
            get {
                return ResourceManager.GetString("UserConfig_MySQLButtonDumpMultifile", resourceCulture);
            }
        }
        
        public static string UserConfig_MySQLDumpDone {
            get {
                return ResourceManager.GetString("UserConfig_MySQLDumpDone", resourceCulture);
            }
        }
        
        public static string UserConfig_MySQLInfoDisplayName {
            get {
                return ResourceManager.GetString("UserConfig_MySQLInfoDisplayName", resourceCulture);
            }
        }
        
        public static string UserConfig_MySQLStatus {
            get {
                return ResourceManager.GetString("UserConfig_MySQLStatus", resourceCulture);
            }
        }
        
        public static string UserConfig_NetworkingActivateCustomerImageCache {
            get {
                return ResourceManager.GetString("UserConfig_NetworkingActivateCustomerImageCache", resourceCulture);
            }
        }
        
        public static string UserConfig_NetworkingHeadline {
            get {
                return ResourceManager.GetString("UserConfig_NetworkingHeadline", resourceCulture);
            }
        }
        
        public static string UserConfig_NetworkingHeadlineCache {
            get {
                return ResourceManager.GetString("UserConfig_NetworkingHeadlineCache", resourceCulture);
            }
        }
        
        public static string UserConfig_NetworkingLimitVisibleCustomerEntries {
            get {
                return ResourceManager.GetString("UserConfig_NetworkingLimitVisibleCustomerEntries", resourceCulture);
            }
        }
        
        public static string UserConfig_NetworkingMinSearchLength {
            get {
                return ResourceManager.GetString("UserConfig_NetworkingMinSearchLength", resourceCulture);
            }
        }
        
        public static string UserConfig_NetworkingNumberOfVisibleCustomerEntries {
            get {
                return ResourceManager.GetString("UserConfig_NetworkingNumberOfVisibleCustomerEntries", resourceCulture);
            }
        }
        
        public static string UserConfig_NetworkingSearchDelay {
            get {
                return ResourceManager.GetString("UserConfig_NetworkingSearchDelay", resourceCulture);
            }
        }
        
        public static string UserConfig_PrintingAnamnesis {
            get {
                return ResourceManager.GetString("UserConfig_PrintingAnamnesis", resourceCulture);
            }
        }
        
        public static string UserConfig_PrintingDataBlock {
            get {
                return ResourceManager.GetString("UserConfig_PrintingDataBlock", resourceCulture);
            }
        }
        
        public static string UserConfig_PrintingEditAnamnesisDisclaimer {
            get {
                return ResourceManager.GetString("UserConfig_PrintingEditAnamnesisDisclaimer", resourceCulture);
            }
        }
        
        public static string UserConfig_PrintingEditCustomerDisclaimer {
            get {
                return ResourceManager.GetString("UserConfig_PrintingEditCustomerDisclaimer", resourceCulture);
            }
        }
        
        public static string UserConfig_PrintingEditDisclaimer {
            get {
                return ResourceManager.GetString("UserConfig_PrintingEditDisclaimer", resourceCulture);
            }
        }
        
        public static string UserConfig_PrintingFont {
            get {
                return ResourceManager.GetString("UserConfig_PrintingFont", resourceCulture);
            }
        }
        
        public static string UserConfig_PrintingFooter {
            get {
                return ResourceManager.GetString("UserConfig_PrintingFooter", resourceCulture);
            }
        }
        
        public static string UserConfig_PrintingHandout {
            get {
                return ResourceManager.GetString("UserConfig_PrintingHandout", resourceCulture);
            }
        }
        
        public static string UserConfig_PrintingHistory {
            get {
                return ResourceManager.GetString("UserConfig_PrintingHistory", resourceCulture);
            }
        }
        
        public static string UserConfig_PrintingHistoryItemDetailed {
            get {
                return ResourceManager.GetString("UserConfig_PrintingHistoryItemDetailed", resourceCulture);
            }
        }
        
        public static string UserConfig_PrintingHistoryItemNone {
            get {
                return ResourceManager.GetString("UserConfig_PrintingHistoryItemNone", resourceCulture);
            }
        }
        
        public static string UserConfig_PrintingHistoryItemShort {
            get {
                return ResourceManager.GetString("UserConfig_PrintingHistoryItemShort", resourceCulture);
            }
        }
        
        public static string UserConfig_PrintingLayout {
            get {
                return ResourceManager.GetString("UserConfig_PrintingLayout", resourceCulture);
            }
        }
        
        public static string UserConfig_PrintingMuscleDetails {
            get {
                return ResourceManager.GetString("UserConfig_PrintingMuscleDetails", resourceCulture);
            }
        }
        
        public static string UserConfig_PrintingPrintAnamnesis {
            get {
                return ResourceManager.GetString("UserConfig_PrintingPrintAnamnesis", resourceCulture);
            }
        }
        
        public static string UserConfig_PrintingPrintAnamnesisDisclaimer {
            get {
                return ResourceManager.GetString("UserConfig_PrintingPrintAnamnesisDisclaimer", resourceCulture);
            }
        }
        
        public static string UserConfig_PrintingPrintBodyview {
            get {
                return ResourceManager.GetString("UserConfig_PrintingPrintBodyview", resourceCulture);
            }
        }
        
        public static string UserConfig_PrintingPrintCustomerDisclaimer {
            get {
                return ResourceManager.GetString("UserConfig_PrintingPrintCustomerDisclaimer", resourceCulture);
            }
        }
        
        public static string UserConfig_PrintingPrintCustomerDocumentation {
            get {
                return ResourceManager.GetString("UserConfig_PrintingPrintCustomerDocumentation", resourceCulture);
            }
        }
        
        public static string UserConfig_PrintingPrintSummary {
            get {
                return ResourceManager.GetString("UserConfig_PrintingPrintSummary", resourceCulture);
            }
        }
        
        public static string UserConfig_PrintingProgressChartConfig {
            get {
                return ResourceManager.GetString("UserConfig_PrintingProgressChartConfig", resourceCulture);
            }
        }
        
        public static string UserConfig_PrintingRecheckProgressChart {
            get {
                return ResourceManager.GetString("UserConfig_PrintingRecheckProgressChart", resourceCulture);
            }
        }
        
        public static string UserConfig_PrintingSummary {
            get {
                return ResourceManager.GetString("UserConfig_PrintingSummary", resourceCulture);
            }
        }
        
        public static string UserConfig_PrintTemplateButton {
            get {
                return ResourceManager.GetString("UserConfig_PrintTemplateButton", resourceCulture);
            }
        }
        
        public static string UserConfig_PrintTemplateWithHelpButton {
            get {
                return ResourceManager.GetString("UserConfig_PrintTemplateWithHelpButton", resourceCulture);
            }
        }
        
        public static string UserConfig_PrintTitlePage {
            get {
                return ResourceManager.GetString("UserConfig_PrintTitlePage", resourceCulture);
            }
        }
        
        public static string UserConfig_PWCiActive {
            get {
                return ResourceManager.GetString("UserConfig_PWCiActive", resourceCulture);
            }
        }
        
        public static string UserConfig_PWCiAddNewLine {
            get {
                return ResourceManager.GetString("UserConfig_PWCiAddNewLine", resourceCulture);
            }
        }
        
        public static string UserConfig_PWCiButtonImport {
            get {
                return ResourceManager.GetString("UserConfig_PWCiButtonImport", resourceCulture);
            }
        }
        
        public static string UserConfig_PWCiConfigHeadline {
            get {
                return ResourceManager.GetString("UserConfig_PWCiConfigHeadline", resourceCulture);
            }
        }
        
        public static string UserConfig_PWCiDeleteMarkedLines {
            get {
                return ResourceManager.GetString("UserConfig_PWCiDeleteMarkedLines", resourceCulture);
            }
        }
        
        public static string UserConfig_PWCiEvalTitle {
            get {
                return ResourceManager.GetString("UserConfig_PWCiEvalTitle", resourceCulture);
            }
        }
        
        public static string UserConfig_PWCiEvaluation {
            get {
                return ResourceManager.GetString("UserConfig_PWCiEvaluation", resourceCulture);
            }
        }
        
        public static string UserConfig_PWCiFileFilterString {
            get {
                return ResourceManager.GetString("UserConfig_PWCiFileFilterString", resourceCulture);
            }
        }
        
        public static string UserConfig_PWCiImportHeartRates {
            get {
                return ResourceManager.GetString("UserConfig_PWCiImportHeartRates", resourceCulture);
            }
        }
        
        public static string UserConfig_PWCiImportLoadScheme {
            get {
                return ResourceManager.GetString("UserConfig_PWCiImportLoadScheme", resourceCulture);
            }
        }
        
        public static string UserConfig_PWCiLoadScheme {
            get {
                return ResourceManager.GetString("UserConfig_PWCiLoadScheme", resourceCulture);
            }
        }
        
        public static string UserConfig_PWCiLoadSchemeTitle {
            get {
                return ResourceManager.GetString("UserConfig_PWCiLoadSchemeTitle", resourceCulture);
            }
        }
        
        public static string UserConfig_PWCiPwciTitle {
            get {
                return ResourceManager.GetString("UserConfig_PWCiPwciTitle", resourceCulture);
            }
        }
        
        public static string UserConfig_PWCiTargetPulse {
            get {
                return ResourceManager.GetString("UserConfig_PWCiTargetPulse", resourceCulture);
            }
        }
        
        public static string UserConfig_PWCiTargetPulseTitle {
            get {
                return ResourceManager.GetString("UserConfig_PWCiTargetPulseTitle", resourceCulture);
            }
        }
        
        public static string UserConfig_ReminderAfterActionLabel {
            get {
                return ResourceManager.GetString("UserConfig_ReminderAfterActionLabel", resourceCulture);
            }
        }
        
        public static string UserConfig_ReminderAutomaticSync {
            get {
                return ResourceManager.GetString("UserConfig_ReminderAutomaticSync", resourceCulture);
            }
        }
        
        public static string UserConfig_ReminderControllingHeadline {
            get {
                return ResourceManager.GetString("UserConfig_ReminderControllingHeadline", resourceCulture);
            }
        }
        
        public static string UserConfig_ReminderFilterByLocation {
            get {
                return ResourceManager.GetString("UserConfig_ReminderFilterByLocation", resourceCulture);
            }
        }
        
        public static string UserConfig_ReminderFilterTodos {
            get {
                return ResourceManager.GetString("UserConfig_ReminderFilterTodos", resourceCulture);
            }
        }
        
        public static string UserConfig_ReminderHideDays {
            get {
                return ResourceManager.GetString("UserConfig_ReminderHideDays", resourceCulture);
            }
        }
        
        public static string UserConfig_ReminderOnlyAppointmentsForCurrentUser {
            get {
                return ResourceManager.GetString("UserConfig_ReminderOnlyAppointmentsForCurrentUser", resourceCulture);
            }
        }
        
        public static string UserConfig_ReminderReminderConfigHeadline {
            get {
                return ResourceManager.GetString("UserConfig_ReminderReminderConfigHeadline", resourceCulture);
            }
        }
        
        public static string UserConfig_ReminderResubmissionStandard {
            get {
                return ResourceManager.GetString("UserConfig_ReminderResubmissionStandard", resourceCulture);
            }
        }
        
        public static string UserConfig_ReminderShowAppointmentsFor {
            get {
                return ResourceManager.GetString("UserConfig_ReminderShowAppointmentsFor", resourceCulture);
            }
        }
        
        public static string UserConfig_ReminderShowAppointmentsForFurther {
            get {
                return ResourceManager.GetString("UserConfig_ReminderShowAppointmentsForFurther", resourceCulture);
            }
        }
        
        public static string UserConfig_ReminderShowBirthdayReminder {
            get {
                return ResourceManager.GetString("UserConfig_ReminderShowBirthdayReminder", resourceCulture);
            }
        }
        
        public static string UserConfig_ReminderShowContactDataInItems {
            get {
                return ResourceManager.GetString("UserConfig_ReminderShowContactDataInItems", resourceCulture);
            }
        }
        
        public static string UserConfig_ReminderShowExpiredAppointments {
            get {
                return ResourceManager.GetString("UserConfig_ReminderShowExpiredAppointments", resourceCulture);
            }
        }
        
        public static string UserConfig_ReminderShowExtendedListOnStartup {
            get {
                return ResourceManager.GetString("UserConfig_ReminderShowExtendedListOnStartup", resourceCulture);
            }
        }
        
        public static string UserConfig_ReminderShowInitialCheckUpReminder {
            get {
                return ResourceManager.GetString("UserConfig_ReminderShowInitialCheckUpReminder", resourceCulture);
            }
        }
        
        public static string UserConfig_ReminderShowInitialWorkoutReminder {
            get {
                return ResourceManager.GetString("UserConfig_ReminderShowInitialWorkoutReminder", resourceCulture);
            }
        }
        
        public static string UserConfig_ReminderShowOpenCheckReminder {
            get {
                return ResourceManager.GetString("UserConfig_ReminderShowOpenCheckReminder", resourceCulture);
            }
        }
        
        public static string UserConfig_ReminderShowOpenCheckReminderAfter {
            get {
                return ResourceManager.GetString("UserConfig_ReminderShowOpenCheckReminderAfter", resourceCulture);
            }
        }
        
        public static string UserConfig_ReminderShowRecheckAfter {
            get {
                return ResourceManager.GetString("UserConfig_ReminderShowRecheckAfter", resourceCulture);
            }
        }
        
        public static string UserConfig_ReminderShowReCheckReminder {
            get {
                return ResourceManager.GetString("UserConfig_ReminderShowReCheckReminder", resourceCulture);
            }
        }
        
        public static string UserConfig_reminderShowTodaysAppointments {
            get {
                return ResourceManager.GetString("UserConfig_reminderShowTodaysAppointments", resourceCulture);
            }
        }
        
        public static string UserConfig_ReminderShowTodos {
            get {
                return ResourceManager.GetString("UserConfig_ReminderShowTodos", resourceCulture);
            }
        }
        
        public static string UserConfig_ReminderShowWorkoutReminder {
            get {
                return ResourceManager.GetString("UserConfig_ReminderShowWorkoutReminder", resourceCulture);
            }
        }
        
        public static string UserConfig_ReminderSyncIntervall {
            get {
                return ResourceManager.GetString("UserConfig_ReminderSyncIntervall", resourceCulture);
            }
        }
        
        public static string UserConfig_ReminderThisComputerIsMaster {
            get {
                return ResourceManager.GetString("UserConfig_ReminderThisComputerIsMaster", resourceCulture);
            }
        }
        
        public static string UserConfig_ResetGoogleSync {
            get {
                return ResourceManager.GetString("UserConfig_ResetGoogleSync", resourceCulture);
            }
        }
        
        public static string UserConfig_ResetGoogleSyncMessage {
            get {
                return ResourceManager.GetString("UserConfig_ResetGoogleSyncMessage", resourceCulture);
            }
        }
        
        public static string UserConfig_ResourcesDisplayName {
            get {
                return ResourceManager.GetString("UserConfig_ResourcesDisplayName", resourceCulture);
            }
        }
        
        public static string UserConfig_ResourcesNewResource {
            get {
                return ResourceManager.GetString("UserConfig_ResourcesNewResource", resourceCulture);
            }
        }
        
        public static string UserConfig_RfidActivate {
            get {
                return ResourceManager.GetString("UserConfig_RfidActivate", resourceCulture);
            }
        }
        
        public static string UserConfig_RfidBeep {
            get {
                return ResourceManager.GetString("UserConfig_RfidBeep", resourceCulture);
            }
        }
        
        public static string UserConfig_RfidDevice {
            get {
                return ResourceManager.GetString("UserConfig_RfidDevice", resourceCulture);
            }
        }
        
        public static string UserConfig_RFIDNoDevice {
            get {
                return ResourceManager.GetString("UserConfig_RFIDNoDevice", resourceCulture);
            }
        }
        
        public static string UserConfig_ShiftsShowShiftsInOrgaView {
            get {
                return ResourceManager.GetString("UserConfig_ShiftsShowShiftsInOrgaView", resourceCulture);
            }
        }
        
        public static string UserConfig_ShiftsUseWorkShifts {
            get {
                return ResourceManager.GetString("UserConfig_ShiftsUseWorkShifts", resourceCulture);
            }
        }
        
        public static string UserConfig_ShowPatientFile {
            get {
                return ResourceManager.GetString("UserConfig_ShowPatientFile", resourceCulture);
            }
        }
        
        public static string UserConfig_SQLiteInfoDisplayName {
            get {
                return ResourceManager.GetString("UserConfig_SQLiteInfoDisplayName", resourceCulture);
            }
        }
        
        public static string UserConfig_SQLiteReportHeadline {
            get {
                return ResourceManager.GetString("UserConfig_SQLiteReportHeadline", resourceCulture);
            }
        }
        
        public static string UserConfig_SyncCalendar {
            get {
                return ResourceManager.GetString("UserConfig_SyncCalendar", resourceCulture);
            }
        }
        
        public static string UserConfig_TanitaOptionsHeadline {
            get {
                return ResourceManager.GetString("UserConfig_TanitaOptionsHeadline", resourceCulture);
            }
        }
        
        public static string UserConfig_ThedexAllowLocalEditing {
            get {
                return ResourceManager.GetString("UserConfig_ThedexAllowLocalEditing", resourceCulture);
            }
        }
        
        public static string UserConfig_ThedexBasePath {
            get {
                return ResourceManager.GetString("UserConfig_ThedexBasePath", resourceCulture);
            }
        }
        
        public static string UserConfig_ThedexFailedToCreateIniMessage {
            get {
                return ResourceManager.GetString("UserConfig_ThedexFailedToCreateIniMessage", resourceCulture);
            }
        }
        
        public static string UserConfig_ThedexIni {
            get {
                return ResourceManager.GetString("UserConfig_ThedexIni", resourceCulture);
            }
        }
        
        public static string UserConfig_ThedexIsActive {
            get {
                return ResourceManager.GetString("UserConfig_ThedexIsActive", resourceCulture);
            }
        }
        
        public static string UserConfig_ThedexMessageProcessing {
            get {
                return ResourceManager.GetString("UserConfig_ThedexMessageProcessing", resourceCulture);
            }
        }
        
        public static string UserConfig_ThedexOptionsButton {
            get {
                return ResourceManager.GetString("UserConfig_ThedexOptionsButton", resourceCulture);
            }
        }
        
        public static string UserConfig_ThedexProvider {
            get {
                return ResourceManager.GetString("UserConfig_ThedexProvider", resourceCulture);
            }
        }
        
        public static string UserConfig_ThedexRecipientList {
            get {
                return ResourceManager.GetString("UserConfig_ThedexRecipientList", resourceCulture);
            }
        }
        
        public static string UserConfig_ThedexCreateQuestionPart1 {
            get {
                return ResourceManager.GetString("UserConfig_ThedexCreateQuestionPart1", resourceCulture);
            }
        }
        
        public static string UserConfig_ThedexCreateQuestionPart2 {
            get {
                return ResourceManager.GetString("UserConfig_ThedexCreateQuestionPart2", resourceCulture);
            }
        }
    }
}
