namespace EvmeVio.Localization {
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    public partial class Application {
        
        public static string SyncService_Unauthorized {
            get {
                return ResourceManager.GetString("SyncService_Unauthorized", resourceCulture);
            }
        }
        
        public static string SyncService_UnknownId {
            get {
                return ResourceManager.GetString("SyncService_UnknownId", resourceCulture);
            }
        }
        
        public static string SyncServiceConfigurationControl_ActivateKioskButton {
            get {
                return ResourceManager.GetString("SyncServiceConfigurationControl_ActivateKioskButton", resourceCulture);
            }
        }
        
        public static string SyncServiceConfigurationControl_ButtonKioskMouseover {
            get {
                return ResourceManager.GetString("SyncServiceConfigurationControl_ButtonKioskMouseover", resourceCulture);
            }
        }
        
        public static string SyncServiceConfigurationControl_ErrorFetchingKioskModeURL {
            get {
                return ResourceManager.GetString("SyncServiceConfigurationControl_ErrorFetchingKioskModeURL", resourceCulture);
            }
        }
        
        public static string SyncServiceConfigurationControl_FailedToSetSyncMachine {
            get {
                return ResourceManager.GetString("SyncServiceConfigurationControl_FailedToSetSyncMachine", resourceCulture);
            }
        }
        
        public static string SyncServiceConfigurationControl_KioskHeadline {
            get {
                return ResourceManager.GetString("SyncServiceConfigurationControl_KioskHeadline", resourceCulture);
            }
        }
        
        public static string SyncServiceConfigurationControl_LabelKioskExplain {
            get {
                return ResourceManager.GetString("SyncServiceConfigurationControl_LabelKioskExplain", resourceCulture);
            }
        }
        
        public static string SyncServiceConfigurationControl_SendLicenseRequestButton {
            get {
                return ResourceManager.GetString("SyncServiceConfigurationControl_SendLicenseRequestButton", resourceCulture);
            }
        }
        
        public static string SyncServiceConfigurationControl_SendLicenseRequestInfo {
            get {
                return ResourceManager.GetString("SyncServiceConfigurationControl_SendLicenseRequestInfo", resourceCulture);
            }
        }
        
        public static string SyncServiceConfigurationControl_SyncWithThisMachineButtonText {
            get {
                return ResourceManager.GetString("SyncServiceConfigurationControl_SyncWithThisMachineButtonText", resourceCulture);
            }
        }
        
        public static string SyncServiceLog_Eqnqueued {
            get {
                return ResourceManager.GetString("SyncServiceLog_Eqnqueued", resourceCulture);
            }
        }
        
        public static string SyncServiceLog_Id {
            get {
                return ResourceManager.GetString("SyncServiceLog_Id", resourceCulture);
            }
        }
        
        public static string SyncServiceLog_Length {
            get {
                return ResourceManager.GetString("SyncServiceLog_Length", resourceCulture);
            }
        }
        
        public static string SyncServiceLog_Status {
            get {
                return ResourceManager.GetString("SyncServiceLog_Status", resourceCulture);
            }
        }
        
        public static string SyncServiceLog_Synced {
            get {
                return ResourceManager.GetString("SyncServiceLog_Synced", resourceCulture);
            }
        }
        
        public static string SyncServiceLog_Type {
            get {
                return ResourceManager.GetString("SyncServiceLog_Type", resourceCulture);
            }
        }
        
        public static string SyncTools_SyncInitiated {
            get {
                return ResourceManager.GetString("SyncTools_SyncInitiated", resourceCulture);
            }
        }
        
        public static string SyncTools_SyncInitiatedDescription {
            get {
                return ResourceManager.GetString("SyncTools_SyncInitiatedDescription", resourceCulture);
            }
        }
        
        public static string SyncTools_TeamMemberForFullSyncMustNotBeEmpty {
            get {
                return ResourceManager.GetString("SyncTools_TeamMemberForFullSyncMustNotBeEmpty", resourceCulture);
            }
        }
        
        public static string SyncTools_TeamMemberForFullSyncMustNotBeEmptyDescription {
            get {
                return ResourceManager.GetString("SyncTools_TeamMemberForFullSyncMustNotBeEmptyDescription", resourceCulture);
            }
        }
        
        public static string System_CheckPermissionsfile {
            get {
                return ResourceManager.GetString("System_CheckPermissionsfile", resourceCulture);
            }
        }
        
        public static string TeamMember_CalendarColor {
            get {
                return ResourceManager.GetString("TeamMember_CalendarColor", resourceCulture);
            }
        }
        
        public static string TeamMember_CalendarOff {
            get {
                return ResourceManager.GetString("TeamMember_CalendarOff", resourceCulture);
            }
        }
        
        public static string TeamMember_CanAutoUpdate {
            get {
                return ResourceManager.GetString("TeamMember_CanAutoUpdate", resourceCulture);
            }
        }
        
        public static string TeamMember_CanCreateCustomers {
            get {
                return ResourceManager.GetString("TeamMember_CanCreateCustomers", resourceCulture);
            }
        }
        
        public static string TeamMember_CanDeleteCustomers {
            get {
                return ResourceManager.GetString("TeamMember_CanDeleteCustomers", resourceCulture);
            }
        }
        
        public static string TeamMember_CanEditCheckups {
            get {
                return ResourceManager.GetString("TeamMember_CanEditCheckups", resourceCulture);
            }
        }
        
        public static string TeamMember_CanEditCustomerCategories {
            get {
                return ResourceManager.GetString("TeamMember_CanEditCustomerCategories", resourceCulture);
            }
        }
        
        public static string TeamMember_CanEditCustomers {
            get {
                return ResourceManager.GetString("TeamMember_CanEditCustomers", resourceCulture);
            }
        }
        
        public static string TeamMember_CanEditLocations {
            get {
                return ResourceManager.GetString("TeamMember_CanEditLocations", resourceCulture);
            }
        }
        
        public static string TeamMember_CanEditProperties {
            get {
                return ResourceManager.GetString("TeamMember_CanEditProperties", resourceCulture);
            }
        }
        
        public static string TeamMember_CanEditTeam {
            get {
                return ResourceManager.GetString("TeamMember_CanEditTeam", resourceCulture);
            }
        }
        
        public static string TeamMember_CanEditWorkouts {
            get {
                return ResourceManager.GetString("TeamMember_CanEditWorkouts", resourceCulture);
            }
        }
        
        public static string TeamMember_CanOrganizeTeam {
            get {
                return ResourceManager.GetString("TeamMember_CanOrganizeTeam", resourceCulture);
            }
        }
        
        public static string TeamMember_CanSeeCustomerDocuments {
            get {
                return ResourceManager.GetString("TeamMember_CanSeeCustomerDocuments", resourceCulture);
            }
        }
        
        public static string TeamMember_CanSwitchLocation {
            get {
                return ResourceManager.GetString("TeamMember_CanSwitchLocation", resourceCulture);
            }
        }
        
        public static string TeamMember_City {
            get {
                return ResourceManager.GetString("TeamMember_City", resourceCulture);
            }
        }
        
        public static string TeamMember_Contract {
            get {
                return ResourceManager.GetString("TeamMember_Contract", resourceCulture);
            }
        }
        
        public static string TeamMember_GoogleCalendarID {
            get {
                return ResourceManager.GetString("TeamMember_GoogleCalendarID", resourceCulture);
            }
        }
        
        public static string TeamMember_GoogleSync {
            get {
                return ResourceManager.GetString("TeamMember_GoogleSync", resourceCulture);
            }
        }
        
        public static string TeamMember_HeadlineCheckWorkout {
            get {
                return ResourceManager.GetString("TeamMember_HeadlineCheckWorkout", resourceCulture);
            }
        }
        
        public static string TeamMember_HeadlineCustomers {
            get {
                return ResourceManager.GetString("TeamMember_HeadlineCustomers", resourceCulture);
            }
        }
        
        public static string TeamMember_HeadlineLocations {
            get {
                return ResourceManager.GetString("TeamMember_HeadlineLocations", resourceCulture);
            }
        }
        
        public static string TeamMember_HeadlineSettings {
            get {
                return ResourceManager.GetString("TeamMember_HeadlineSettings", resourceCulture);
            }
        }
        
        public static string TeamMember_HeadlineTeam {
            get {
                return ResourceManager.GetString("TeamMember_HeadlineTeam", resourceCulture);
            }
        }
        
        public static string TeamMember_IsActive {
            get {
                return ResourceManager.GetString("TeamMember_IsActive", resourceCulture);
            }
        }
        
        public static string TeamMember_LabelICalApiAccount {
            get {
                return ResourceManager.GetString("TeamMember_LabelICalApiAccount", resourceCulture);
            }
        }
        
        public static string TeamMember_LabelICSOnlineBookingLink {
            get {
                return ResourceManager.GetString("TeamMember_LabelICSOnlineBookingLink", resourceCulture);
            }
        }
        
        public static string TeamMember_LabelLocationFilter {
            get {
                return ResourceManager.GetString("TeamMember_LabelLocationFilter", resourceCulture);
            }
        }
        
        public static string TeamMember_LabelOther {
            get {
                return ResourceManager.GetString("TeamMember_LabelOther", resourceCulture);
            }
        }
        
        public static string TeamMember_LabelPayment {
            get {
                return ResourceManager.GetString("TeamMember_LabelPayment", resourceCulture);
            }
        }
        
        public static string TeamMember_Location {
            get {
                return ResourceManager.GetString("TeamMember_Location", resourceCulture);
            }
        }
        
        public static string TeamMember_LocationId {
            get {
                return ResourceManager.GetString("TeamMember_LocationId", resourceCulture);
            }
        }
        
        public static string TeamMember_MayDoCheckups {
            get {
                return ResourceManager.GetString("TeamMember_MayDoCheckups", resourceCulture);
            }
        }
        
        public static string TeamMember_NoneSelected {
            get {
                return ResourceManager.GetString("TeamMember_NoneSelected", resourceCulture);
            }
        }
        
        public static string TeamMember_OnlineServiceName {
            get {
                return ResourceManager.GetString("TeamMember_OnlineServiceName", resourceCulture);
            }
        }
        
        public static string TeamMember_PrivacyHeadline {
            get {
                return ResourceManager.GetString("TeamMember_PrivacyHeadline", resourceCulture);
            }
        }
        
        public static string TeamMember_PrivacyMessage {
            get {
                return ResourceManager.GetString("TeamMember_PrivacyMessage", resourceCulture);
            }
        }
        
        public static string TeamMember_PrivateCalendar {
            get {
                return ResourceManager.GetString("TeamMember_PrivateCalendar", resourceCulture);
            }
        }
        
        public static string TeamMember_ShowInCalendar {
            get {
                return ResourceManager.GetString("TeamMember_ShowInCalendar", resourceCulture);
            }
        }
        
        public static string TeamMember_SortIndex {
            get {
                return ResourceManager.GetString("TeamMember_SortIndex", resourceCulture);
            }
        }
        
        public static string TeamMember_SyncDirection {
            get {
                return ResourceManager.GetString("TeamMember_SyncDirection", resourceCulture);
            }
        }
        
        public static string TeamMember_TabRights {
            get {
                return ResourceManager.GetString("TeamMember_TabRights", resourceCulture);
            }
        }
        
        public static string TeamMember_Team {
            get {
                return ResourceManager.GetString("TeamMember_Team", resourceCulture);
            }
        }
        
        public static string TeamMember_TeamCalendar {
            get {
                return ResourceManager.GetString("TeamMember_TeamCalendar", resourceCulture);
            }
        }
        
        public static string TeamMember_TeamDescription {
            get {
                return ResourceManager.GetString("TeamMember_TeamDescription", resourceCulture);
            }
        }
        
        public static string TeamMember_UserRights {
            get {
                return ResourceManager.GetString("TeamMember_UserRights", resourceCulture);
            }
        }
        
        public static string TeamMember_UserState {
            get {
                return ResourceManager.GetString("TeamMember_UserState", resourceCulture);
            }
        }
        
        public static string TeamMember_VacationDays {
            get {
                return ResourceManager.GetString("TeamMember_VacationDays", resourceCulture);
            }
        }
        
        public static string TeamMember_ValidFrom {
            get {
                return ResourceManager.GetString("TeamMember_ValidFrom", resourceCulture);
            }
        }
        
        public static string TeamMember_ValidTo {
            get {
                return ResourceManager.GetString("TeamMember_ValidTo", resourceCulture);
            }
        }
        
        public static string TeamMember_WeeklyWorkhours {
            get {
                return ResourceManager.GetString("TeamMember_WeeklyWorkhours", resourceCulture);
            }
        }
        
        public static string TeamMember_ZIP {
            get {
                return ResourceManager.GetString("TeamMember_ZIP", resourceCulture);
            }
        }
        
        public static string TeamMemberContract_Assistance {
            get {
                return ResourceManager.GetString("TeamMemberContract_Assistance", resourceCulture);
            }
        }
        
        public static string TeamMemberContract_CalendarSortIndex {
            get {
                return ResourceManager.GetString("TeamMemberContract_CalendarSortIndex", resourceCulture);
            }
        }
        
        public static string TeamMemberContract_Freelancer {
            get {
                return ResourceManager.GetString("TeamMemberContract_Freelancer", resourceCulture);
            }
        }
        
        public static string TeamMemberContract_FullTimeEmployee {
            get {
                return ResourceManager.GetString("TeamMemberContract_FullTimeEmployee", resourceCulture);
            }
        }
        
        public static string TeamMemberContract_Minijob {
            get {
                return ResourceManager.GetString("TeamMemberContract_Minijob", resourceCulture);
            }
        }
        
        public static string TeamMemberContract_PartTimeEmployee {
            get {
                return ResourceManager.GetString("TeamMemberContract_PartTimeEmployee", resourceCulture);
            }
        }
        
        public static string TeamMemberContract_StudentAssistent {
            get {
                return ResourceManager.GetString("TeamMemberContract_StudentAssistent", resourceCulture);
            }
        }
        
        public static string TeamMemberContract_Undefined {
            get {
                return ResourceManager.GetString("TeamMemberContract_Undefined", resourceCulture);
            }
        }
        
        public static string TeamMemberRights_CanUpdate {
            get {
                return ResourceManager.GetString("TeamMemberRights_CanUpdate", resourceCulture);
            }
        }
        
        public static string TeamMemberRights_ChangeCustomerProfile {
            get {
                return ResourceManager.GetString("TeamMemberRights_ChangeCustomerProfile", resourceCulture);
            }
        }
        
        public static string TeamMemberRights_CheckCustomer {
            get {
                return ResourceManager.GetString("TeamMemberRights_CheckCustomer", resourceCulture);
            }
        }
        
        public static string TeamMemberRights_CreateCustomer {
            get {
                return ResourceManager.GetString("TeamMemberRights_CreateCustomer", resourceCulture);
            }
        }
        
        public static string TeamMemberRights_CreateLocations {
            get {
                return ResourceManager.GetString("TeamMemberRights_CreateLocations", resourceCulture);
            }
        }
        
        public static string TeamMemberRights_CreateTrainingplan {
            get {
                return ResourceManager.GetString("TeamMemberRights_CreateTrainingplan", resourceCulture);
            }
        }
        
        public static string TeamMemberRights_DeleteCustomer {
            get {
                return ResourceManager.GetString("TeamMemberRights_DeleteCustomer", resourceCulture);
            }
        }
        
        public static string TeamMemberRights_EditCustomer {
            get {
                return ResourceManager.GetString("TeamMemberRights_EditCustomer", resourceCulture);
            }
        }
        
        public static string TeamMemberRights_EditInvoices {
            get {
                return ResourceManager.GetString("TeamMemberRights_EditInvoices", resourceCulture);
            }
        }
        
        public static string TeamMemberRights_EditMCOptions {
            get {
                return ResourceManager.GetString("TeamMemberRights_EditMCOptions", resourceCulture);
            }
        }
        
        public static string TeamMemberRights_EditTeam {
            get {
                return ResourceManager.GetString("TeamMemberRights_EditTeam", resourceCulture);
            }
        }
        
        public static string TeamMemberRights_Granted {
            get {
                return ResourceManager.GetString("TeamMemberRights_Granted", resourceCulture);
            }
        }
        
        public static string TeamMemberRights_RuleName {
            get {
                return ResourceManager.GetString("TeamMemberRights_RuleName", resourceCulture);
            }
        }
        
        public static string TeamMemberRights_ScheduleTeam {
            get {
                return ResourceManager.GetString("TeamMemberRights_ScheduleTeam", resourceCulture);
            }
        }
        
        public static string TeamMemberRights_SwitchLocation {
            get {
                return ResourceManager.GetString("TeamMemberRights_SwitchLocation", resourceCulture);
            }
        }
        
        public static string TeamMemberRights_ViewDocuments {
            get {
                return ResourceManager.GetString("TeamMemberRights_ViewDocuments", resourceCulture);
            }
        }
        
        public static string TeamMemberView_ScheduledShifts {
            get {
                return ResourceManager.GetString("TeamMemberView_ScheduledShifts", resourceCulture);
            }
        }
        
        public static string TeamMemberWorkshiftData_CheckinsByDOW {
            get {
                return ResourceManager.GetString("TeamMemberWorkshiftData_CheckinsByDOW", resourceCulture);
            }
        }
        
        public static string TeamMemberWorkshiftData_CheckinsPerMonth {
            get {
                return ResourceManager.GetString("TeamMemberWorkshiftData_CheckinsPerMonth", resourceCulture);
            }
        }
        
        public static string TeamMemberWorkshiftData_CheckinsTotal {
            get {
                return ResourceManager.GetString("TeamMemberWorkshiftData_CheckinsTotal", resourceCulture);
            }
        }
        
        public static string TeamMemberWorkshiftData_CheckOutTime {
            get {
                return ResourceManager.GetString("TeamMemberWorkshiftData_CheckOutTime", resourceCulture);
            }
        }
        
        public static string TeamMemberWorkshiftData_Date {
            get {
                return ResourceManager.GetString("TeamMemberWorkshiftData_Date", resourceCulture);
            }
        }
        
        public static string TeamMemberWorkshiftData_Day {
            get {
                return ResourceManager.GetString("TeamMemberWorkshiftData_Day", resourceCulture);
            }
        }
        
        public static string TeamMemberWorkshiftData_Duration {
            get {
                return ResourceManager.GetString("TeamMemberWorkshiftData_Duration", resourceCulture);
            }
        }
        
        public static string TeamMemberWorkshiftData_From {
            get {
                return ResourceManager.GetString("TeamMemberWorkshiftData_From", resourceCulture);
            }
        }
        
        public static string TeamMemberWorkshiftData_Hours {
            get {
                return ResourceManager.GetString("TeamMemberWorkshiftData_Hours", resourceCulture);
            }
        }
        
        public static string TeamMemberWorkshiftData_MonthView {
            get {
                return ResourceManager.GetString("TeamMemberWorkshiftData_MonthView", resourceCulture);
            }
        }
        
        public static string TeamMemberWorkshiftData_OClock {
            get {
                return ResourceManager.GetString("TeamMemberWorkshiftData_OClock", resourceCulture);
            }
        }
        
        public static string TeamMemberWorkshiftData_Overallview {
            get {
                return ResourceManager.GetString("TeamMemberWorkshiftData_Overallview", resourceCulture);
            }
        }
        
        public static string TeamMemberWorkshiftData_Shifttype {
            get {
                return ResourceManager.GetString("TeamMemberWorkshiftData_Shifttype", resourceCulture);
            }
        }
        
        public static string TeamMemberWorkshiftData_Time {
            get {
                return ResourceManager.GetString("TeamMemberWorkshiftData_Time", resourceCulture);
            }
        }
        
        public static string TeamMemberWorkshiftData_To {
            get {
                return ResourceManager.GetString("TeamMemberWorkshiftData_To", resourceCulture);
            }
        }
        
        public static string TextBoxRow_RepetitionInfo {
            get {
                return ResourceManager.GetString("TextBoxRow_RepetitionInfo", resourceCulture);
            }
        }
        
        public static string ThedexOberserver_MessagesWithEmptyCustomerNameDiscarded {
            get {
                return ResourceManager.GetString("ThedexOberserver_MessagesWithEmptyCustomerNameDiscarded", resourceCulture);
            }
        }
        
        public static string ThedexOberserver_TDIDeprecatedHeadline {
            get {
                return ResourceManager.GetString("ThedexOberserver_TDIDeprecatedHeadline", resourceCulture);
            }
        }
        
        public static string ThedexOberserver_TDIDeprecatedMessage {
            get {
                return ResourceManager.GetString("ThedexOberserver_TDIDeprecatedMessage", resourceCulture);
            }
        }
        
        public static string TrainingElementSelection_TrainingplanFrom {
            get {
                return ResourceManager.GetString("TrainingElementSelection_TrainingplanFrom", resourceCulture);
            }
        }
        
        public static string TrainingGoalCharts_DialogHeadline {
            get {
                return ResourceManager.GetString("TrainingGoalCharts_DialogHeadline", resourceCulture);
            }
        }
        
        public static string Trainingsziele_HintText {
            get {
                return ResourceManager.GetString("Trainingsziele_HintText", resourceCulture);
            }
        }
        
        public static string TrainingTimeManagement_Headline {
            get {
                return ResourceManager.GetString("TrainingTimeManagement_Headline", resourceCulture);
            }
        }
        
        public static string TrainingTimeManagement_Settings {
            get {
                return ResourceManager.GetString("TrainingTimeManagement_Settings", resourceCulture);
            }
        }
        
        public static string TrainLevels_Advanced {
            get {
                return ResourceManager.GetString("TrainLevels_Advanced", resourceCulture);
            }
        }
        
        public static string TrainLevels_AdvancedBeginner {
            get {
                return ResourceManager.GetString("TrainLevels_AdvancedBeginner", resourceCulture);
            }
        }
        
        public static string TrainLevels_Beginner {
            get {
                return ResourceManager.GetString("TrainLevels_Beginner", resourceCulture);
            }
        }
        
        public static string TrainLevels_Headline {
            get {
                return ResourceManager.GetString("TrainLevels_Headline", resourceCulture);
            }
        }
        
        public static string TrainLevels_Professional {
            get {
                return ResourceManager.GetString("TrainLevels_Professional", resourceCulture);
            }
        }
        
        public static string UpdateAfterErrorQuestion {
            get {
                return ResourceManager.GetString("UpdateAfterErrorQuestion", resourceCulture);
            }
        }
        
        public static string Updater_Antispy {
            get {
                return ResourceManager.GetString("Updater_Antispy", resourceCulture);
            }
        }
        
        public static string Updater_Antivirus {
            get {
                return ResourceManager.GetString("Updater_Antivirus", resourceCulture);
            }
        }
        
        public static string Updater_Firewall {
            get {
                return ResourceManager.GetString("Updater_Firewall", resourceCulture);
            }
        }
        
        public static string Updater_ScanMessage1 {
            get {
                return ResourceManager.GetString("Updater_ScanMessage1", resourceCulture);
            }
        }
        
        public static string Updater_ScanMessage2 {
            get {
                return ResourceManager.GetString("Updater_ScanMessage2", resourceCulture);
            }
        }
        
        public static string Updater_ScanMessage3 {
            get {
                return ResourceManager.GetString("Updater_ScanMessage3", resourceCulture);
            }
        }
        
        public static string UpgradeFailMessage_CommonError {
            get {
                return ResourceManager.GetString("UpgradeFailMessage_CommonError", resourceCulture);
            }
        }
        
        public static string UpgradeFailMessage_Offline {
            get {
                return ResourceManager.GetString("UpgradeFailMessage_Offline", resourceCulture);
            }
        }
        
        public static string UploadExercises_CounterText {
            get {
                return ResourceManager.GetString("UploadExercises_CounterText", resourceCulture);
            }
        }
        
        public static string UploadExercises_CounterText_LabelTimeout {
            get {
                return ResourceManager.GetString("UploadExercises_CounterText_LabelTimeout", resourceCulture);
            }
        }
        
        public static string UploadExercises_DBError {
            get {
                return ResourceManager.GetString("UploadExercises_DBError", resourceCulture);
            }
        }
        
        public static string UploadExercises_DBInfo {
            get {
                return ResourceManager.GetString("UploadExercises_DBInfo", resourceCulture);
            }
        }
        
        public static string UploadExercises_Error {
            get {
                return ResourceManager.GetString("UploadExercises_Error", resourceCulture);
            }
        }
        
        public static string UploadExercises_ErrorInfo {
            get {
                return ResourceManager.GetString("UploadExercises_ErrorInfo", resourceCulture);
            }
        }
        
        public static string UploadExercises_ErrorInfoOffline {
            get {
                return ResourceManager.GetString("UploadExercises_ErrorInfoOffline", resourceCulture);
            }
        }
        
        public static string UploadExercises_ErrorInfoUnauthorized {
            get {
                return ResourceManager.GetString("UploadExercises_ErrorInfoUnauthorized", resourceCulture);
            }
        }
        
        public static string UploadExercises_Headline {
            get {
                return ResourceManager.GetString("UploadExercises_Headline", resourceCulture);
            }
        }
        
        public static string UploadExercises_InfoText {
            get {
                return ResourceManager.GetString("UploadExercises_InfoText", resourceCulture);
            }
        }
        
        public static string UploadExercises_TimeoutElapsed {
            get {
                return ResourceManager.GetString("UploadExercises_TimeoutElapsed", resourceCulture);
            }
        }
        
        public static string UploadExercises_TimeoutElapsedInfo {
            get {
                return ResourceManager.GetString("UploadExercises_TimeoutElapsedInfo", resourceCulture);
            }
        }
        
        public static string UploadExercises_Unauthorized {
            get {
                return ResourceManager.GetString("UploadExercises_Unauthorized", resourceCulture);
            }
        }
        
        public static string UploadUserExercises_VideoNotAvailable {
            get {
                return ResourceManager.GetString("UploadUserExercises_VideoNotAvailable", resourceCulture);
            }
        }
        
        public static string UploadUserExercises_VimeoUrlInfo {
            get {
                return ResourceManager.GetString("UploadUserExercises_VimeoUrlInfo", resourceCulture);
            }
        }
        
        public static string UploadUserExercises_WrongVideoUrl {
            get {
                return ResourceManager.GetString("UploadUserExercises_WrongVideoUrl", resourceCulture);
            }
        }
        
        public static string UploadUserExercises_WrongVideoUrlInfo {
            get {
                return ResourceManager.GetString("UploadUserExercises_WrongVideoUrlInfo", resourceCulture);
            }
        }
        
        public static string UserConfig_ActivateCheckinFunction {
            get {
                return ResourceManager.GetString("UserConfig_ActivateCheckinFunction", resourceCulture);
            }
        }
        
        public static string UserConfig_AerolutionAttachPDF {
            get {
                return ResourceManager.GetString("UserConfig_AerolutionAttachPDF", resourceCulture);
            }
        }
        
        public static string UserConfig_AerolutionEXENotFound {
            get {
                return ResourceManager.GetString("UserConfig_AerolutionEXENotFound", resourceCulture);
            }
        }
        
        public static string UserConfig_AerolutionGroupSignature {
            get {
                return ResourceManager.GetString("UserConfig_AerolutionGroupSignature", resourceCulture);
            }
        }
        
        public static string UserConfig_AerolutionPath {
            get {
                return ResourceManager.GetString("UserConfig_AerolutionPath", resourceCulture);
            }
        }
        
        public static string UserConfig_AerolutionProMode {
            get {
                return ResourceManager.GetString("UserConfig_AerolutionProMode", resourceCulture);
            }
        }
        
        public static string UserConfig_AerolutionRBActive {
            get {
                return ResourceManager.GetString("UserConfig_AerolutionRBActive", resourceCulture);
            }
        }
        
        public static string UserConfig_AerolutionUseBMR {
            get {
                return ResourceManager.GetString("UserConfig_AerolutionUseBMR", resourceCulture);
            }
        }
        
        public static string UserConfig_AerolutionUseHeartRate {
            get {
                return ResourceManager.GetString("UserConfig_AerolutionUseHeartRate", resourceCulture);
            }
        }
        
        public static string UserConfig_AllowShortHistoryEntries {
            get {
                return ResourceManager.GetString("UserConfig_AllowShortHistoryEntries", resourceCulture);
            }
        }
        
        public static string UserConfig_TordaTraActivate {
            get {
                return ResourceManager.GetString("UserConfig_TordaTraActivate", resourceCulture);
            }
        }
        
        public static string UserConfig_BackcheckIsActive {
            get {
                return ResourceManager.GetString("UserConfig_BackcheckIsActive", resourceCulture);
            }
        }
        
        public static string UserConfig_BackScanIsActive {
            get {
                return ResourceManager.GetString("UserConfig_BackScanIsActive", resourceCulture);
            }
        }
        
        public static string UserConfig_TallanexRestartToChangeMessage {
            get {
                return ResourceManager.GetString("UserConfig_TallanexRestartToChangeMessage", resourceCulture);
            }
        }
        
        public static string UserConfig_TallanexStressActive {
            get {
                return ResourceManager.GetString("UserConfig_TallanexStressActive", resourceCulture);
            }
        }
        
        public static string UserConfig_CalendarAppointments {
            get {
                return ResourceManager.GetString("UserConfig_CalendarAppointments", resourceCulture);
            }
        }
        
        public static string UserConfig_CalendarLocationFilter {
            get {
                return ResourceManager.GetString("UserConfig_CalendarLocationFilter", resourceCulture);
            }
        }
        
        public static string UserConfig_CalendarResources {
            get {
                return ResourceManager.GetString("UserConfig_CalendarResources", resourceCulture);
            }
        }
        
        public static string UserConfig_CategoryConfigDeleteQuestion {
            get {
                return ResourceManager.GetString("UserConfig_CategoryConfigDeleteQuestion", resourceCulture);
            }
        }
        
        public static string UserConfig_CheckInActivateCheckout {
            get {
                return ResourceManager.GetString("UserConfig_CheckInActivateCheckout", resourceCulture);
            }
        }
        
        public static string UserConfig_CheckinCheckInKeepActiveMinutes {
            get {
                return ResourceManager.GetString("UserConfig_CheckinCheckInKeepActiveMinutes", resourceCulture);
            }
        }
        
        public static string UserConfig_CheckInCockpitHeadline {
            get {
                return ResourceManager.GetString("UserConfig_CheckInCockpitHeadline", resourceCulture);
            }
        }
        
        public static string UserConfig_CheckInDisplayName {
            get {
                return ResourceManager.GetString("UserConfig_CheckInDisplayName", resourceCulture);
            }
        }
        
        public static string UserConfig_CheckInNoBonjourHeadline {
            get {
                return ResourceManager.GetString("UserConfig_CheckInNoBonjourHeadline", resourceCulture);
            }
        }
        
        public static string UserConfig_CheckInNoBonjourMessage {
            get {
                return ResourceManager.GetString("UserConfig_CheckInNoBonjourMessage", resourceCulture);
            }
        }
        
        public static string UserConfig_CheckInNoServiceHost {
            get {
                return ResourceManager.GetString("UserConfig_CheckInNoServiceHost", resourceCulture);
            }
        }
        
        public static string UserConfig_CheckInNoServiceHostFoundHeadline {
            get {
                return ResourceManager.GetString("UserConfig_CheckInNoServiceHostFoundHeadline", resourceCulture);
            }
        }
        
        public static string UserConfig_CheckInNoServiceHostFoundMessage {
            get {
                return ResourceManager.GetString("UserConfig_CheckInNoServiceHostFoundMessage", resourceCulture);
            }
        }
        
        public static string UserConfig_CheckinNumberOfCheckInCustomers {
            get {
                return ResourceManager.GetString("UserConfig_CheckinNumberOfCheckInCustomers", resourceCulture);
            }
        }
        
        public static string UserConfig_CheckInSearchingHost {
            get {
                return ResourceManager.GetString("UserConfig_CheckInSearchingHost", resourceCulture);
            }
        }
        
        public static string UserConfig_CheckInShowInCockpit {
            get {
                return ResourceManager.GetString("UserConfig_CheckInShowInCockpit", resourceCulture);
            }
        }
        
        public static string UserConfig_CheckInTasksHeadline {
            get {
                return ResourceManager.GetString("UserConfig_CheckInTasksHeadline", resourceCulture);
            }
        }
        
        public static string UserConfig_CheckTemplateHeadline {
            get {
                return ResourceManager.GetString("UserConfig_CheckTemplateHeadline", resourceCulture);
            }
        }
        
        public static string UserConfig_ClueMedicalSignatureFileLabel {
            get {
                return ResourceManager.GetString("UserConfig_ClueMedicalSignatureFileLabel", resourceCulture);
            }
        }
        
        public static string UserConfig_ColorSchemeWarning {
            get {
                return ResourceManager.GetString("UserConfig_ColorSchemeWarning", resourceCulture);
            }
        }
        
        public static string UserConfig_ContractReminder {
            get {
                return ResourceManager.GetString("UserConfig_ContractReminder", resourceCulture);
            }
        }
    }
}
