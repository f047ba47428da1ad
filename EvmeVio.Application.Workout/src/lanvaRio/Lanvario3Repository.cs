using System.Linq;
using EvmeVio.Application.Database;
using log4net;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.SyncServices.ApiConnector.DTOs;
using EvmeVio.Application.SyncServices.TrainingFeedback;
using EvmeVio.Application.Workout.Exercises;

namespace EvmeVio.Application.Workout.lanvaRio
{
    /// <summary>
    /// Plans in the lanvario 3 style: checked by converting them to the online training plan form
    /// (ItemConverters) and uploaded to the training plan service (TrainingFeedbackService).
    /// </summary>
    public static class Lanvario3Repository
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(Lanvario3Repository));

        /// <summary>
        /// A plan made in the lanvario style: WorkoutStyle 0, the first style of the schedule
        /// dialog (ForceLanvaRio); 1 keeps the classic style.
        /// </summary>
        public static bool IsLanvaRio3Workout(Workout workout)
        {
            return workout != null && workout.WorkoutStyle == 0;
        }

        /// <summary>
        /// Checks a lanvario 3 plan of a lanvario 3 customer; what does not convert becomes a warning.
        /// </summary>
        public static void CheckLanvaRio3Workout(Workout workout, Customer customer, int sessionId)
        {
            CreateTrainingplan(workout, customer, sessionId);
        }

        /// <summary>
        /// Checks the plan as CheckLanvaRio3Workout does and uploads it when it converts.
        /// </summary>
        public static bool CheckAndUploadWorkoutToEvmeVio3(Workout workout, Customer customer, int sessionId)
        {
            TrainingplanDto dto = CreateTrainingplan(workout, customer, sessionId);
            return dto != null && UploadWorkoutToMC3(workout, null, dto);
        }

        /// <summary>
        /// Uploads the converted plan; false (logged) when the service does not take it.
        /// </summary>
        public static bool UploadWorkoutToMC3(Workout workout, string incompatibleExercises, TrainingplanDto dto)
        {
            var result = TrainingFeedbackService.Instance.UploadLanvaRio3Workout(dto, out _, out string errorInfo);
            if (result != TrainingFeedbackService.LanvaRioV3UploadResult.OK)
                Logger.Warn("Upload of workout " + workout.Id + " failed: " + result + " " + errorInfo);
            return result == TrainingFeedbackService.LanvaRioV3UploadResult.OK;
        }

        private static TrainingplanDto CreateTrainingplan(Workout workout, Customer customer, int sessionId)
        {
            if (!IsLanvaRio3Workout(workout) || customer == null || !customer.IsLanvaRio3User)
                return null;

            var datalayer = EvmeVioApplication.Instance.Datalayer;
            var content = datalayer.SelectDataObjects(sessionId, typeof(WorkoutContentDBObject), "BlockId=@blockId", null, "BlockNumber", -1, false,
                new[] { datalayer.Connector.CreateParameter(DataFieldTypes.VarChar, "@blockId", workout.Block.Id) }).Cast<WorkoutContentDBObject>().ToArray();
            if (content.Length == 0)
            {
                ApplicationHelperTools.ShowWarning(Localization.Application.LanvaRio3_TPUpload_Empty, Localization.Application.LanvaRio3_TPUpload_EmptyInfo);
                return null;
            }

            TrainingplanDto dto = ItemConverters.WorkoutToTrainingplanDTO(customer, workout, content, out string removedExercises);
            if (!string.IsNullOrEmpty(removedExercises))
                ApplicationHelperTools.ShowWarning(Localization.Application.LanvaRio3_TPUpload_RemovedExercises,
                    Localization.Application.LanvaRio3_TPUpload_RemovedExercisesInfo + " " + removedExercises);
            return dto;
        }
    }
}
