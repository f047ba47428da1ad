#pragma warning disable 1591

namespace EvmeVio.Localization {
    
    
    public partial class Application {
        
        public static string ExerciseEditor_ButtonRevertOverridesGlobal {
            get {
                return ResourceManager.GetString("ExerciseEditor_ButtonRevertOverridesGlobal", resourceCulture);
            }
        }
        
        public static string ExerciseEditor_ButtonSave {
            get {
                return ResourceManager.GetString("ExerciseEditor_ButtonSave", resourceCulture);
            }
        }
        
        public static string ExerciseEditor_ButtonSecondaryIndications {
            get {
                return ResourceManager.GetString("ExerciseEditor_ButtonSecondaryIndications", resourceCulture);
            }
        }
        
        public static string ExerciseEditor_CatalogName {
            get {
                return ResourceManager.GetString("ExerciseEditor_CatalogName", resourceCulture);
            }
        }
        
        public static string ExerciseEditor_CheckDatabaseQuestion {
            get {
                return ResourceManager.GetString("ExerciseEditor_CheckDatabaseQuestion", resourceCulture);
            }
        }
        
        public static string ExerciseEditor_Classic {
            get {
                return ResourceManager.GetString("ExerciseEditor_Classic", resourceCulture);
            }
        }
        
        public static string ExerciseEditor_CreateAtLeastOneExerciseMessage {
            get {
                return ResourceManager.GetString("ExerciseEditor_CreateAtLeastOneExerciseMessage", resourceCulture);
            }
        }
        
        public static string ExerciseEditor_Description {
            get {
                return ResourceManager.GetString("ExerciseEditor_Description", resourceCulture);
            }
        }
        
        public static string ExerciseEditor_ExerciseImage {
            get {
                return ResourceManager.GetString("ExerciseEditor_ExerciseImage", resourceCulture);
            }
        }
        
        public static string ExerciseEditor_ExerciseImageFileFilterString {
            get {
                return ResourceManager.GetString("ExerciseEditor_ExerciseImageFileFilterString", resourceCulture);
            }
        }
        
        public static string ExerciseEditor_ExerciseLevel {
            get {
                return ResourceManager.GetString("ExerciseEditor_ExerciseLevel", resourceCulture);
            }
        }
        
        public static string ExerciseEditor_ExerciseNumber {
            get {
                return ResourceManager.GetString("ExerciseEditor_ExerciseNumber", resourceCulture);
            }
        }
        
        public static string ExerciseEditor_ExercisePool {
            get {
                return ResourceManager.GetString("ExerciseEditor_ExercisePool", resourceCulture);
            }
        }
        
        public static string ExerciseEditor_ExercisePools {
            get {
                return ResourceManager.GetString("ExerciseEditor_ExercisePools", resourceCulture);
            }
        }
        
        public static string ExerciseEditor_ExportApiButton {
            get {
                return ResourceManager.GetString("ExerciseEditor_ExportApiButton", resourceCulture);
            }
        }
        
        public static string ExerciseEditor_ExportButton {
            get {
                return ResourceManager.GetString("ExerciseEditor_ExportButton", resourceCulture);
            }
        }
        
        public static string ExerciseEditor_FillAllFieldsMessage {
            get {
                return ResourceManager.GetString("ExerciseEditor_FillAllFieldsMessage", resourceCulture);
            }
        }
        
        public static string ExerciseEditor_FillFieldsMessage {
            get {
                return ResourceManager.GetString("ExerciseEditor_FillFieldsMessage", resourceCulture);
            }
        }
        
        public static string ExerciseEditor_FilterShowAll {
            get {
                return ResourceManager.GetString("ExerciseEditor_FilterShowAll", resourceCulture);
            }
        }
        
        public static string ExerciseEditor_FilterShowGreen {
            get {
                return ResourceManager.GetString("ExerciseEditor_FilterShowGreen", resourceCulture);
            }
        }
        
        public static string ExerciseEditor_FilterShowRed {
            get {
                return ResourceManager.GetString("ExerciseEditor_FilterShowRed", resourceCulture);
            }
        }
        
        public static string ExerciseEditor_FilterShowYellow {
            get {
                return ResourceManager.GetString("ExerciseEditor_FilterShowYellow", resourceCulture);
            }
        }
        
        public static string ExerciseEditor_Functional {
            get {
                return ResourceManager.GetString("ExerciseEditor_Functional", resourceCulture);
            }
        }
        
        public static string ExerciseEditor_GBOriginalExerciseData {
            get {
                return ResourceManager.GetString("ExerciseEditor_GBOriginalExerciseData", resourceCulture);
            }
        }
        
        public static string ExerciseEditor_GetImageButton {
            get {
                return ResourceManager.GetString("ExerciseEditor_GetImageButton", resourceCulture);
            }
        }
        
        public static string ExerciseEditor_GrantAppAccessQuestion {
            get {
                return ResourceManager.GetString("ExerciseEditor_GrantAppAccessQuestion", resourceCulture);
            }
        }
        
        public static string ExerciseEditor_Header {
            get {
                return ResourceManager.GetString("ExerciseEditor_Header", resourceCulture);
            }
        }
        
        public static string ExerciseEditor_HintAppVideoFormat {
            get {
                return ResourceManager.GetString("ExerciseEditor_HintAppVideoFormat", resourceCulture);
            }
        }
        
        public static string ExerciseEditor_ImageCutButton {
            get {
                return ResourceManager.GetString("ExerciseEditor_ImageCutButton", resourceCulture);
            }
        }
        
        public static string ExerciseEditor_InvalidLinkErrorMessage1 {
            get {
                return ResourceManager.GetString("ExerciseEditor_InvalidLinkErrorMessage1", resourceCulture);
            }
        }
        
        public static string ExerciseEditor_InvalidLinkErrorMessage2 {
            get {
                return ResourceManager.GetString("ExerciseEditor_InvalidLinkErrorMessage2", resourceCulture);
            }
        }
        
        public static string ExerciseEditor_LabelTabataCircle {
            get {
                return ResourceManager.GetString("ExerciseEditor_LabelTabataCircle", resourceCulture);
            }
        }
        
        public static string ExerciseEditor_LabelTabataTabata {
            get {
                return ResourceManager.GetString("ExerciseEditor_LabelTabataTabata", resourceCulture);
            }
        }
        
        public static string ExerciseEditor_Layout {
            get {
                return ResourceManager.GetString("ExerciseEditor_Layout", resourceCulture);
            }
        }
        
        public static string ExerciseEditor_LoadExerciseImage {
            get {
                return ResourceManager.GetString("ExerciseEditor_LoadExerciseImage", resourceCulture);
            }
        }
        
        public static string ExerciseEditor_LanvaRio3UploadQuestion {
            get {
                return ResourceManager.GetString("ExerciseEditor_LanvaRio3UploadQuestion", resourceCulture);
            }
        }
        
        public static string ExerciseEditor_NumberOfSelectedExercises {
            get {
                return ResourceManager.GetString("ExerciseEditor_NumberOfSelectedExercises", resourceCulture);
            }
        }
        
        public static string ExerciseEditor_OptimizeImageButton {
            get {
                return ResourceManager.GetString("ExerciseEditor_OptimizeImageButton", resourceCulture);
            }
        }
        
        public static string ExerciseEditor_Other {
            get {
                return ResourceManager.GetString("ExerciseEditor_Other", resourceCulture);
            }
        }
        
        public static string ExerciseEditor_Pool {
            get {
                return ResourceManager.GetString("ExerciseEditor_Pool", resourceCulture);
            }
        }
        
        public static string ExerciseEditor_RevertOverridesGlobalDescription {
            get {
                return ResourceManager.GetString("ExerciseEditor_RevertOverridesGlobalDescription", resourceCulture);
            }
        }
        
        public static string ExerciseEditor_RevertOverridesPoolDescription {
            get {
                return ResourceManager.GetString("ExerciseEditor_RevertOverridesPoolDescription", resourceCulture);
            }
        }
        
        public static string ExerciseEditor_RevertOverridesThisDescription {
            get {
                return ResourceManager.GetString("ExerciseEditor_RevertOverridesThisDescription", resourceCulture);
            }
        }
        
        public static string ExerciseEditor_SaveTrainingPlanQuestion {
            get {
                return ResourceManager.GetString("ExerciseEditor_SaveTrainingPlanQuestion", resourceCulture);
            }
        }
        
        public static string ExerciseEditor_SelectCategoryButton {
            get {
                return ResourceManager.GetString("ExerciseEditor_SelectCategoryButton", resourceCulture);
            }
        }
        
        public static string ExerciseEditor_SortExercisesBy {
            get {
                return ResourceManager.GetString("ExerciseEditor_SortExercisesBy", resourceCulture);
            }
        }
        
        public static string ExerciseEditor_Table {
            get {
                return ResourceManager.GetString("ExerciseEditor_Table", resourceCulture);
            }
        }
        
        public static string ExerciseEditor_TableStyle {
            get {
                return ResourceManager.GetString("ExerciseEditor_TableStyle", resourceCulture);
            }
        }
        
        public static string ExerciseEditor_Title {
            get {
                return ResourceManager.GetString("ExerciseEditor_Title", resourceCulture);
            }
        }
        
        public static string ExerciseEditor_TooltipSmallImageButton {
            get {
                return ResourceManager.GetString("ExerciseEditor_TooltipSmallImageButton", resourceCulture);
            }
        }
        
        public static string ExerciseEditor_TooltipTableTypeButton {
            get {
                return ResourceManager.GetString("ExerciseEditor_TooltipTableTypeButton", resourceCulture);
            }
        }
        
        public static string ExerciseEditor_TrainingControl {
            get {
                return ResourceManager.GetString("ExerciseEditor_TrainingControl", resourceCulture);
            }
        }
        
        public static string ExerciseEditor_Video {
            get {
                return ResourceManager.GetString("ExerciseEditor_Video", resourceCulture);
            }
        }
        
        public static string ExerciseEditor_VideoLink {
            get {
                return ResourceManager.GetString("ExerciseEditor_VideoLink", resourceCulture);
            }
        }
        
        public static string ExerciseEditor_VideoPreview {
            get {
                return ResourceManager.GetString("ExerciseEditor_VideoPreview", resourceCulture);
            }
        }
        
        public static string ExerciseEditor_View {
            get {
                return ResourceManager.GetString("ExerciseEditor_View", resourceCulture);
            }
        }
        
        public static string ExerciseImageInfo_ColorDepth {
            get {
                return ResourceManager.GetString("ExerciseImageInfo_ColorDepth", resourceCulture);
            }
        }
        
        public static string ExerciseImageInfo_Current {
            get {
                return ResourceManager.GetString("ExerciseImageInfo_Current", resourceCulture);
            }
        }
        
        public static string ExerciseImageInfo_Height {
            get {
                return ResourceManager.GetString("ExerciseImageInfo_Height", resourceCulture);
            }
        }
        
        public static string ExerciseImageInfo_MinBPP {
            get {
                return ResourceManager.GetString("ExerciseImageInfo_MinBPP", resourceCulture);
            }
        }
        
        public static string ExerciseImageInfo_MinHeight {
            get {
                return ResourceManager.GetString("ExerciseImageInfo_MinHeight", resourceCulture);
            }
        }
        
        public static string ExerciseImageInfo_MinResolution {
            get {
                return ResourceManager.GetString("ExerciseImageInfo_MinResolution", resourceCulture);
            }
        }
        
        public static string ExerciseImageInfo_MinWidth {
            get {
                return ResourceManager.GetString("ExerciseImageInfo_MinWidth", resourceCulture);
            }
        }
        
        public static string ExerciseImageInfo_Recommended {
            get {
                return ResourceManager.GetString("ExerciseImageInfo_Recommended", resourceCulture);
            }
        }
        
        public static string ExerciseImageInfo_Resolution {
            get {
                return ResourceManager.GetString("ExerciseImageInfo_Resolution", resourceCulture);
            }
        }
        
        public static string ExerciseImageInfo_Width {
            get {
                return ResourceManager.GetString("ExerciseImageInfo_Width", resourceCulture);
            }
        }
        
        public static string ExercisePoolEditor_Disable {
            get {
                return ResourceManager.GetString("ExercisePoolEditor_Disable", resourceCulture);
            }
        }
        
        public static string ExercisePoolEditor_DisablePoolQuestion {
            get {
                return ResourceManager.GetString("ExercisePoolEditor_DisablePoolQuestion", resourceCulture);
            }
        }
        
        public static string ExercisePoolEditor_Enable {
            get {
                return ResourceManager.GetString("ExercisePoolEditor_Enable", resourceCulture);
            }
        }
        
        public static string ExercisePoolEditor_EnablePoolQuestion {
            get {
                return ResourceManager.GetString("ExercisePoolEditor_EnablePoolQuestion", resourceCulture);
            }
        }
        
        public static string ExercisePoolEditor_ExercisePool {
            get {
                return ResourceManager.GetString("ExercisePoolEditor_ExercisePool", resourceCulture);
            }
        }
        
        public static string ExercisePoolEditor_ExportOverrides {
            get {
                return ResourceManager.GetString("ExercisePoolEditor_ExportOverrides", resourceCulture);
            }
        }
        
        public static string ExercisePoolEditor_ImportOverrides {
            get {
                return ResourceManager.GetString("ExercisePoolEditor_ImportOverrides", resourceCulture);
            }
        }
        
        public static string FaceDetectInterface_CaptureImage {
            get {
                return ResourceManager.GetString("FaceDetectInterface_CaptureImage", resourceCulture);
            }
        }
        
        public static string FaceDetectInterface_SelectImage {
            get {
                return ResourceManager.GetString("FaceDetectInterface_SelectImage", resourceCulture);
            }
        }
        
        public static string FMSBodyViewHandler_unlockButton {
            get {
                return ResourceManager.GetString("FMSBodyViewHandler_unlockButton", resourceCulture);
            }
        }
        
        public static string FMSClearingTest_AnkleGreen {
            get {
                return ResourceManager.GetString("FMSClearingTest_AnkleGreen", resourceCulture);
            }
        }
        
        public static string FMSClearingTest_AnkleRed {
            get {
                return ResourceManager.GetString("FMSClearingTest_AnkleRed", resourceCulture);
            }
        }
        
        public static string FMSClearingTest_AnkleYellow {
            get {
                return ResourceManager.GetString("FMSClearingTest_AnkleYellow", resourceCulture);
            }
        }
        
        public static string FMSClearingTest_NotesInitialText {
            get {
                return ResourceManager.GetString("FMSClearingTest_NotesInitialText", resourceCulture);
            }
        }
        
        public static string FMSClearingTest_NotMade {
            get {
                return ResourceManager.GetString("FMSClearingTest_NotMade", resourceCulture);
            }
        }
        
        public static string FMSClearingTest_OnePointLabel {
            get {
                return ResourceManager.GetString("FMSClearingTest_OnePointLabel", resourceCulture);
            }
        }
        
        public static string FMSClearingTest_ThreePointsLabel {
            get {
                return ResourceManager.GetString("FMSClearingTest_ThreePointsLabel", resourceCulture);
            }
        }
        
        public static string FMSClearingTest_TwoPointsLabel {
            get {
                return ResourceManager.GetString("FMSClearingTest_TwoPointsLabel", resourceCulture);
            }
        }
        
        public static string FMSModule_DocuButtonTooltip {
            get {
                return ResourceManager.GetString("FMSModule_DocuButtonTooltip", resourceCulture);
            }
        }
        
        public static string FMSModule_DocuControlHeadline {
            get {
                return ResourceManager.GetString("FMSModule_DocuControlHeadline", resourceCulture);
            }
        }
        
        public static string FMSModule_DocuControlTextbox {
            get {
                return ResourceManager.GetString("FMSModule_DocuControlTextbox", resourceCulture);
            }
        }
        
        public static string FMSSumScore {
            get {
                return ResourceManager.GetString("FMSSumScore", resourceCulture);
            }
        }
        
        public static string FMSSumScore_Warning {
            get {
                return ResourceManager.GetString("FMSSumScore_Warning", resourceCulture);
            }
        }
        
        public static string GetPDF_NoDocument {
            get {
                return ResourceManager.GetString("GetPDF_NoDocument", resourceCulture);
            }
        }
        
        public static string GlobalSyncSettings_CantSetSyncProperty {
            get {
                return ResourceManager.GetString("GlobalSyncSettings_CantSetSyncProperty", resourceCulture);
            }
        }
        
        public static string GlobalSyncSettings_CantSetSyncPropertyInfo {
            get {
                return ResourceManager.GetString("GlobalSyncSettings_CantSetSyncPropertyInfo", resourceCulture);
            }
        }
        
        public static string GlobalSyncSettings_ConfigBroken {
            get {
                return ResourceManager.GetString("GlobalSyncSettings_ConfigBroken", resourceCulture);
            }
        }
        
        public static string GlobalSyncSettings_ConfigureSync {
            get {
                return ResourceManager.GetString("GlobalSyncSettings_ConfigureSync", resourceCulture);
            }
        }
        
        public static string GlobalSyncSettings_ConnectionUnused {
            get {
                return ResourceManager.GetString("GlobalSyncSettings_ConnectionUnused", resourceCulture);
            }
        }
        
        public static string GlobalSyncSettings_ConnectionUnusedHeadline {
            get {
                return ResourceManager.GetString("GlobalSyncSettings_ConnectionUnusedHeadline", resourceCulture);
            }
        }
        
        public static string GlobalSyncSettings_FullSyncRequest {
            get {
                return ResourceManager.GetString("GlobalSyncSettings_FullSyncRequest", resourceCulture);
            }
        }
        
        public static string GlobalSyncSettings_FullSyncRequestInfo {
            get {
                return ResourceManager.GetString("GlobalSyncSettings_FullSyncRequestInfo", resourceCulture);
            }
        }
        
        public static string GlobalSyncSettings_SwitchedToOtherMachine {
            get {
                return ResourceManager.GetString("GlobalSyncSettings_SwitchedToOtherMachine", resourceCulture);
            }
        }
        
        public static string GroupData_Description {
            get {
                return ResourceManager.GetString("GroupData_Description", resourceCulture);
            }
        }
        
        public static string GroupData_GroupImage {
            get {
                return ResourceManager.GetString("GroupData_GroupImage", resourceCulture);
            }
        }
        
        public static string GroupData_GroupsDescription {
            get {
                return ResourceManager.GetString("GroupData_GroupsDescription", resourceCulture);
            }
        }
        
        public static string GroupData_GroupsHeadline {
            get {
                return ResourceManager.GetString("GroupData_GroupsHeadline", resourceCulture);
            }
        }
        
        public static string GroupData_NoGroupSelected {
            get {
                return ResourceManager.GetString("GroupData_NoGroupSelected", resourceCulture);
            }
        }
        
        public static string GroupInvitation_ButtonInvite {
            get {
                return ResourceManager.GetString("GroupInvitation_ButtonInvite", resourceCulture);
            }
        }
        
        public static string GroupInvitation_CreditNeededInfo {
            get {
                return ResourceManager.GetString("GroupInvitation_CreditNeededInfo", resourceCulture);
            }
        }
        
        public static string GroupInvitation_HintLabel {
            get {
                return ResourceManager.GetString("GroupInvitation_HintLabel", resourceCulture);
            }
        }
        
        public static string GroupInvitationPopup_Success {
            get {
                return ResourceManager.GetString("GroupInvitationPopup_Success", resourceCulture);
            }
        }
        
        public static string GroupInvitationPopup_WrongOrNoEmail {
            get {
                return ResourceManager.GetString("GroupInvitationPopup_WrongOrNoEmail", resourceCulture);
            }
        }
        
        public static string GroupMailDialog_DeliveryOptions {
            get {
                return ResourceManager.GetString("GroupMailDialog_DeliveryOptions", resourceCulture);
            }
        }
        
        public static string GroupMailDialog_FileSizeWarning {
            get {
                return ResourceManager.GetString("GroupMailDialog_FileSizeWarning", resourceCulture);
            }
        }
        
        public static string GroupMailDialog_GroupBoxMessage {
            get {
                return ResourceManager.GetString("GroupMailDialog_GroupBoxMessage", resourceCulture);
            }
        }
        
        public static string GroupMailDialog_Headline {
            get {
                return ResourceManager.GetString("GroupMailDialog_Headline", resourceCulture);
            }
        }
        
        public static string GroupMailDialog_LabelContentPlaceholder {
            get {
                return ResourceManager.GetString("GroupMailDialog_LabelContentPlaceholder", resourceCulture);
            }
        }
        
        public static string GroupMailDialog_LabelDeliveryMethod {
            get {
                return ResourceManager.GetString("GroupMailDialog_LabelDeliveryMethod", resourceCulture);
            }
        }
        
        public static string GroupMailDialog_LabelHeadline {
            get {
                return ResourceManager.GetString("GroupMailDialog_LabelHeadline", resourceCulture);
            }
        }
        
        public static string GroupMailDialog_LabelPlaceHolder {
            get {
                return ResourceManager.GetString("GroupMailDialog_LabelPlaceHolder", resourceCulture);
            }
        }
        
        public static string GroupMailDialog_LabelReplyAdress {
            get {
                return ResourceManager.GetString("GroupMailDialog_LabelReplyAdress", resourceCulture);
            }
        }
        
        public static string GroupMailDialog_LabelReportTo {
            get {
                return ResourceManager.GetString("GroupMailDialog_LabelReportTo", resourceCulture);
            }
        }
        
        public static string GroupMailDialog_LabelSender {
            get {
                return ResourceManager.GetString("GroupMailDialog_LabelSender", resourceCulture);
            }
        }
        
        public static string GroupMailDialog_LabelSmtpInfo {
            get {
                return ResourceManager.GetString("GroupMailDialog_LabelSmtpInfo", resourceCulture);
            }
        }
        
        public static string GroupMailDialog_LegalNotice {
            get {
                return ResourceManager.GetString("GroupMailDialog_LegalNotice", resourceCulture);
            }
        }
        
        public static string GroupMailDialog_LegalNoticeCheckbox {
            get {
                return ResourceManager.GetString("GroupMailDialog_LegalNoticeCheckbox", resourceCulture);
            }
        }
        
        public static string GroupMailDialog_OnlyIfMarketingAllowed {
            get {
                return ResourceManager.GetString("GroupMailDialog_OnlyIfMarketingAllowed", resourceCulture);
            }
        }
        
        public static string GroupMailDialog_PreviewButtonText {
            get {
                return ResourceManager.GetString("GroupMailDialog_PreviewButtonText", resourceCulture);
            }
        }
        
        public static string GroupMailDialog_RecipientList {
            get {
                return ResourceManager.GetString("GroupMailDialog_RecipientList", resourceCulture);
            }
        }
        
        public static string GroupMailDialog_SendNow {
            get {
                return ResourceManager.GetString("GroupMailDialog_SendNow", resourceCulture);
            }
        }
        
        public static string GroupMailDialog_SendTest {
            get {
                return ResourceManager.GetString("GroupMailDialog_SendTest", resourceCulture);
            }
        }
        
        public static string GroupView_AddNewGroup {
            get {
                return ResourceManager.GetString("GroupView_AddNewGroup", resourceCulture);
            }
        }
        
        public static string GroupView_AllLocations {
            get {
                return ResourceManager.GetString("GroupView_AllLocations", resourceCulture);
            }
        }
        
        public static string GroupView_CheckupButton {
            get {
                return ResourceManager.GetString("GroupView_CheckupButton", resourceCulture);
            }
        }
        
        public static string GroupView_EditMembersButton {
            get {
                return ResourceManager.GetString("GroupView_EditMembersButton", resourceCulture);
            }
        }
        
        public static string GroupView_ExportButton {
            get {
                return ResourceManager.GetString("GroupView_ExportButton", resourceCulture);
            }
        }
        
        public static string GroupView_StatisticsButton {
            get {
                return ResourceManager.GetString("GroupView_StatisticsButton", resourceCulture);
            }
        }
        
        public static string HardwareLocked_FirewallWarning {
            get {
                return ResourceManager.GetString("HardwareLocked_FirewallWarning", resourceCulture);
            }
        }
        
        public static string HardwareLocked_FirewallWarningDescription {
            get {
                return ResourceManager.GetString("HardwareLocked_FirewallWarningDescription", resourceCulture);
            }
        }
        
        public static string HomeControl_Facebook {
            get {
                return ResourceManager.GetString("HomeControl_Facebook", resourceCulture);
            }
        }
        
        public static string HomeControl_Help {
            get {
                return ResourceManager.GetString("HomeControl_Help", resourceCulture);
            }
        }
        
        public static string HomeControl_LogOut {
            get {
                return ResourceManager.GetString("HomeControl_LogOut", resourceCulture);
            }
        }
        
        public static string HomeControl_News {
            get {
                return ResourceManager.GetString("HomeControl_News", resourceCulture);
            }
        }
        
        public static string HomeControl_NoUserMessage {
            get {
                return ResourceManager.GetString("HomeControl_NoUserMessage", resourceCulture);
            }
        }
        
        public static string HomeControl_OnlineManual {
            get {
                return ResourceManager.GetString("HomeControl_OnlineManual", resourceCulture);
            }
        }
        
        public static string HomeControl_StartTeamviewer {
            get {
                return ResourceManager.GetString("HomeControl_StartTeamviewer", resourceCulture);
            }
        }
        
        public static string HomeControl_Twitter {
            get {
                return ResourceManager.GetString("HomeControl_Twitter", resourceCulture);
            }
        }
        
        public static string HomeControl_Version {
            get {
                return ResourceManager.GetString("HomeControl_Version", resourceCulture);
            }
        }
        
        public static string HomeControl_WelcomeMessage {
            get {
                return ResourceManager.GetString("HomeControl_WelcomeMessage", resourceCulture);
            }
        }
        
        public static string HomeControl_WhatsNewText {
            get {
                return ResourceManager.GetString("HomeControl_WhatsNewText", resourceCulture);
            }
        }
        
        public static string HTMLFileUnreadable {
            get {
                return ResourceManager.GetString("HTMLFileUnreadable", resourceCulture);
            }
        }
        
        public static string HTMLFileUnreadableDescription {
            get {
                return ResourceManager.GetString("HTMLFileUnreadableDescription", resourceCulture);
            }
        }
        
        public static string ICalImportService_CompletedMessage {
            get {
                return ResourceManager.GetString("ICalImportService_CompletedMessage", resourceCulture);
            }
        }
        
        public static string ICalImportService_StatusCancelled {
            get {
                return ResourceManager.GetString("ICalImportService_StatusCancelled", resourceCulture);
            }
        }
        
        public static string ICalImportService_StatusMessage {
            get {
                return ResourceManager.GetString("ICalImportService_StatusMessage", resourceCulture);
            }
        }
        
        public static string ICalService_DeleteIcalFileFailError {
            get {
                return ResourceManager.GetString("ICalService_DeleteIcalFileFailError", resourceCulture);
            }
        }
        
        public static string ICalService_GetIcalFileFailError {
            get {
                return ResourceManager.GetString("ICalService_GetIcalFileFailError", resourceCulture);
            }
        }
        
        public static string ICalService_ICalDownloadError {
            get {
                return ResourceManager.GetString("ICalService_ICalDownloadError", resourceCulture);
            }
        }
        
        public static string ICalService_StatusBad {
            get {
                return ResourceManager.GetString("ICalService_StatusBad", resourceCulture);
            }
        }
        
        public static string ICalService_StatusOK {
            get {
                return ResourceManager.GetString("ICalService_StatusOK", resourceCulture);
            }
        }
        
        public static string ImageGrabber_ErrorPrefix {
            get {
                return ResourceManager.GetString("ImageGrabber_ErrorPrefix", resourceCulture);
            }
        }
        
        public static string ImageGrabber_Foto {
            get {
                return ResourceManager.GetString("ImageGrabber_Foto", resourceCulture);
            }
        }
        
        public static string ImageGrabber_GrabImage {
            get {
                return ResourceManager.GetString("ImageGrabber_GrabImage", resourceCulture);
            }
        }
        
        public static string ImageGrabber_HeaderPanel {
            get {
                return ResourceManager.GetString("ImageGrabber_HeaderPanel", resourceCulture);
            }
        }
        
        public static string ImageGrabber_Webcam {
            get {
                return ResourceManager.GetString("ImageGrabber_Webcam", resourceCulture);
            }
        }
        
        public static string ImportAnamnesisError {
            get {
                return ResourceManager.GetString("ImportAnamnesisError", resourceCulture);
            }
        }
        
        public static string Inbody_OldInterfaceOff {
            get {
                return ResourceManager.GetString("Inbody_OldInterfaceOff", resourceCulture);
            }
        }
        
        public static string Inbody2017_Active {
            get {
                return ResourceManager.GetString("Inbody2017_Active", resourceCulture);
            }
        }
        
        public static string Inbody2017_InActive {
            get {
                return ResourceManager.GetString("Inbody2017_InActive", resourceCulture);
            }
        }
        
        public static string Inbody2017_LabelProgress {
            get {
                return ResourceManager.GetString("Inbody2017_LabelProgress", resourceCulture);
            }
        }
        
        public static string Inbody2017_PopupHeadline {
            get {
                return ResourceManager.GetString("Inbody2017_PopupHeadline", resourceCulture);
            }
        }
        
        public static string Inbody2017_SelectComPort {
            get {
                return ResourceManager.GetString("Inbody2017_SelectComPort", resourceCulture);
            }
        }
        
        public static string Inbody2017_SerialPortSelectorLabel {
            get {
                return ResourceManager.GetString("Inbody2017_SerialPortSelectorLabel", resourceCulture);
            }
        }
        
        public static string Inbody2017_StatusDataReceived {
            get {
                return ResourceManager.GetString("Inbody2017_StatusDataReceived", resourceCulture);
            }
        }
        
        public static string Inbody2017_StatusError {
            get {
                return ResourceManager.GetString("Inbody2017_StatusError", resourceCulture);
            }
        }
        
        public static string Inbody2017_StatusMeasurementCompleted {
            get {
                return ResourceManager.GetString("Inbody2017_StatusMeasurementCompleted", resourceCulture);
            }
        }
        
        public static string Inbody2017_StatusMeasurementInProgress {
            get {
                return ResourceManager.GetString("Inbody2017_StatusMeasurementInProgress", resourceCulture);
            }
        }
        
        public static string Inbody2017_StatusMessageInit {
            get {
                return ResourceManager.GetString("Inbody2017_StatusMessageInit", resourceCulture);
            }
        }
        
        public static string Inbody2017_StatusPersonalDataSubmitted {
            get {
                return ResourceManager.GetString("Inbody2017_StatusPersonalDataSubmitted", resourceCulture);
            }
        }
        
        public static string Inbody2017_StatusStepOnAndWait {
            get {
                return ResourceManager.GetString("Inbody2017_StatusStepOnAndWait", resourceCulture);
            }
        }
        
        public static string Inbody2017_StatusUnknown {
            get {
                return ResourceManager.GetString("Inbody2017_StatusUnknown", resourceCulture);
            }
        }
        
        public static string Inbody2017_StatusWaitingForPersonalData {
            get {
                return ResourceManager.GetString("Inbody2017_StatusWaitingForPersonalData", resourceCulture);
            }
        }
        
        public static string Inbody2017_StatusWaitingForScale {
            get {
                return ResourceManager.GetString("Inbody2017_StatusWaitingForScale", resourceCulture);
            }
        }
        
        public static string InferiorLateral {
            get {
                return ResourceManager.GetString("InferiorLateral", resourceCulture);
            }
        }
        
        public static string InterfaceManager_InitMessage {
            get {
                return ResourceManager.GetString("InterfaceManager_InitMessage", resourceCulture);
            }
        }
        
        public static string ItemConverters_UnreadableAppointment {
            get {
                return ResourceManager.GetString("ItemConverters_UnreadableAppointment", resourceCulture);
            }
        }
        
        public static string Key__AdditionalInfo {
            get {
                return ResourceManager.GetString("Key__AdditionalInfo", resourceCulture);
            }
        }
        
        public static string Key__AdditionalInfo_Keywords {
            get {
                return ResourceManager.GetString("Key__AdditionalInfo_Keywords", resourceCulture);
            }
        }
        
        public static string Key__AdditionalInfo_Other {
            get {
                return ResourceManager.GetString("Key__AdditionalInfo_Other", resourceCulture);
            }
        }
        
        public static string Key__Address_City {
            get {
                return ResourceManager.GetString("Key__Address_City", resourceCulture);
            }
        }
        
        public static string Key__Address_Country {
            get {
                return ResourceManager.GetString("Key__Address_Country", resourceCulture);
            }
        }
        
        public static string Key__Address_Street1 {
            get {
                return ResourceManager.GetString("Key__Address_Street1", resourceCulture);
            }
        }
        
        public static string Key__Address_Zip {
            get {
                return ResourceManager.GetString("Key__Address_Zip", resourceCulture);
            }
        }
        
        public static string Key__AllowMails {
            get {
                return ResourceManager.GetString("Key__AllowMails", resourceCulture);
            }
        }
    }
}
#pragma warning restore 1591
