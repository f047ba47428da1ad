/*
 * Maps one rating value, keyed by set number, to the TrainingFeedbackRating table. It links to a
 * customer, exercise, feedback and feedback item through indexed id columns.
 */
using System;
using EvmeVio.Application.Database;
using EvmeVio.Application.Database.Attributes;

// ReSharper disable once CheckNamespace
namespace EvmeVio.Application.DataObjects
{
	[DataTable("TrainingFeedbackRating")]
	public class TrainingFeedbackRating : AbstractDataObject
	{
		/// <summary>
		/// Kept as text of up to 50 characters, with ValueType stored beside it.
		/// </summary>
		[DataField("RawValue", false, DataFieldTypes.VarChar, 50)]
		public string RawValue;
		
		[DataField("RelatedCustomer", false, DataFieldTypes.VarChar, 40)]
		[DataFieldIndex(false)]
		public string RelatedCustomer;
		
		[DataField("RelatedExercise", false, DataFieldTypes.VarChar, 40)]
		[DataFieldIndex(false)]
		public string RelatedExercise;
		
		[DataField("RelatedFeedback", false, DataFieldTypes.VarChar, 40)]
		[DataFieldIndex(false)]
		public string RelatedFeedback;
		
		[DataField("RelatedFeedbackItem", false, DataFieldTypes.VarChar, 40)]
		[DataFieldIndex(false)]
		public string RelatedFeedbackItem;

		/// <summary>
		/// Lets one exercise carry several ratings, one per set.
		/// </summary>
		[DataField("SetNumber", false, DataFieldTypes.Integer)]
		public int SetNumber;

		[DataField("ValueType", false, DataFieldTypes.Integer)]
		public int ValueType;
	}
}
