/*
 * Maps one workout-level feedback summary, keyed by an API training id and linked to a customer
 * and a workout. It holds exercise and feedback counts, an out-of-range share, the training date
 * and a completion rate.
 */
using System;
using EvmeVio.Application.Database;
using EvmeVio.Application.Database.Attributes;

// ReSharper disable once CheckNamespace
namespace EvmeVio.Application.DataObjects
{
	/// <summary>
	/// The table name is used exactly as spelled; changing it maps the class to a different table.
	/// </summary>
	[DataTable("TrainingFeeback")]
	public class TrainingFeedback : AbstractDataObject
	{
		[DataField("ApiTrainingId", true, DataFieldTypes.VarChar, 40)]
		public string ApiTrainingId;

		[DataField("CustomerId", true, DataFieldTypes.VarChar, 40)]
		[DataFieldIndex(false)]
		public string CustomerId;
		
		[DataField("ExercisesInWorkout", true, DataFieldTypes.Integer)]
		public int ExercisesInWorkout;

			[DataField("FeedbacksInWorkout", true, DataFieldTypes.Integer)]
		public int FeedbacksInWorkout;

		/// <summary>
		/// A whole-number percentage, so fractions are lost when it is stored.
		/// </summary>
		[DataField("FeedbacksOutOfRangeInPercent", true, DataFieldTypes.Integer)]
		public int PercentOutOfRange;

		[DataField("RelatedWorkoutId", true, DataFieldTypes.VarChar, 40)]
		[DataFieldIndex(false)]
		public string RelatedWorkoutId;

		[DataField("TrainedOn", false, DataFieldTypes.Date)]
		public DateTime TrainedOn;

		[DataField("CompletionRate", false, DataFieldTypes.Double)]
		public double CompletionRate;
	}
}
