/*
 * Data shapes for a full training feedback payload: the plan, the exercises it uses, and a workout
 * history. They carry no logic. Nesting runs from WorkoutHistoryDTO through TrainingFeedbackResult
 * to ExerciseFeedbackSetDTO, and each set holds an array of feedback parameters.
 */
using EvmeVio.Application.SyncServices.ApiConnector.DTOs;
using System;

namespace EvmeVio.Application.SyncServices.TrainingFeedback
{
    public class TrainingFeedbackFullDTO
    {
        public FullExerciseDTO[] Exercises { get; set; }
        public TrainingplanDto TrainningPlan { get; set; }
        public WorkoutHistoryDTO WorkoutHistory { get; set; }
    }


    public class FullExerciseDTO
    {
        public Guid Id { get; set; }
        /// <summary>
        /// Carries the thumbnail inline as base64 text, separately from ImageUrl.
        /// </summary>
        public string ThumbnailBase64Data { get; set; }
        public string ImageUrl { get; set; }
        public string VideoID { get; set; }
        public string Description { get; set; }
        public string Title { get; set; }
        public int version { get; set; }

    }

    public class WorkoutHistoryDTO
    {
        public Guid Id { get; set; }
        /// <summary>
        /// Id and version together name the plan these results were recorded against.
        /// </summary>
        public Guid TrainingPlanId { get; set; }
        public int TrainingPlanVersion { get; set; }
        public DateTime Timestamp { get; set; }
        public TrainingFeedbackResult[] Results { get; set; }
    }

    public class TrainingFeedbackResult
    {
        public Guid Id { get; set; }
        public Guid ExerciseInstanceID { get; set; }
        public DateTime Timestamp { get; set; }
        public ExerciseFeedbackSetDTO[] sets { get; set; }
    }

    public class ExerciseFeedbackSetDTO
    {
        public Guid Id { get; set; }
        public Guid RelatedPresetId { get; set; }
        public TrainingFeedbackParameterDTO[] parameters { get; set; }
    }
}
