namespace EvmeVio.Localization {
    public partial class Application {

        public static string UserConfig_ThedexSearchFile {
            get {
                return ResourceManager.GetString("UserConfig_ThedexSearchFile", resourceCulture);
            }
        }
        
        public static string UserConfig_ThedexUnavailable {
            get {
                return ResourceManager.GetString("UserConfig_ThedexUnavailable", resourceCulture);
            }
        }
        
        public static string UserConfig_TimeTolerance {
            get {
                return ResourceManager.GetString("UserConfig_TimeTolerance", resourceCulture);
            }
        }
        
        public static string UserConfig_TitlePage {
            get {
                return ResourceManager.GetString("UserConfig_TitlePage", resourceCulture);
            }
        }
        
        public static string UserConfig_UsePeriodizationAsCRMSchedule {
            get {
                return ResourceManager.GetString("UserConfig_UsePeriodizationAsCRMSchedule", resourceCulture);
            }
        }
        
        public static string UserConfig_UserExerciseConfigHeadline {
            get {
                return ResourceManager.GetString("UserConfig_UserExerciseConfigHeadline", resourceCulture);
            }
        }
        
        public static string UserConfig_UserExercisesImportingCatalog {
            get {
                return ResourceManager.GetString("UserConfig_UserExercisesImportingCatalog", resourceCulture);
            }
        }
        
        public static string UserConfig_UserExercisesImportOldstyleCatalog {
            get {
                return ResourceManager.GetString("UserConfig_UserExercisesImportOldstyleCatalog", resourceCulture);
            }
        }
        
        public static string UserConfig_UserExercisesNewCatalog {
            get {
                return ResourceManager.GetString("UserConfig_UserExercisesNewCatalog", resourceCulture);
            }
        }
        
        public static string UserConfig_WorkoutControlDefaultTemplate {
            get {
                return ResourceManager.GetString("UserConfig_WorkoutControlDefaultTemplate", resourceCulture);
            }
        }
        
        public static string UserConfig_WorkoutControllingConfigHeadline {
            get {
                return ResourceManager.GetString("UserConfig_WorkoutControllingConfigHeadline", resourceCulture);
            }
        }
        
        public static string UserConfig_WorkoutControlResetDefaultTables {
            get {
                return ResourceManager.GetString("UserConfig_WorkoutControlResetDefaultTables", resourceCulture);
            }
        }
        
        public static string UserConfig_WorkoutControlSettings {
            get {
                return ResourceManager.GetString("UserConfig_WorkoutControlSettings", resourceCulture);
            }
        }
        
        public static string UserConfig_WorkoutControlTemplate {
            get {
                return ResourceManager.GetString("UserConfig_WorkoutControlTemplate", resourceCulture);
            }
        }
        
        public static string UserConfig_WorkoutPeriodTemplatesHeadline {
            get {
                return ResourceManager.GetString("UserConfig_WorkoutPeriodTemplatesHeadline", resourceCulture);
            }
        }
        
        public static string UserConfig_WorkoutTemplatesHeadline {
            get {
                return ResourceManager.GetString("UserConfig_WorkoutTemplatesHeadline", resourceCulture);
            }
        }
        
        public static string UserConfig_WorkShiftsAllCategoriesEntry {
            get {
                return ResourceManager.GetString("UserConfig_WorkShiftsAllCategoriesEntry", resourceCulture);
            }
        }
        
        public static string UserConfig_WorkShiftsAllowedAppointments {
            get {
                return ResourceManager.GetString("UserConfig_WorkShiftsAllowedAppointments", resourceCulture);
            }
        }
        
        public static string UserConfig_WorkshiftsCanHaveAppointments {
            get {
                return ResourceManager.GetString("UserConfig_WorkshiftsCanHaveAppointments", resourceCulture);
            }
        }
        
        public static string UserConfig_WorkshiftsConfigurationDefaultDuration {
            get {
                return ResourceManager.GetString("UserConfig_WorkshiftsConfigurationDefaultDuration", resourceCulture);
            }
        }
        
        public static string UserConfig_WorkShiftsHeadline {
            get {
                return ResourceManager.GetString("UserConfig_WorkShiftsHeadline", resourceCulture);
            }
        }
        
        public static string UserConfig_WorkshiftsNewShift {
            get {
                return ResourceManager.GetString("UserConfig_WorkshiftsNewShift", resourceCulture);
            }
        }
        
        public static string UserDefinedModule_ConfigNameDefault {
            get {
                return ResourceManager.GetString("UserDefinedModule_ConfigNameDefault", resourceCulture);
            }
        }
        
        public static string UserDefinedModule_DeleteQuestion {
            get {
                return ResourceManager.GetString("UserDefinedModule_DeleteQuestion", resourceCulture);
            }
        }
        
        public static string UserDefinedModule_LabelDescription {
            get {
                return ResourceManager.GetString("UserDefinedModule_LabelDescription", resourceCulture);
            }
        }
        
        public static string UserDefinedModule_LabelMaxValue {
            get {
                return ResourceManager.GetString("UserDefinedModule_LabelMaxValue", resourceCulture);
            }
        }
        
        public static string UserDefinedModule_LabelMinValue {
            get {
                return ResourceManager.GetString("UserDefinedModule_LabelMinValue", resourceCulture);
            }
        }
        
        public static string UserDefinedModule_LabelName {
            get {
                return ResourceManager.GetString("UserDefinedModule_LabelName", resourceCulture);
            }
        }
        
        public static string UserDefinedModule_LabelTestPosition {
            get {
                return ResourceManager.GetString("UserDefinedModule_LabelTestPosition", resourceCulture);
            }
        }
        
        public static string UserDefinedModule_LabelType {
            get {
                return ResourceManager.GetString("UserDefinedModule_LabelType", resourceCulture);
            }
        }
        
        public static string UserDefinedModule_LabelUnit {
            get {
                return ResourceManager.GetString("UserDefinedModule_LabelUnit", resourceCulture);
            }
        }
        
        public static string UserDefinedModule_UserDefinedModuleLimitMessage {
            get {
                return ResourceManager.GetString("UserDefinedModule_UserDefinedModuleLimitMessage", resourceCulture);
            }
        }
        
        public static string UserDefinedModule_UserDefinedModuleLimitMessageHeadline {
            get {
                return ResourceManager.GetString("UserDefinedModule_UserDefinedModuleLimitMessageHeadline", resourceCulture);
            }
        }
        
        public static string UserDefinedModules_Headline {
            get {
                return ResourceManager.GetString("UserDefinedModules_Headline", resourceCulture);
            }
        }
        
        public static string UserDefinedModules_RestartMessage {
            get {
                return ResourceManager.GetString("UserDefinedModules_RestartMessage", resourceCulture);
            }
        }
        
        public static string UserExercise_CopyExerciseQuestion {
            get {
                return ResourceManager.GetString("UserExercise_CopyExerciseQuestion", resourceCulture);
            }
        }
        
        public static string UserExercise_CreateUserPool {
            get {
                return ResourceManager.GetString("UserExercise_CreateUserPool", resourceCulture);
            }
        }
        
        public static string UserExercise_Description {
            get {
                return ResourceManager.GetString("UserExercise_Description", resourceCulture);
            }
        }
        
        public static string UserExercise_EditUserPool {
            get {
                return ResourceManager.GetString("UserExercise_EditUserPool", resourceCulture);
            }
        }
        
        public static string UserExercise_Headline {
            get {
                return ResourceManager.GetString("UserExercise_Headline", resourceCulture);
            }
        }
        
        public static string UserExercise_HLDescription {
            get {
                return ResourceManager.GetString("UserExercise_HLDescription", resourceCulture);
            }
        }
        
        public static string UserExercise_ImportOldPools {
            get {
                return ResourceManager.GetString("UserExercise_ImportOldPools", resourceCulture);
            }
        }
        
        public static string UserExercise_LoadPanoramaImage {
            get {
                return ResourceManager.GetString("UserExercise_LoadPanoramaImage", resourceCulture);
            }
        }
        
        public static string UserExercise_NewExercise {
            get {
                return ResourceManager.GetString("UserExercise_NewExercise", resourceCulture);
            }
        }
        
        public static string UserExercise_NewPool {
            get {
                return ResourceManager.GetString("UserExercise_NewPool", resourceCulture);
            }
        }
        
        public static string UserExercise_NoPool {
            get {
                return ResourceManager.GetString("UserExercise_NoPool", resourceCulture);
            }
        }
        
        public static string UserExercise_PoolImage {
            get {
                return ResourceManager.GetString("UserExercise_PoolImage", resourceCulture);
            }
        }
        
        public static string UserExercise_ReplacePanoramaImage {
            get {
                return ResourceManager.GetString("UserExercise_ReplacePanoramaImage", resourceCulture);
            }
        }
        
        public static string UserInterface_Title {
            get {
                return ResourceManager.GetString("UserInterface_Title", resourceCulture);
            }
        }
        
        public static string UserPoolFactory_DuplicateExerciseData {
            get {
                return ResourceManager.GetString("UserPoolFactory_DuplicateExerciseData", resourceCulture);
            }
        }
        
        public static string UserPoolFactory_ExerciseImageDamaged {
            get {
                return ResourceManager.GetString("UserPoolFactory_ExerciseImageDamaged", resourceCulture);
            }
        }
        
        public static string UserPoolFactory_ExerciseImageDamagedDetail {
            get {
                return ResourceManager.GetString("UserPoolFactory_ExerciseImageDamagedDetail", resourceCulture);
            }
        }
        
        public static string UserPools_CreatedBy {
            get {
                return ResourceManager.GetString("UserPools_CreatedBy", resourceCulture);
            }
        }
        
        public static string UserPools_DeletePool {
            get {
                return ResourceManager.GetString("UserPools_DeletePool", resourceCulture);
            }
        }
        
        public static string UserPools_EditPool {
            get {
                return ResourceManager.GetString("UserPools_EditPool", resourceCulture);
            }
        }
        
        public static string UserPools_Headline {
            get {
                return ResourceManager.GetString("UserPools_Headline", resourceCulture);
            }
        }
        
        public static string UserPools_LastChange {
            get {
                return ResourceManager.GetString("UserPools_LastChange", resourceCulture);
            }
        }
        
        public static string UseStatisticConfig_Headline {
            get {
                return ResourceManager.GetString("UseStatisticConfig_Headline", resourceCulture);
            }
        }
        
        public static string UseStatisticConfig_UseStatistics {
            get {
                return ResourceManager.GetString("UseStatisticConfig_UseStatistics", resourceCulture);
            }
        }
        
        public static string Vorerkrankungen_HeaderText {
            get {
                return ResourceManager.GetString("Vorerkrankungen_HeaderText", resourceCulture);
            }
        }
        
        public static string WaitPage_Headline {
            get {
                return ResourceManager.GetString("WaitPage_Headline", resourceCulture);
            }
        }
        
        public static string WaitPage_Title {
            get {
                return ResourceManager.GetString("WaitPage_Title", resourceCulture);
            }
        }
        
        public static string Warning_CantPrintPDFBody {
            get {
                return ResourceManager.GetString("Warning_CantPrintPDFBody", resourceCulture);
            }
        }
        
        public static string Warning_CantPrintPDFHeadline {
            get {
                return ResourceManager.GetString("Warning_CantPrintPDFHeadline", resourceCulture);
            }
        }
        
        public static string Warning_ExternalPDFReaderFailedBody {
            get {
                return ResourceManager.GetString("Warning_ExternalPDFReaderFailedBody", resourceCulture);
            }
        }
        
        public static string Warning_ExternalPDFReaderFailedHeadline {
            get {
                return ResourceManager.GetString("Warning_ExternalPDFReaderFailedHeadline", resourceCulture);
            }
        }
        
        public static string Warning_ExternalPDFReaderFailedMessage {
            get {
                return ResourceManager.GetString("Warning_ExternalPDFReaderFailedMessage", resourceCulture);
            }
        }
        
        public static string Warning_UnableToSaveFileBody {
            get {
                return ResourceManager.GetString("Warning_UnableToSaveFileBody", resourceCulture);
            }
        }
        
        public static string Warning_UnableToSaveFileHeadline {
            get {
                return ResourceManager.GetString("Warning_UnableToSaveFileHeadline", resourceCulture);
            }
        }
        
        public static string WeekView_CW {
            get {
                return ResourceManager.GetString("WeekView_CW", resourceCulture);
            }
        }
        
        public static string WeekView_HoursPerWeek {
            get {
                return ResourceManager.GetString("WeekView_HoursPerWeek", resourceCulture);
            }
        }
        
        public static string WeekView_Hrs {
            get {
                return ResourceManager.GetString("WeekView_Hrs", resourceCulture);
            }
        }
        
        public static string WeekView_Name {
            get {
                return ResourceManager.GetString("WeekView_Name", resourceCulture);
            }
        }
        
        public static string WeekView_NextWeek {
            get {
                return ResourceManager.GetString("WeekView_NextWeek", resourceCulture);
            }
        }
        
        public static string WeekView_PreviousWeek {
            get {
                return ResourceManager.GetString("WeekView_PreviousWeek", resourceCulture);
            }
        }
        
        public static string WelcomeDialog_Title {
            get {
                return ResourceManager.GetString("WelcomeDialog_Title", resourceCulture);
            }
        }
        
        public static string WHtR {
            get {
                return ResourceManager.GetString("WHtR", resourceCulture);
            }
        }
        
        public static string WHtR_labelGroesse {
            get {
                return ResourceManager.GetString("WHtR_labelGroesse", resourceCulture);
            }
        }
        
        public static string WHtR_labelTaillenumfang {
            get {
                return ResourceManager.GetString("WHtR_labelTaillenumfang", resourceCulture);
            }
        }
        
        public static string WHtR_SummaryHeader {
            get {
                return ResourceManager.GetString("WHtR_SummaryHeader", resourceCulture);
            }
        }
        
        public static string Workout_ButtonTextFilterViews {
            get {
                return ResourceManager.GetString("Workout_ButtonTextFilterViews", resourceCulture);
            }
        }
        
        public static string Workout_ButtonTextLayout {
            get {
                return ResourceManager.GetString("Workout_ButtonTextLayout", resourceCulture);
            }
        }
        
        public static string Workout_ButtonTooltipFilterViews {
            get {
                return ResourceManager.GetString("Workout_ButtonTooltipFilterViews", resourceCulture);
            }
        }
        
        public static string Workout_ButtonTooltipLayout {
            get {
                return ResourceManager.GetString("Workout_ButtonTooltipLayout", resourceCulture);
            }
        }
        
        public static string Workout_ButtonTrainingControl {
            get {
                return ResourceManager.GetString("Workout_ButtonTrainingControl", resourceCulture);
            }
        }
        
        public static string Workout_ButtonZoom {
            get {
                return ResourceManager.GetString("Workout_ButtonZoom", resourceCulture);
            }
        }
        
        public static string Workout_ChangeTemplateMessage {
            get {
                return ResourceManager.GetString("Workout_ChangeTemplateMessage", resourceCulture);
            }
        }
        
        public static string Workout_DeleteCheckupQuestion {
            get {
                return ResourceManager.GetString("Workout_DeleteCheckupQuestion", resourceCulture);
            }
        }
        
        public static string Workout_DeleteCycleQuestion {
            get {
                return ResourceManager.GetString("Workout_DeleteCycleQuestion", resourceCulture);
            }
        }
        
        public static string Workout_DeleteTrainingPlanQuestion {
            get {
                return ResourceManager.GetString("Workout_DeleteTrainingPlanQuestion", resourceCulture);
            }
        }
        
        public static string Workout_DisplayCheckupQuestion {
            get {
                return ResourceManager.GetString("Workout_DisplayCheckupQuestion", resourceCulture);
            }
        }
        
        public static string Workout_DisplayTrainingplanQuestion {
            get {
                return ResourceManager.GetString("Workout_DisplayTrainingplanQuestion", resourceCulture);
            }
        }
        
        public static string Workout_DocumentEntry {
            get {
                return ResourceManager.GetString("Workout_DocumentEntry", resourceCulture);
            }
        }
        
        public static string Workout_EmptyPlan {
            get {
                return ResourceManager.GetString("Workout_EmptyPlan", resourceCulture);
            }
        }
        
        public static string Workout_EvaluationMacroCycle {
            get {
                return ResourceManager.GetString("Workout_EvaluationMacroCycle", resourceCulture);
            }
        }
        
        public static string Workout_EvaluationMesoCycle {
            get {
                return ResourceManager.GetString("Workout_EvaluationMesoCycle", resourceCulture);
            }
        }
        
        public static string Workout_ExpiryDate {
            get {
                return ResourceManager.GetString("Workout_ExpiryDate", resourceCulture);
            }
        }
        
        public static string Workout_Goals {
            get {
                return ResourceManager.GetString("Workout_Goals", resourceCulture);
            }
        }
        
        public static string Workout_GoalsElemenSecondary {
            get {
                return ResourceManager.GetString("Workout_GoalsElemenSecondary", resourceCulture);
            }
        }
        
        public static string Workout_GoalsElementDescription {
            get {
                return ResourceManager.GetString("Workout_GoalsElementDescription", resourceCulture);
            }
        }
        
        public static string Workout_GoalsElementHeadline {
            get {
                return ResourceManager.GetString("Workout_GoalsElementHeadline", resourceCulture);
            }
        }
        
        public static string Workout_GoalsElementPrimary {
            get {
                return ResourceManager.GetString("Workout_GoalsElementPrimary", resourceCulture);
            }
        }
        
        public static string Workout_GroupWorkoutTitle {
            get {
                return ResourceManager.GetString("Workout_GroupWorkoutTitle", resourceCulture);
            }
        }
        
        public static string Workout_HeadLineElementDefault {
            get {
                return ResourceManager.GetString("Workout_HeadLineElementDefault", resourceCulture);
            }
        }
        
        public static string Workout_HeadlineElementDescription {
            get {
                return ResourceManager.GetString("Workout_HeadlineElementDescription", resourceCulture);
            }
        }
        
        public static string Workout_HeadlineElementHeadline {
            get {
                return ResourceManager.GetString("Workout_HeadlineElementHeadline", resourceCulture);
            }
        }
        
        public static string Workout_LastChange {
            get {
                return ResourceManager.GetString("Workout_LastChange", resourceCulture);
            }
        }
        
        public static string Workout_Level {
            get {
                return ResourceManager.GetString("Workout_Level", resourceCulture);
            }
        }
        
        public static string Workout_LoadOverridesFailedMessage {
            get {
                return ResourceManager.GetString("Workout_LoadOverridesFailedMessage", resourceCulture);
            }
        }
        
        public static string Workout_LoadWorkoutdata {
            get {
                return ResourceManager.GetString("Workout_LoadWorkoutdata", resourceCulture);
            }
        }
        
        public static string Workout_LockOtherMainFormMessage {
            get {
                return ResourceManager.GetString("Workout_LockOtherMainFormMessage", resourceCulture);
            }
        }
        
        public static string Workout_LanvaRio3AssistantHeadline {
            get {
                return ResourceManager.GetString("Workout_LanvaRio3AssistantHeadline", resourceCulture);
            }
        }
        
        public static string Workout_LanvaRioWorkout {
            get {
                return ResourceManager.GetString("Workout_LanvaRioWorkout", resourceCulture);
            }
        }
        
        public static string Workout_LanvaRioWorkoutTooltip {
            get {
                return ResourceManager.GetString("Workout_LanvaRioWorkoutTooltip", resourceCulture);
            }
        }
        
        public static string Workout_ZaltaTecElementDescription {
            get {
                return ResourceManager.GetString("Workout_ZaltaTecElementDescription", resourceCulture);
            }
        }
        
        public static string Workout_ZaltaTecElementHeadline {
            get {
                return ResourceManager.GetString("Workout_ZaltaTecElementHeadline", resourceCulture);
            }
        }
        
        public static string Workout_NewElement {
            get {
                return ResourceManager.GetString("Workout_NewElement", resourceCulture);
            }
        }
        
        public static string Workout_NewFromTemplate {
            get {
                return ResourceManager.GetString("Workout_NewFromTemplate", resourceCulture);
            }
        }
        
        public static string Workout_NewMicrocycle {
            get {
                return ResourceManager.GetString("Workout_NewMicrocycle", resourceCulture);
            }
        }
        
        public static string Workout_Objectives {
            get {
                return ResourceManager.GetString("Workout_Objectives", resourceCulture);
            }
        }
        
        public static string Workout_PageBreakElementDefaultText {
            get {
                return ResourceManager.GetString("Workout_PageBreakElementDefaultText", resourceCulture);
            }
        }
        
        public static string Workout_PageBreakElementDescription {
            get {
                return ResourceManager.GetString("Workout_PageBreakElementDescription", resourceCulture);
            }
        }
        
        public static string Workout_PageBreakElementHeadline {
            get {
                return ResourceManager.GetString("Workout_PageBreakElementHeadline", resourceCulture);
            }
        }
        
        public static string Workout_PDFWorkout {
            get {
                return ResourceManager.GetString("Workout_PDFWorkout", resourceCulture);
            }
        }
        
        public static string Workout_PDFWorkoutTooltip {
            get {
                return ResourceManager.GetString("Workout_PDFWorkoutTooltip", resourceCulture);
            }
        }
        
        public static string Workout_PeriodLevel {
            get {
                return ResourceManager.GetString("Workout_PeriodLevel", resourceCulture);
            }
        }
        
        public static string Workout_PeriodTypeMicroNotAvailable {
            get {
                return ResourceManager.GetString("Workout_PeriodTypeMicroNotAvailable", resourceCulture);
            }
        }
        
        public static string Workout_ReallyDeleteQuestion {
            get {
                return ResourceManager.GetString("Workout_ReallyDeleteQuestion", resourceCulture);
            }
        }
        
        public static string Workout_SaveOverridesFailedMessage {
            get {
                return ResourceManager.GetString("Workout_SaveOverridesFailedMessage", resourceCulture);
            }
        }
        
        public static string Workout_SavePeriodTemplateHeadline {
            get {
                return ResourceManager.GetString("Workout_SavePeriodTemplateHeadline", resourceCulture);
            }
        }
        
        public static string Workout_SelectExpiry {
            get {
                return ResourceManager.GetString("Workout_SelectExpiry", resourceCulture);
            }
        }
        
        public static string Workout_SubHeadlineElementDefault {
            get {
                return ResourceManager.GetString("Workout_SubHeadlineElementDefault", resourceCulture);
            }
        }
        
        public static string Workout_SubHEadlineElementDescription {
            get {
                return ResourceManager.GetString("Workout_SubHEadlineElementDescription", resourceCulture);
            }
        }
        
        public static string Workout_SubHeadlineElementHeadline {
            get {
                return ResourceManager.GetString("Workout_SubHeadlineElementHeadline", resourceCulture);
            }
        }
        
        public static string Workout_TemplateList {
            get {
                return ResourceManager.GetString("Workout_TemplateList", resourceCulture);
            }
        }
        
        public static string Workout_TextElementDefault {
            get {
                return ResourceManager.GetString("Workout_TextElementDefault", resourceCulture);
            }
        }
        
        public static string Workout_TextElementDescription {
            get {
                return ResourceManager.GetString("Workout_TextElementDescription", resourceCulture);
            }
        }
        
        public static string Workout_TextElementHeadline {
            get {
                return ResourceManager.GetString("Workout_TextElementHeadline", resourceCulture);
            }
        }
        
        public static string Workout_TrainingPulse {
            get {
                return ResourceManager.GetString("Workout_TrainingPulse", resourceCulture);
            }
        }
        
        public static string Workout_TrainingPulseElementDescription {
            get {
                return ResourceManager.GetString("Workout_TrainingPulseElementDescription", resourceCulture);
            }
        }
        
        public static string Workout_TrainingsaufteilungDescription {
            get {
                return ResourceManager.GetString("Workout_TrainingsaufteilungDescription", resourceCulture);
            }
        }
        
        public static string Workout_TrainingsaufteilungElementDialog {
            get {
                return ResourceManager.GetString("Workout_TrainingsaufteilungElementDialog", resourceCulture);
            }
        }
        
        public static string Workout_TrainingsaufteilungHeadline {
            get {
                return ResourceManager.GetString("Workout_TrainingsaufteilungHeadline", resourceCulture);
            }
        }
        
        public static string Workout_UserExerciseCatalogDeleteQuestion {
            get {
                return ResourceManager.GetString("Workout_UserExerciseCatalogDeleteQuestion", resourceCulture);
            }
        }
        
        public static string Workout_UserExerciseCatalogEmpty {
            get {
                return ResourceManager.GetString("Workout_UserExerciseCatalogEmpty", resourceCulture);
            }
        }
        
        public static string Workout_UserExerciseCatalogSave {
            get {
                return ResourceManager.GetString("Workout_UserExerciseCatalogSave", resourceCulture);
            }
        }
        
        public static string Workout_UserExerciseCatalogSaveMsg {
            get {
                return ResourceManager.GetString("Workout_UserExerciseCatalogSaveMsg", resourceCulture);
            }
        }
        
        public static string Workout_UserExerciseCatalogUnnamed {
            get {
                return ResourceManager.GetString("Workout_UserExerciseCatalogUnnamed", resourceCulture);
            }
        }
        
        public static string Workout_UserExerciseDeleteQuestion {
            get {
                return ResourceManager.GetString("Workout_UserExerciseDeleteQuestion", resourceCulture);
            }
        }
        
        public static string Workout_UserExerciseEdit {
            get {
                return ResourceManager.GetString("Workout_UserExerciseEdit", resourceCulture);
            }
        }
        
        public static string Workout_UserExerciseNew {
            get {
                return ResourceManager.GetString("Workout_UserExerciseNew", resourceCulture);
            }
        }
        
        public static string Workout_UserExerciseWithoutApiExportWarningHeadline {
            get {
                return ResourceManager.GetString("Workout_UserExerciseWithoutApiExportWarningHeadline", resourceCulture);
            }
        }
        
        public static string Workout_UserExerciseWithoutApiExportWarningInfo {
            get {
                return ResourceManager.GetString("Workout_UserExerciseWithoutApiExportWarningInfo", resourceCulture);
            }
        }
        
        public static string Workout_ValidString {
            get {
                return ResourceManager.GetString("Workout_ValidString", resourceCulture);
            }
        }
        
        public static string Workout_WorkoutFormHeadline {
            get {
                return ResourceManager.GetString("Workout_WorkoutFormHeadline", resourceCulture);
            }
        }
        
        public static string WorkoutAction_CRMTemplate {
            get {
                return ResourceManager.GetString("WorkoutAction_CRMTemplate", resourceCulture);
            }
        }
        
        public static string WorkoutAction_Evaluation {
            get {
                return ResourceManager.GetString("WorkoutAction_Evaluation", resourceCulture);
            }
        }
        
        public static string WorkoutAction_PeriodTemplate {
            get {
                return ResourceManager.GetString("WorkoutAction_PeriodTemplate", resourceCulture);
            }
        }
        
        public static string WorkoutAction_PreviewHeadline {
            get {
                return ResourceManager.GetString("WorkoutAction_PreviewHeadline", resourceCulture);
            }
        }
        
        public static string WorkoutAction_WorkoutDetail {
            get {
                return ResourceManager.GetString("WorkoutAction_WorkoutDetail", resourceCulture);
            }
        }
        
        public static string WorkoutArchive_CreateNewPlanFromSelected {
            get {
                return ResourceManager.GetString("WorkoutArchive_CreateNewPlanFromSelected", resourceCulture);
            }
        }
        
        public static string WorkoutArchive_Headline {
            get {
                return ResourceManager.GetString("WorkoutArchive_Headline", resourceCulture);
            }
        }
        
        public static string WorkoutControl_ActiveTrainingPlan {
            get {
                return ResourceManager.GetString("WorkoutControl_ActiveTrainingPlan", resourceCulture);
            }
        }
        
        public static string WorkoutControl_InconsistentPeriodDataDetail {
            get {
                return ResourceManager.GetString("WorkoutControl_InconsistentPeriodDataDetail", resourceCulture);
            }
        }
        
        public static string WorkoutControl_InconsistentPeriodDataMessage {
            get {
                return ResourceManager.GetString("WorkoutControl_InconsistentPeriodDataMessage", resourceCulture);
            }
        }
        
        public static string WorkoutControl_ReallyCloseQuestion {
            get {
                return ResourceManager.GetString("WorkoutControl_ReallyCloseQuestion", resourceCulture);
            }
        }
        
        public static string WorkoutControl_RewriteTemplateQuestion {
            get {
                return ResourceManager.GetString("WorkoutControl_RewriteTemplateQuestion", resourceCulture);
            }
        }
        
        public static string WorkoutControl_SaveWorkoutTemplate {
            get {
                return ResourceManager.GetString("WorkoutControl_SaveWorkoutTemplate", resourceCulture);
            }
        }
        
        public static string WorkoutControl_SelectTemplate {
            get {
                return ResourceManager.GetString("WorkoutControl_SelectTemplate", resourceCulture);
            }
        }
        
        public static string WorkoutControl_TemplateSavedMessage {
            get {
                return ResourceManager.GetString("WorkoutControl_TemplateSavedMessage", resourceCulture);
            }
        }
        
        public static string WorkoutControl_TrainigPlanArchive {
            get {
                return ResourceManager.GetString("WorkoutControl_TrainigPlanArchive", resourceCulture);
            }
        }
        
        public static string WorkoutControl_Trainingparameters {
            get {
                return ResourceManager.GetString("WorkoutControl_Trainingparameters", resourceCulture);
            }
        }
        
        public static string WorkoutDetails_Date {
            get {
                return ResourceManager.GetString("WorkoutDetails_Date", resourceCulture);
            }
        }
        
        public static string WorkoutDetails_Detail {
            get {
                return ResourceManager.GetString("WorkoutDetails_Detail", resourceCulture);
            }
        }
        
        public static string WorkoutDetails_Discipline {
            get {
                return ResourceManager.GetString("WorkoutDetails_Discipline", resourceCulture);
            }
        }
        
        public static string WorkoutDetails_Load {
            get {
                return ResourceManager.GetString("WorkoutDetails_Load", resourceCulture);
            }
        }
        
        public static string WorkoutDetails_LoadOverview {
            get {
                return ResourceManager.GetString("WorkoutDetails_LoadOverview", resourceCulture);
            }
        }
        
        public static string WorkoutDetails_Method {
            get {
                return ResourceManager.GetString("WorkoutDetails_Method", resourceCulture);
            }
        }
        
        public static string WorkoutDetails_Microcycles {
            get {
                return ResourceManager.GetString("WorkoutDetails_Microcycles", resourceCulture);
            }
        }
        
        public static string WorkoutDetails_Remarks {
            get {
                return ResourceManager.GetString("WorkoutDetails_Remarks", resourceCulture);
            }
        }
        
        public static string WorkoutDetails_Scope {
            get {
                return ResourceManager.GetString("WorkoutDetails_Scope", resourceCulture);
            }
        }
        
        public static string WorkoutDetails_Target {
            get {
                return ResourceManager.GetString("WorkoutDetails_Target", resourceCulture);
            }
        }
        
        public static string WorkoutDetails_Timespan {
            get {
                return ResourceManager.GetString("WorkoutDetails_Timespan", resourceCulture);
            }
        }
        
        public static string WorkoutExpiryDialog_1Day {
            get {
                return ResourceManager.GetString("WorkoutExpiryDialog_1Day", resourceCulture);
            }
        }
        
        public static string WorkoutExpiryDialog_1Months {
            get {
                return ResourceManager.GetString("WorkoutExpiryDialog_1Months", resourceCulture);
            }
        }
        
        public static string WorkoutExpiryDialog_1Week {
            get {
                return ResourceManager.GetString("WorkoutExpiryDialog_1Week", resourceCulture);
            }
        }
        
        public static string WorkoutExpiryDialog_2Months {
            get {
                return ResourceManager.GetString("WorkoutExpiryDialog_2Months", resourceCulture);
            }
        }
        
        public static string WorkoutExpiryDialog_2Weeks {
            get {
                return ResourceManager.GetString("WorkoutExpiryDialog_2Weeks", resourceCulture);
            }
        }
        
        public static string WorkoutExpiryDialog_3Months {
            get {
                return ResourceManager.GetString("WorkoutExpiryDialog_3Months", resourceCulture);
            }
        }
        
        public static string WorkoutExpiryDialog_3Weeks {
            get {
                return ResourceManager.GetString("WorkoutExpiryDialog_3Weeks", resourceCulture);
            }
        }
        
        public static string WorkoutExpiryDialog_6Months {
            get {
                return ResourceManager.GetString("WorkoutExpiryDialog_6Months", resourceCulture);
            }
        }
        
        public static string WorkoutExpiryDialog_Attention {
            get {
                return ResourceManager.GetString("WorkoutExpiryDialog_Attention", resourceCulture);
            }
        }
        
        public static string WorkoutExpiryDialog_BlockLength {
            get {
                return ResourceManager.GetString("WorkoutExpiryDialog_BlockLength", resourceCulture);
            }
        }
    }
}
