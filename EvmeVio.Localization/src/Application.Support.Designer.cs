namespace EvmeVio.Localization {
    public partial class Application {
        
        public static string PeriodDataControl_EditPeriod {
            get {
                return ResourceManager.GetString("PeriodDataControl_EditPeriod", resourceCulture);
            }
        }
        
        public static string PeriodDataControl_End {
            get {
                return ResourceManager.GetString("PeriodDataControl_End", resourceCulture);
            }
        }
        
        public static string PeriodDataControl_GroupTitle {
            get {
                return ResourceManager.GetString("PeriodDataControl_GroupTitle", resourceCulture);
            }
        }
        
        public static string PeriodDataControl_Intensiy {
            get {
                return ResourceManager.GetString("PeriodDataControl_Intensiy", resourceCulture);
            }
        }
        
        public static string PeriodDataControl_Method {
            get {
                return ResourceManager.GetString("PeriodDataControl_Method", resourceCulture);
            }
        }
        
        public static string PeriodDataControl_Misc {
            get {
                return ResourceManager.GetString("PeriodDataControl_Misc", resourceCulture);
            }
        }
        
        public static string PeriodDataControl_NewCRMPeriod {
            get {
                return ResourceManager.GetString("PeriodDataControl_NewCRMPeriod", resourceCulture);
            }
        }
        
        public static string PeriodDataControl_NewCRMPlan {
            get {
                return ResourceManager.GetString("PeriodDataControl_NewCRMPlan", resourceCulture);
            }
        }
        
        public static string PeriodDataControl_NewPeriod {
            get {
                return ResourceManager.GetString("PeriodDataControl_NewPeriod", resourceCulture);
            }
        }
        
        public static string PeriodDataControl_Period {
            get {
                return ResourceManager.GetString("PeriodDataControl_Period", resourceCulture);
            }
        }
        
        public static string PeriodDataControl_PeriodFromTemplate {
            get {
                return ResourceManager.GetString("PeriodDataControl_PeriodFromTemplate", resourceCulture);
            }
        }
        
        public static string PeriodDataControl_Scope {
            get {
                return ResourceManager.GetString("PeriodDataControl_Scope", resourceCulture);
            }
        }
        
        public static string PeriodDataControl_Start {
            get {
                return ResourceManager.GetString("PeriodDataControl_Start", resourceCulture);
            }
        }
        
        public static string PeriodDataControl_Statistics {
            get {
                return ResourceManager.GetString("PeriodDataControl_Statistics", resourceCulture);
            }
        }
        
        public static string PeriodDataControl_StatisticsButtonQuestion {
            get {
                return ResourceManager.GetString("PeriodDataControl_StatisticsButtonQuestion", resourceCulture);
            }
        }
        
        public static string PeriodDataControl_System {
            get {
                return ResourceManager.GetString("PeriodDataControl_System", resourceCulture);
            }
        }
        
        public static string PeriodDataControl_Target {
            get {
                return ResourceManager.GetString("PeriodDataControl_Target", resourceCulture);
            }
        }
        
        public static string PeriodDataControl_Title {
            get {
                return ResourceManager.GetString("PeriodDataControl_Title", resourceCulture);
            }
        }
        
        public static string PeriodDataControl_Valid {
            get {
                return ResourceManager.GetString("PeriodDataControl_Valid", resourceCulture);
            }
        }
        
        public static string PosteroLateral {
            get {
                return ResourceManager.GetString("PosteroLateral", resourceCulture);
            }
        }
        
        public static string PosteroMedial {
            get {
                return ResourceManager.GetString("PosteroMedial", resourceCulture);
            }
        }
        
        public static string PrepareUpdate_Headline {
            get {
                return ResourceManager.GetString("PrepareUpdate_Headline", resourceCulture);
            }
        }
        
        public static string PrepareUpdate_PrepareMessage {
            get {
                return ResourceManager.GetString("PrepareUpdate_PrepareMessage", resourceCulture);
            }
        }
        
        public static string PrimaryIndication {
            get {
                return ResourceManager.GetString("PrimaryIndication", resourceCulture);
            }
        }
        
        public static string PrintController_UnspecError {
            get {
                return ResourceManager.GetString("PrintController_UnspecError", resourceCulture);
            }
        }
        
        public static string PrintEngine_VJRedistFixFail {
            get {
                return ResourceManager.GetString("PrintEngine_VJRedistFixFail", resourceCulture);
            }
        }
        
        public static string PrintEngine_VJRedistFixNeeded {
            get {
                return ResourceManager.GetString("PrintEngine_VJRedistFixNeeded", resourceCulture);
            }
        }
        
        public static string PrintEngine_VJRedistFixOK {
            get {
                return ResourceManager.GetString("PrintEngine_VJRedistFixOK", resourceCulture);
            }
        }
        
        public static string PrintManager_EditPossibleInfo {
            get {
                return ResourceManager.GetString("PrintManager_EditPossibleInfo", resourceCulture);
            }
        }
        
        public static string PrintManager_Title {
            get {
                return ResourceManager.GetString("PrintManager_Title", resourceCulture);
            }
        }
        
        public static string PrintManager_UnauthorizedAccess {
            get {
                return ResourceManager.GetString("PrintManager_UnauthorizedAccess", resourceCulture);
            }
        }
        
        public static string ProcessCheck_McAfeeHeadline {
            get {
                return ResourceManager.GetString("ProcessCheck_McAfeeHeadline", resourceCulture);
            }
        }
        
        public static string ProcessCheck_McAfeeWarning {
            get {
                return ResourceManager.GetString("ProcessCheck_McAfeeWarning", resourceCulture);
            }
        }
        
        public static string Program_Error {
            get {
                return ResourceManager.GetString("Program_Error", resourceCulture);
            }
        }
        
        public static string Program_EvmeVioError {
            get {
                return ResourceManager.GetString("Program_EvmeVioError", resourceCulture);
            }
        }
        
        public static string Program_EvmeVioError2 {
            get {
                return ResourceManager.GetString("Program_EvmeVioError2", resourceCulture);
            }
        }
        
        public static string Program_EvmeVioError3 {
            get {
                return ResourceManager.GetString("Program_EvmeVioError3", resourceCulture);
            }
        }
        
        public static string Program_UnknownError {
            get {
                return ResourceManager.GetString("Program_UnknownError", resourceCulture);
            }
        }
        
        public static string Program_UnknownError1 {
            get {
                return ResourceManager.GetString("Program_UnknownError1", resourceCulture);
            }
        }
        
        public static string ReminderConfiguration_DisplayName {
            get {
                return ResourceManager.GetString("ReminderConfiguration_DisplayName", resourceCulture);
            }
        }
        
        public static string ReminderControl_PrintTasks {
            get {
                return ResourceManager.GetString("ReminderControl_PrintTasks", resourceCulture);
            }
        }
        
        public static string ReminderItem_CRMUserEventTitle {
            get {
                return ResourceManager.GetString("ReminderItem_CRMUserEventTitle", resourceCulture);
            }
        }
        
        public static string ReminderItem_DBAccessFailed {
            get {
                return ResourceManager.GetString("ReminderItem_DBAccessFailed", resourceCulture);
            }
        }
        
        public static string ReminderItem_EditTaskPart1 {
            get {
                return ResourceManager.GetString("ReminderItem_EditTaskPart1", resourceCulture);
            }
        }
        
        public static string ReminderItem_EditTaskPart2 {
            get {
                return ResourceManager.GetString("ReminderItem_EditTaskPart2", resourceCulture);
            }
        }
        
        public static string ReminderItem_MoreTasks {
            get {
                return ResourceManager.GetString("ReminderItem_MoreTasks", resourceCulture);
            }
        }
        
        public static string ReminderItem_NoMoreTasks {
            get {
                return ResourceManager.GetString("ReminderItem_NoMoreTasks", resourceCulture);
            }
        }
        
        public static string ReminderItem_SelectTask {
            get {
                return ResourceManager.GetString("ReminderItem_SelectTask", resourceCulture);
            }
        }
        
        public static string ReminderItem_TaskCompleted {
            get {
                return ResourceManager.GetString("ReminderItem_TaskCompleted", resourceCulture);
            }
        }
        
        public static string ReminderJournalData_AppointmentArranged {
            get {
                return ResourceManager.GetString("ReminderJournalData_AppointmentArranged", resourceCulture);
            }
        }
        
        public static string ReminderJournalData_At {
            get {
                return ResourceManager.GetString("ReminderJournalData_At", resourceCulture);
            }
        }
        
        public static string ReminderJournalData_Clock {
            get {
                return ResourceManager.GetString("ReminderJournalData_Clock", resourceCulture);
            }
        }
        
        public static string ReminderJournalData_DoCheckUp {
            get {
                return ResourceManager.GetString("ReminderJournalData_DoCheckUp", resourceCulture);
            }
        }
        
        public static string ReminderJournalData_Documentation {
            get {
                return ResourceManager.GetString("ReminderJournalData_Documentation", resourceCulture);
            }
        }
        
        public static string ReminderJournalData_Done {
            get {
                return ResourceManager.GetString("ReminderJournalData_Done", resourceCulture);
            }
        }
        
        public static string ReminderJournalData_DoWorkout {
            get {
                return ResourceManager.GetString("ReminderJournalData_DoWorkout", resourceCulture);
            }
        }
        
        public static string ReminderJournalData_EmailProgress {
            get {
                return ResourceManager.GetString("ReminderJournalData_EmailProgress", resourceCulture);
            }
        }
        
        public static string ReminderJournalData_Finished {
            get {
                return ResourceManager.GetString("ReminderJournalData_Finished", resourceCulture);
            }
        }
        
        public static string ReminderJournalData_Headline {
            get {
                return ResourceManager.GetString("ReminderJournalData_Headline", resourceCulture);
            }
        }
        
        public static string ReminderJournalData_Journal {
            get {
                return ResourceManager.GetString("ReminderJournalData_Journal", resourceCulture);
            }
        }
        
        public static string ReminderJournalData_NoInterest {
            get {
                return ResourceManager.GetString("ReminderJournalData_NoInterest", resourceCulture);
            }
        }
        
        public static string ReminderJournalData_On {
            get {
                return ResourceManager.GetString("ReminderJournalData_On", resourceCulture);
            }
        }
        
        public static string ReminderJournalData_Personal {
            get {
                return ResourceManager.GetString("ReminderJournalData_Personal", resourceCulture);
            }
        }
        
        public static string ReminderJournalData_Print {
            get {
                return ResourceManager.GetString("ReminderJournalData_Print", resourceCulture);
            }
        }
        
        public static string ReminderJournalData_Resubmission {
            get {
                return ResourceManager.GetString("ReminderJournalData_Resubmission", resourceCulture);
            }
        }
        
        public static string ReminderJournalData_Save {
            get {
                return ResourceManager.GetString("ReminderJournalData_Save", resourceCulture);
            }
        }
        
        public static string ReminderList_ButtonCalendarText {
            get {
                return ResourceManager.GetString("ReminderList_ButtonCalendarText", resourceCulture);
            }
        }
        
        public static string ReminderList_ButtonPrintTooltip {
            get {
                return ResourceManager.GetString("ReminderList_ButtonPrintTooltip", resourceCulture);
            }
        }
        
        public static string ReminderList_HeaderText {
            get {
                return ResourceManager.GetString("ReminderList_HeaderText", resourceCulture);
            }
        }
        
        public static string ReminderList_LabelAufgaben {
            get {
                return ResourceManager.GetString("ReminderList_LabelAufgaben", resourceCulture);
            }
        }
        
        public static string ReminderList_LabelSync {
            get {
                return ResourceManager.GetString("ReminderList_LabelSync", resourceCulture);
            }
        }
        
        public static string ReminderList_RefreshButtonTooltip {
            get {
                return ResourceManager.GetString("ReminderList_RefreshButtonTooltip", resourceCulture);
            }
        }
        
        public static string RequestEmailPopup_GroupHeadline {
            get {
                return ResourceManager.GetString("RequestEmailPopup_GroupHeadline", resourceCulture);
            }
        }
        
        public static string RequestEmailPopup_LabelHint {
            get {
                return ResourceManager.GetString("RequestEmailPopup_LabelHint", resourceCulture);
            }
        }
        
        public static string ResourceConfigControl_ExternalCalendarLabel {
            get {
                return ResourceManager.GetString("ResourceConfigControl_ExternalCalendarLabel", resourceCulture);
            }
        }
        
        public static string ResourceConfigControl_NoExternalCalendar {
            get {
                return ResourceManager.GetString("ResourceConfigControl_NoExternalCalendar", resourceCulture);
            }
        }
        
        public static string ResourceConfigControl_NonblockingResource {
            get {
                return ResourceManager.GetString("ResourceConfigControl_NonblockingResource", resourceCulture);
            }
        }
        
        public static string ResourceConfigControl_OnlineServiceButton {
            get {
                return ResourceManager.GetString("ResourceConfigControl_OnlineServiceButton", resourceCulture);
            }
        }
        
        public static string ResourceConfigControl_ShowInCompactView {
            get {
                return ResourceManager.GetString("ResourceConfigControl_ShowInCompactView", resourceCulture);
            }
        }
        
        public static string RestoreOrImportExercisePoolDialog_ButtonImport {
            get {
                return ResourceManager.GetString("RestoreOrImportExercisePoolDialog_ButtonImport", resourceCulture);
            }
        }
        
        public static string RestoreOrImportExercisePoolDialog_ButtonRestore {
            get {
                return ResourceManager.GetString("RestoreOrImportExercisePoolDialog_ButtonRestore", resourceCulture);
            }
        }
        
        public static string RestoreOrImportExercisePoolDialog_DialogHeadline {
            get {
                return ResourceManager.GetString("RestoreOrImportExercisePoolDialog_DialogHeadline", resourceCulture);
            }
        }
        
        public static string RestoreOrImportExercisePoolDialog_GroupHeader {
            get {
                return ResourceManager.GetString("RestoreOrImportExercisePoolDialog_GroupHeader", resourceCulture);
            }
        }
        
        public static string RestoreOrImportExercisePoolDialog_LabelDescription {
            get {
                return ResourceManager.GetString("RestoreOrImportExercisePoolDialog_LabelDescription", resourceCulture);
            }
        }
        
        public static string RiscModulesNoEvaluationLabel {
            get {
                return ResourceManager.GetString("RiscModulesNoEvaluationLabel", resourceCulture);
            }
        }
        
        public static string SearchList_EntriesFound {
            get {
                return ResourceManager.GetString("SearchList_EntriesFound", resourceCulture);
            }
        }
        
        public static string SearchList_EntriesLimited {
            get {
                return ResourceManager.GetString("SearchList_EntriesLimited", resourceCulture);
            }
        }
        
        public static string SecondaryIndication {
            get {
                return ResourceManager.GetString("SecondaryIndication", resourceCulture);
            }
        }
        
        public static string SelectPasswordDialog_ContactInfo {
            get {
                return ResourceManager.GetString("SelectPasswordDialog_ContactInfo", resourceCulture);
            }
        }
        
        public static string SelectPasswordDialog_Hint {
            get {
                return ResourceManager.GetString("SelectPasswordDialog_Hint", resourceCulture);
            }
        }
        
        public static string SelectPasswordDialog_Password {
            get {
                return ResourceManager.GetString("SelectPasswordDialog_Password", resourceCulture);
            }
        }
        
        public static string SelectPasswordDialog_PasswordCompare {
            get {
                return ResourceManager.GetString("SelectPasswordDialog_PasswordCompare", resourceCulture);
            }
        }
        
        public static string SelectPasswordDialog_PasswordSecurity {
            get {
                return ResourceManager.GetString("SelectPasswordDialog_PasswordSecurity", resourceCulture);
            }
        }
        
        public static string SelectPasswordDialog_SelectPassword {
            get {
                return ResourceManager.GetString("SelectPasswordDialog_SelectPassword", resourceCulture);
            }
        }
        
        public static string SelectPasswordDialog_SupportEmailSubject {
            get {
                return ResourceManager.GetString("SelectPasswordDialog_SupportEmailSubject", resourceCulture);
            }
        }
        
        public static string SelectPasswordDialog_Warning {
            get {
                return ResourceManager.GetString("SelectPasswordDialog_Warning", resourceCulture);
            }
        }
        
        public static string SendError_AnonymizeData {
            get {
                return ResourceManager.GetString("SendError_AnonymizeData", resourceCulture);
            }
        }
        
        public static string SendError_ContactDataAdvise {
            get {
                return ResourceManager.GetString("SendError_ContactDataAdvise", resourceCulture);
            }
        }
        
        public static string SendError_ContentToReport {
            get {
                return ResourceManager.GetString("SendError_ContentToReport", resourceCulture);
            }
        }
        
        public static string SendError_ErrorDescription {
            get {
                return ResourceManager.GetString("SendError_ErrorDescription", resourceCulture);
            }
        }
        
        public static string SendError_Report {
            get {
                return ResourceManager.GetString("SendError_Report", resourceCulture);
            }
        }
        
        public static string SendError_SendErrorButton {
            get {
                return ResourceManager.GetString("SendError_SendErrorButton", resourceCulture);
            }
        }
        
        public static string SendError_SendErrorReport {
            get {
                return ResourceManager.GetString("SendError_SendErrorReport", resourceCulture);
            }
        }
        
        public static string SendError_SuccessHeadline {
            get {
                return ResourceManager.GetString("SendError_SuccessHeadline", resourceCulture);
            }
        }
        
        public static string SendError_SuccessMessage {
            get {
                return ResourceManager.GetString("SendError_SuccessMessage", resourceCulture);
            }
        }
        
        public static string SendError_UnkownMailingErrorMessage {
            get {
                return ResourceManager.GetString("SendError_UnkownMailingErrorMessage", resourceCulture);
            }
        }
        
        public static string SendErrorReportDialog_EnterContactInformationMessage {
            get {
                return ResourceManager.GetString("SendErrorReportDialog_EnterContactInformationMessage", resourceCulture);
            }
        }
        
        public static string SignalR_ConnectedMessage {
            get {
                return ResourceManager.GetString("SignalR_ConnectedMessage", resourceCulture);
            }
        }
        
        public static string SignalR_ConnectingMessage {
            get {
                return ResourceManager.GetString("SignalR_ConnectingMessage", resourceCulture);
            }
        }
        
        public static string SignalR_ConnectionImpossibleMessage {
            get {
                return ResourceManager.GetString("SignalR_ConnectionImpossibleMessage", resourceCulture);
            }
        }
        
        public static string SignalR_InvalidAuthenticationMessage {
            get {
                return ResourceManager.GetString("SignalR_InvalidAuthenticationMessage", resourceCulture);
            }
        }
        
        public static string SignalR_NoAuthMessage {
            get {
                return ResourceManager.GetString("SignalR_NoAuthMessage", resourceCulture);
            }
        }
        
        public static string SignalR_NoConnectionMessage {
            get {
                return ResourceManager.GetString("SignalR_NoConnectionMessage", resourceCulture);
            }
        }
        
        public static string SignalR_ReconnectionMessage {
            get {
                return ResourceManager.GetString("SignalR_ReconnectionMessage", resourceCulture);
            }
        }
        
        public static string SplashScreen_CopyrightMessage {
            get {
                return ResourceManager.GetString("SplashScreen_CopyrightMessage", resourceCulture);
            }
        }
        
        public static string SplashScreen_RegisteredToMessage {
            get {
                return ResourceManager.GetString("SplashScreen_RegisteredToMessage", resourceCulture);
            }
        }
        
        public static string SplashScreen_WindowTitle {
            get {
                return ResourceManager.GetString("SplashScreen_WindowTitle", resourceCulture);
            }
        }
        
        public static string SQLite_OverwriteDumpTargetFail {
            get {
                return ResourceManager.GetString("SQLite_OverwriteDumpTargetFail", resourceCulture);
            }
        }
        
        public static string Startup_MaintenanceProgressForm_Text {
            get {
                return ResourceManager.GetString("Startup_MaintenanceProgressForm_Text", resourceCulture);
            }
        }
        
        public static string StartUp_NoServiceError {
            get {
                return ResourceManager.GetString("StartUp_NoServiceError", resourceCulture);
            }
        }
        
        public static string StartUp_NoServiceErrorDescription {
            get {
                return ResourceManager.GetString("StartUp_NoServiceErrorDescription", resourceCulture);
            }
        }
        
        public static string Statistics_AverageLoad {
            get {
                return ResourceManager.GetString("Statistics_AverageLoad", resourceCulture);
            }
        }
        
        public static string Statistics_ComputingResultsForGroup {
            get {
                return ResourceManager.GetString("Statistics_ComputingResultsForGroup", resourceCulture);
            }
        }
        
        public static string Statistics_ComputingResultsForLocation {
            get {
                return ResourceManager.GetString("Statistics_ComputingResultsForLocation", resourceCulture);
            }
        }
        
        public static string Statistics_ProcessingMessage {
            get {
                return ResourceManager.GetString("Statistics_ProcessingMessage", resourceCulture);
            }
        }
        
        public static string StatisticsBuilder_ComputingData {
            get {
                return ResourceManager.GetString("StatisticsBuilder_ComputingData", resourceCulture);
            }
        }
        
        public static string StatisticsBuilder_LoadingCheckup {
            get {
                return ResourceManager.GetString("StatisticsBuilder_LoadingCheckup", resourceCulture);
            }
        }
        
        public static string StatisticsBuilder_LoadingGroupData {
            get {
                return ResourceManager.GetString("StatisticsBuilder_LoadingGroupData", resourceCulture);
            }
        }
        
        public static string StatisticsBuilder_LoadingLocationData {
            get {
                return ResourceManager.GetString("StatisticsBuilder_LoadingLocationData", resourceCulture);
            }
        }
        
        public static string StatisticsManager_CreatePDF {
            get {
                return ResourceManager.GetString("StatisticsManager_CreatePDF", resourceCulture);
            }
        }
        
        public static string StatisticsManager_SavePDFMessage {
            get {
                return ResourceManager.GetString("StatisticsManager_SavePDFMessage", resourceCulture);
            }
        }
        
        public static string StatistiscsBuilder_ComputingDataFor {
            get {
                return ResourceManager.GetString("StatistiscsBuilder_ComputingDataFor", resourceCulture);
            }
        }
        
        public static string StatusBar_CalculateAppointmentRecurrences {
            get {
                return ResourceManager.GetString("StatusBar_CalculateAppointmentRecurrences", resourceCulture);
            }
        }
        
        public static string StatusBar_CalculateAppointmentRecurrencesDone {
            get {
                return ResourceManager.GetString("StatusBar_CalculateAppointmentRecurrencesDone", resourceCulture);
            }
        }
        
        public static string StatusBar_DayCacheLoaded {
            get {
                return ResourceManager.GetString("StatusBar_DayCacheLoaded", resourceCulture);
            }
        }
        
        public static string StatusBar_LoadAppointmentsForDate {
            get {
                return ResourceManager.GetString("StatusBar_LoadAppointmentsForDate", resourceCulture);
            }
        }
        
        public static string StatusBar_LoadAppointmentsForDateDone {
            get {
                return ResourceManager.GetString("StatusBar_LoadAppointmentsForDateDone", resourceCulture);
            }
        }
        
        public static string StatusBar_LoadAppointmentsForDateSpan {
            get {
                return ResourceManager.GetString("StatusBar_LoadAppointmentsForDateSpan", resourceCulture);
            }
        }
        
        public static string StatusBar_LoadDateSpanDone {
            get {
                return ResourceManager.GetString("StatusBar_LoadDateSpanDone", resourceCulture);
            }
        }
        
        public static string StatusBar_LoadIterationTemplates {
            get {
                return ResourceManager.GetString("StatusBar_LoadIterationTemplates", resourceCulture);
            }
        }
        
        public static string StatusBar_LoadParticipants {
            get {
                return ResourceManager.GetString("StatusBar_LoadParticipants", resourceCulture);
            }
        }
        
        public static string StatusBar_LoadParticipantsByDate {
            get {
                return ResourceManager.GetString("StatusBar_LoadParticipantsByDate", resourceCulture);
            }
        }
        
        public static string StatusBar_LoadParticipantsDone {
            get {
                return ResourceManager.GetString("StatusBar_LoadParticipantsDone", resourceCulture);
            }
        }
        
        public static string StatusBar_LoadWorkshiftsForDateSpan {
            get {
                return ResourceManager.GetString("StatusBar_LoadWorkshiftsForDateSpan", resourceCulture);
            }
        }
        
        public static string StatusBar_Workshifts {
            get {
                return ResourceManager.GetString("StatusBar_Workshifts", resourceCulture);
            }
        }
        
        public static string StrukturListe_EntryAlreadyExists {
            get {
                return ResourceManager.GetString("StrukturListe_EntryAlreadyExists", resourceCulture);
            }
        }
        
        public static string SubStudioConfig_Location {
            get {
                return ResourceManager.GetString("SubStudioConfig_Location", resourceCulture);
            }
        }
        
        public static string SubStudioConfig_Profile {
            get {
                return ResourceManager.GetString("SubStudioConfig_Profile", resourceCulture);
            }
        }
        
        public static string SuperiorLateral {
            get {
                return ResourceManager.GetString("SuperiorLateral", resourceCulture);
            }
        }
        
        public static string Support_AbsoluteCustomerLimitInfo {
            get {
                return ResourceManager.GetString("Support_AbsoluteCustomerLimitInfo", resourceCulture);
            }
        }
        
        public static string Support_ActivationFail {
            get {
                return ResourceManager.GetString("Support_ActivationFail", resourceCulture);
            }
        }
        
        public static string Support_ActivationInfo {
            get {
                return ResourceManager.GetString("Support_ActivationInfo", resourceCulture);
            }
        }
        
        public static string Support_APIAccountHeader {
            get {
                return ResourceManager.GetString("Support_APIAccountHeader", resourceCulture);
            }
        }
        
        public static string Support_APIConnectionText {
            get {
                return ResourceManager.GetString("Support_APIConnectionText", resourceCulture);
            }
        }
        
        public static string Support_APIEmail {
            get {
                return ResourceManager.GetString("Support_APIEmail", resourceCulture);
            }
        }
        
        public static string Support_APIID {
            get {
                return ResourceManager.GetString("Support_APIID", resourceCulture);
            }
        }
        
        public static string Support_APINotConnectedInfo {
            get {
                return ResourceManager.GetString("Support_APINotConnectedInfo", resourceCulture);
            }
        }
        
        public static string Support_APINotConnectedMessage {
            get {
                return ResourceManager.GetString("Support_APINotConnectedMessage", resourceCulture);
            }
        }
        
        public static string Support_Contact {
            get {
                return ResourceManager.GetString("Support_Contact", resourceCulture);
            }
        }
        
        public static string Support_ContactMailAnnouncer {
            get {
                return ResourceManager.GetString("Support_ContactMailAnnouncer", resourceCulture);
            }
        }
        
        public static string Support_ContactPhoneAnnouncer {
            get {
                return ResourceManager.GetString("Support_ContactPhoneAnnouncer", resourceCulture);
            }
        }
        
        public static string Support_CustomerLimit {
            get {
                return ResourceManager.GetString("Support_CustomerLimit", resourceCulture);
            }
        }
        
        public static string Support_Headline {
            get {
                return ResourceManager.GetString("Support_Headline", resourceCulture);
            }
        }
        
        public static string Support_LicenseCellular {
            get {
                return ResourceManager.GetString("Support_LicenseCellular", resourceCulture);
            }
        }
        
        public static string Support_LicenseContactSupportMessage {
            get {
                return ResourceManager.GetString("Support_LicenseContactSupportMessage", resourceCulture);
            }
        }
        
        public static string Support_LicensedFor {
            get {
                return ResourceManager.GetString("Support_LicensedFor", resourceCulture);
            }
        }
        
        public static string Support_LicenseEmail {
            get {
                return ResourceManager.GetString("Support_LicenseEmail", resourceCulture);
            }
        }
        
        public static string Support_LicenseFax {
            get {
                return ResourceManager.GetString("Support_LicenseFax", resourceCulture);
            }
        }
        
        public static string Support_LicenseLogo {
            get {
                return ResourceManager.GetString("Support_LicenseLogo", resourceCulture);
            }
        }
        
        public static string Support_LicenseOpen {
            get {
                return ResourceManager.GetString("Support_LicenseOpen", resourceCulture);
            }
        }
        
        public static string Support_LicensePhone {
            get {
                return ResourceManager.GetString("Support_LicensePhone", resourceCulture);
            }
        }
        
        public static string Support_LicenseWWW {
            get {
                return ResourceManager.GetString("Support_LicenseWWW", resourceCulture);
            }
        }
        
        public static string Support_evmevioAdressCountryLine {
            get {
                return ResourceManager.GetString("Support_evmevioAdressCountryLine", resourceCulture);
            }
        }
        
        public static string Support_NoCustomerLimitInfo {
            get {
                return ResourceManager.GetString("Support_NoCustomerLimitInfo", resourceCulture);
            }
        }
        
        public static string Support_RemoteAccess {
            get {
                return ResourceManager.GetString("Support_RemoteAccess", resourceCulture);
            }
        }
        
        public static string Support_TeamviewerCall {
            get {
                return ResourceManager.GetString("Support_TeamviewerCall", resourceCulture);
            }
        }
        
        public static string Support_UpgradePending {
            get {
                return ResourceManager.GetString("Support_UpgradePending", resourceCulture);
            }
        }
        
        public static string Support_ViaTeamviewer {
            get {
                return ResourceManager.GetString("Support_ViaTeamviewer", resourceCulture);
            }
        }
        
        public static string Support_YearlyCustomerLimitInfo {
            get {
                return ResourceManager.GetString("Support_YearlyCustomerLimitInfo", resourceCulture);
            }
        }
        
        public static string SyncService_AccountNotFound {
            get {
                return ResourceManager.GetString("SyncService_AccountNotFound", resourceCulture);
            }
        }
        
        public static string SyncService_AttendeeNotice {
            get {
                return ResourceManager.GetString("SyncService_AttendeeNotice", resourceCulture);
            }
        }
        
        public static string SyncService_Authorized {
            get {
                return ResourceManager.GetString("SyncService_Authorized", resourceCulture);
            }
        }
        
        public static string SyncService_ButtonAuthorize {
            get {
                return ResourceManager.GetString("SyncService_ButtonAuthorize", resourceCulture);
            }
        }
        
        public static string SyncService_CheckURL {
            get {
                return ResourceManager.GetString("SyncService_CheckURL", resourceCulture);
            }
        }
        
        public static string SyncService_ConnectionSettings {
            get {
                return ResourceManager.GetString("SyncService_ConnectionSettings", resourceCulture);
            }
        }
        
        public static string SyncService_CredentialsLabel {
            get {
                return ResourceManager.GetString("SyncService_CredentialsLabel", resourceCulture);
            }
        }
        
        public static string SyncService_EndpointURL {
            get {
                return ResourceManager.GetString("SyncService_EndpointURL", resourceCulture);
            }
        }
        
        public static string SyncService_FailedToEnqueue {
            get {
                return ResourceManager.GetString("SyncService_FailedToEnqueue", resourceCulture);
            }
        }
        
        public static string SyncService_LabelActivate {
            get {
                return ResourceManager.GetString("SyncService_LabelActivate", resourceCulture);
            }
        }
        
        public static string SyncService_LabelApplicationId {
            get {
                return ResourceManager.GetString("SyncService_LabelApplicationId", resourceCulture);
            }
        }
        
        public static string SyncService_LabelToken {
            get {
                return ResourceManager.GetString("SyncService_LabelToken", resourceCulture);
            }
        }
        
        public static string SyncService_ReadOnlyCalendar {
            get {
                return ResourceManager.GetString("SyncService_ReadOnlyCalendar", resourceCulture);
            }
        }
        
        public static string SyncService_ReadOnlyCalendarHeadline {
            get {
                return ResourceManager.GetString("SyncService_ReadOnlyCalendarHeadline", resourceCulture);
            }
        }
        
        public static string SyncService_StatusActiveRunning {
            get {
                return ResourceManager.GetString("SyncService_StatusActiveRunning", resourceCulture);
            }
        }
        
        public static string SyncService_StatusError {
            get {
                return ResourceManager.GetString("SyncService_StatusError", resourceCulture);
            }
        }
        
        public static string SyncService_StatusInactive {
            get {
                return ResourceManager.GetString("SyncService_StatusInactive", resourceCulture);
            }
        }
        
        public static string SyncService_StatusNotificationReceived {
            get {
                return ResourceManager.GetString("SyncService_StatusNotificationReceived", resourceCulture);
            }
        }
        
        public static string SyncService_StatusOK {
            get {
                return ResourceManager.GetString("SyncService_StatusOK", resourceCulture);
            }
        }
        
        public static string SyncService_StatusStopPending {
            get {
                return ResourceManager.GetString("SyncService_StatusStopPending", resourceCulture);
            }
        }
        
        public static string SyncService_TimeOut {
            get {
                return ResourceManager.GetString("SyncService_TimeOut", resourceCulture);
            }
        }
    }
}
