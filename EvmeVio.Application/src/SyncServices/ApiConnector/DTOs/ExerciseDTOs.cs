/*
 * Describes training data in the API. A TrainingplanDto holds ExerciseInstanceDto items, each with
 * ParameterSet presets made of ExerciseParameter values. A TrainingPlanResponseDTO mirrors this
 * with ExerciseInstanceResponseDTO results whose sets hold TrainingFeedbackParameterDTO values
 * that carry related preset and parameter ids. UploadExerciseDTO sends an exercise with its image,
 * video ids, tags, per-language texts and indications.
 */
using System;

namespace EvmeVio.Application.SyncServices.ApiConnector.DTOs
{
    public class ExerciseFeedbackDTO
    {
        public Guid Id { get; set; }
        public Guid ExerciseId { get; set; }
        public string Title { get; set; }
    }

    public class ExerciseInstanceResponseDTO
    {
        public Guid Id { get; set; }
        public Guid ExerciseInstanceId { get; set; }
        public string Timestamp { get; set; }
        public TrainingFeedbackContentDTO[] Sets { get; set; }
    }

    public class TrainingFeedbackContentDTO
    {
        public Guid Id { get; set; }
        public Guid RelatedPresetId { get; set; }
        public TrainingFeedbackParameterDTO[] Parameters { get; set; }
    }

    public class TrainingFeedbackParameterDTO
    {
        public Guid Id { get; set; }
        public Guid RelatedParameterId { get; set; }

        /// <summary>
        /// current value, e.q. 25kg
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// TargetValue sits beside the actual Value; both are doubles in the unit given by Unit.
        /// </summary>
        public double TargetValue { get; set; }
        public ExerciseParameterType Type { get; set; }

        /// <summary>
        /// Base unit of the parameter value: Weight, Repeats, Duration, Distance
        /// </summary>
        public ExerciseParameterUnit Unit { get; set; }
    }

    public class TrainingplanDto
    {
        /// <summary>
        /// Start and end dates are plain strings, and RRule is passed through unparsed.
        /// </summary>
        public string StartDate { get; set; }
        public string EndDate { get; set; }
        public string Title { get; set; }
        public TrainingplanType Type { get; set; }
        public ExerciseInstanceDto[] ExerciseInstances { get; set; }
        public Guid UserId { get; set; }
        public Guid Id { get; set; }
        public string RRule { get; set; }
        public string SenderName { get; set; }
    }

    /// <summary>
    /// Serializable marks this type and the nested ParameterSet and ExerciseParameter for runtime
    /// serializers, so the whole instance tree can go through them; TrainingplanDto and the
    /// response types are not marked.
    /// </summary>
    [Serializable]
    public class ExerciseInstanceDto
    {
        public Guid Id { get; set; }
        public Guid ExerciseId { get; set; }
        public string TrainerInformation { get; set; }
        public string Alert { get; set; }
        public string DescriptionOverride { get; set; }
        public string TitleOverride { get; set; }
        public ParameterSet[] Presets { get; set; }
    }

    [Serializable]
    public class ParameterSet
    {
        public Guid Id { get; set; }
        public ExerciseParameter[] Parameters { get; set; }
    }

    [Serializable]
    public class ExerciseParameter
    {
        public Guid Id { get; set; }
        public ExerciseParameterType Type { get; set; }

        /// <summary>
        /// Base unit of the parameter value: Weight, Repeats, Duration, Distance
        /// </summary>
        public ExerciseParameterUnit Unit { get; set; }

        public int Precision { get; set; }

        /// <summary>
        /// current value, e.q. 25kg
        /// </summary>
        public double Value { get; set; }

        public bool IsEditable { get; set; }
    }

    public class TrainingPlanResponseDTO
    {
        public Guid Id { get; set; }
        /// <summary>
        /// The JSON member must be named TrainingplaId, apart from letter case, to bind here.
        /// </summary>
        public Guid TrainingplaId { get; set; }
        public int TrainingplanVersion { get; set; }
        public string Timestamp { get; set; }
        public ExerciseInstanceResponseDTO[] Results { get; set; }
    }

    public class UploadExerciseDTO
    {
        public Guid Id { get; set; }
        public string ImageAsBase64 { get; set; }
        public string VideoId { get; set; }
        public string VimeoId { get; set; }
        public string[] Tags { get; set; }
        /// <summary>
        /// Description and Title are arrays of UploadTextDTO, each pairing a Language with its
        /// Text.
        /// </summary>
        public UploadTextDTO[] Description { get; set; }
        public UploadTextDTO[] Title { get; set; }
        public int version { get; set; }
        public IndicationDTO[] PrimaryIndications { get; set; }
        public IndicationDTO[] SecondaryIndications { get; set; }
    }

    public class UploadTextDTO
    {
        public string Language { get; set; }
        public string Text { get; set; }
    }

    public class IndicationDTO
    {
        public string Type { get; set; }
        /// <summary>
        /// Indication is an integer paired with a free-text Type.
        /// </summary>
        public int Indication { get; set; }
    }
}
