namespace EvmeVio.Localization {
    public partial class Application {

        public static string LanvaRio3_UploadFailedInfo {
            get {
                return ResourceManager.GetString("LanvaRio3_UploadFailedInfo", resourceCulture);
            }
        }

        public static string LanvaRio3_ValueOutOfRange {
            get {
                return ResourceManager.GetString("LanvaRio3_ValueOutOfRange", resourceCulture);
            }
        }

        public static string LanvaRio3_WorksOnlyForMC3Users {
            get {
                return ResourceManager.GetString("LanvaRio3_WorksOnlyForMC3Users", resourceCulture);
            }
        }

        public static string Messaging_ChatMessageDelivered {
            get {
                return ResourceManager.GetString("Messaging_ChatMessageDelivered", resourceCulture);
            }
        }

        public static string Messaging_ChatReportMailHeader {
            get {
                return ResourceManager.GetString("Messaging_ChatReportMailHeader", resourceCulture);
            }
        }

        public static string Messaging_ChatReportReportMailProtocolEntry {
            get {
                return ResourceManager.GetString("Messaging_ChatReportReportMailProtocolEntry", resourceCulture);
            }
        }

        public static string Messaging_ChatTimeoutErrorMessage {
            get {
                return ResourceManager.GetString("Messaging_ChatTimeoutErrorMessage", resourceCulture);
            }
        }

        public static string Messaging_EmailJobResponseError {
            get {
                return ResourceManager.GetString("Messaging_EmailJobResponseError", resourceCulture);
            }
        }

        public static string Messaging_EmailJobResponseNoConnection {
            get {
                return ResourceManager.GetString("Messaging_EmailJobResponseNoConnection", resourceCulture);
            }
        }

        public static string Messaging_EmailJobResponseSuccess {
            get {
                return ResourceManager.GetString("Messaging_EmailJobResponseSuccess", resourceCulture);
            }
        }

        public static string Messaging_NoChatRecipientsEntry {
            get {
                return ResourceManager.GetString("Messaging_NoChatRecipientsEntry", resourceCulture);
            }
        }

        public static string Messaging_NoEmailRecipientsEntry {
            get {
                return ResourceManager.GetString("Messaging_NoEmailRecipientsEntry", resourceCulture);
            }
        }

        public static string Messaging_PlaceholderAddress {
            get {
                return ResourceManager.GetString("Messaging_PlaceholderAddress", resourceCulture);
            }
        }

        public static string Messaging_PlaceholderBDay {
            get {
                return ResourceManager.GetString("Messaging_PlaceholderBDay", resourceCulture);
            }
        }

        public static string Messaging_PlaceholderCustomerId {
            get {
                return ResourceManager.GetString("Messaging_PlaceholderCustomerId", resourceCulture);
            }
        }

        public static string Messaging_PlaceholderDate {
            get {
                return ResourceManager.GetString("Messaging_PlaceholderDate", resourceCulture);
            }
        }

        public static string Messaging_PlaceholderFamilyName {
            get {
                return ResourceManager.GetString("Messaging_PlaceholderFamilyName", resourceCulture);
            }
        }

        public static string Messaging_PlaceholderGivenName {
            get {
                return ResourceManager.GetString("Messaging_PlaceholderGivenName", resourceCulture);
            }
        }

        public static string Messaging_PlaceholderLineFeed {
            get {
                return ResourceManager.GetString("Messaging_PlaceholderLineFeed", resourceCulture);
            }
        }

        public static string Messaging_PlaceholderTrainer {
            get {
                return ResourceManager.GetString("Messaging_PlaceholderTrainer", resourceCulture);
            }
        }

        public static string Messaging_PlaceholderTrainerMail {
            get {
                return ResourceManager.GetString("Messaging_PlaceholderTrainerMail", resourceCulture);
            }
        }

        public static string Messaging_SendFailProtocolEntry {
            get {
                return ResourceManager.GetString("Messaging_SendFailProtocolEntry", resourceCulture);
            }
        }

        public static string Messaging_SendSuccessProtocolEntry {
            get {
                return ResourceManager.GetString("Messaging_SendSuccessProtocolEntry", resourceCulture);
            }
        }

        public static string Messaging_ShowProcolFormHeadline {
            get {
                return ResourceManager.GetString("Messaging_ShowProcolFormHeadline", resourceCulture);
            }
        }

        public static string Messaging_TestEmailInvalid {
            get {
                return ResourceManager.GetString("Messaging_TestEmailInvalid", resourceCulture);
            }
        }

        public static string dravoNo_Harmony {
            get {
                return ResourceManager.GetString("dravoNo_Harmony", resourceCulture);
            }
        }

        public static string dravoNo_LabelGesamt {
            get {
                return ResourceManager.GetString("dravoNo_LabelGesamt", resourceCulture);
            }
        }

        public static string dravoNo_PDFImportError {
            get {
                return ResourceManager.GetString("dravoNo_PDFImportError", resourceCulture);
            }
        }

        public static string dravoNo_RangeOfMotion {
            get {
                return ResourceManager.GetString("dravoNo_RangeOfMotion", resourceCulture);
            }
        }

        public static string dravoNo_Symmetry {
            get {
                return ResourceManager.GetString("dravoNo_Symmetry", resourceCulture);
            }
        }

        public static string MySQL_NoDumpExecutable {
            get {
                return ResourceManager.GetString("MySQL_NoDumpExecutable", resourceCulture);
            }
        }

        public static string NewAppointment_AppointmentExtendsOutOfOpeningHours {
            get {
                return ResourceManager.GetString("NewAppointment_AppointmentExtendsOutOfOpeningHours", resourceCulture);
            }
        }

        public static string NewAppointment_AppointmentExtendsOutOfWorkshift {
            get {
                return ResourceManager.GetString("NewAppointment_AppointmentExtendsOutOfWorkshift", resourceCulture);
            }
        }

        public static string NewAppointment_AppointmentNeedsResourceOrTeammember {
            get {
                return ResourceManager.GetString("NewAppointment_AppointmentNeedsResourceOrTeammember", resourceCulture);
            }
        }

        public static string NewAppointment_AppointmentOverlapForCustomer {
            get {
                return ResourceManager.GetString("NewAppointment_AppointmentOverlapForCustomer", resourceCulture);
            }
        }

        public static string NewAppointment_AppointmentRequiresResource {
            get {
                return ResourceManager.GetString("NewAppointment_AppointmentRequiresResource", resourceCulture);
            }
        }

        public static string NewAppointment_AppointmentTypeDeniedInWorkshift {
            get {
                return ResourceManager.GetString("NewAppointment_AppointmentTypeDeniedInWorkshift", resourceCulture);
            }
        }

        public static string NewAppointment_ErrorCreatingHeadline {
            get {
                return ResourceManager.GetString("NewAppointment_ErrorCreatingHeadline", resourceCulture);
            }
        }

        public static string NewAppointment_ExceptionEncounteredMessage {
            get {
                return ResourceManager.GetString("NewAppointment_ExceptionEncounteredMessage", resourceCulture);
            }
        }

        public static string NewAppointment_NoTeamMemberANDNoResource {
            get {
                return ResourceManager.GetString("NewAppointment_NoTeamMemberANDNoResource", resourceCulture);
            }
        }

        public static string NewAppointment_ResourceAlreadyInUseMessage {
            get {
                return ResourceManager.GetString("NewAppointment_ResourceAlreadyInUseMessage", resourceCulture);
            }
        }

        public static string NewAppointment_TrainerAwayOnAssignedDate {
            get {
                return ResourceManager.GetString("NewAppointment_TrainerAwayOnAssignedDate", resourceCulture);
            }
        }

        public static string NewAppointmentSearchForm_BookingButton {
            get {
                return ResourceManager.GetString("NewAppointmentSearchForm_BookingButton", resourceCulture);
            }
        }

        public static string NewAppointmentSearchForm_NoAppointmentsFound {
            get {
                return ResourceManager.GetString("NewAppointmentSearchForm_NoAppointmentsFound", resourceCulture);
            }
        }

        public static string NewAppointmentSearchForm_NumberOfSelectedAppointments {
            get {
                return ResourceManager.GetString("NewAppointmentSearchForm_NumberOfSelectedAppointments", resourceCulture);
            }
        }

        public static string NewAppointmentSearchForm_SelectDate {
            get {
                return ResourceManager.GetString("NewAppointmentSearchForm_SelectDate", resourceCulture);
            }
        }

        public static string NewCalendarCopyControl_ButtonCopy {
            get {
                return ResourceManager.GetString("NewCalendarCopyControl_ButtonCopy", resourceCulture);
            }
        }

        public static string NewCalendarCopyControl_CopyAppointments {
            get {
                return ResourceManager.GetString("NewCalendarCopyControl_CopyAppointments", resourceCulture);
            }
        }

        public static string NewCalendarCopyControl_CopyAttendance {
            get {
                return ResourceManager.GetString("NewCalendarCopyControl_CopyAttendance", resourceCulture);
            }
        }

        public static string NewCalendarCopyControl_CopyParticipants {
            get {
                return ResourceManager.GetString("NewCalendarCopyControl_CopyParticipants", resourceCulture);
            }
        }

        public static string NewCalendarCopyControl_CopyResources {
            get {
                return ResourceManager.GetString("NewCalendarCopyControl_CopyResources", resourceCulture);
            }
        }

        public static string NewCalendarCopyControl_CopyTrainerAttendance {
            get {
                return ResourceManager.GetString("NewCalendarCopyControl_CopyTrainerAttendance", resourceCulture);
            }
        }

        public static string NewCalendarCopyControl_CopyWorkshifts {
            get {
                return ResourceManager.GetString("NewCalendarCopyControl_CopyWorkshifts", resourceCulture);
            }
        }

        public static string NewCalendarCopyControl_DeleteSchifts {
            get {
                return ResourceManager.GetString("NewCalendarCopyControl_DeleteSchifts", resourceCulture);
            }
        }

        public static string NewCalendarCopyControl_Interleaving {
            get {
                return ResourceManager.GetString("NewCalendarCopyControl_Interleaving", resourceCulture);
            }
        }

        public static string NewCalendarCopyControl_LabelSelectSpecialSourceEndOfSentence {
            get {
                return ResourceManager.GetString("NewCalendarCopyControl_LabelSelectSpecialSourceEndOfSentence", resourceCulture);
            }
        }

        public static string NewCalendarCopyControl_NumberOfCopies {
            get {
                return ResourceManager.GetString("NewCalendarCopyControl_NumberOfCopies", resourceCulture);
            }
        }

        public static string NewCalendarCopyControl_Period {
            get {
                return ResourceManager.GetString("NewCalendarCopyControl_Period", resourceCulture);
            }
        }

        public static string NewCalendarCopyControl_SelectAllTeamMembers {
            get {
                return ResourceManager.GetString("NewCalendarCopyControl_SelectAllTeamMembers", resourceCulture);
            }
        }

        public static string NewCalendarCopyControl_SelectedTargetsHeadline {
            get {
                return ResourceManager.GetString("NewCalendarCopyControl_SelectedTargetsHeadline", resourceCulture);
            }
        }

        public static string NewCalendarCopyControl_SourceTeamMemberSelected {
            get {
                return ResourceManager.GetString("NewCalendarCopyControl_SourceTeamMemberSelected", resourceCulture);
            }
        }

        public static string NewEditAppointmentWindow_FinishAppointmentWhenDisabled {
            get {
                return ResourceManager.GetString("NewEditAppointmentWindow_FinishAppointmentWhenDisabled", resourceCulture);
            }
        }

        public static string NewEditAppointmentWindow_FinishAppointmentWhenEnabled {
            get {
                return ResourceManager.GetString("NewEditAppointmentWindow_FinishAppointmentWhenEnabled", resourceCulture);
            }
        }

        public static string NoDongleDialog_Message {
            get {
                return ResourceManager.GetString("NoDongleDialog_Message", resourceCulture);
            }
        }

        public static string NoDongleDialog_Title {
            get {
                return ResourceManager.GetString("NoDongleDialog_Title", resourceCulture);
            }
        }

        public static string NoEmailToOnlinePlaceholderHeadline {
            get {
                return ResourceManager.GetString("NoEmailToOnlinePlaceholderHeadline", resourceCulture);
            }
        }

        public static string NoEmailToOnlinePlaceholderInfo {
            get {
                return ResourceManager.GetString("NoEmailToOnlinePlaceholderInfo", resourceCulture);
            }
        }

        public static string OnlineInvitation_ApiInactive {
            get {
                return ResourceManager.GetString("OnlineInvitation_ApiInactive", resourceCulture);
            }
        }

        public static string OnlineInvitation_ButtonInviteAction {
            get {
                return ResourceManager.GetString("OnlineInvitation_ButtonInviteAction", resourceCulture);
            }
        }

        public static string OnlineInvitation_EmailInvalid {
            get {
                return ResourceManager.GetString("OnlineInvitation_EmailInvalid", resourceCulture);
            }
        }

        public static string OnlineInvitation_Error {
            get {
                return ResourceManager.GetString("OnlineInvitation_Error", resourceCulture);
            }
        }

        public static string OnlineInvitation_GroupBox {
            get {
                return ResourceManager.GetString("OnlineInvitation_GroupBox", resourceCulture);
            }
        }

        public static string OnlineInvitation_Headline {
            get {
                return ResourceManager.GetString("OnlineInvitation_Headline", resourceCulture);
            }
        }

        public static string OnlineInvitation_HttpError {
            get {
                return ResourceManager.GetString("OnlineInvitation_HttpError", resourceCulture);
            }
        }

        public static string OnlineInvitation_InvalidCustomer {
            get {
                return ResourceManager.GetString("OnlineInvitation_InvalidCustomer", resourceCulture);
            }
        }

        public static string OnlineInvitation_InvitationText {
            get {
                return ResourceManager.GetString("OnlineInvitation_InvitationText", resourceCulture);
            }
        }

        public static string OnlineInvitation_NoEmail {
            get {
                return ResourceManager.GetString("OnlineInvitation_NoEmail", resourceCulture);
            }
        }

        public static string OnlineInvitation_NoScopes {
            get {
                return ResourceManager.GetString("OnlineInvitation_NoScopes", resourceCulture);
            }
        }

        public static string OnlineInvitation_NoScopesInfo {
            get {
                return ResourceManager.GetString("OnlineInvitation_NoScopesInfo", resourceCulture);
            }
        }

        public static string OnlineInvitation_ResultNull {
            get {
                return ResourceManager.GetString("OnlineInvitation_ResultNull", resourceCulture);
            }
        }

        public static string OnlineInvitation_SendSuccessful {
            get {
                return ResourceManager.GetString("OnlineInvitation_SendSuccessful", resourceCulture);
            }
        }

        public static string OnlineInvitationService_NoCredits {
            get {
                return ResourceManager.GetString("OnlineInvitationService_NoCredits", resourceCulture);
            }
        }

        public static string OnlineObserver_MaximumUserObjectsWarning {
            get {
                return ResourceManager.GetString("OnlineObserver_MaximumUserObjectsWarning", resourceCulture);
            }
        }

        public static string OnlineServicePopup_AccountAvailable {
            get {
                return ResourceManager.GetString("OnlineServicePopup_AccountAvailable", resourceCulture);
            }
        }

        public static string OnlineServicePopup_ChangeEmailButtonChangeEmail {
            get {
                return ResourceManager.GetString("OnlineServicePopup_ChangeEmailButtonChangeEmail", resourceCulture);
            }
        }

        public static string OnlineServicePopup_ChangeEmailButtonCheckEmail {
            get {
                return ResourceManager.GetString("OnlineServicePopup_ChangeEmailButtonCheckEmail", resourceCulture);
            }
        }

        public static string OnlineServicePopup_ChangeKioskAccesNoReply {
            get {
                return ResourceManager.GetString("OnlineServicePopup_ChangeKioskAccesNoReply", resourceCulture);
            }
        }

        public static string OnlineServicePopup_CheckEmail {
            get {
                return ResourceManager.GetString("OnlineServicePopup_CheckEmail", resourceCulture);
            }
        }

        public static string OnlineServicePopup_ClearKioskFlag {
            get {
                return ResourceManager.GetString("OnlineServicePopup_ClearKioskFlag", resourceCulture);
            }
        }

        public static string OnlineServicePopup_ConfirmKioskCredit {
            get {
                return ResourceManager.GetString("OnlineServicePopup_ConfirmKioskCredit", resourceCulture);
            }
        }

        public static string OnlineServicePopup_ConfirmKioskCreditHeadline {
            get {
                return ResourceManager.GetString("OnlineServicePopup_ConfirmKioskCreditHeadline", resourceCulture);
            }
        }

        public static string OnlineServicePopup_CreateKioskAccount {
            get {
                return ResourceManager.GetString("OnlineServicePopup_CreateKioskAccount", resourceCulture);
            }
        }

        public static string OnlineServicePopup_EmailChangeInfo {
            get {
                return ResourceManager.GetString("OnlineServicePopup_EmailChangeInfo", resourceCulture);
            }
        }

        public static string OnlineServicePopup_EmailChangeWarning {
            get {
                return ResourceManager.GetString("OnlineServicePopup_EmailChangeWarning", resourceCulture);
            }
        }

        public static string OnlineServicePopup_EmailFautyWarning {
            get {
                return ResourceManager.GetString("OnlineServicePopup_EmailFautyWarning", resourceCulture);
            }
        }

        public static string OnlineServicePopup_EmailFautyWarningDetails {
            get {
                return ResourceManager.GetString("OnlineServicePopup_EmailFautyWarningDetails", resourceCulture);
            }
        }

        public static string OnlineServicePopup_EmailMayBeUsed {
            get {
                return ResourceManager.GetString("OnlineServicePopup_EmailMayBeUsed", resourceCulture);
            }
        }

        public static string OnlineServicePopup_ExtendedFunctions {
            get {
                return ResourceManager.GetString("OnlineServicePopup_ExtendedFunctions", resourceCulture);
            }
        }

        public static string OnlineServicePopup_Headline {
            get {
                return ResourceManager.GetString("OnlineServicePopup_Headline", resourceCulture);
            }
        }

        public static string OnlineServicePopup_HelpButton {
            get {
                return ResourceManager.GetString("OnlineServicePopup_HelpButton", resourceCulture);
            }
        }

        public static string OnlineServicePopup_HintLabel {
            get {
                return ResourceManager.GetString("OnlineServicePopup_HintLabel", resourceCulture);
            }
        }

        public static string OnlineServicePopup_InvitationButtonCheckAccount {
            get {
                return ResourceManager.GetString("OnlineServicePopup_InvitationButtonCheckAccount", resourceCulture);
            }
        }

        public static string OnlineServicePopup_InvitationButtonRefreshAccount {
            get {
                return ResourceManager.GetString("OnlineServicePopup_InvitationButtonRefreshAccount", resourceCulture);
            }
        }

        public static string OnlineServicePopup_InvitationButtonReSendInvitation {
            get {
                return ResourceManager.GetString("OnlineServicePopup_InvitationButtonReSendInvitation", resourceCulture);
            }
        }

        public static string OnlineServicePopup_InvitationButtonSendInvitation {
            get {
                return ResourceManager.GetString("OnlineServicePopup_InvitationButtonSendInvitation", resourceCulture);
            }
        }

        public static string OnlineServicePopup_InvitationFailedJournalBody {
            get {
                return ResourceManager.GetString("OnlineServicePopup_InvitationFailedJournalBody", resourceCulture);
            }
        }

        public static string OnlineServicePopup_InvitationJournalBody {
            get {
                return ResourceManager.GetString("OnlineServicePopup_InvitationJournalBody", resourceCulture);
            }
        }

        public static string OnlineServicePopup_InvitiationJournalHeadline {
            get {
                return ResourceManager.GetString("OnlineServicePopup_InvitiationJournalHeadline", resourceCulture);
            }
        }

        public static string OnlineServicePopup_KioskError {
            get {
                return ResourceManager.GetString("OnlineServicePopup_KioskError", resourceCulture);
            }
        }

        public static string OnlineServicePopup_LabelChangeAccountInfo {
            get {
                return ResourceManager.GetString("OnlineServicePopup_LabelChangeAccountInfo", resourceCulture);
            }
        }

        public static string OnlineServicePopup_LanvaRio2Groupbox {
            get {
                return ResourceManager.GetString("OnlineServicePopup_LanvaRio2Groupbox", resourceCulture);
            }
        }

        public static string OnlineServicePopup_LanvaRio3Groupbox {
            get {
                return ResourceManager.GetString("OnlineServicePopup_LanvaRio3Groupbox", resourceCulture);
            }
        }

        public static string OnlineServicePopup_LanvaRio3ProService {
            get {
                return ResourceManager.GetString("OnlineServicePopup_LanvaRio3ProService", resourceCulture);
            }
        }

        public static string OnlineServicePopup_LanvaRio3Service {
            get {
                return ResourceManager.GetString("OnlineServicePopup_LanvaRio3Service", resourceCulture);
            }
        }

        public static string OnlineServicePopup_OnlineBookingService {
            get {
                return ResourceManager.GetString("OnlineServicePopup_OnlineBookingService", resourceCulture);
            }
        }

        public static string OnlineServicePopup_OrderCredits {
            get {
                return ResourceManager.GetString("OnlineServicePopup_OrderCredits", resourceCulture);
            }
        }

        public static string OnlineServicePopup_OwnEmailInfo {
            get {
                return ResourceManager.GetString("OnlineServicePopup_OwnEmailInfo", resourceCulture);
            }
        }

        public static string OnlineServicePopup_OwnEmailWarning {
            get {
                return ResourceManager.GetString("OnlineServicePopup_OwnEmailWarning", resourceCulture);
            }
        }

        public static string OnlineServicePopup_RefreshServicesJournalBody {
            get {
                return ResourceManager.GetString("OnlineServicePopup_RefreshServicesJournalBody", resourceCulture);
            }
        }

        public static string OnlineServicePopup_RefreshServicesJournalHeadline {
            get {
                return ResourceManager.GetString("OnlineServicePopup_RefreshServicesJournalHeadline", resourceCulture);
            }
        }

        public static string OnlineServicePopup_RepairedUserId {
            get {
                return ResourceManager.GetString("OnlineServicePopup_RepairedUserId", resourceCulture);
            }
        }

        public static string OnlineServicePopup_ReplacementEmailInfo {
            get {
                return ResourceManager.GetString("OnlineServicePopup_ReplacementEmailInfo", resourceCulture);
            }
        }

        public static string OnlineServicePopup_SelectThisEmailInfo {
            get {
                return ResourceManager.GetString("OnlineServicePopup_SelectThisEmailInfo", resourceCulture);
            }
        }

        public static string OnlineServicePopup_SetKioskFlag {
            get {
                return ResourceManager.GetString("OnlineServicePopup_SetKioskFlag", resourceCulture);
            }
        }

        public static string OnlineServicePopup_UnusedAccount {
            get {
                return ResourceManager.GetString("OnlineServicePopup_UnusedAccount", resourceCulture);
            }
        }

        public static string OnlineServicePopup_V2ConnectionEstablished {
            get {
                return ResourceManager.GetString("OnlineServicePopup_V2ConnectionEstablished", resourceCulture);
            }
        }

        public static string OnlineServicePopup_V2ConnectionInfo {
            get {
                return ResourceManager.GetString("OnlineServicePopup_V2ConnectionInfo", resourceCulture);
            }
        }

        public static string OnlineServicePopup_V2ConnectionOffline {
            get {
                return ResourceManager.GetString("OnlineServicePopup_V2ConnectionOffline", resourceCulture);
            }
        }

        public static string OnlineServicePopup_V3AccountStatusActive {
            get {
                return ResourceManager.GetString("OnlineServicePopup_V3AccountStatusActive", resourceCulture);
            }
        }

        public static string OnlineServicePopup_V3AccountStatusAlreadyInUse {
            get {
                return ResourceManager.GetString("OnlineServicePopup_V3AccountStatusAlreadyInUse", resourceCulture);
            }
        }

        public static string OnlineServicePopup_V3AccountStatusAvailable {
            get {
                return ResourceManager.GetString("OnlineServicePopup_V3AccountStatusAvailable", resourceCulture);
            }
        }

        public static string OnlineServicePopup_V3AccountStatusDeleted {
            get {
                return ResourceManager.GetString("OnlineServicePopup_V3AccountStatusDeleted", resourceCulture);
            }
        }

        public static string OnlineServicePopup_V3AccountStatusErrorRequestingCredits {
            get {
                return ResourceManager.GetString("OnlineServicePopup_V3AccountStatusErrorRequestingCredits", resourceCulture);
            }
        }

        public static string OnlineServicePopup_V3AccountStatusInProgress {
            get {
                return ResourceManager.GetString("OnlineServicePopup_V3AccountStatusInProgress", resourceCulture);
            }
        }

        public static string OnlineServicePopup_V3AccountStatusNoCredits {
            get {
                return ResourceManager.GetString("OnlineServicePopup_V3AccountStatusNoCredits", resourceCulture);
            }
        }

        public static string OnlineServicePopup_V3AccountStatusNumberOfCredits {
            get {
                return ResourceManager.GetString("OnlineServicePopup_V3AccountStatusNumberOfCredits", resourceCulture);
            }
        }

        public static string OnlineServicePopup_V3AccountStatusOffline {
            get {
                return ResourceManager.GetString("OnlineServicePopup_V3AccountStatusOffline", resourceCulture);
            }
        }

        public static string OnlineServicePopup_V3AccountStatusPending {
            get {
                return ResourceManager.GetString("OnlineServicePopup_V3AccountStatusPending", resourceCulture);
            }
        }

        public static string OnlineServicePopup_V3AccountStatusRevoked {
            get {
                return ResourceManager.GetString("OnlineServicePopup_V3AccountStatusRevoked", resourceCulture);
            }
        }

        public static string OnlineServicePopup_V3AccountStatusUnchecked {
            get {
                return ResourceManager.GetString("OnlineServicePopup_V3AccountStatusUnchecked", resourceCulture);
            }
        }

        public static string OnlineServicePopup_V3AccountUnknown {
            get {
                return ResourceManager.GetString("OnlineServicePopup_V3AccountUnknown", resourceCulture);
            }
        }

        public static string OpenCheckReminder_InsufficientUserPriviliegesMessage {
            get {
                return ResourceManager.GetString("OpenCheckReminder_InsufficientUserPriviliegesMessage", resourceCulture);
            }
        }

        public static string PDFArchitect_DeleteQuestion {
            get {
                return ResourceManager.GetString("PDFArchitect_DeleteQuestion", resourceCulture);
            }
        }

        public static string PDFArchitect_DetectedMessage {
            get {
                return ResourceManager.GetString("PDFArchitect_DetectedMessage", resourceCulture);
            }
        }

        public static string PDFArchitect_Headline {
            get {
                return ResourceManager.GetString("PDFArchitect_Headline", resourceCulture);
            }
        }

        public static string PDFDocumentDialog_FilterDescription {
            get {
                return ResourceManager.GetString("PDFDocumentDialog_FilterDescription", resourceCulture);
            }
        }

        public static string PDFDocumentDialog_FilterString {
            get {
                return ResourceManager.GetString("PDFDocumentDialog_FilterString", resourceCulture);
            }
        }

        public static string PDFDocumentDialog_GBPDF {
            get {
                return ResourceManager.GetString("PDFDocumentDialog_GBPDF", resourceCulture);
            }
        }

        public static string PDFDocumentDialog_GetPreview {
            get {
                return ResourceManager.GetString("PDFDocumentDialog_GetPreview", resourceCulture);
            }
        }

        public static string PDFDocumentDialog_GroupMeta {
            get {
                return ResourceManager.GetString("PDFDocumentDialog_GroupMeta", resourceCulture);
            }
        }

        public static string PDFDocumentDialog_LoadPDFBody {
            get {
                return ResourceManager.GetString("PDFDocumentDialog_LoadPDFBody", resourceCulture);
            }
        }

        public static string PDFDocumentDialog_LoadPDFMessage {
            get {
                return ResourceManager.GetString("PDFDocumentDialog_LoadPDFMessage", resourceCulture);
            }
        }

        public static string PDFDocumentDialog_PDFDescription {
            get {
                return ResourceManager.GetString("PDFDocumentDialog_PDFDescription", resourceCulture);
            }
        }

        public static string PDFDocumentDialog_PDFFileName {
            get {
                return ResourceManager.GetString("PDFDocumentDialog_PDFFileName", resourceCulture);
            }
        }

        public static string PDFDocumentDialog_PDFName {
            get {
                return ResourceManager.GetString("PDFDocumentDialog_PDFName", resourceCulture);
            }
        }

        public static string PDFDocumentDialog_PDFPages {
            get {
                return ResourceManager.GetString("PDFDocumentDialog_PDFPages", resourceCulture);
            }
        }

        public static string PDFDocumentDialog_PDFSize {
            get {
                return ResourceManager.GetString("PDFDocumentDialog_PDFSize", resourceCulture);
            }
        }

        public static string PDFDocumentDialog_PDFUnreadableMessage {
            get {
                return ResourceManager.GetString("PDFDocumentDialog_PDFUnreadableMessage", resourceCulture);
            }
        }

        public static string PDFDocumentDialog_Print {
            get {
                return ResourceManager.GetString("PDFDocumentDialog_Print", resourceCulture);
            }
        }

        public static string PDFDocumentDialog_RBBoth {
            get {
                return ResourceManager.GetString("PDFDocumentDialog_RBBoth", resourceCulture);
            }
        }

        public static string PDFDocumentDialog_RBCustomer {
            get {
                return ResourceManager.GetString("PDFDocumentDialog_RBCustomer", resourceCulture);
            }
        }

        public static string PDFDocumentDialog_RBTrainer {
            get {
                return ResourceManager.GetString("PDFDocumentDialog_RBTrainer", resourceCulture);
            }
        }

        public static string PDFDocumentDialog_SelectPDF {
            get {
                return ResourceManager.GetString("PDFDocumentDialog_SelectPDF", resourceCulture);
            }
        }

        public static string PeriodDataControl_BeginButton {
            get {
                return ResourceManager.GetString("PeriodDataControl_BeginButton", resourceCulture);
            }
        }

        public static string PeriodDataControl_ButtonDetail {
            get {
                return ResourceManager.GetString("PeriodDataControl_ButtonDetail", resourceCulture);
            }
        }

        public static string PeriodDataControl_Color {
            get {
                return ResourceManager.GetString("PeriodDataControl_Color", resourceCulture);
            }
        }

        public static string PeriodDataControl_CreateEndReminder {
            get {
                return ResourceManager.GetString("PeriodDataControl_CreateEndReminder", resourceCulture);
            }
        }

        public static string PeriodDataControl_CreateMicrocycle {
            get {
                return ResourceManager.GetString("PeriodDataControl_CreateMicrocycle", resourceCulture);
            }
        }

        public static string PeriodDataControl_CreateStartReminder {
            get {
                return ResourceManager.GetString("PeriodDataControl_CreateStartReminder", resourceCulture);
            }
        }

        public static string PeriodDataControl_CRMMacrocycle {
            get {
                return ResourceManager.GetString("PeriodDataControl_CRMMacrocycle", resourceCulture);
            }
        }

        public static string PeriodDataControl_CRMMesocycle {
            get {
                return ResourceManager.GetString("PeriodDataControl_CRMMesocycle", resourceCulture);
            }
        }

        public static string PeriodDataControl_CRMPeriodFromTemplate {
            get {
                return ResourceManager.GetString("PeriodDataControl_CRMPeriodFromTemplate", resourceCulture);
            }
        }

        public static string PeriodDataControl_Discipline {
            get {
                return ResourceManager.GetString("PeriodDataControl_Discipline", resourceCulture);
            }
        }

        public static string PeriodDataControl_EditCRMPeriod {
            get {
                return ResourceManager.GetString("PeriodDataControl_EditCRMPeriod", resourceCulture);
            }
        }

        public static string PeriodDataControl_EditCRMPlan {
            get {
                return ResourceManager.GetString("PeriodDataControl_EditCRMPlan", resourceCulture);
            }
        }
    }
}
