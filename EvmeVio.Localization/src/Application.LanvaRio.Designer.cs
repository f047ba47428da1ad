#pragma warning disable 1591

namespace EvmeVio.Localization {
    public partial class Application {
        public static string Key__AllowMarketingMails {
            get {
                return ResourceManager.GetString("Key__AllowMarketingMails", resourceCulture);
            }
        }
        
        public static string Key__Banking_AccountNumber {
            get {
                return ResourceManager.GetString("Key__Banking_AccountNumber", resourceCulture);
            }
        }
        
        public static string Key__Banking_AlternativeAccountHolder {
            get {
                return ResourceManager.GetString("Key__Banking_AlternativeAccountHolder", resourceCulture);
            }
        }
        
        public static string Key__Banking_BankIdendificationCode {
            get {
                return ResourceManager.GetString("Key__Banking_BankIdendificationCode", resourceCulture);
            }
        }
        
        public static string Key__Banking_BankName {
            get {
                return ResourceManager.GetString("Key__Banking_BankName", resourceCulture);
            }
        }
        
        public static string Key__Banking_BIC {
            get {
                return ResourceManager.GetString("Key__Banking_BIC", resourceCulture);
            }
        }
        
        public static string Key__Banking_IBAN {
            get {
                return ResourceManager.GetString("Key__Banking_IBAN", resourceCulture);
            }
        }
        
        public static string Key__Birthday {
            get {
                return ResourceManager.GetString("Key__Birthday", resourceCulture);
            }
        }
        
        public static string Key__CheckInBeschränkung {
            get {
                return ResourceManager.GetString("Key__CheckInBeschränkung", resourceCulture);
            }
        }
        
        public static string Key__Contact_Cellular {
            get {
                return ResourceManager.GetString("Key__Contact_Cellular", resourceCulture);
            }
        }
        
        public static string Key__Contact_CellularBusiness {
            get {
                return ResourceManager.GetString("Key__Contact_CellularBusiness", resourceCulture);
            }
        }
        
        public static string Key__Contact_Email {
            get {
                return ResourceManager.GetString("Key__Contact_Email", resourceCulture);
            }
        }
        
        public static string Key__Contact_Fax {
            get {
                return ResourceManager.GetString("Key__Contact_Fax", resourceCulture);
            }
        }
        
        public static string Key__Contact_Phone {
            get {
                return ResourceManager.GetString("Key__Contact_Phone", resourceCulture);
            }
        }
        
        public static string Key__Contact_PhoneBusiness {
            get {
                return ResourceManager.GetString("Key__Contact_PhoneBusiness", resourceCulture);
            }
        }
        
        public static string Key__Contact_SkypeName {
            get {
                return ResourceManager.GetString("Key__Contact_SkypeName", resourceCulture);
            }
        }
        
        public static string Key__CRMInformation {
            get {
                return ResourceManager.GetString("Key__CRMInformation", resourceCulture);
            }
        }
        
        public static string Key__CRMInformation_CancellationDate {
            get {
                return ResourceManager.GetString("Key__CRMInformation_CancellationDate", resourceCulture);
            }
        }
        
        public static string Key__CRMInformation_CheckInRestriction {
            get {
                return ResourceManager.GetString("Key__CRMInformation_CheckInRestriction", resourceCulture);
            }
        }
        
        public static string Key__CRMInformation_CRMCategoryId {
            get {
                return ResourceManager.GetString("Key__CRMInformation_CRMCategoryId", resourceCulture);
            }
        }
        
        public static string Key__CRMInformation_CRMLocationId {
            get {
                return ResourceManager.GetString("Key__CRMInformation_CRMLocationId", resourceCulture);
            }
        }
        
        public static string Key__CRMInformation_ExternalContractDescription {
            get {
                return ResourceManager.GetString("Key__CRMInformation_ExternalContractDescription", resourceCulture);
            }
        }
        
        public static string Key__CRMInformation_Status {
            get {
                return ResourceManager.GetString("Key__CRMInformation_Status", resourceCulture);
            }
        }
        
        public static string Key__CRMInformation_SuspendedFrom {
            get {
                return ResourceManager.GetString("Key__CRMInformation_SuspendedFrom", resourceCulture);
            }
        }
        
        public static string Key__CRMInformation_SuspendedUntil {
            get {
                return ResourceManager.GetString("Key__CRMInformation_SuspendedUntil", resourceCulture);
            }
        }
        
        public static string Key__CRMInformation_ValidFrom {
            get {
                return ResourceManager.GetString("Key__CRMInformation_ValidFrom", resourceCulture);
            }
        }
        
        public static string Key__CRMInformation_ValidTill {
            get {
                return ResourceManager.GetString("Key__CRMInformation_ValidTill", resourceCulture);
            }
        }
        
        public static string Key__CustomerCode {
            get {
                return ResourceManager.GetString("Key__CustomerCode", resourceCulture);
            }
        }
        
        public static string Key__Gender {
            get {
                return ResourceManager.GetString("Key__Gender", resourceCulture);
            }
        }
        
        public static string Key__GivenName {
            get {
                return ResourceManager.GetString("Key__GivenName", resourceCulture);
            }
        }
        
        public static string Key__GroupFitnessOnly {
            get {
                return ResourceManager.GetString("Key__GroupFitnessOnly", resourceCulture);
            }
        }
        
        public static string Key__ImportLastCheckIn {
            get {
                return ResourceManager.GetString("Key__ImportLastCheckIn", resourceCulture);
            }
        }
        
        public static string Key__Internal_ImportId {
            get {
                return ResourceManager.GetString("Key__Internal_ImportId", resourceCulture);
            }
        }
        
        public static string Key__Internal_InternalId {
            get {
                return ResourceManager.GetString("Key__Internal_InternalId", resourceCulture);
            }
        }
        
        public static string Key__Name {
            get {
                return ResourceManager.GetString("Key__Name", resourceCulture);
            }
        }
        
        public static string Key__Status {
            get {
                return ResourceManager.GetString("Key__Status", resourceCulture);
            }
        }
        
        public static string Koerperanalyse_BodyFatPercent {
            get {
                return ResourceManager.GetString("Koerperanalyse_BodyFatPercent", resourceCulture);
            }
        }
        
        public static string Koerperanalyse_Bonemass {
            get {
                return ResourceManager.GetString("Koerperanalyse_Bonemass", resourceCulture);
            }
        }
        
        public static string Koerperanalyse_ECW {
            get {
                return ResourceManager.GetString("Koerperanalyse_ECW", resourceCulture);
            }
        }
        
        public static string Koerperanalyse_Fatmass {
            get {
                return ResourceManager.GetString("Koerperanalyse_Fatmass", resourceCulture);
            }
        }
        
        public static string Koerperanalyse_Headline {
            get {
                return ResourceManager.GetString("Koerperanalyse_Headline", resourceCulture);
            }
        }
        
        public static string Koerperanalyse_ICW {
            get {
                return ResourceManager.GetString("Koerperanalyse_ICW", resourceCulture);
            }
        }
        
        public static string Koerperanalyse_LeanMass {
            get {
                return ResourceManager.GetString("Koerperanalyse_LeanMass", resourceCulture);
            }
        }
        
        public static string Koerperanalyse_LeftArm {
            get {
                return ResourceManager.GetString("Koerperanalyse_LeftArm", resourceCulture);
            }
        }
        
        public static string Koerperanalyse_LeftLeg {
            get {
                return ResourceManager.GetString("Koerperanalyse_LeftLeg", resourceCulture);
            }
        }
        
        public static string Koerperanalyse_LLLA {
            get {
                return ResourceManager.GetString("Koerperanalyse_LLLA", resourceCulture);
            }
        }
        
        public static string Koerperanalyse_MuscleMass {
            get {
                return ResourceManager.GetString("Koerperanalyse_MuscleMass", resourceCulture);
            }
        }
        
        public static string Koerperanalyse_PercentHint {
            get {
                return ResourceManager.GetString("Koerperanalyse_PercentHint", resourceCulture);
            }
        }
        
        public static string Koerperanalyse_Protein {
            get {
                return ResourceManager.GetString("Koerperanalyse_Protein", resourceCulture);
            }
        }
        
        public static string Koerperanalyse_RightArm {
            get {
                return ResourceManager.GetString("Koerperanalyse_RightArm", resourceCulture);
            }
        }
        
        public static string Koerperanalyse_RightLeg {
            get {
                return ResourceManager.GetString("Koerperanalyse_RightLeg", resourceCulture);
            }
        }
        
        public static string Koerperanalyse_RLLL {
            get {
                return ResourceManager.GetString("Koerperanalyse_RLLL", resourceCulture);
            }
        }
        
        public static string Koerperanalyse_RLRA {
            get {
                return ResourceManager.GetString("Koerperanalyse_RLRA", resourceCulture);
            }
        }
        
        public static string Koerperanalyse_TBW {
            get {
                return ResourceManager.GetString("Koerperanalyse_TBW", resourceCulture);
            }
        }
        
        public static string Koerperanalyse_Trunk {
            get {
                return ResourceManager.GetString("Koerperanalyse_Trunk", resourceCulture);
            }
        }
        
        public static string Koerperanalyse_VisceralFat {
            get {
                return ResourceManager.GetString("Koerperanalyse_VisceralFat", resourceCulture);
            }
        }
        
        public static string Koerperanalyse_VisceralFatUnit {
            get {
                return ResourceManager.GetString("Koerperanalyse_VisceralFatUnit", resourceCulture);
            }
        }
        
        public static string Koerperanalyse_VisceralFatUnitInbody2 {
            get {
                return ResourceManager.GetString("Koerperanalyse_VisceralFatUnitInbody2", resourceCulture);
            }
        }
        
        public static string Koerperdaten_NoDataFromScaleErrorHeadline {
            get {
                return ResourceManager.GetString("Koerperdaten_NoDataFromScaleErrorHeadline", resourceCulture);
            }
        }
        
        public static string Koerperdaten_NoDataFromScaleErrorMessage {
            get {
                return ResourceManager.GetString("Koerperdaten_NoDataFromScaleErrorMessage", resourceCulture);
            }
        }
        
        public static string LabelNotes {
            get {
                return ResourceManager.GetString("LabelNotes", resourceCulture);
            }
        }
        
        public static string Localization_Application_OnlineServicePopup_InvitationSucceeded {
            get {
                return ResourceManager.GetString("Localization.Application.OnlineServicePopup_InvitationSucceeded", resourceCulture);
            }
        }
        
        public static string LocationData_AllLocations {
            get {
                return ResourceManager.GetString("LocationData_AllLocations", resourceCulture);
            }
        }
        
        public static string LocationData_AllLocationsExclusive {
            get {
                return ResourceManager.GetString("LocationData_AllLocationsExclusive", resourceCulture);
            }
        }
        
        public static string LocationData_Contact {
            get {
                return ResourceManager.GetString("LocationData_Contact", resourceCulture);
            }
        }
        
        public static string LocationData_CreateLocation {
            get {
                return ResourceManager.GetString("LocationData_CreateLocation", resourceCulture);
            }
        }
        
        public static string LocationData_Description {
            get {
                return ResourceManager.GetString("LocationData_Description", resourceCulture);
            }
        }
        
        public static string LocationData_Headline {
            get {
                return ResourceManager.GetString("LocationData_Headline", resourceCulture);
            }
        }
        
        public static string LocationData_LocationsDescription {
            get {
                return ResourceManager.GetString("LocationData_LocationsDescription", resourceCulture);
            }
        }
        
        public static string LocationData_Mapping {
            get {
                return ResourceManager.GetString("LocationData_Mapping", resourceCulture);
            }
        }
        
        public static string LocationData_NoLocationSelected {
            get {
                return ResourceManager.GetString("LocationData_NoLocationSelected", resourceCulture);
            }
        }
        
        public static string Locations_ButtonStatistics {
            get {
                return ResourceManager.GetString("Locations_ButtonStatistics", resourceCulture);
            }
        }
        
        public static string Locations_FilterByLocation {
            get {
                return ResourceManager.GetString("Locations_FilterByLocation", resourceCulture);
            }
        }
        
        public static string Locations_NewLocation {
            get {
                return ResourceManager.GetString("Locations_NewLocation", resourceCulture);
            }
        }
        
        public static string Locations_ResetLocationFilter {
            get {
                return ResourceManager.GetString("Locations_ResetLocationFilter", resourceCulture);
            }
        }
        
        public static string Login_CurrentLocation {
            get {
                return ResourceManager.GetString("Login_CurrentLocation", resourceCulture);
            }
        }
        
        public static string Login_EnterPassword {
            get {
                return ResourceManager.GetString("Login_EnterPassword", resourceCulture);
            }
        }
        
        public static string Login_Message1 {
            get {
                return ResourceManager.GetString("Login_Message1", resourceCulture);
            }
        }
        
        public static string Login_Message2 {
            get {
                return ResourceManager.GetString("Login_Message2", resourceCulture);
            }
        }
        
        public static string Login_Message3 {
            get {
                return ResourceManager.GetString("Login_Message3", resourceCulture);
            }
        }
        
        public static string Login_Message4 {
            get {
                return ResourceManager.GetString("Login_Message4", resourceCulture);
            }
        }
        
        public static string LookinBodyInterface_ErrorPreparingMeasurement {
            get {
                return ResourceManager.GetString("LookinBodyInterface_ErrorPreparingMeasurement", resourceCulture);
            }
        }
        
        public static string LookinBodyInterface_ExeNotFoundHeadline {
            get {
                return ResourceManager.GetString("LookinBodyInterface_ExeNotFoundHeadline", resourceCulture);
            }
        }
        
        public static string LookinBodyInterface_ExeNotFoundMessage {
            get {
                return ResourceManager.GetString("LookinBodyInterface_ExeNotFoundMessage", resourceCulture);
            }
        }
        
        public static string LookinBodyInterface_LoadDataError {
            get {
                return ResourceManager.GetString("LookinBodyInterface_LoadDataError", resourceCulture);
            }
        }
        
        public static string LookinBodyInterface_PreparingMeasurement {
            get {
                return ResourceManager.GetString("LookinBodyInterface_PreparingMeasurement", resourceCulture);
            }
        }
        
        public static string LookinBodyInterface_ProtocolBFM {
            get {
                return ResourceManager.GetString("LookinBodyInterface_ProtocolBFM", resourceCulture);
            }
        }
        
        public static string LookinBodyInterface_ProtocolBMI {
            get {
                return ResourceManager.GetString("LookinBodyInterface_ProtocolBMI", resourceCulture);
            }
        }
        
        public static string LookinBodyInterface_ProtocolDate {
            get {
                return ResourceManager.GetString("LookinBodyInterface_ProtocolDate", resourceCulture);
            }
        }
        
        public static string LookinBodyInterface_ProtocolInbodyType {
            get {
                return ResourceManager.GetString("LookinBodyInterface_ProtocolInbodyType", resourceCulture);
            }
        }
        
        public static string LookinBodyInterface_ProtocolUser {
            get {
                return ResourceManager.GetString("LookinBodyInterface_ProtocolUser", resourceCulture);
            }
        }
        
        public static string LookinBodyInterface_ProtocolWeight {
            get {
                return ResourceManager.GetString("LookinBodyInterface_ProtocolWeight", resourceCulture);
            }
        }
        
        public static string LookinBodyInterface_WaitForMeasurement {
            get {
                return ResourceManager.GetString("LookinBodyInterface_WaitForMeasurement", resourceCulture);
            }
        }
        
        public static string LookinBodyService_ServiceActive {
            get {
                return ResourceManager.GetString("LookinBodyService_ServiceActive", resourceCulture);
            }
        }
        
        public static string LookinBodyService_ServiceInactive {
            get {
                return ResourceManager.GetString("LookinBodyService_ServiceInactive", resourceCulture);
            }
        }
        
        public static string LookinBodyService_ServiceNotFound {
            get {
                return ResourceManager.GetString("LookinBodyService_ServiceNotFound", resourceCulture);
            }
        }
        
        public static string Mail_Timeout {
            get {
                return ResourceManager.GetString("Mail_Timeout", resourceCulture);
            }
        }
        
        public static string MCSyncService_ResourceNotMapped {
            get {
                return ResourceManager.GetString("MCSyncService_ResourceNotMapped", resourceCulture);
            }
        }
        
        public static string MCSyncService_ServiceErrorHint {
            get {
                return ResourceManager.GetString("MCSyncService_ServiceErrorHint", resourceCulture);
            }
        }
        
        public static string MCSyncService_ServiceNotAvailable {
            get {
                return ResourceManager.GetString("MCSyncService_ServiceNotAvailable", resourceCulture);
            }
        }
        
        public static string mebooFit_SellazoImportError {
            get {
                return ResourceManager.GetString("mebooFit_SellazoImportError", resourceCulture);
            }
        }
        
        public static string Medial {
            get {
                return ResourceManager.GetString("Medial", resourceCulture);
            }
        }
        
        public static string Medikamente_HeaderText {
            get {
                return ResourceManager.GetString("Medikamente_HeaderText", resourceCulture);
            }
        }
        
        public static string EvmeVioApiConfigurationControl_NoCalDAVWithOBTWarning {
            get {
                return ResourceManager.GetString("EvmeVioApiConfigurationControl_NoCalDAVWithOBTWarning", resourceCulture);
            }
        }
        
        public static string EvmeVioApplicationControl_UpdateAvailableMessage {
            get {
                return ResourceManager.GetString("EvmeVioApplicationControl_UpdateAvailableMessage", resourceCulture);
            }
        }
        
        public static string EvmeVioUI_CheckUpJournalMessage {
            get {
                return ResourceManager.GetString("EvmeVioUI_CheckUpJournalMessage", resourceCulture);
            }
        }
        
        public static string EvmeVioUI_CriticalError {
            get {
                return ResourceManager.GetString("EvmeVioUI_CriticalError", resourceCulture);
            }
        }
        
        public static string EvmeVioUI_HealthcareIgnoreDataMessage {
            get {
                return ResourceManager.GetString("EvmeVioUI_HealthcareIgnoreDataMessage", resourceCulture);
            }
        }
        
        public static string EvmeVioUI_HealthcareNoCheckupMessage {
            get {
                return ResourceManager.GetString("EvmeVioUI_HealthcareNoCheckupMessage", resourceCulture);
            }
        }
        
        public static string EvmeVioUI_LoginMessage {
            get {
                return ResourceManager.GetString("EvmeVioUI_LoginMessage", resourceCulture);
            }
        }
        
        public static string EvmeVioUI_NoLoginMessage {
            get {
                return ResourceManager.GetString("EvmeVioUI_NoLoginMessage", resourceCulture);
            }
        }
        
        public static string EvmeVioUI_UpdateFail {
            get {
                return ResourceManager.GetString("EvmeVioUI_UpdateFail", resourceCulture);
            }
        }
        
        public static string EvmeVioUI_UpdateFail2 {
            get {
                return ResourceManager.GetString("EvmeVioUI_UpdateFail2", resourceCulture);
            }
        }
        
        public static string EvmeVioUI_UpdateMessageLine1 {
            get {
                return ResourceManager.GetString("EvmeVioUI_UpdateMessageLine1", resourceCulture);
            }
        }
        
        public static string EvmeVioUI_UpdateMessageLine2 {
            get {
                return ResourceManager.GetString("EvmeVioUI_UpdateMessageLine2", resourceCulture);
            }
        }
        
        public static string EvmeVioUI_UpdateQuitSoftwareDescription {
            get {
                return ResourceManager.GetString("EvmeVioUI_UpdateQuitSoftwareDescription", resourceCulture);
            }
        }
        
        public static string EvmeVioUI_UpdateQuitSoftwareHeadline {
            get {
                return ResourceManager.GetString("EvmeVioUI_UpdateQuitSoftwareHeadline", resourceCulture);
            }
        }
        
        public static string EvmeVioUI_WorkoutJournalMessage {
            get {
                return ResourceManager.GetString("EvmeVioUI_WorkoutJournalMessage", resourceCulture);
            }
        }
        
        public static string LanvaRio2_EmptyFile {
            get {
                return ResourceManager.GetString("LanvaRio2_EmptyFile", resourceCulture);
            }
        }
        
        public static string LanvaRio2_EmptyFileInfo {
            get {
                return ResourceManager.GetString("LanvaRio2_EmptyFileInfo", resourceCulture);
            }
        }
        
        public static string LanvaRio2_Error {
            get {
                return ResourceManager.GetString("LanvaRio2_Error", resourceCulture);
            }
        }
        
        public static string LanvaRio2_ErrorInfo {
            get {
                return ResourceManager.GetString("LanvaRio2_ErrorInfo", resourceCulture);
            }
        }
        
        public static string LanvaRio2_ServerError {
            get {
                return ResourceManager.GetString("LanvaRio2_ServerError", resourceCulture);
            }
        }
        
        public static string LanvaRio2_ServerErrorInfo {
            get {
                return ResourceManager.GetString("LanvaRio2_ServerErrorInfo", resourceCulture);
            }
        }
        
        public static string LanvaRio2_ServiceUnavailable {
            get {
                return ResourceManager.GetString("LanvaRio2_ServiceUnavailable", resourceCulture);
            }
        }
        
        public static string lanvario2_ServiceUnavailableInfo {
            get {
                return ResourceManager.GetString("lanvario2_ServiceUnavailableInfo", resourceCulture);
            }
        }
        
        public static string LanvaRio2_Unauthorized {
            get {
                return ResourceManager.GetString("LanvaRio2_Unauthorized", resourceCulture);
            }
        }
        
        public static string LanvaRio2_UnauthorizedInfo {
            get {
                return ResourceManager.GetString("LanvaRio2_UnauthorizedInfo", resourceCulture);
            }
        }
        
        public static string LanvaRio2_UploadSuccess {
            get {
                return ResourceManager.GetString("LanvaRio2_UploadSuccess", resourceCulture);
            }
        }
        
        public static string LanvaRio3_AccountInactive {
            get {
                return ResourceManager.GetString("LanvaRio3_AccountInactive", resourceCulture);
            }
        }
        
        public static string LanvaRio3_AlertTooLong {
            get {
                return ResourceManager.GetString("LanvaRio3_AlertTooLong", resourceCulture);
            }
        }
        
        public static string LanvaRio3_DeleteFailedQuestion {
            get {
                return ResourceManager.GetString("LanvaRio3_DeleteFailedQuestion", resourceCulture);
            }
        }
        
        public static string LanvaRio3_DeleteFailedQuestionInfo {
            get {
                return ResourceManager.GetString("LanvaRio3_DeleteFailedQuestionInfo", resourceCulture);
            }
        }
        
        public static string LanvaRio3_DocumentDescription {
            get {
                return ResourceManager.GetString("LanvaRio3_DocumentDescription", resourceCulture);
            }
        }
        
        public static string LanvaRio3_DocumentUploadServiceOffline {
            get {
                return ResourceManager.GetString("LanvaRio3_DocumentUploadServiceOffline", resourceCulture);
            }
        }
        
        public static string LanvaRio3_DocumentUploadSuccess {
            get {
                return ResourceManager.GetString("LanvaRio3_DocumentUploadSuccess", resourceCulture);
            }
        }
        
        public static string Lanvario3_ErrorCheckingWorkout {
            get {
                return ResourceManager.GetString("Lanvario3_ErrorCheckingWorkout", resourceCulture);
            }
        }
        
        public static string Lanvario3_ErrorCheckingWorkoutInfo {
            get {
                return ResourceManager.GetString("Lanvario3_ErrorCheckingWorkoutInfo", resourceCulture);
            }
        }
        
        public static string LanvaRio3_FailedToGetQRCode {
            get {
                return ResourceManager.GetString("LanvaRio3_FailedToGetQRCode", resourceCulture);
            }
        }
        
        public static string LanvaRio3_FeedbackItemTitle {
            get {
                return ResourceManager.GetString("LanvaRio3_FeedbackItemTitle", resourceCulture);
            }
        }
        
        public static string Lanvario3_GroupUpdateCheckWorkoutDate {
            get {
                return ResourceManager.GetString("Lanvario3_GroupUpdateCheckWorkoutDate", resourceCulture);
            }
        }
        
        public static string Lanvario3_GroupUpdateCheckWorkoutDateHeadline {
            get {
                return ResourceManager.GetString("Lanvario3_GroupUpdateCheckWorkoutDateHeadline", resourceCulture);
            }
        }
        
        public static string LanvaRio3_GroupUpload_EmptyWOrkout {
            get {
                return ResourceManager.GetString("LanvaRio3_GroupUpload_EmptyWOrkout", resourceCulture);
            }
        }
        
        public static string LanvaRio3_GroupUpload_EndedByUser {
            get {
                return ResourceManager.GetString("LanvaRio3_GroupUpload_EndedByUser", resourceCulture);
            }
        }
        
        public static string LanvaRio3_GroupUpload_Failed {
            get {
                return ResourceManager.GetString("LanvaRio3_GroupUpload_Failed", resourceCulture);
            }
        }
        
        public static string LanvaRio3_GroupUpload_NoMC3Customers {
            get {
                return ResourceManager.GetString("LanvaRio3_GroupUpload_NoMC3Customers", resourceCulture);
            }
        }
        
        public static string LanvaRio3_GroupUpload_PartialSuccess {
            get {
                return ResourceManager.GetString("LanvaRio3_GroupUpload_PartialSuccess", resourceCulture);
            }
        }
        
        public static string LanvaRio3_GroupUpload_Success {
            get {
                return ResourceManager.GetString("LanvaRio3_GroupUpload_Success", resourceCulture);
            }
        }
        
        public static string LanvaRio3_GroupUpload_WorkoutFailsMC3Test {
            get {
                return ResourceManager.GetString("LanvaRio3_GroupUpload_WorkoutFailsMC3Test", resourceCulture);
            }
        }
        
        public static string LanvaRio3_GroupUploadNoCustomers {
            get {
                return ResourceManager.GetString("LanvaRio3_GroupUploadNoCustomers", resourceCulture);
            }
        }
        
        public static string LanvaRio3_LanvaRio3_UnknownExercise {
            get {
                return ResourceManager.GetString("LanvaRio3_LanvaRio3_UnknownExercise", resourceCulture);
            }
        }
        
        public static string LanvaRio3_LanvaRio3_UnknownExerciseInfo {
            get {
                return ResourceManager.GetString("LanvaRio3_LanvaRio3_UnknownExerciseInfo", resourceCulture);
            }
        }
        
        public static string LanvaRio3_NoLanvaRio3Workout {
            get {
                return ResourceManager.GetString("LanvaRio3_NoLanvaRio3Workout", resourceCulture);
            }
        }
        
        public static string LanvaRio3_NoLanvaRio3WorkoutInfo {
            get {
                return ResourceManager.GetString("LanvaRio3_NoLanvaRio3WorkoutInfo", resourceCulture);
            }
        }
        
        public static string LanvaRio3_NoLanvaRio3WorkoutQuestion {
            get {
                return ResourceManager.GetString("LanvaRio3_NoLanvaRio3WorkoutQuestion", resourceCulture);
            }
        }
        
        public static string LanvaRio3_NoService {
            get {
                return ResourceManager.GetString("LanvaRio3_NoService", resourceCulture);
            }
        }
        
        public static string LanvaRio3_NoServiceInfo {
            get {
                return ResourceManager.GetString("LanvaRio3_NoServiceInfo", resourceCulture);
            }
        }
        
        public static string LanvaRio3_NoUser {
            get {
                return ResourceManager.GetString("LanvaRio3_NoUser", resourceCulture);
            }
        }
        
        public static string LanvaRio3_NoUserInfo {
            get {
                return ResourceManager.GetString("LanvaRio3_NoUserInfo", resourceCulture);
            }
        }
        
        public static string LanvaRio3_OnlineServiceDisabled {
            get {
                return ResourceManager.GetString("LanvaRio3_OnlineServiceDisabled", resourceCulture);
            }
        }
        
        public static string LanvaRio3_ParameterContainsNoValue {
            get {
                return ResourceManager.GetString("LanvaRio3_ParameterContainsNoValue", resourceCulture);
            }
        }
        
        public static string LanvaRio3_ParameterConversion_ParameterHasNoValue {
            get {
                return ResourceManager.GetString("LanvaRio3_ParameterConversion_ParameterHasNoValue", resourceCulture);
            }
        }
        
        public static string LanvaRio3_ServiceError {
            get {
                return ResourceManager.GetString("LanvaRio3_ServiceError", resourceCulture);
            }
        }
        
        public static string LanvaRio3_ServiceErrorInfo {
            get {
                return ResourceManager.GetString("LanvaRio3_ServiceErrorInfo", resourceCulture);
            }
        }
        
        public static string LanvaRio3_ServiceOffline {
            get {
                return ResourceManager.GetString("LanvaRio3_ServiceOffline", resourceCulture);
            }
        }
        
        public static string LanvaRio3_ServiceOfflineInfo {
            get {
                return ResourceManager.GetString("LanvaRio3_ServiceOfflineInfo", resourceCulture);
            }
        }
        
        public static string LanvaRio3_ServicePending {
            get {
                return ResourceManager.GetString("LanvaRio3_ServicePending", resourceCulture);
            }
        }
        
        public static string LanvaRio3_ServicePendingInfo {
            get {
                return ResourceManager.GetString("LanvaRio3_ServicePendingInfo", resourceCulture);
            }
        }
        
        public static string LanvaRio3_ServiceUnauthorized {
            get {
                return ResourceManager.GetString("LanvaRio3_ServiceUnauthorized", resourceCulture);
            }
        }
        
        public static string LanvaRio3_ServiceUnauthorizedInfo {
            get {
                return ResourceManager.GetString("LanvaRio3_ServiceUnauthorizedInfo", resourceCulture);
            }
        }
        
        public static string LanvaRio3_TabataAndCircleNeedsPause {
            get {
                return ResourceManager.GetString("LanvaRio3_TabataAndCircleNeedsPause", resourceCulture);
            }
        }
        
        public static string LanvaRio3_TableTypeIsNotTabata {
            get {
                return ResourceManager.GetString("LanvaRio3_TableTypeIsNotTabata", resourceCulture);
            }
        }
        
        public static string LanvaRio3_TooManyNumbersInParameterHeadline {
            get {
                return ResourceManager.GetString("LanvaRio3_TooManyNumbersInParameterHeadline", resourceCulture);
            }
        }
        
        public static string LanvaRio3_TooManyNumbersInParameterInfo {
            get {
                return ResourceManager.GetString("LanvaRio3_TooManyNumbersInParameterInfo", resourceCulture);
            }
        }
        
        public static string LanvaRio3_TPUpload_CheckOK {
            get {
                return ResourceManager.GetString("LanvaRio3_TPUpload_CheckOK", resourceCulture);
            }
        }
        
        public static string LanvaRio3_TPUpload_CheckOKInfo {
            get {
                return ResourceManager.GetString("LanvaRio3_TPUpload_CheckOKInfo", resourceCulture);
            }
        }
        
        public static string LanvaRio3_TPUpload_Empty {
            get {
                return ResourceManager.GetString("LanvaRio3_TPUpload_Empty", resourceCulture);
            }
        }
        
        public static string LanvaRio3_TPUpload_EmptyInfo {
            get {
                return ResourceManager.GetString("LanvaRio3_TPUpload_EmptyInfo", resourceCulture);
            }
        }
        
        public static string LanvaRio3_TPUpload_IncompatibleExercises {
            get {
                return ResourceManager.GetString("LanvaRio3_TPUpload_IncompatibleExercises", resourceCulture);
            }
        }
        
        public static string LanvaRio3_TPUpload_IncompatibleExercisesInfo {
            get {
                return ResourceManager.GetString("LanvaRio3_TPUpload_IncompatibleExercisesInfo", resourceCulture);
            }
        }
        
        public static string LanvaRio3_TPUpload_RemovedExercises {
            get {
                return ResourceManager.GetString("LanvaRio3_TPUpload_RemovedExercises", resourceCulture);
            }
        }
        
        public static string LanvaRio3_TPUpload_RemovedExercisesInfo {
            get {
                return ResourceManager.GetString("LanvaRio3_TPUpload_RemovedExercisesInfo", resourceCulture);
            }
        }
        
        public static string LanvaRio3_TPUpload_UserExerciseUploadFail {
            get {
                return ResourceManager.GetString("LanvaRio3_TPUpload_UserExerciseUploadFail", resourceCulture);
            }
        }
        
        public static string LanvaRio3_TPUpload_UserExerciseUploadFailInfo {
            get {
                return ResourceManager.GetString("LanvaRio3_TPUpload_UserExerciseUploadFailInfo", resourceCulture);
            }
        }
        
        public static string LanvaRio3_UnitMismatch {
            get {
                return ResourceManager.GetString("LanvaRio3_UnitMismatch", resourceCulture);
            }
        }
        
        public static string LanvaRio3_UploadEmptyFile {
            get {
                return ResourceManager.GetString("LanvaRio3_UploadEmptyFile", resourceCulture);
            }
        }
        
        public static string LanvaRio3_UploadFailed {
            get {
                return ResourceManager.GetString("LanvaRio3_UploadFailed", resourceCulture);
            }
        }
    }
}
