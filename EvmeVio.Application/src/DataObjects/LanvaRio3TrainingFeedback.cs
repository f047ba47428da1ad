/*
 * Maps one training feedback record to the LanvaRio3TrainingFeedback table. Each record links to a
 * customer profile, training plan, customer, user and license through 36-character id columns, and
 * holds a title, a time, a plan version, an optional value and a free text.
 */
using System;
using EvmeVio.Application.Database;
using EvmeVio.Application.Database.Attributes;

namespace EvmeVio.Application.DataObjects
{
	[DataTable("LanvaRio3TrainingFeedback")]
	public class LanvaRio3TrainingFeedback : AbstractDataObject
	{
		/// <summary>
		/// Guid fo the feedback
		/// </summary>
		[DataField("FeedbackId",true, DataFieldTypes.VarChar, 36)]
		[DataFieldIndex(true)]
		public String FeedbackId;
		
		/// <summary>
		/// Guid identifiying the client (CUSTOMERPROF table)
		/// </summary>
		[DataField("CustomerProfileId", false, DataFieldTypes.VarChar,36)]
		[DataFieldIndex(false)]
		public Guid CustomerProfileId;
		
		/// <summary>
		/// Indexed like the id columns, so it can serve as a lookup key.
		/// </summary>
		[DataField("Timestamp", false, DataFieldTypes.Date)]
		[DataFieldIndex(false)]
		public DateTime Timestamp;
		
		[DataField("Title", false, DataFieldTypes.VarChar, 255)]
		public String Title;
		
		/// <summary>
		/// Guid identifiying the training plan
		/// </summary>
		[DataField("TrainingPlanId",false, DataFieldTypes.VarChar, 36)]
		[DataFieldIndex(false)]
		public String TrainingPlanId;
		
		/// <summary>
		/// Guid identifiying the client
		/// </summary>
		[DataField("CustomerId",false, DataFieldTypes.VarChar, 36)]
		[DataFieldIndex(false)]
		public String CustomerId;

		[DataField("UserId", false, DataFieldTypes.VarChar, 36)]
		public String UserId;
		
		/// <summary>
		/// Name of the client
		/// </summary>
		[DataField("CustomerName",false, DataFieldTypes.VarChar, 200)]
		public String CustomerName;
		/// <summary>
		/// The column name keeps this exact spelling; changing the string would map the field to a
		/// different column.
		/// </summary>
		[DataField("LicsenseId", false, DataFieldTypes.VarChar, 36)]
		public Guid LicsenseId;
		/// <summary>
		/// Unlike the two counts below it, this is not nullable, so a missing version reads as 0.
		/// </summary>
		[DataField("TrainingPlanVersion",false, DataFieldTypes.Integer)]
		public int TrainingPlanVersion;

		/// <summary>
		/// Nullable, so a missing count stays distinct from zero.
		/// </summary>
		[DataField("TrainingPlanExerciseCount",false, DataFieldTypes.Integer)]
		public int? TrainingplanExerciseCount;
		
		/// <summary>
		/// Nullable, so a feedback without a value stays distinct from a value of 0.
		/// </summary>
		[DataField("FeedbackValue",false, DataFieldTypes.Integer)]
		public int? FeedbackValue;

		[DataField("FeedbackText",false, DataFieldTypes.Text)]
		public string FeedbackText;
	}
}
