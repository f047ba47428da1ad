/*
 * Maps one feedback entry for a single exercise inside a workout. It links back to the customer,
 * the workout and the parent TrainingFeedback by id, and holds a feedback value and a completion
 * rate.
 */
using System;
using System.Collections.Generic;
using EvmeVio.Application.Database;
using EvmeVio.Application.Database.Attributes;

// ReSharper disable once CheckNamespace
namespace EvmeVio.Application.DataObjects
{
	[DataTable("TrainingFeedbackItem")]
	public class TrainingFeedbackItem : AbstractDataObject
	{
		[DataField("ApiFeedbackItemId", true, DataFieldTypes.VarChar, 40)]
		public string ApiFeedbackItemId;
		
		[DataField("CompletionRate", false, DataFieldTypes.Double)]
		public double CompletionRate;
		
		[DataField("CustomerId", true, DataFieldTypes.VarChar, 40)]
		[DataFieldIndex(false)]
		public string CustomerId;
		
		[DataField("ExerciseId", true, DataFieldTypes.VarChar, 40)]
		public string ExerciseId;
		
		[DataField("Feedback", true, DataFieldTypes.Integer)]
		public int Feedback;
		
		[DataField("RelatedWorkoutId", false, DataFieldTypes.VarChar, 40)]
		[DataFieldIndex(false)]
		public string RelatedWorkoutId;
		
		[DataField("TrainingFeedbackId", true, DataFieldTypes.VarChar, 40)]
		[DataFieldIndex(false)]
		public string TrainingFeedbackId;
		
		/// <summary>
		/// Unlike the members above it has no DataField attribute and is a property, so it is not
		/// one of the columns this class declares; it holds TrainingFeedbackRating objects.
		/// </summary>
		public IList<TrainingFeedbackRating> Ratings { get; set; }
	}
}
