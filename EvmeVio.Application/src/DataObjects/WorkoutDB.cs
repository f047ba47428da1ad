/*
 * Maps one scheduled workout of a customer to the Workout table. It holds start and end dates, an
 * API id, a recurrence rule, a type, a count of tabatas or circles, and its own LanvaRio 3 upload
 * state and result text.
 */
using System;
using EvmeVio.Application.Database;
using EvmeVio.Application.Database.Attributes;

namespace EvmeVio.Application.DataObjects
{
	[DataTable("Workout")]
	public class WorkoutDB : AbtractWorkoutDB
	{
		/// <summary>
		/// Required, like CustomerId; the other columns are optional.
		/// </summary>
		[DataField("CheckId", true, DataFieldTypes.VarChar, 36)]
		public String CheckId;

		[DataField("CustomerId", true, DataFieldTypes.VarChar, 36)]
		[DataFieldIndex(false)]
		public String CustomerId;

		[DataField("EndDate", false, DataFieldTypes.Date)]
		[DataFieldIndex(false)]
		public DateTime EndDate;

		[DataField("StartDate", false, DataFieldTypes.Date)]
		[DataFieldIndex(false)]
		public DateTime StartDate;
		
		[DataField("ApiId", false, DataFieldTypes.VarChar, 36)]
		[DataFieldIndex(false)]
		public string ApiId;
		
		/// <summary>
		/// The column is named RRule and holds at most 255 characters.
		/// </summary>
		[DataField("RRule", false ,DataFieldTypes.VarChar, 255)]
		public String RecurrenceRule;
		
		[DataField("WorkoutType", false, DataFieldTypes.Integer)]
		public int WorkoutType;

		/// <summary>
		/// either the max number of tabatas for tabata trainings or the max number of circles for circuit training
		/// </summary>
		[DataField("NumerOfTabatasOrCircles", false, DataFieldTypes.Integer)]
		public int NumberOfTabatasOrCircles;

		/// <summary>
		/// A column of its own, separate from the flag bits that UserExerciseFlagging keeps for
		/// exercises.
		/// </summary>
		[DataField("UploadedToLanvaRio3", false, DataFieldTypes.Boolean)]
		public bool UploadedToLanvaRio3;

		[DataField("LanvaRio3UploadResult", false, DataFieldTypes.Text)]
		public string LanvaRio3UploadResult;
	}
}
