#pragma warning disable 1591

namespace EvmeVio.Localization {
    
    
    public partial class Application {

        public static string AppointmentResults_ResultGroupInUseHeadline {
            get {
                return ResourceManager.GetString("AppointmentResults_ResultGroupInUseHeadline", resourceCulture);
            }
        }
        
        public static string AppointmentResultType_DefaultTitle {
            get {
                return ResourceManager.GetString("AppointmentResultType_DefaultTitle", resourceCulture);
            }
        }
        
        public static string AppointmentSearchForm_LabelRequestedTime {
            get {
                return ResourceManager.GetString("AppointmentSearchForm_LabelRequestedTime", resourceCulture);
            }
        }

        public static string AppointmentSearchForm_StrictModeHint {
            get {
                return ResourceManager.GetString("AppointmentSearchForm_StrictModeHint", resourceCulture);
            }
        }

        public static string AppointmentSearchForm_WaitUntilAppointmentsLoadedMessage {
            get {
                return ResourceManager.GetString("AppointmentSearchForm_WaitUntilAppointmentsLoadedMessage", resourceCulture);
            }
        }
        
        public static string AppointmentTitle {
            get {
                return ResourceManager.GetString("AppointmentTitle", resourceCulture);
            }
        }
        
        public static string AppointmentTypeEditor_AllAppointmentTypes {
            get {
                return ResourceManager.GetString("AppointmentTypeEditor_AllAppointmentTypes", resourceCulture);
            }
        }
        
        public static string AppointmentTypeEditor_AllowedResource {
            get {
                return ResourceManager.GetString("AppointmentTypeEditor_AllowedResource", resourceCulture);
            }
        }
        
        public static string AppointmentTypeEditor_AllResourceTypes {
            get {
                return ResourceManager.GetString("AppointmentTypeEditor_AllResourceTypes", resourceCulture);
            }
        }
        
        public static string AppointmentTypeEditor_AppointmentResultGroupButton {
            get {
                return ResourceManager.GetString("AppointmentTypeEditor_AppointmentResultGroupButton", resourceCulture);
            }
        }
        
        public static string AppointmentTypeEditor_AppointmentResultGroupLabel {
            get {
                return ResourceManager.GetString("AppointmentTypeEditor_AppointmentResultGroupLabel", resourceCulture);
            }
        }
        
        public static string AppointmentTypeEditor_BillingText {
            get {
                return ResourceManager.GetString("AppointmentTypeEditor_BillingText", resourceCulture);
            }
        }
        
        public static string AppointmentTypeEditor_BoundResource {
            get {
                return ResourceManager.GetString("AppointmentTypeEditor_BoundResource", resourceCulture);
            }
        }
        
        public static string AppointmentTypeEditor_CategoryAlwaysAvailable {
            get {
                return ResourceManager.GetString("AppointmentTypeEditor_CategoryAlwaysAvailable", resourceCulture);
            }
        }
        
        public static string AppointmentTypeEditor_CategoryIsVisible {
            get {
                return ResourceManager.GetString("AppointmentTypeEditor_CategoryIsVisible", resourceCulture);
            }
        }
        
        public static string AppointmentTypeEditor_Color {
            get {
                return ResourceManager.GetString("AppointmentTypeEditor_Color", resourceCulture);
            }
        }
        
        public static string AppointmentTypeEditor_CountParticipants {
            get {
                return ResourceManager.GetString("AppointmentTypeEditor_CountParticipants", resourceCulture);
            }
        }
        
        public static string AppointmentTypeEditor_DurationLabel {
            get {
                return ResourceManager.GetString("AppointmentTypeEditor_DurationLabel", resourceCulture);
            }
        }
        
        public static string AppointmentTypeEditor_EditableTitle {
            get {
                return ResourceManager.GetString("AppointmentTypeEditor_EditableTitle", resourceCulture);
            }
        }
        
        public static string AppointmentTypeEditor_EnableSync {
            get {
                return ResourceManager.GetString("AppointmentTypeEditor_EnableSync", resourceCulture);
            }
        }
        
        public static string AppointmentTypeEditor_ExportToLanvaRio {
            get {
                return ResourceManager.GetString("AppointmentTypeEditor_ExportToLanvaRio", resourceCulture);
            }
        }
        
        public static string AppointmentTypeEditor_LogParticipants {
            get {
                return ResourceManager.GetString("AppointmentTypeEditor_LogParticipants", resourceCulture);
            }
        }
        
        public static string AppointmentTypeEditor_MaxParticipants {
            get {
                return ResourceManager.GetString("AppointmentTypeEditor_MaxParticipants", resourceCulture);
            }
        }
        
        public static string AppointmentTypeEditor_Mnemonic {
            get {
                return ResourceManager.GetString("AppointmentTypeEditor_Mnemonic", resourceCulture);
            }
        }
        
        public static string AppointmentTypeEditor_NewType {
            get {
                return ResourceManager.GetString("AppointmentTypeEditor_NewType", resourceCulture);
            }
        }
        
        public static string AppointmentTypeEditor_NonEditableLabelContent {
            get {
                return ResourceManager.GetString("AppointmentTypeEditor_NonEditableLabelContent", resourceCulture);
            }
        }
        
        public static string AppointmentTypeEditor_NoParticipants {
            get {
                return ResourceManager.GetString("AppointmentTypeEditor_NoParticipants", resourceCulture);
            }
        }
        
        public static string AppointmentTypeEditor_Participants {
            get {
                return ResourceManager.GetString("AppointmentTypeEditor_Participants", resourceCulture);
            }
        }
        
        public static string AppointmentTypeEditor_ProfileLock {
            get {
                return ResourceManager.GetString("AppointmentTypeEditor_ProfileLock", resourceCulture);
            }
        }
        
        public static string AppointmentTypeEditor_WrongDurationEnteredException {
            get {
                return ResourceManager.GetString("AppointmentTypeEditor_WrongDurationEnteredException", resourceCulture);
            }
        }
        
        public static string AppointmentTypeEditor_WrongDurationHeadline {
            get {
                return ResourceManager.GetString("AppointmentTypeEditor_WrongDurationHeadline", resourceCulture);
            }
        }

        public static string AttributeSetControl_ReadonlyAttributeNotice {
            get {
                return ResourceManager.GetString("AttributeSetControl_ReadonlyAttributeNotice", resourceCulture);
            }
        }
        
        public static string BackCheck_EnterBodyDataFirstMessage {
            get {
                return ResourceManager.GetString("BackCheck_EnterBodyDataFirstMessage", resourceCulture);
            }
        }
        
        public static string BackOfficeConfiguration_ButtonConfigure {
            get {
                return ResourceManager.GetString("BackOfficeConfiguration_ButtonConfigure", resourceCulture);
            }
        }
        
        public static string BackOfficeConfiguration_ButtonConfigureInvoiceItems {
            get {
                return ResourceManager.GetString("BackOfficeConfiguration_ButtonConfigureInvoiceItems", resourceCulture);
            }
        }
        
        public static string BackOfficeConfiguration_EnableQuickBuyButtons {
            get {
                return ResourceManager.GetString("BackOfficeConfiguration_EnableQuickBuyButtons", resourceCulture);
            }
        }
        
        public static string BackOfficeConfiguration_ShowBackoffice {
            get {
                return ResourceManager.GetString("BackOfficeConfiguration_ShowBackoffice", resourceCulture);
            }
        }
        
        public static string Balance_ArmLength {
            get {
                return ResourceManager.GetString("Balance_ArmLength", resourceCulture);
            }
        }
        
        public static string Balance_ClearFieldButton {
            get {
                return ResourceManager.GetString("Balance_ClearFieldButton", resourceCulture);
            }
        }
        
        public static string Balance_ClearFieldsButton {
            get {
                return ResourceManager.GetString("Balance_ClearFieldsButton", resourceCulture);
            }
        }
        
        public static string Balance_CompositeScoreLower {
            get {
                return ResourceManager.GetString("Balance_CompositeScoreLower", resourceCulture);
            }
        }
        
        public static string Balance_Differenz {
            get {
                return ResourceManager.GetString("Balance_Differenz", resourceCulture);
            }
        }
        
        public static string Balance_Links {
            get {
                return ResourceManager.GetString("Balance_Links", resourceCulture);
            }
        }
        
        public static string Balance_LSI {
            get {
                return ResourceManager.GetString("Balance_LSI", resourceCulture);
            }
        }
        
        public static string Balance_Rechts {
            get {
                return ResourceManager.GetString("Balance_Rechts", resourceCulture);
            }
        }
        
        public static string BalanceTest_ArmLengthMissing {
            get {
                return ResourceManager.GetString("BalanceTest_ArmLengthMissing", resourceCulture);
            }
        }
        
        public static string BalanceTest_LegLengthMissing {
            get {
                return ResourceManager.GetString("BalanceTest_LegLengthMissing", resourceCulture);
            }
        }
        
        public static string BirthdayList_Title {
            get {
                return ResourceManager.GetString("BirthdayList_Title", resourceCulture);
            }
        }
        
        public static string BookAddon_Action {
            get {
                return ResourceManager.GetString("BookAddon_Action", resourceCulture);
            }
        }
        
        public static string BookAddon_Admittances {
            get {
                return ResourceManager.GetString("BookAddon_Admittances", resourceCulture);
            }
        }
        
        public static string BookAddon_BookButton {
            get {
                return ResourceManager.GetString("BookAddon_BookButton", resourceCulture);
            }
        }
        
        public static string BookAddon_BookCheckins {
            get {
                return ResourceManager.GetString("BookAddon_BookCheckins", resourceCulture);
            }
        }
        
        public static string BookAddon_BookedBy {
            get {
                return ResourceManager.GetString("BookAddon_BookedBy", resourceCulture);
            }
        }
        
        public static string BookAddon_BookingTableHeadline {
            get {
                return ResourceManager.GetString("BookAddon_BookingTableHeadline", resourceCulture);
            }
        }
        
        public static string BookAddon_BookNow {
            get {
                return ResourceManager.GetString("BookAddon_BookNow", resourceCulture);
            }
        }
        
        public static string BookAddon_BookQuestion {
            get {
                return ResourceManager.GetString("BookAddon_BookQuestion", resourceCulture);
            }
        }
        
        public static string BookAddon_BookUnit {
            get {
                return ResourceManager.GetString("BookAddon_BookUnit", resourceCulture);
            }
        }
        
        public static string BookAddon_BookWorkoutQuestion {
            get {
                return ResourceManager.GetString("BookAddon_BookWorkoutQuestion", resourceCulture);
            }
        }
        
        public static string BookAddon_BookWorkouts {
            get {
                return ResourceManager.GetString("BookAddon_BookWorkouts", resourceCulture);
            }
        }
        
        public static string BookAddon_By {
            get {
                return ResourceManager.GetString("BookAddon_By", resourceCulture);
            }
        }
        
        public static string BookAddon_Cancel {
            get {
                return ResourceManager.GetString("BookAddon_Cancel", resourceCulture);
            }
        }
        
        public static string BookAddon_Cancellation {
            get {
                return ResourceManager.GetString("BookAddon_Cancellation", resourceCulture);
            }
        }
        
        public static string BookAddon_Date {
            get {
                return ResourceManager.GetString("BookAddon_Date", resourceCulture);
            }
        }
        
        public static string BookAddon_Detail {
            get {
                return ResourceManager.GetString("BookAddon_Detail", resourceCulture);
            }
        }
        
        public static string BookAddon_FormatText {
            get {
                return ResourceManager.GetString("BookAddon_FormatText", resourceCulture);
            }
        }
        
        public static string BookAddon_NoMoreCheckIns {
            get {
                return ResourceManager.GetString("BookAddon_NoMoreCheckIns", resourceCulture);
            }
        }
        
        public static string BookAddon_NoMoreWorkouts {
            get {
                return ResourceManager.GetString("BookAddon_NoMoreWorkouts", resourceCulture);
            }
        }
        
        public static string BookAddon_Service {
            get {
                return ResourceManager.GetString("BookAddon_Service", resourceCulture);
            }
        }
        
        public static string BookAddon_UnitBookedOn {
            get {
                return ResourceManager.GetString("BookAddon_UnitBookedOn", resourceCulture);
            }
        }
        
        public static string BookAddon_Units {
            get {
                return ResourceManager.GetString("BookAddon_Units", resourceCulture);
            }
        }
        
        public static string BookAddon_WorkoutAppointment {
            get {
                return ResourceManager.GetString("BookAddon_WorkoutAppointment", resourceCulture);
            }
        }
        
        public static string BT_SummaryComposites {
            get {
                return ResourceManager.GetString("BT_SummaryComposites", resourceCulture);
            }
        }
        
        public static string BT_SummaryDiff {
            get {
                return ResourceManager.GetString("BT_SummaryDiff", resourceCulture);
            }
        }
        
        public static string BT_SummaryDiffAN {
            get {
                return ResourceManager.GetString("BT_SummaryDiffAN", resourceCulture);
            }
        }
        
        public static string BT_SummaryDiffIL {
            get {
                return ResourceManager.GetString("BT_SummaryDiffIL", resourceCulture);
            }
        }
        
        public static string BT_SummaryDiffME {
            get {
                return ResourceManager.GetString("BT_SummaryDiffME", resourceCulture);
            }
        }
        
        public static string BT_SummaryDiffPL {
            get {
                return ResourceManager.GetString("BT_SummaryDiffPL", resourceCulture);
            }
        }
        
        public static string BT_SummaryDiffPM {
            get {
                return ResourceManager.GetString("BT_SummaryDiffPM", resourceCulture);
            }
        }
        
        public static string BT_SummaryDiffSL {
            get {
                return ResourceManager.GetString("BT_SummaryDiffSL", resourceCulture);
            }
        }
        
        public static string BT_SummaryLowerPart {
            get {
                return ResourceManager.GetString("BT_SummaryLowerPart", resourceCulture);
            }
        }
        
        public static string BT_SummaryLSI {
            get {
                return ResourceManager.GetString("BT_SummaryLSI", resourceCulture);
            }
        }
        
        public static string BT_SummaryOL {
            get {
                return ResourceManager.GetString("BT_SummaryOL", resourceCulture);
            }
        }
        
        public static string BT_SummaryOR {
            get {
                return ResourceManager.GetString("BT_SummaryOR", resourceCulture);
            }
        }
        
        public static string BT_SummaryUL {
            get {
                return ResourceManager.GetString("BT_SummaryUL", resourceCulture);
            }
        }
        
        public static string BT_SummaryUpperPart {
            get {
                return ResourceManager.GetString("BT_SummaryUpperPart", resourceCulture);
            }
        }
        
        public static string BT_SummaryUR {
            get {
                return ResourceManager.GetString("BT_SummaryUR", resourceCulture);
            }
        }
        
        public static string Caelndar_AppointmentToText {
            get {
                return ResourceManager.GetString("Caelndar_AppointmentToText", resourceCulture);
            }
        }
        
        public static string CalDAV_HandleEventError {
            get {
                return ResourceManager.GetString("CalDAV_HandleEventError", resourceCulture);
            }
        }
        
        public static string Calendar_AddRessourceFilter {
            get {
                return ResourceManager.GetString("Calendar_AddRessourceFilter", resourceCulture);
            }
        }
        
        public static string Calendar_AppointmentAlreadyContainsMember {
            get {
                return ResourceManager.GetString("Calendar_AppointmentAlreadyContainsMember", resourceCulture);
            }
        }
        
        public static string Calendar_AppointmentBookedOut {
            get {
                return ResourceManager.GetString("Calendar_AppointmentBookedOut", resourceCulture);
            }
        }
        
        public static string Calendar_AppointmentCollision {
            get {
                return ResourceManager.GetString("Calendar_AppointmentCollision", resourceCulture);
            }
        }
        
        public static string Calendar_AppointmentCollisionWarning {
            get {
                return ResourceManager.GetString("Calendar_AppointmentCollisionWarning", resourceCulture);
            }
        }
        
        public static string Calendar_AppointmentConflict {
            get {
                return ResourceManager.GetString("Calendar_AppointmentConflict", resourceCulture);
            }
        }
        
        public static string Calendar_AppointmentDateFormatstring {
            get {
                return ResourceManager.GetString("Calendar_AppointmentDateFormatstring", resourceCulture);
            }
        }
        
        public static string Calendar_AppointmentDeleteQuestionAll {
            get {
                return ResourceManager.GetString("Calendar_AppointmentDeleteQuestionAll", resourceCulture);
            }
        }
        
        public static string Calendar_AppointmentDeleteQuestionFollowing {
            get {
                return ResourceManager.GetString("Calendar_AppointmentDeleteQuestionFollowing", resourceCulture);
            }
        }
        
        public static string Calendar_AppointmentDeleteQuestionNotice {
            get {
                return ResourceManager.GetString("Calendar_AppointmentDeleteQuestionNotice", resourceCulture);
            }
        }
        
        public static string Calendar_AppointmentDeleteQuestionOnlyThis {
            get {
                return ResourceManager.GetString("Calendar_AppointmentDeleteQuestionOnlyThis", resourceCulture);
            }
        }
        
        public static string Calendar_AppointmentDeleteQuestionTitle {
            get {
                return ResourceManager.GetString("Calendar_AppointmentDeleteQuestionTitle", resourceCulture);
            }
        }

        public static string Calendar_AppointmentDoesntAcceptParticipants {
            get {
                return ResourceManager.GetString("Calendar_AppointmentDoesntAcceptParticipants", resourceCulture);
            }
        }

        public static string Calendar_AppointmentErrorReason {
            get {
                return ResourceManager.GetString("Calendar_AppointmentErrorReason", resourceCulture);
            }
        }
        
        public static string Calendar_AppointmentErrorSaveFail {
            get {
                return ResourceManager.GetString("Calendar_AppointmentErrorSaveFail", resourceCulture);
            }
        }
        
        public static string Calendar_AppointmentFinished {
            get {
                return ResourceManager.GetString("Calendar_AppointmentFinished", resourceCulture);
            }
        }
        
        public static string Calendar_AppointmentRepeatHeadline {
            get {
                return ResourceManager.GetString("Calendar_AppointmentRepeatHeadline", resourceCulture);
            }
        }
        
        public static string Calendar_AppointmentRequestsFor {
            get {
                return ResourceManager.GetString("Calendar_AppointmentRequestsFor", resourceCulture);
            }
        }
        
        public static string Calendar_ButtonCopyDay {
            get {
                return ResourceManager.GetString("Calendar_ButtonCopyDay", resourceCulture);
            }
        }
        
        public static string Calendar_ButtonCopyWeek {
            get {
                return ResourceManager.GetString("Calendar_ButtonCopyWeek", resourceCulture);
            }
        }
        
        public static string Calendar_ButtonCopyWeekDay {
            get {
                return ResourceManager.GetString("Calendar_ButtonCopyWeekDay", resourceCulture);
            }
        }
        
        public static string Calendar_ButtonNumberOfBirthdays {
            get {
                return ResourceManager.GetString("Calendar_ButtonNumberOfBirthdays", resourceCulture);
            }
        }

        public static string Calendar_CalendarWeek {
            get {
                return ResourceManager.GetString("Calendar_CalendarWeek", resourceCulture);
            }
        }
        
        public static string Calendar_CategoryNotFoundHeadline {
            get {
                return ResourceManager.GetString("Calendar_CategoryNotFoundHeadline", resourceCulture);
            }
        }
        
        public static string Calendar_CategoryNotFoundText {
            get {
                return ResourceManager.GetString("Calendar_CategoryNotFoundText", resourceCulture);
            }
        }
        
        public static string Calendar_CheckboxCopyAppointments {
            get {
                return ResourceManager.GetString("Calendar_CheckboxCopyAppointments", resourceCulture);
            }
        }
        
        public static string Calendar_CheckboxCopyAttendance {
            get {
                return ResourceManager.GetString("Calendar_CheckboxCopyAttendance", resourceCulture);
            }
        }
        
        public static string Calendar_CheckBoxParticipants {
            get {
                return ResourceManager.GetString("Calendar_CheckBoxParticipants", resourceCulture);
            }
        }
        
        public static string Calendar_CopyAppointmentConflict {
            get {
                return ResourceManager.GetString("Calendar_CopyAppointmentConflict", resourceCulture);
            }
        }
        
        public static string Calendar_CopyDay {
            get {
                return ResourceManager.GetString("Calendar_CopyDay", resourceCulture);
            }
        }
        
        public static string Calendar_CopyDays {
            get {
                return ResourceManager.GetString("Calendar_CopyDays", resourceCulture);
            }
        }
        
        public static string Calendar_CopyDaysOrWeeks {
            get {
                return ResourceManager.GetString("Calendar_CopyDaysOrWeeks", resourceCulture);
            }
        }
        
        public static string Calendar_CopyForTheNext {
            get {
                return ResourceManager.GetString("Calendar_CopyForTheNext", resourceCulture);
            }
        }
        
        public static string Calendar_CopyMonth {
            get {
                return ResourceManager.GetString("Calendar_CopyMonth", resourceCulture);
            }
        }
        
        public static string Calendar_CopyShiftConflict {
            get {
                return ResourceManager.GetString("Calendar_CopyShiftConflict", resourceCulture);
            }
        }
        
        public static string Calendar_CopyWeek {
            get {
                return ResourceManager.GetString("Calendar_CopyWeek", resourceCulture);
            }
        }
        
        public static string Calendar_CopyWeekdays {
            get {
                return ResourceManager.GetString("Calendar_CopyWeekdays", resourceCulture);
            }
        }
        
        public static string Calendar_DateSelectionDate {
            get {
                return ResourceManager.GetString("Calendar_DateSelectionDate", resourceCulture);
            }
        }
        
        public static string Calendar_DeleteOrCancelAppointment {
            get {
                return ResourceManager.GetString("Calendar_DeleteOrCancelAppointment", resourceCulture);
            }
        }
        
        public static string Calendar_DeleteShiftsFromHereQuestion {
            get {
                return ResourceManager.GetString("Calendar_DeleteShiftsFromHereQuestion", resourceCulture);
            }
        }
        
        public static string Calendar_DeleteWorkshiftsButton {
            get {
                return ResourceManager.GetString("Calendar_DeleteWorkshiftsButton", resourceCulture);
            }
        }
        
        public static string Calendar_Duplicate_CopyAppointment {
            get {
                return ResourceManager.GetString("Calendar_Duplicate_CopyAppointment", resourceCulture);
            }
        }
        
        public static string Calendar_Duplicate_CopyAppointmentText {
            get {
                return ResourceManager.GetString("Calendar_Duplicate_CopyAppointmentText", resourceCulture);
            }
        }
        
        public static string Calendar_Duplicate_CopyWorkshift {
            get {
                return ResourceManager.GetString("Calendar_Duplicate_CopyWorkshift", resourceCulture);
            }
        }
        
        public static string Calendar_Duplicate_CopyWorkShiftText {
            get {
                return ResourceManager.GetString("Calendar_Duplicate_CopyWorkShiftText", resourceCulture);
            }
        }
        
        public static string Calendar_Duplicate_DoNotCopy {
            get {
                return ResourceManager.GetString("Calendar_Duplicate_DoNotCopy", resourceCulture);
            }
        }
        
        public static string Calendar_Duplicate_DoNotCopyAppointmentText {
            get {
                return ResourceManager.GetString("Calendar_Duplicate_DoNotCopyAppointmentText", resourceCulture);
            }
        }
        
        public static string Calendar_Duplicate_DoNotCopyWorkShiftText {
            get {
                return ResourceManager.GetString("Calendar_Duplicate_DoNotCopyWorkShiftText", resourceCulture);
            }
        }
        
        public static string Calendar_Duplicate_Stop {
            get {
                return ResourceManager.GetString("Calendar_Duplicate_Stop", resourceCulture);
            }
        }
        
        public static string Calendar_Duplicate_StopAppointmentText {
            get {
                return ResourceManager.GetString("Calendar_Duplicate_StopAppointmentText", resourceCulture);
            }
        }
        
        public static string Calendar_Duplicate_StopWorkShiftText {
            get {
                return ResourceManager.GetString("Calendar_Duplicate_StopWorkShiftText", resourceCulture);
            }
        }
        
        public static string Calendar_EditAppointmentAppointmentLockedHeadline {
            get {
                return ResourceManager.GetString("Calendar_EditAppointmentAppointmentLockedHeadline", resourceCulture);
            }
        }
        
        public static string Calendar_EditAppointmentAppointmentLockedMessage {
            get {
                return ResourceManager.GetString("Calendar_EditAppointmentAppointmentLockedMessage", resourceCulture);
            }
        }
        
        public static string Calendar_EditAppointmentCategory {
            get {
                return ResourceManager.GetString("Calendar_EditAppointmentCategory", resourceCulture);
            }
        }
        
        public static string Calendar_EditAppointmentEditMembersButton {
            get {
                return ResourceManager.GetString("Calendar_EditAppointmentEditMembersButton", resourceCulture);
            }
        }
        
        public static string Calendar_EditAppointmentLabelCategory {
            get {
                return ResourceManager.GetString("Calendar_EditAppointmentLabelCategory", resourceCulture);
            }
        }
        
        public static string Calendar_EditAppointmentLabelHeadline {
            get {
                return ResourceManager.GetString("Calendar_EditAppointmentLabelHeadline", resourceCulture);
            }
        }
        
        public static string Calendar_EditAppointmentLabelParticipated {
            get {
                return ResourceManager.GetString("Calendar_EditAppointmentLabelParticipated", resourceCulture);
            }
        }
        
        public static string Calendar_EditFollowingIterations {
            get {
                return ResourceManager.GetString("Calendar_EditFollowingIterations", resourceCulture);
            }
        }
        
        public static string Calendar_EditIterationTemplate {
            get {
                return ResourceManager.GetString("Calendar_EditIterationTemplate", resourceCulture);
            }
        }
        
        public static string Calendar_EditSingleIteration {
            get {
                return ResourceManager.GetString("Calendar_EditSingleIteration", resourceCulture);
            }
        }
        
        public static string Calendar_EnhancedFunctionality {
            get {
                return ResourceManager.GetString("Calendar_EnhancedFunctionality", resourceCulture);
            }
        }
        
        public static string Calendar_ForTheNext {
            get {
                return ResourceManager.GetString("Calendar_ForTheNext", resourceCulture);
            }
        }
        
        public static string Calendar_InitUnknownParticipantsString {
            get {
                return ResourceManager.GetString("Calendar_InitUnknownParticipantsString", resourceCulture);
            }
        }
        
        public static string Calendar_IsIterationTemplate {
            get {
                return ResourceManager.GetString("Calendar_IsIterationTemplate", resourceCulture);
            }
        }
        
        public static string Calendar_KeepCustomersInRecurringAppointment {
            get {
                return ResourceManager.GetString("Calendar_KeepCustomersInRecurringAppointment", resourceCulture);
            }
        }
        
        public static string Calendar_MoveAppointmentQuestion {
            get {
                return ResourceManager.GetString("Calendar_MoveAppointmentQuestion", resourceCulture);
            }
        }
        
        public static string Calendar_MoveDayQuestion {
            get {
                return ResourceManager.GetString("Calendar_MoveDayQuestion", resourceCulture);
            }
        }
        
        public static string Calendar_MoveScheduledDay {
            get {
                return ResourceManager.GetString("Calendar_MoveScheduledDay", resourceCulture);
            }
        }
        
        public static string Calendar_NewCategory {
            get {
                return ResourceManager.GetString("Calendar_NewCategory", resourceCulture);
            }
        }
        
        public static string Calendar_NoMatchingAppointment {
            get {
                return ResourceManager.GetString("Calendar_NoMatchingAppointment", resourceCulture);
            }
        }
        
        public static string Calendar_NoTeamMemberPresentWarning {
            get {
                return ResourceManager.GetString("Calendar_NoTeamMemberPresentWarning", resourceCulture);
            }
        }
        
        public static string Calendar_NotifyNewAppointmentsQuestion {
            get {
                return ResourceManager.GetString("Calendar_NotifyNewAppointmentsQuestion", resourceCulture);
            }
        }
        
        public static string Calendar_NotifyNewParticipantsQuestion {
            get {
                return ResourceManager.GetString("Calendar_NotifyNewParticipantsQuestion", resourceCulture);
            }
        }
        
        public static string Calendar_NotifyParticipantsByEmail {
            get {
                return ResourceManager.GetString("Calendar_NotifyParticipantsByEmail", resourceCulture);
            }
        }
        
        public static string Calendar_NotifyParticipantsQuestion {
            get {
                return ResourceManager.GetString("Calendar_NotifyParticipantsQuestion", resourceCulture);
            }
        }

        public static string Calendar_NoWorkShift {
            get {
                return ResourceManager.GetString("Calendar_NoWorkShift", resourceCulture);
            }
        }

        public static string Calendar_RecurringAppointment {
            get {
                return ResourceManager.GetString("Calendar_RecurringAppointment", resourceCulture);
            }
        }
        
        public static string Calendar_RessourceConflict {
            get {
                return ResourceManager.GetString("Calendar_RessourceConflict", resourceCulture);
            }
        }
        
        public static string Calendar_TaskFinishedQuestion {
            get {
                return ResourceManager.GetString("Calendar_TaskFinishedQuestion", resourceCulture);
            }
        }
        
        public static string Calendar_UndeletableAppointment {
            get {
                return ResourceManager.GetString("Calendar_UndeletableAppointment", resourceCulture);
            }
        }
        
        public static string Calendar_UndeletableAppointmentInfo {
            get {
                return ResourceManager.GetString("Calendar_UndeletableAppointmentInfo", resourceCulture);
            }
        }
        
        public static string Calendar_WriteProtectedAppointment {
            get {
                return ResourceManager.GetString("Calendar_WriteProtectedAppointment", resourceCulture);
            }
        }
        
        public static string Calendar_WriteProtectedAppointmentInfo {
            get {
                return ResourceManager.GetString("Calendar_WriteProtectedAppointmentInfo", resourceCulture);
            }
        }
        
        public static string Calendar_WrongCustomerProfile {
            get {
                return ResourceManager.GetString("Calendar_WrongCustomerProfile", resourceCulture);
            }
        }
        
        public static string Calendar_ZoomInButton {
            get {
                return ResourceManager.GetString("Calendar_ZoomInButton", resourceCulture);
            }
        }

        public static string Calendar_ZoomOutButton {
            get {
                return ResourceManager.GetString("Calendar_ZoomOutButton", resourceCulture);
            }
        }
        
        public static string CalendarConfiguration_ButtonEditAppointmentTypes {
            get {
                return ResourceManager.GetString("CalendarConfiguration_ButtonEditAppointmentTypes", resourceCulture);
            }
        }
        
        public static string CalendarConfiguration_DateSelectionType {
            get {
                return ResourceManager.GetString("CalendarConfiguration_DateSelectionType", resourceCulture);
            }
        }
        
        public static string CalendarConfiguration_DefaultCalendarView {
            get {
                return ResourceManager.GetString("CalendarConfiguration_DefaultCalendarView", resourceCulture);
            }
        }
        
        public static string CalendarConfiguration_DefaultDurationCheckup {
            get {
                return ResourceManager.GetString("CalendarConfiguration_DefaultDurationCheckup", resourceCulture);
            }
        }
        
        public static string CalendarConfiguration_DefaultDurationWorkout {
            get {
                return ResourceManager.GetString("CalendarConfiguration_DefaultDurationWorkout", resourceCulture);
            }
        }
        
        public static string CalendarConfiguration_EditingMode {
            get {
                return ResourceManager.GetString("CalendarConfiguration_EditingMode", resourceCulture);
            }
        }
        
        public static string CalendarConfiguration_GroupBoxGeneral {
            get {
                return ResourceManager.GetString("CalendarConfiguration_GroupBoxGeneral", resourceCulture);
            }
        }
        
        public static string CalendarConfiguration_NotifyParticipants {
            get {
                return ResourceManager.GetString("CalendarConfiguration_NotifyParticipants", resourceCulture);
            }
        }
        
        public static string CalendarConfiguration_OpeningTimesHeader {
            get {
                return ResourceManager.GetString("CalendarConfiguration_OpeningTimesHeader", resourceCulture);
            }
        }
        
        public static string CalendarConfiguration_ShowRessourcesWithAppointments {
            get {
                return ResourceManager.GetString("CalendarConfiguration_ShowRessourcesWithAppointments", resourceCulture);
            }
        }
        
        public static string CalendarConfiguration_UseResources {
            get {
                return ResourceManager.GetString("CalendarConfiguration_UseResources", resourceCulture);
            }
        }
        
        public static string CalendardConfig_DeleteCategoryQuestion {
            get {
                return ResourceManager.GetString("CalendardConfig_DeleteCategoryQuestion", resourceCulture);
            }
        }
        
        public static string CalendarDefaultView_ButtonDayView {
            get {
                return ResourceManager.GetString("CalendarDefaultView_ButtonDayView", resourceCulture);
            }
        }
    }
}
