/*
 * Converts a stored workout and its content rows into a TrainingplanDto for lanvaRio3, and gathers
 * user-defined exercises still awaiting upload. WorkoutToTrainingplanDTO fills the plan header,
 * then CreateExerciseInstances rebuilds each exercise and drops those that break the tabata rule
 * or fail conversion or validation, reporting their names back. Before conversion,
 * ComputePrintingContent replaces a single <%service.value%> placeholder in each data set's
 * content with a pulse range. That range is read from the Pulsgrenzen module service for the
 * broker's current customer and formatted by the Build helpers.
 */
using EvmeVio.Application.Broker;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Globalization;
using EvmeVio.Application.SyncServices.ApiConnector.DTOs;
using EvmeVio.Application.Workout.Exercises;
using EvmeVio.Application.Workout.Params;
using EvmeVio.Localization;
using EvmeVio.Modules.Endurance.Pulsgrenzen;
using System;
using System.Collections.Generic;
using System.Linq;

namespace EvmeVio.Application.Workout.lanvaRio
{
    public class ItemConverters
    {
        #region Methods

        internal const int MaxAllowedNumberOfSets = 8;
        /// <summary>
        /// Dates are converted to UTC before formatting, so the literal trailing Z marks them as
        /// UTC.
        /// </summary>
        private const string ZuluDateTimeFormat = "yyyy-MM-ddTHH:mm:ssZ";

        /// <summary>
        /// Returns null with a localized failMessage when the alert exceeds 1000 characters;
        /// otherwise failMessage comes from the parameter translation. Description and title
        /// overrides are sent only when the exercise info has an override applied or its
        /// description differs, with the title cut to 1000 characters.
        /// </summary>
        private static ExerciseInstanceDto ExerciseToExerciseInstanceDTO(ExerciseData exercise, int numberOfTabatasOrCircles, out string failMessage)
        {
            if (exercise.AdditionalData?.AlertText?.Length > 1000)
            {
                failMessage = string.Format(EvmeVio.Localization.Application.LanvaRio3_AlertTooLong, exercise.Info.Name);
                return null;
            }

            if (exercise.Info.OverrideApplied || exercise.Description != exercise.Info.Description)
            {
                return new ExerciseInstanceDto
                {
                    ExerciseId = new Guid(exercise.Info.Id),
                    DescriptionOverride = exercise.Description,
                    TitleOverride = ApplicationHelperTools.TruncateString(exercise.Info.Name, 1000),
                    Id = Guid.NewGuid(),
                    TrainerInformation = exercise.AdditionalData?.InfoText,
                    Alert = ApplicationHelperTools.TruncateString(exercise.AdditionalData?.AlertText, 1000),
                    Presets = ParameterConversion.TranslateParametersToLanvaRio3(exercise, numberOfTabatasOrCircles, out failMessage)
                };
            }
            // Without such changes, description and title are left unset and only the exercise id
            // identifies the content.
            return new ExerciseInstanceDto
            {
                ExerciseId = new Guid(exercise.Info.Id),
                Id = Guid.NewGuid(),
                TrainerInformation = exercise.AdditionalData?.InfoText,
                Alert = ApplicationHelperTools.TruncateString(exercise.AdditionalData?.AlertText, 1000),
                Presets = ParameterConversion.TranslateParametersToLanvaRio3(exercise, numberOfTabatasOrCircles, out failMessage)
            };
        }

        /// <summary>
        /// Builds the plan header, fills ExerciseInstances and returns the dropped exercises' names
        /// in removedExercises, or null when none were dropped. EndDate runs to the end of the last
        /// day before UTC conversion, an empty recurrence rule is sent as null, and a missing
        /// customer or online id yields Guid.Empty as UserId.
        /// </summary>
        public static TrainingplanDto WorkoutToTrainingplanDTO
            (DataObjects.Customer customer, Workout workout, IEnumerable<WorkoutContentDBObject> content, out string removedExercises, bool refreshAdditionalExerciseData = false)
        {
            TrainingplanDto trainingplan = new TrainingplanDto
            {
                StartDate = workout.StartDate.ToUniversalTime().ToString(ZuluDateTimeFormat),
                RRule = string.IsNullOrEmpty(workout.RecurrenceRule) ? null : workout.RecurrenceRule,
                EndDate = workout.EndDate.DayEnd().ToUniversalTime().ToString(ZuluDateTimeFormat),
                Id = new Guid(workout.Id),
                Title = workout.Block.Name,
                Type = workout.WorkoutType,
                UserId = customer?.OnlineServiceUserId ?? Guid.Empty,
                SenderName = EvmeVioApplication.Instance.UserManager.GetCurrentTeamMember(false).DisplayName
            };

            //Tabata and circle contain exactly the same data. So treat Tabata as circle except of specific Tabata exercises.
            var numberOfTabatasOrCircles =
              workout.WorkoutType == TrainingplanType.normal ? 0 : workout.NumberOfTabatasOrCircles;

            // Normal workouts pass 0 here, so the parameter translation gets no tabata or circle
            // count for them.
            trainingplan.ExerciseInstances = CreateExerciseInstances(content, customer, numberOfTabatasOrCircles, workout.WorkoutType, out var removed, refreshAdditionalExerciseData);
            // Names are joined with commas, e.g. dropped exercises A and B give "A, B".
            if (removed.Count > 0)
            {
                removedExercises = null;
                foreach (ExerciseData removedExercise in removed)
                {
                    if (removedExercises == null)
                        removedExercises = removedExercise.Name;
                    else
                        removedExercises += ", " + removedExercise.Name;
                }
            }
            else
                removedExercises = null;
            return trainingplan;
        }

        /// <summary>
        /// Rows that cannot be rebuilt into exercise data are skipped silently and are not reported
        /// as removed; every other rejected exercise goes into removedExercises, usually after a
        /// confirmation message is shown. The result keeps the order of the content rows.
        /// </summary>
        private static ExerciseInstanceDto[] CreateExerciseInstances
            (IEnumerable<WorkoutContentDBObject> content, DataObjects.Customer customer, int numberOfTabatasOrCircles, TrainingplanType workoutType, out List<ExerciseData> removedExercises, bool refreshAdditionalExerciseData)
        {
            List<ExerciseInstanceDto> exerciseInstances = new List<ExerciseInstanceDto>();
            removedExercises = new List<ExerciseData>();

            foreach (WorkoutContentDBObject contentElement in content)
            {
                ExerciseData exercise = WorkoutTools.CreateExerciseDataFromDbObject(contentElement);
                if (exercise == null)
                    continue;
                if (refreshAdditionalExerciseData)
                {
                    // With refresh enabled, AdditionalData is replaced by the customer-specific
                    // data for the current exercise info, which then feeds the alert and trainer
                    // text of the DTO.
                    var exerciseInfo = WorkoutManager.Instance.Factory.GetExerciseInfoById(exercise.ExerciseInfoId, false);
                    exercise.AdditionalData = ExerciseToCustomerDataManager.GetCustomerSpecificExerciseAdditionalData(customer, exerciseInfo);
                }

                // A tabata plan may only hold exercises of category mc_tabata; any other exercise
                // is reported to the user and dropped instead of failing the whole plan.
                if (workoutType == TrainingplanType.tabata && exercise.CategoryId != "mc_tabata")
                {
                    ApplicationHelperTools.ShowConfirm(string.Format(EvmeVio.Localization.Application.LanvaRio3_TableTypeIsNotTabata, exercise.Info.Name));
                    removedExercises.Add(exercise);
                    continue;
                }

                // Placeholders are resolved before conversion so the resolved text is what gets
                // translated; passing the array element by ref writes the new Content back into
                // the array slot. Null data sets are skipped.
                for (int i = 0; i < exercise.Data.Length; i++)
                {
                    if (exercise.Data[i] != null)
                        ComputePrintingContent(ref exercise.Data[i]);
                }

                var newExerciseInstance = ExerciseToExerciseInstanceDTO(exercise, numberOfTabatasOrCircles, out var failMessage);
                // An exercise is dropped when its DTO is null or invalid, or when a failure
                // message was produced even though the DTO validated.
                if (!ValidateExercise(newExerciseInstance) || !string.IsNullOrEmpty(failMessage))
                {
                    if (failMessage != null)
                        ApplicationHelperTools.ShowConfirm(failMessage);
                    removedExercises.Add(exercise);
                    continue;
                }

                exerciseInstances.Add(newExerciseInstance);
            }

            return exerciseInstances.ToArray();
        }

        /// <summary>
        /// Valid only with at least one preset and every preset passing ValidatePreset; a null DTO,
        /// as returned for a too-long alert, is invalid.
        /// </summary>
        private static bool ValidateExercise(ExerciseInstanceDto exerciseInstance)
        {
            if (exerciseInstance?.Presets == null || exerciseInstance?.Presets?.Length <= 0)
                return false;

            foreach (var preset in exerciseInstance.Presets)
            {
                if (!ValidatePreset(preset))
                    return false;
            }

            return true;
        }

        /// <summary>
        /// A preset is usable when at least one parameter of type dauer, wiederholungen, pause or
        /// distanz has a value above zero; other types and non-positive values are ignored. A
        /// preset with dauer 0 and pause 30 passes through the pause, while an empty parameter list
        /// fails at once.
        /// </summary>
        private static bool ValidatePreset(ParameterSet preset)
        {
            if (preset.Parameters.Length == 0)
                return false;
            foreach (ExerciseParameter parameter in preset.Parameters)
            {
                if (!(parameter.Value > 0)) continue;
                switch (parameter.Type)
                {
                    case ExerciseParameterType.dauer:
                    case ExerciseParameterType.wiederholungen:
                    case ExerciseParameterType.pause:
                    case ExerciseParameterType.distanz:
                        return true;
                }
            }

            return false;
        }

        /// <summary>
        /// On a match, the whole Content is replaced, not just the tag. Example:
        /// "&lt;%GA.GA1R%&gt;" gives inside "%GA.GA1R%", split into GA and GA1R, and Content
        /// becomes that pulse range, such as "120 - 140"; any text around the tag is lost.
        /// </summary>
        public static void ComputePrintingContent(ref ExerciseDataSet exerciseData)
        {
            // do not replace if there is not exactly one pair of pointed brackets, for eg a service.value is a named "Wiederholungen<Distanz>", which shouldnt be changed here!
            int lastIndexOfStartTag = exerciseData.Content.LastIndexOf('<');
            int lastIndexOfEndTag = exerciseData.Content.LastIndexOf('>');
            if (lastIndexOfStartTag < 0 || exerciseData.Content.IndexOf('<') != lastIndexOfStartTag)
                return;
            if (lastIndexOfEndTag < lastIndexOfStartTag || exerciseData.Content.IndexOf('>') != lastIndexOfEndTag)
                return;

            string inside = exerciseData.Content.Substring(lastIndexOfStartTag + 1, lastIndexOfEndTag - lastIndexOfStartTag - 1);
            if (inside.Length < 3) // will always contain the % before and after, plus another information
                return;
            if (inside[0] != '%' || inside[inside.Length - 1] != '%') // doesnt start and end with %, so make no sense
                return;     // is NOT our placeholder for an exercise parameter
            // Only the first two dot-separated parts are used, so "%GA.GA1R.x%" resolves like
            // "%GA.GA1R%".
            string[] contenttypes = inside.Substring(1, inside.Length - 2).Split('.');
            if (contenttypes.Length < 2) // only contains our typical service name like AE or 3P or GA, but no ".<value>"
                return;
            if (contenttypes[1].Length <= 0)
                return;
            exerciseData.Content = GetContentFromService(contenttypes[0], contenttypes[1]);
        }

        /// <summary>
        /// AE goes to the Aerolution lookup, GA and PWCi share the Pulsgrenzen lookup. An unknown
        /// service yields "&lt;service.value&gt;" without the percent signs, so a second pass of
        /// ComputePrintingContent would not treat it as a placeholder.
        /// </summary>
        internal static string GetContentFromService(string serviceDescriptor, string valueDescriptor)
        {
            switch (serviceDescriptor)
            {
                case "AE":
                    return GetContentFromAerolution(valueDescriptor);
                case "GA": return GetContentFromPulsgrenzen(valueDescriptor);
                case "PWCi": return GetContentFromPulsgrenzen(valueDescriptor);
            }
            return "<" + serviceDescriptor + "." + valueDescriptor + ">";
        }

        /// <summary>
        /// Calls the Pulsgrenzen delegate with the current customer's internal id. Without the
        /// service it returns an empty string; with no set or an unknown descriptor it returns the
        /// descriptor itself. The R-suffixed GA and RECOM names read the first bounds (Puls1 or
        /// unnumbered), the L names the second, and the Lak names the Lak bounds.
        /// </summary>
        private static string GetContentFromPulsgrenzen(string valueDescriptor)
        {
            if (ModuleBroker.Instance.GetModuleService("Pulsgrenzen.data") is PulsgrenzenDataService pulsgrenzen)
            {
                PulsgrenzenSet set = pulsgrenzen(ModuleBroker.Instance.CurrentCustomer.Internal.InternalId);
                if (set == null)
                    return valueDescriptor;
                switch (valueDescriptor)
                {
                    case "GA1R":return BuildPulseString(set.GA1LowerPuls1, set.GA1UpperPuls1);
                    case "GA2R":return BuildPulseString(set.GA2LowerPuls1, set.GA2UpperPuls1);
                    case "GA3R":return BuildPulseString(set.GA3LowerPuls1, set.GA3UpperPuls1);
                    case "GA4R":return BuildPulseString(set.GA4LowerPuls1, set.GA4UpperPuls1);
                    case "RECOMR":return BuildPulseString(set.RecomLowerPuls, set.RecomUpperPuls);
                    case "GA1L":return BuildPulseString(set.GA1LowerPuls2, set.GA1UpperPuls2);
                    case "GA2L":return BuildPulseString(set.GA2LowerPuls2, set.GA2UpperPuls2);
                    case "GA3L":return BuildPulseString(set.GA3LowerPuls2, set.GA3UpperPuls2);
                    case "GA4L":return BuildPulseString(set.GA4LowerPuls2, set.GA4UpperPuls2);
                    case "RECOML":return BuildPulseString(set.RecomLowerPuls2, set.RecomUpperPuls2);
                    case "GA1Lak":return BuildPulseString(set.GA1LakL, set.GA1LakU);
                    case "GA2Lak":return BuildPulseString(set.GA2LakL, set.GA2LakU);
                    case "GA3Lak":return BuildPulseString(set.GA3LakL, set.GA3LakU);
                    case "GA4Lak":return BuildPulseString(set.GA4LakL, set.GA4LakU);
                    case "RECOMLak":return BuildPulseString(set.RecomLowerLak, set.RecomUpperLak);
                    // PWCi values use the plain formatter, which shows a single bound without a >
                    // or < prefix.
                    case "PWCiRecomL":return BuildPWCiPulseString(set.RecomLowerPuls, set.RecomUpperPuls);
                    case "PWCiRecomR":return BuildPWCiPulseString(set.RecomLowerPuls2, set.RecomUpperPuls2);
                    case "PWCiTpL":return BuildPWCiPulseString(set.GA1LowerPuls1, set.GA1UpperPuls1);
                    case "PWCiTpR":return BuildPWCiPulseString(set.GA1LowerPuls2, set.GA1UpperPuls2);
                    case "PWCiFatL":return BuildPWCiPulseString(set.GA2LowerPuls1, set.GA2UpperPuls1);
                    case "PWCiFatR":return BuildPWCiPulseString(set.GA2LowerPuls2, set.GA2UpperPuls2);
                    default:return valueDescriptor;
                }
            }

            return "";
        }

        /// <summary>
        /// Both bounds positive give "120 - 140"; one positive bound gives that number alone, e.g.
        /// "120"; none gives an empty string.
        /// </summary>
        private static string BuildPWCiPulseString(int lowerPulse, int upperPulse)
        {
            if (lowerPulse > 0 && upperPulse > 0)
                return lowerPulse + " - " + upperPulse;
            if (lowerPulse > 0)
                return lowerPulse.ToString();
            if (upperPulse > 0)
                return upperPulse.ToString();
            return "";
        }

        /// <summary>
        /// Same cases as the PWCi formatter, but a single bound is shown as open: lower 120 alone
        /// gives "&gt; 120", upper 140 alone gives "&lt; 140".
        /// </summary>
        private static string BuildPulseString(int lowerPulse, int upperPulse)
        {
            if (lowerPulse > 0 && upperPulse > 0)
                return lowerPulse + " - " + upperPulse;
            if (lowerPulse > 0)
                return "> " + lowerPulse;
            if (upperPulse > 0)
                return "< " + upperPulse;
            return "";
        }

        /// <summary>
        /// The #.## format prints up to two decimals with the current culture's separator and drops
        /// trailing zeros and a zero integer part: 3.456 becomes "3.46", 2.0 becomes "2" and 0.5
        /// becomes ".5".
        /// </summary>
        private static string BuildPulseString(double lowerPulse, double upperPulse)
        {
            if (lowerPulse > 0 && upperPulse > 0)
                return lowerPulse.ToString("#.##") + " - " + upperPulse.ToString("#.##");
            if (lowerPulse > 0)
                return "> " + lowerPulse.ToString("#.##");
            if (upperPulse > 0)
                return "< " + upperPulse.ToString("#.##");
            return "";
        }

        /// <summary>
        /// Each bound takes the first (rad) value whenever it is above -1, otherwise the second
        /// (lauf) value, then formats like BuildPulseString. Example: rad lower -1 and lauf lower
        /// 110 give 110; a rad lower of 0 is chosen over lauf and, not being above 0, is then left
        /// out of the string.
        /// </summary>
        private static string BuildAerolutionPulseString(double lowerPulseRad, double upperPulseRad, double lowerPulseLauf, double upperPulseLauf)
        {
            // prefer rad
            var lowerPuls = lowerPulseLauf;
            if (lowerPulseRad > -1)
                lowerPuls = lowerPulseRad;
            var upperPuls = upperPulseLauf;
            if (upperPulseRad > -1)
                upperPuls = upperPulseRad;

            if (lowerPuls > 0 && upperPuls > 0)
                return lowerPuls.ToString("#.##") + " - " + upperPuls.ToString("#.##");
            if (lowerPuls > 0)
                return "> " + lowerPuls.ToString("#.##");
            if (upperPuls > 0)
                return "< " + upperPuls.ToString("#.##");
            return "";
        }

        /// <summary>
        /// Only sets whose source type is Aerolution are used; for any other source, a missing set,
        /// a missing service or an unknown descriptor, the descriptor itself is returned. AE1 to
        /// AE3 and AEReg read the GA1 to GA3 and recom bounds.
        /// </summary>
        private static string GetContentFromAerolution(string valueDescriptor)
        {
            if (ModuleBroker.Instance?.GetModuleService("Pulsgrenzen.data") is PulsgrenzenDataService pulsgrenzen)
            {
                PulsgrenzenSet set = pulsgrenzen(ModuleBroker.Instance.CurrentCustomer.Internal.InternalId);
                if (set == null || set.SourceType != ModuleUI.StufentestSourceType.Aerolution)
                    return valueDescriptor;
                switch (valueDescriptor)
                {
                    case "AE1":return BuildAerolutionPulseString(set.GA1LowerPuls1, set.GA1UpperPuls1, set.GA1LowerPuls2, set.GA1UpperPuls2);
                    case "AE2":return BuildAerolutionPulseString(set.GA2LowerPuls1, set.GA2UpperPuls1, set.GA2LowerPuls2, set.GA2UpperPuls2);
                    case "AE3":return BuildAerolutionPulseString(set.GA3LowerPuls1, set.GA3UpperPuls1, set.GA3LowerPuls2, set.GA3UpperPuls2);
                    case "AEReg":return BuildAerolutionPulseString(set.RecomLowerPuls, set.RecomUpperPuls, set.RecomLowerPuls2, set.RecomUpperPuls2);
                    default:return valueDescriptor;
                }
            }
            return valueDescriptor;
        }

        /// <summary>
        /// Keeps the order of the content rows; rows that cannot be rebuilt into exercise data are
        /// skipped. Flags are looked up once per user-defined exercise with the given session.
        /// </summary>
        public static List<ExerciseData> ExtractUserExercises(IEnumerable<WorkoutContentDBObject> content, int sessionId)
        {
            List<ExerciseData> result = new List<ExerciseData>();

            foreach (WorkoutContentDBObject contentElement in content)
            {
                ExerciseData exercise = WorkoutTools.CreateExerciseDataFromDbObject(contentElement);
                if (exercise == null)
                    continue;

                // Collects user-defined exercises that have not yet been flagged as uploaded to
                // lanvaRio3.
                if (exercise.Info.UserDefined && !UserExerciseFlagging.GetFlags(exercise.Info.Id, sessionId).UploadedToLanvaRio3)
                    result.Add(exercise);
            }

            return result;
        }

        #endregion Methods
    }
}
