namespace EvmeVio.Localization {


    public partial class Application {

        public static string WorkoutExpiryDialog_CompleteWorkout {
            get {
                return ResourceManager.GetString("WorkoutExpiryDialog_CompleteWorkout", resourceCulture);
            }
        }

        public static string WorkoutExpiryDialog_Display {
            get {
                return ResourceManager.GetString("WorkoutExpiryDialog_Display", resourceCulture);
            }
        }

        public static string WorkoutExpiryDialog_EnterExpiryDate {
            get {
                return ResourceManager.GetString("WorkoutExpiryDialog_EnterExpiryDate", resourceCulture);
            }
        }

        public static string WorkoutExpiryDialog_EnterStartDate {
            get {
                return ResourceManager.GetString("WorkoutExpiryDialog_EnterStartDate", resourceCulture);
            }
        }

        public static string WorkoutExpiryDialog_Expiry {
            get {
                return ResourceManager.GetString("WorkoutExpiryDialog_Expiry", resourceCulture);
            }
        }

        public static string WorkoutExpiryDialog_InsertAtEnd {
            get {
                return ResourceManager.GetString("WorkoutExpiryDialog_InsertAtEnd", resourceCulture);
            }
        }

        public static string WorkoutExpiryDialog_InsertAtStart {
            get {
                return ResourceManager.GetString("WorkoutExpiryDialog_InsertAtStart", resourceCulture);
            }
        }

        public static string WorkoutExpiryDialog_NewPlanWarning {
            get {
                return ResourceManager.GetString("WorkoutExpiryDialog_NewPlanWarning", resourceCulture);
            }
        }

        public static string WorkoutExpiryDialog_StartOptions {
            get {
                return ResourceManager.GetString("WorkoutExpiryDialog_StartOptions", resourceCulture);
            }
        }

        public static string WorkoutExpiryDialog_Subsequent {
            get {
                return ResourceManager.GetString("WorkoutExpiryDialog_Subsequent", resourceCulture);
            }
        }

        public static string WorkoutExpiryDialog_Today {
            get {
                return ResourceManager.GetString("WorkoutExpiryDialog_Today", resourceCulture);
            }
        }

        public static string WorkoutExpiryDialog_ValidFrom {
            get {
                return ResourceManager.GetString("WorkoutExpiryDialog_ValidFrom", resourceCulture);
            }
        }

        public static string WorkoutExpiryDialog_Validity {
            get {
                return ResourceManager.GetString("WorkoutExpiryDialog_Validity", resourceCulture);
            }
        }

        public static string WorkoutExpiryDialog_ValidTo {
            get {
                return ResourceManager.GetString("WorkoutExpiryDialog_ValidTo", resourceCulture);
            }
        }

        public static string WorkoutExpiryDialog_WorjoutTitleLabel {
            get {
                return ResourceManager.GetString("WorkoutExpiryDialog_WorjoutTitleLabel", resourceCulture);
            }
        }

        public static string WorkoutExpiryDialog_WorkoutTitle {
            get {
                return ResourceManager.GetString("WorkoutExpiryDialog_WorkoutTitle", resourceCulture);
            }
        }

        public static string WorkoutForm_Headline {
            get {
                return ResourceManager.GetString("WorkoutForm_Headline", resourceCulture);
            }
        }

        public static string WorkoutManager_InitMessage {
            get {
                return ResourceManager.GetString("WorkoutManager_InitMessage", resourceCulture);
            }
        }

        public static string WorkoutParams_CurrentWorkoutTitle {
            get {
                return ResourceManager.GetString("WorkoutParams_CurrentWorkoutTitle", resourceCulture);
            }
        }

        public static string WorkoutParams_PrintTitle {
            get {
                return ResourceManager.GetString("WorkoutParams_PrintTitle", resourceCulture);
            }
        }

        public static string WorkoutSet_Cardio {
            get {
                return ResourceManager.GetString("WorkoutSet_Cardio", resourceCulture);
            }
        }

        public static string WorkoutSet_Coordination {
            get {
                return ResourceManager.GetString("WorkoutSet_Coordination", resourceCulture);
            }
        }

        public static string WorkoutSet_Flex {
            get {
                return ResourceManager.GetString("WorkoutSet_Flex", resourceCulture);
            }
        }

        public static string WorkoutSet_Speed {
            get {
                return ResourceManager.GetString("WorkoutSet_Speed", resourceCulture);
            }
        }

        public static string WorkoutSet_Strength {
            get {
                return ResourceManager.GetString("WorkoutSet_Strength", resourceCulture);
            }
        }

        public static string WorkoutSet_Tools {
            get {
                return ResourceManager.GetString("WorkoutSet_Tools", resourceCulture);
            }
        }

        public static string WorkoutTemplateEditor_DeleteTemplate {
            get {
                return ResourceManager.GetString("WorkoutTemplateEditor_DeleteTemplate", resourceCulture);
            }
        }

        public static string WorkoutTemplateEditor_ReallyDeleteTemplate {
            get {
                return ResourceManager.GetString("WorkoutTemplateEditor_ReallyDeleteTemplate", resourceCulture);
            }
        }

        public static string WorkoutTemplateEditor_Template {
            get {
                return ResourceManager.GetString("WorkoutTemplateEditor_Template", resourceCulture);
            }
        }

        public static string WorkoutTemplateEditor_TrainingObjective {
            get {
                return ResourceManager.GetString("WorkoutTemplateEditor_TrainingObjective", resourceCulture);
            }
        }

        public static string WorkoutTools_ExportUserPoolFileSelector {
            get {
                return ResourceManager.GetString("WorkoutTools_ExportUserPoolFileSelector", resourceCulture);
            }
        }

        public static string WorkoutTools_ImportFailedDescription {
            get {
                return ResourceManager.GetString("WorkoutTools_ImportFailedDescription", resourceCulture);
            }
        }

        public static string WorkoutTools_ImportFailedMessage {
            get {
                return ResourceManager.GetString("WorkoutTools_ImportFailedMessage", resourceCulture);
            }
        }

        public static string WorkoutTools_ImportUserPoolFileSelector {
            get {
                return ResourceManager.GetString("WorkoutTools_ImportUserPoolFileSelector", resourceCulture);
            }
        }

        public static string WorkShift_ConfirmDeleteQuestion {
            get {
                return ResourceManager.GetString("WorkShift_ConfirmDeleteQuestion", resourceCulture);
            }
        }

        public static string WorkShift_NoMatchingShiftStatusBarMessage {
            get {
                return ResourceManager.GetString("WorkShift_NoMatchingShiftStatusBarMessage", resourceCulture);
            }
        }

        public static string WorkShift_PrintOverview {
            get {
                return ResourceManager.GetString("WorkShift_PrintOverview", resourceCulture);
            }
        }
    }
}
