/*
 * Stores upload flags for one exercise in the UserExerciseFlagging table, with rows looked up by
 * ExerciseId. GetFlags returns the first matching row or an unsaved default with Flags 0. Callers
 * then set or clear bits and call UpsertToDb. UpsertToDb inserts the object when no row exists;
 * otherwise it copies flags, last upload and version onto the stored row and appends an entry to
 * its upload history.
 */
using System;
using log4net;
using EvmeVio.Application.Database;
using EvmeVio.Application.Database.Attributes;

namespace EvmeVio.Application.DataObjects
{
	[DataTable("UserExerciseFlagging")]
	public class UserExerciseFlagging : AbstractDataObject
	{


		/// <summary>
		/// Guid of the exercise
		/// </summary>
		[DataField("ExerciseId", true, DataFieldTypes.VarChar, 36)]
		[DataFieldIndex(true)]
		public String ExerciseId;

		/// <summary>
		/// flags for the exercise (bit coded)
		/// </summary>
		[DataField("Flags", true, DataFieldTypes.Integer)]
		[DataFieldIndex(false)]
		public int Flags;

		[DataField("LastUpload", false, DataFieldTypes.Date)]
		[DataFieldIndex(false)]
		public DateTime LastUpload;

		[DataField("UploadHistory", false, DataFieldTypes.Text)] 
		public string UploadHistory;

		[DataField("ExerciseVersion", true, DataFieldTypes.Integer)]
		public int ExerciseVersion;

		/// <summary>
		/// Doubles single quotes so the id can sit inside the quoted literal of the where clause;
		/// null becomes an empty string.
		/// </summary>
		private static string EscapeSqlValue(string value)
		{
			return (value ?? "").Replace("'", "''");
		}

		public static UserExerciseFlagging GetFlags(string exerciseId, int sessionId)
		{
			var lWhereClause = EvmeVioApplication.Instance.Datalayer.Connector.FieldName("ExerciseId") + "='" +
				EscapeSqlValue(exerciseId) + "'";
			var lDataObjects = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(sessionId, typeof(UserExerciseFlagging), lWhereClause, false);
			// A null result and an empty result are handled alike.
			if (lDataObjects == null || lDataObjects != null && lDataObjects.Length == 0)
			{
				//Keine flags: zurück als leere klasse
				return new UserExerciseFlagging
				{
					ExerciseId = exerciseId.ToString(),
					Flags = 0,
					ExerciseVersion = 0,
					LastUpload = ApplicationHelperTools.DateTimeMinValue,
					UploadHistory = DateTime.Now + " by " + EvmeVioApplication.Instance.UserManager.GetCurrentTeamMember(false).DisplayName,
				};
			}
			else
			{
				//return first db hit
				return (UserExerciseFlagging) lDataObjects[0];
			}
		}

		/// <summary>
		/// Returns true on a successful insert or update, and false on a missing id or a failed
		/// write.
		/// </summary>
		public bool UpsertToDb(int sessionId)
		{
			// With no id there is nothing to match, so nothing is written.
			if (String.IsNullOrEmpty(ExerciseId))
				return false;
			//upsert
			var lWhereClause = EvmeVioApplication.Instance.Datalayer.Connector.FieldName("ExerciseId") + "='" +
				EscapeSqlValue(ExerciseId) + "'";
			//try update
			var lDataObjects = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(sessionId, typeof(UserExerciseFlagging),
				lWhereClause, false);
			try
			{
				if (lDataObjects == null || lDataObjects != null && lDataObjects.Length == 0)
				{
					// Inserts this object itself, including whatever UploadHistory it already
					// holds, such as the entry built by GetFlags.
					EvmeVioApplication.Instance.Datalayer.InsertDataObject(sessionId, this);
				}
				else
				{
					// Only the first match is updated; its other fields stay as stored.
					var lDataObj = (UserExerciseFlagging) lDataObjects[0];
					lDataObj.Flags = Flags;
					lDataObj.LastUpload = LastUpload;
					lDataObj.ExerciseVersion = ExerciseVersion;
					lDataObj.ChangedBy = EvmeVioApplication.Instance.UserManager.GetCurrentTeamMember(false).DisplayName;
					// Entries are joined with semicolons and the first gets none. An empty history
					// becomes "time by name", and a second save appends ";time by name".
					lDataObj.UploadHistory += (String.IsNullOrEmpty(lDataObj.UploadHistory) ? "" : ";") + DateTime.Now + " by " +
					                          EvmeVioApplication.Instance.UserManager.GetCurrentTeamMember(false).DisplayName;
					EvmeVioApplication.Instance.Datalayer.UpdateDataObject(sessionId, false, lDataObj);
				}
			}
			catch (Exception lEx)
			{
				// Logs and returns false instead of throwing, so callers must check the result.
				LogManager.GetLogger(typeof(UserExerciseFlagging))
					.Error("Error updating database for exercise " + ExerciseId + ":" + lEx);
				return false;
			}
			return true;
		}


		/// <summary>
		///   Uploaded exercise to lanvario 3
		/// </summary>
		public Boolean UploadedToLanvaRio3
		{
			// Bit 1 marks the LanvaRio 3 upload, bit 2 marks LanvaRio 2. Setting or clearing one
			// bit leaves the other alone, e.g. Flags 3 with bit 1 cleared gives 2.
			get { return (Flags & 1) == 1; }
		}

		/// <summary>
		/// Setting a bit that is already set changes nothing.
		/// </summary>
		public void SetUploadedToLanvaRio3()
		{
			Flags |= 1;
		}

		/// <summary>
		/// in lanvario2
		/// </summary>
		public void SetUploadedToLanvaRio2()
		{
			Flags |= 2;
		}

		/// <summary>
		/// in lanvario2
		/// </summary>
		public Boolean UploadedToLanvaRio2
		{
			get { return (Flags & 2) == 2; }
		}

		public void ClearUploadedToLanvaRio3()
		{
			// Flags 1 becomes 0; clearing a bit that is not set changes nothing.
			Flags &= ~1;
		}

		public void ClearUploadedToLanvaRio2()
		{
			// Flags 3 becomes 1, keeping the LanvaRio 3 bit.
			Flags &= ~2;
		}
	}
}
