namespace EvmeVio.Localization {
    public partial class Application {
        
        public static string CustomerListView_ResultTextNoSearch {
            get {
                return ResourceManager.GetString("CustomerListView_ResultTextNoSearch", resourceCulture);
            }
        }
        
        public static string CustomerListView_SortByName {
            get {
                return ResourceManager.GetString("CustomerListView_SortByName", resourceCulture);
            }
        }
        
        public static string CustomerListView_SortByProfile {
            get {
                return ResourceManager.GetString("CustomerListView_SortByProfile", resourceCulture);
            }
        }
        
        public static string CustomerPicker_EmptySearchText {
            get {
                return ResourceManager.GetString("CustomerPicker_EmptySearchText", resourceCulture);
            }
        }
        
        public static string CustomerPicker_NoCustomersFound {
            get {
                return ResourceManager.GetString("CustomerPicker_NoCustomersFound", resourceCulture);
            }
        }
        
        public static string CustomerProfile {
            get {
                return ResourceManager.GetString("CustomerProfile", resourceCulture);
            }
        }
        
        public static string CustomerProfileData_CreateFollowupWorkoutTask {
            get {
                return ResourceManager.GetString("CustomerProfileData_CreateFollowupWorkoutTask", resourceCulture);
            }
        }
        
        public static string CustomerProfileData_CreateInitCheckTask {
            get {
                return ResourceManager.GetString("CustomerProfileData_CreateInitCheckTask", resourceCulture);
            }
        }
        
        public static string CustomerProfileData_CreateInitWorkoutTask {
            get {
                return ResourceManager.GetString("CustomerProfileData_CreateInitWorkoutTask", resourceCulture);
            }
        }
        
        public static string CustomerProfileData_CreateReCheckTask {
            get {
                return ResourceManager.GetString("CustomerProfileData_CreateReCheckTask", resourceCulture);
            }
        }
        
        public static string CustomerProfileData_Headline {
            get {
                return ResourceManager.GetString("CustomerProfileData_Headline", resourceCulture);
            }
        }
        
        public static string CustomerProfileData_HeadlineDescription {
            get {
                return ResourceManager.GetString("CustomerProfileData_HeadlineDescription", resourceCulture);
            }
        }
        
        public static string CustomerProfileData_NoProfileSelected {
            get {
                return ResourceManager.GetString("CustomerProfileData_NoProfileSelected", resourceCulture);
            }
        }
        
        public static string CustomerProfileData_ReCheckTimespan {
            get {
                return ResourceManager.GetString("CustomerProfileData_ReCheckTimespan", resourceCulture);
            }
        }
        
        public static string CustomerProfileData_RefreshWorkoutTimespan {
            get {
                return ResourceManager.GetString("CustomerProfileData_RefreshWorkoutTimespan", resourceCulture);
            }
        }
        
        public static string CustomerProfileData_SelectedStandardCheck {
            get {
                return ResourceManager.GetString("CustomerProfileData_SelectedStandardCheck", resourceCulture);
            }
        }
        
        public static string CustomerProfileData_ShowTrainingFeedbackExercises {
            get {
                return ResourceManager.GetString("CustomerProfileData_ShowTrainingFeedbackExercises", resourceCulture);
            }
        }
        
        public static string CustomerProfileData_StrictProfile {
            get {
                return ResourceManager.GetString("CustomerProfileData_StrictProfile", resourceCulture);
            }
        }
        
        public static string CustomerProfileEditor_EmptyProgram {
            get {
                return ResourceManager.GetString("CustomerProfileEditor_EmptyProgram", resourceCulture);
            }
        }
        
        public static string CustomerProfileEditor_LabelStandardProfile {
            get {
                return ResourceManager.GetString("CustomerProfileEditor_LabelStandardProfile", resourceCulture);
            }
        }
        
        public static string CustomerProfileEditor_SelectCRMProgram {
            get {
                return ResourceManager.GetString("CustomerProfileEditor_SelectCRMProgram", resourceCulture);
            }
        }
        
        public static string CustomerProfileEditor_ShowBirthdays {
            get {
                return ResourceManager.GetString("CustomerProfileEditor_ShowBirthdays", resourceCulture);
            }
        }
        
        public static string CustomerProfileEditor_ShowTrainingFeedbackReminder {
            get {
                return ResourceManager.GetString("CustomerProfileEditor_ShowTrainingFeedbackReminder", resourceCulture);
            }
        }
        
        public static string CustomerSearchListDataItem_Born {
            get {
                return ResourceManager.GetString("CustomerSearchListDataItem_Born", resourceCulture);
            }
        }
        
        public static string CustomerSearchListDataItem_CustomerAbbrev {
            get {
                return ResourceManager.GetString("CustomerSearchListDataItem_CustomerAbbrev", resourceCulture);
            }
        }
        
        public static string CustomerView_AddNewCustomerButton {
            get {
                return ResourceManager.GetString("CustomerView_AddNewCustomerButton", resourceCulture);
            }
        }
        
        public static string CustomerView_AdressHeader {
            get {
                return ResourceManager.GetString("CustomerView_AdressHeader", resourceCulture);
            }
        }
        
        public static string CustomerView_ApiPopupButton {
            get {
                return ResourceManager.GetString("CustomerView_ApiPopupButton", resourceCulture);
            }
        }
        
        public static string CustomerView_BindToIDMedium {
            get {
                return ResourceManager.GetString("CustomerView_BindToIDMedium", resourceCulture);
            }
        }
        
        public static string CustomerView_BusinessPhoneHeader {
            get {
                return ResourceManager.GetString("CustomerView_BusinessPhoneHeader", resourceCulture);
            }
        }
        
        public static string CustomerView_ButtonDeleteCustomer {
            get {
                return ResourceManager.GetString("CustomerView_ButtonDeleteCustomer", resourceCulture);
            }
        }
        
        public static string CustomerView_ButtonEditCustomer {
            get {
                return ResourceManager.GetString("CustomerView_ButtonEditCustomer", resourceCulture);
            }
        }
        
        public static string CustomerView_CellularBusinessHeader {
            get {
                return ResourceManager.GetString("CustomerView_CellularBusinessHeader", resourceCulture);
            }
        }
        
        public static string CustomerView_CellularHeader {
            get {
                return ResourceManager.GetString("CustomerView_CellularHeader", resourceCulture);
            }
        }
        
        public static string CustomerView_CheckInDenied {
            get {
                return ResourceManager.GetString("CustomerView_CheckInDenied", resourceCulture);
            }
        }
        
        public static string CustomerView_CheckInTab {
            get {
                return ResourceManager.GetString("CustomerView_CheckInTab", resourceCulture);
            }
        }
        
        public static string CustomerView_CheckUpButton {
            get {
                return ResourceManager.GetString("CustomerView_CheckUpButton", resourceCulture);
            }
        }
        
        public static string CustomerView_CheckUpButtonTooltip {
            get {
                return ResourceManager.GetString("CustomerView_CheckUpButtonTooltip", resourceCulture);
            }
        }
        
        public static string CustomerView_ConnectToApi {
            get {
                return ResourceManager.GetString("CustomerView_ConnectToApi", resourceCulture);
            }
        }
        
        public static string CustomerView_ContractExpires {
            get {
                return ResourceManager.GetString("CustomerView_ContractExpires", resourceCulture);
            }
        }
        
        public static string CustomerView_CSVImportMouseOver {
            get {
                return ResourceManager.GetString("CustomerView_CSVImportMouseOver", resourceCulture);
            }
        }
        
        public static string CustomerView_CSVPopupExport {
            get {
                return ResourceManager.GetString("CustomerView_CSVPopupExport", resourceCulture);
            }
        }
        
        public static string CustomerView_CSVPopupImport {
            get {
                return ResourceManager.GetString("CustomerView_CSVPopupImport", resourceCulture);
            }
        }
        
        public static string CustomerView_CustomerCoreData {
            get {
                return ResourceManager.GetString("CustomerView_CustomerCoreData", resourceCulture);
            }
        }
        
        public static string CustomerView_CustomerHeadline {
            get {
                return ResourceManager.GetString("CustomerView_CustomerHeadline", resourceCulture);
            }
        }
        
        public static string CustomerView_CustomerProfile {
            get {
                return ResourceManager.GetString("CustomerView_CustomerProfile", resourceCulture);
            }
        }
        
        public static string CustomerView_DeletePDF {
            get {
                return ResourceManager.GetString("CustomerView_DeletePDF", resourceCulture);
            }
        }
        
        public static string CustomerView_DirektkaufButton {
            get {
                return ResourceManager.GetString("CustomerView_DirektkaufButton", resourceCulture);
            }
        }
        
        public static string CustomerView_DirektkaufButtonTooltip {
            get {
                return ResourceManager.GetString("CustomerView_DirektkaufButtonTooltip", resourceCulture);
            }
        }
        
        public static string CustomerView_Documents {
            get {
                return ResourceManager.GetString("CustomerView_Documents", resourceCulture);
            }
        }
        
        public static string CustomerView_EditCustomer {
            get {
                return ResourceManager.GetString("CustomerView_EditCustomer", resourceCulture);
            }
        }
        
        public static string CustomerView_EditPDF {
            get {
                return ResourceManager.GetString("CustomerView_EditPDF", resourceCulture);
            }
        }
        
        public static string CustomerView_EmailHeader {
            get {
                return ResourceManager.GetString("CustomerView_EmailHeader", resourceCulture);
            }
        }
        
        public static string CustomerView_FamilyDoctorHeader {
            get {
                return ResourceManager.GetString("CustomerView_FamilyDoctorHeader", resourceCulture);
            }
        }
        
        public static string CustomerView_FaxHeader {
            get {
                return ResourceManager.GetString("CustomerView_FaxHeader", resourceCulture);
            }
        }
        
        public static string CustomerView_FileCategory {
            get {
                return ResourceManager.GetString("CustomerView_FileCategory", resourceCulture);
            }
        }
        
        public static string CustomerView_FileOverviewHeader {
            get {
                return ResourceManager.GetString("CustomerView_FileOverviewHeader", resourceCulture);
            }
        }
        
        public static string CustomerView_FileUploadToMC {
            get {
                return ResourceManager.GetString("CustomerView_FileUploadToMC", resourceCulture);
            }
        }
        
        public static string CustomerView_GrantDenyAccess {
            get {
                return ResourceManager.GetString("CustomerView_GrantDenyAccess", resourceCulture);
            }
        }
        
        public static string CustomerView_History {
            get {
                return ResourceManager.GetString("CustomerView_History", resourceCulture);
            }
        }
        
        public static string CustomerView_ID {
            get {
                return ResourceManager.GetString("CustomerView_ID", resourceCulture);
            }
        }
        
        public static string CustomerView_MiscHeader {
            get {
                return ResourceManager.GetString("CustomerView_MiscHeader", resourceCulture);
            }
        }
        
        public static string CustomerView_New {
            get {
                return ResourceManager.GetString("CustomerView_New", resourceCulture);
            }
        }
        
        public static string CustomerView_NewHistoryEntry {
            get {
                return ResourceManager.GetString("CustomerView_NewHistoryEntry", resourceCulture);
            }
        }
        
        public static string CustomerView_NewHistoryEntryTooltip {
            get {
                return ResourceManager.GetString("CustomerView_NewHistoryEntryTooltip", resourceCulture);
            }
        }
        
        public static string CustomerView_NoCustomerSelected {
            get {
                return ResourceManager.GetString("CustomerView_NoCustomerSelected", resourceCulture);
            }
        }
        
        public static string CustomerView_OnlyGroupFitness {
            get {
                return ResourceManager.GetString("CustomerView_OnlyGroupFitness", resourceCulture);
            }
        }
        
        public static string CustomerView_OptIn {
            get {
                return ResourceManager.GetString("CustomerView_OptIn", resourceCulture);
            }
        }
        
        public static string CustomerView_PhoneHeader {
            get {
                return ResourceManager.GetString("CustomerView_PhoneHeader", resourceCulture);
            }
        }
        
        public static string CustomerView_PNR {
            get {
                return ResourceManager.GetString("CustomerView_PNR", resourceCulture);
            }
        }
        
        public static string CustomerView_PrintCustomerFile {
            get {
                return ResourceManager.GetString("CustomerView_PrintCustomerFile", resourceCulture);
            }
        }
        
        public static string CustomerView_PrintDocument {
            get {
                return ResourceManager.GetString("CustomerView_PrintDocument", resourceCulture);
            }
        }
        
        public static string CustomerView_RefreshApiConnection {
            get {
                return ResourceManager.GetString("CustomerView_RefreshApiConnection", resourceCulture);
            }
        }
        
        public static string CustomerView_SavePDF {
            get {
                return ResourceManager.GetString("CustomerView_SavePDF", resourceCulture);
            }
        }
        
        public static string CustomerView_SearchCustomer {
            get {
                return ResourceManager.GetString("CustomerView_SearchCustomer", resourceCulture);
            }
        }
        
        public static string CustomerView_SendDocumentEmail {
            get {
                return ResourceManager.GetString("CustomerView_SendDocumentEmail", resourceCulture);
            }
        }
        
        public static string CustomerView_SendEmailHistoryBody {
            get {
                return ResourceManager.GetString("CustomerView_SendEmailHistoryBody", resourceCulture);
            }
        }
        
        public static string CustomerView_SendEmailHistoryHeadlineDocument {
            get {
                return ResourceManager.GetString("CustomerView_SendEmailHistoryHeadlineDocument", resourceCulture);
            }
        }
        
        public static string CustomerView_SendEmailHistoryHeadlineWorkout {
            get {
                return ResourceManager.GetString("CustomerView_SendEmailHistoryHeadlineWorkout", resourceCulture);
            }
        }
        
        public static string CustomerView_ShowAllDocuments {
            get {
                return ResourceManager.GetString("CustomerView_ShowAllDocuments", resourceCulture);
            }
        }
        
        public static string CustomerView_ShowWithReader {
            get {
                return ResourceManager.GetString("CustomerView_ShowWithReader", resourceCulture);
            }
        }
        
        public static string CustomerView_SkypeHeader {
            get {
                return ResourceManager.GetString("CustomerView_SkypeHeader", resourceCulture);
            }
        }
        
        public static string CustomerView_WorkoutButton {
            get {
                return ResourceManager.GetString("CustomerView_WorkoutButton", resourceCulture);
            }
        }
        
        public static string CustomerView_WorkoutButtonTooltip {
            get {
                return ResourceManager.GetString("CustomerView_WorkoutButtonTooltip", resourceCulture);
            }
        }
        
        public static string CustomIterationBuilder_Appointments {
            get {
                return ResourceManager.GetString("CustomIterationBuilder_Appointments", resourceCulture);
            }
        }
        
        public static string CustomIterationBuilder_Create {
            get {
                return ResourceManager.GetString("CustomIterationBuilder_Create", resourceCulture);
            }
        }
        
        public static string CustomIterationBuilder_IterationScheme {
            get {
                return ResourceManager.GetString("CustomIterationBuilder_IterationScheme", resourceCulture);
            }
        }
        
        public static string CustomIterationBuilder_NoEndDate {
            get {
                return ResourceManager.GetString("CustomIterationBuilder_NoEndDate", resourceCulture);
            }
        }
        
        public static string CustomIterationBuilder_Range {
            get {
                return ResourceManager.GetString("CustomIterationBuilder_Range", resourceCulture);
            }
        }
        
        public static string CustomIterationBuilder_Repeat {
            get {
                return ResourceManager.GetString("CustomIterationBuilder_Repeat", resourceCulture);
            }
        }
        
        public static string CustomIterationBuilder_RepeatUntil {
            get {
                return ResourceManager.GetString("CustomIterationBuilder_RepeatUntil", resourceCulture);
            }
        }
        
        public static string Datalayer_CriticalError {
            get {
                return ResourceManager.GetString("Datalayer_CriticalError", resourceCulture);
            }
        }
        
        public static string Datalayer_Error {
            get {
                return ResourceManager.GetString("Datalayer_Error", resourceCulture);
            }
        }
        
        public static string DeleteCancelQuestionDialog_Cancel {
            get {
                return ResourceManager.GetString("DeleteCancelQuestionDialog_Cancel", resourceCulture);
            }
        }
        
        public static string DeleteCancelQuestionDialog_Delete {
            get {
                return ResourceManager.GetString("DeleteCancelQuestionDialog_Delete", resourceCulture);
            }
        }
        
        public static string DeleteCancelQuestionDialog_Text {
            get {
                return ResourceManager.GetString("DeleteCancelQuestionDialog_Text", resourceCulture);
            }
        }
        
        public static string DeletedCustomerReplacementString {
            get {
                return ResourceManager.GetString("DeletedCustomerReplacementString", resourceCulture);
            }
        }
        
        public static string DeleteDocumentFailed {
            get {
                return ResourceManager.GetString("DeleteDocumentFailed", resourceCulture);
            }
        }
        
        public static string DeleteDocumentHeadline {
            get {
                return ResourceManager.GetString("DeleteDocumentHeadline", resourceCulture);
            }
        }
        
        public static string DeleteDocumentQuestion {
            get {
                return ResourceManager.GetString("DeleteDocumentQuestion", resourceCulture);
            }
        }
        
        public static string Diabetes_EduAlreadyDiabetes {
            get {
                return ResourceManager.GetString("Diabetes_EduAlreadyDiabetes", resourceCulture);
            }
        }
        
        public static string Diabetes_EduHighRisk {
            get {
                return ResourceManager.GetString("Diabetes_EduHighRisk", resourceCulture);
            }
        }
        
        public static string Diabetes_EduModerateRisk {
            get {
                return ResourceManager.GetString("Diabetes_EduModerateRisk", resourceCulture);
            }
        }
        
        public static string Diabetes_HasDiabetes {
            get {
                return ResourceManager.GetString("Diabetes_HasDiabetes", resourceCulture);
            }
        }
        
        public static string Diabetes_HighRisk {
            get {
                return ResourceManager.GetString("Diabetes_HighRisk", resourceCulture);
            }
        }
        
        public static string Diabetes_HintDiabetes {
            get {
                return ResourceManager.GetString("Diabetes_HintDiabetes", resourceCulture);
            }
        }
        
        public static string Diabetes_HintIndex1 {
            get {
                return ResourceManager.GetString("Diabetes_HintIndex1", resourceCulture);
            }
        }
        
        public static string Diabetes_HintIndex2 {
            get {
                return ResourceManager.GetString("Diabetes_HintIndex2", resourceCulture);
            }
        }
        
        public static string Diabetes_LessThanTwo {
            get {
                return ResourceManager.GetString("Diabetes_LessThanTwo", resourceCulture);
            }
        }
        
        public static string Diabetes_LowRisk {
            get {
                return ResourceManager.GetString("Diabetes_LowRisk", resourceCulture);
            }
        }
        
        public static string Diabetes_ModerateRisk {
            get {
                return ResourceManager.GetString("Diabetes_ModerateRisk", resourceCulture);
            }
        }
        
        public static string Diabetes_MoreThanTen {
            get {
                return ResourceManager.GetString("Diabetes_MoreThanTen", resourceCulture);
            }
        }
        
        public static string Diabetes_RiskClinicalTest {
            get {
                return ResourceManager.GetString("Diabetes_RiskClinicalTest", resourceCulture);
            }
        }
        
        public static string Diabetes_RiskSelftest {
            get {
                return ResourceManager.GetString("Diabetes_RiskSelftest", resourceCulture);
            }
        }
        
        public static string Diabetes_ShortRiskHigh {
            get {
                return ResourceManager.GetString("Diabetes_ShortRiskHigh", resourceCulture);
            }
        }
        
        public static string Diabetes_ShortRiskLow {
            get {
                return ResourceManager.GetString("Diabetes_ShortRiskLow", resourceCulture);
            }
        }
        
        public static string Diabetes_ShortRiskModerate {
            get {
                return ResourceManager.GetString("Diabetes_ShortRiskModerate", resourceCulture);
            }
        }
        
        public static string Diabetes_ShortRiskStillLow {
            get {
                return ResourceManager.GetString("Diabetes_ShortRiskStillLow", resourceCulture);
            }
        }
        
        public static string Diabetes_SixToTen {
            get {
                return ResourceManager.GetString("Diabetes_SixToTen", resourceCulture);
            }
        }
        
        public static string Diabetes_StillLowRisk {
            get {
                return ResourceManager.GetString("Diabetes_StillLowRisk", resourceCulture);
            }
        }
        
        public static string Diabetes_Title {
            get {
                return ResourceManager.GetString("Diabetes_Title", resourceCulture);
            }
        }
        
        public static string Diabetes_TwoToFive {
            get {
                return ResourceManager.GetString("Diabetes_TwoToFive", resourceCulture);
            }
        }
        
        public static string DocumentList_AddFile {
            get {
                return ResourceManager.GetString("DocumentList_AddFile", resourceCulture);
            }
        }
        
        public static string DocumentList_AddImage {
            get {
                return ResourceManager.GetString("DocumentList_AddImage", resourceCulture);
            }
        }
        
        public static string DocumentList_AddPDF {
            get {
                return ResourceManager.GetString("DocumentList_AddPDF", resourceCulture);
            }
        }
        
        public static string DocumentList_AttachmentFailed {
            get {
                return ResourceManager.GetString("DocumentList_AttachmentFailed", resourceCulture);
            }
        }
        
        public static string DocumentList_DeleteAttachment {
            get {
                return ResourceManager.GetString("DocumentList_DeleteAttachment", resourceCulture);
            }
        }
        
        public static string DocumentList_EditAttachment {
            get {
                return ResourceManager.GetString("DocumentList_EditAttachment", resourceCulture);
            }
        }
        
        public static string DocumentList_FileFilter {
            get {
                return ResourceManager.GetString("DocumentList_FileFilter", resourceCulture);
            }
        }
        
        public static string DocumentList_NoDocumentDescription {
            get {
                return ResourceManager.GetString("DocumentList_NoDocumentDescription", resourceCulture);
            }
        }
        
        public static string DocumentLIst_NoDocumentHeadline {
            get {
                return ResourceManager.GetString("DocumentLIst_NoDocumentHeadline", resourceCulture);
            }
        }
        
        public static string DocumentList_NoDocumentNameDescription {
            get {
                return ResourceManager.GetString("DocumentList_NoDocumentNameDescription", resourceCulture);
            }
        }
        
        public static string DocumentList_NoDocumentNameHeadline {
            get {
                return ResourceManager.GetString("DocumentList_NoDocumentNameHeadline", resourceCulture);
            }
        }
        
        public static string DocumentList_ReallyDeleteDocumentQuestion {
            get {
                return ResourceManager.GetString("DocumentList_ReallyDeleteDocumentQuestion", resourceCulture);
            }
        }
        
        public static string DocumentList_ViewAttachment {
            get {
                return ResourceManager.GetString("DocumentList_ViewAttachment", resourceCulture);
            }
        }
        
        public static string DocumentUpload_JournalBody {
            get {
                return ResourceManager.GetString("DocumentUpload_JournalBody", resourceCulture);
            }
        }
        
        public static string DocumentUpload_JournalHeadline {
            get {
                return ResourceManager.GetString("DocumentUpload_JournalHeadline", resourceCulture);
            }
        }
        
        public static string EasyTorque_DeviceNameEasyCheck {
            get {
                return ResourceManager.GetString("EasyTorque_DeviceNameEasyCheck", resourceCulture);
            }
        }
        
        public static string EasyTorque_DeviceNameEasyTorque {
            get {
                return ResourceManager.GetString("EasyTorque_DeviceNameEasyTorque", resourceCulture);
            }
        }
        
        public static string EasyTorque_InitFailMessage {
            get {
                return ResourceManager.GetString("EasyTorque_InitFailMessage", resourceCulture);
            }
        }
        
        public static string EasyTorque_MeasurementFailMessage {
            get {
                return ResourceManager.GetString("EasyTorque_MeasurementFailMessage", resourceCulture);
            }
        }
        
        public static string EasyTorque_MeasurementFailMessageDescription {
            get {
                return ResourceManager.GetString("EasyTorque_MeasurementFailMessageDescription", resourceCulture);
            }
        }
        
        public static string EditCustomerAction_CustomerNoLongerAvailable {
            get {
                return ResourceManager.GetString("EditCustomerAction_CustomerNoLongerAvailable", resourceCulture);
            }
        }
        
        public static string EditCustomerAction_ErrorAccessingDatabase {
            get {
                return ResourceManager.GetString("EditCustomerAction_ErrorAccessingDatabase", resourceCulture);
            }
        }
        
        public static string EditInterfaceConfiguration_Headline {
            get {
                return ResourceManager.GetString("EditInterfaceConfiguration_Headline", resourceCulture);
            }
        }
        
        public static string EditSoftwareInterfaceConfiguration_Headline {
            get {
                return ResourceManager.GetString("EditSoftwareInterfaceConfiguration_Headline", resourceCulture);
            }
        }
        
        public static string Email_AppAuthMessageBody {
            get {
                return ResourceManager.GetString("Email_AppAuthMessageBody", resourceCulture);
            }
        }
        
        public static string Email_AppAuthMessageHeadline {
            get {
                return ResourceManager.GetString("Email_AppAuthMessageHeadline", resourceCulture);
            }
        }
        
        public static string Email_HistoryLogBodyAppointmentReminder {
            get {
                return ResourceManager.GetString("Email_HistoryLogBodyAppointmentReminder", resourceCulture);
            }
        }
        
        public static string Email_HistoryLogBodyBirthday {
            get {
                return ResourceManager.GetString("Email_HistoryLogBodyBirthday", resourceCulture);
            }
        }
        
        public static string Email_HistoryLogBodyCheckIn {
            get {
                return ResourceManager.GetString("Email_HistoryLogBodyCheckIn", resourceCulture);
            }
        }
        
        public static string Email_HistoryLogBodyCheckUp {
            get {
                return ResourceManager.GetString("Email_HistoryLogBodyCheckUp", resourceCulture);
            }
        }
        
        public static string Email_HistoryLogBodyContract {
            get {
                return ResourceManager.GetString("Email_HistoryLogBodyContract", resourceCulture);
            }
        }
        
        public static string Email_HistoryLogBodyDefault {
            get {
                return ResourceManager.GetString("Email_HistoryLogBodyDefault", resourceCulture);
            }
        }
        
        public static string Email_HistoryLogBodyReminder {
            get {
                return ResourceManager.GetString("Email_HistoryLogBodyReminder", resourceCulture);
            }
        }
        
        public static string Email_HistoryLogBodyWorkout {
            get {
                return ResourceManager.GetString("Email_HistoryLogBodyWorkout", resourceCulture);
            }
        }
        
        public static string Email_HistoryLogHeadlineAppointmentReminder {
            get {
                return ResourceManager.GetString("Email_HistoryLogHeadlineAppointmentReminder", resourceCulture);
            }
        }
        
        public static string Email_HistoryLogHeadlineBirthday {
            get {
                return ResourceManager.GetString("Email_HistoryLogHeadlineBirthday", resourceCulture);
            }
        }
        
        public static string Email_HistoryLogHeadlineCheckIn {
            get {
                return ResourceManager.GetString("Email_HistoryLogHeadlineCheckIn", resourceCulture);
            }
        }
        
        public static string Email_HistoryLogHeadlineCheckUp {
            get {
                return ResourceManager.GetString("Email_HistoryLogHeadlineCheckUp", resourceCulture);
            }
        }
        
        public static string Email_HistoryLogHeadlineContract {
            get {
                return ResourceManager.GetString("Email_HistoryLogHeadlineContract", resourceCulture);
            }
        }
        
        public static string Email_HistoryLogHeadlineDefault {
            get {
                return ResourceManager.GetString("Email_HistoryLogHeadlineDefault", resourceCulture);
            }
        }
        
        public static string Email_HistoryLogHeadlineReminder {
            get {
                return ResourceManager.GetString("Email_HistoryLogHeadlineReminder", resourceCulture);
            }
        }
        
        public static string Email_HistoryLogHeadlineWorkout {
            get {
                return ResourceManager.GetString("Email_HistoryLogHeadlineWorkout", resourceCulture);
            }
        }
        
        public static string EmailUserConfiguration_InvalidConfig {
            get {
                return ResourceManager.GetString("EmailUserConfiguration_InvalidConfig", resourceCulture);
            }
        }
        
        public static string EmailUserConfiguration_InvalidConfigInfo {
            get {
                return ResourceManager.GetString("EmailUserConfiguration_InvalidConfigInfo", resourceCulture);
            }
        }
        
        public static string EmailUserConfigurationControl_InvalidTimeout {
            get {
                return ResourceManager.GetString("EmailUserConfigurationControl_InvalidTimeout", resourceCulture);
            }
        }
        
        public static string EmailUserConfigurationControl_InvalidTimeoutDescription {
            get {
                return ResourceManager.GetString("EmailUserConfigurationControl_InvalidTimeoutDescription", resourceCulture);
            }
        }
        
        public static string EmailUserConfigurationControl_LabelSalutationDiverse {
            get {
                return ResourceManager.GetString("EmailUserConfigurationControl_LabelSalutationDiverse", resourceCulture);
            }
        }
        
        public static string EmailUserConfigurationControl_LabelSalutationEmpty {
            get {
                return ResourceManager.GetString("EmailUserConfigurationControl_LabelSalutationEmpty", resourceCulture);
            }
        }
        
        public static string EventToAppointmentTranslator_CustomerDeleted {
            get {
                return ResourceManager.GetString("EventToAppointmentTranslator_CustomerDeleted", resourceCulture);
            }
        }
        
        public static string ExerciseAttributes_AlertLabel {
            get {
                return ResourceManager.GetString("ExerciseAttributes_AlertLabel", resourceCulture);
            }
        }
        
        public static string ExerciseAttributes_AlertTextHint {
            get {
                return ResourceManager.GetString("ExerciseAttributes_AlertTextHint", resourceCulture);
            }
        }
        
        public static string ExerciseAttributes_InfoLabel {
            get {
                return ResourceManager.GetString("ExerciseAttributes_InfoLabel", resourceCulture);
            }
        }
        
        public static string ExerciseAttributes_InfoTextHint {
            get {
                return ResourceManager.GetString("ExerciseAttributes_InfoTextHint", resourceCulture);
            }
        }
        
        public static string ExerciseAttributes_ResetAllAttributeSets {
            get {
                return ResourceManager.GetString("ExerciseAttributes_ResetAllAttributeSets", resourceCulture);
            }
        }
        
        public static string ExerciseAttributes_ResetAttributeSet {
            get {
                return ResourceManager.GetString("ExerciseAttributes_ResetAttributeSet", resourceCulture);
            }
        }
        
        public static string ExerciseEditor_All {
            get {
                return ResourceManager.GetString("ExerciseEditor_All", resourceCulture);
            }
        }
        
        public static string ExerciseEditor_AllExercises {
            get {
                return ResourceManager.GetString("ExerciseEditor_AllExercises", resourceCulture);
            }
        }
        
        public static string ExerciseEditor_AppAccessGrantedMessage {
            get {
                return ResourceManager.GetString("ExerciseEditor_AppAccessGrantedMessage", resourceCulture);
            }
        }
        
        public static string ExerciseEditor_ButtonAddText {
            get {
                return ResourceManager.GetString("ExerciseEditor_ButtonAddText", resourceCulture);
            }
        }
        
        public static string ExerciseEditor_ButtonHeadline1 {
            get {
                return ResourceManager.GetString("ExerciseEditor_ButtonHeadline1", resourceCulture);
            }
        }
        
        public static string ExerciseEditor_ButtonHeadline2 {
            get {
                return ResourceManager.GetString("ExerciseEditor_ButtonHeadline2", resourceCulture);
            }
        }
        
        public static string ExerciseEditor_ButtonMedicalFilter {
            get {
                return ResourceManager.GetString("ExerciseEditor_ButtonMedicalFilter", resourceCulture);
            }
        }
        
        public static string ExerciseEditor_ButtonOff {
            get {
                return ResourceManager.GetString("ExerciseEditor_ButtonOff", resourceCulture);
            }
        }
        
        public static string ExerciseEditor_ButtonOn {
            get {
                return ResourceManager.GetString("ExerciseEditor_ButtonOn", resourceCulture);
            }
        }
        
        public static string ExerciseEditor_ButtonPrint {
            get {
                return ResourceManager.GetString("ExerciseEditor_ButtonPrint", resourceCulture);
            }
        }
        
        public static string ExerciseEditor_ButtonQuit {
            get {
                return ResourceManager.GetString("ExerciseEditor_ButtonQuit", resourceCulture);
            }
        }
        
        public static string ExerciseEditor_ButtonRevertOverridesForPool {
            get {
                return ResourceManager.GetString("ExerciseEditor_ButtonRevertOverridesForPool", resourceCulture);
            }
        }
        
        public static string ExerciseEditor_ButtonRevertOverridesForThis {
            get {
                return ResourceManager.GetString("ExerciseEditor_ButtonRevertOverridesForThis", resourceCulture);
            }
        }
    }
}
