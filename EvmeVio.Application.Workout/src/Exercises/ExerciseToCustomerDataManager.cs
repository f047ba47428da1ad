using System.Linq;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Database;
namespace EvmeVio.Application.Workout.Exercises
{
    /// <summary>
    /// Manages all the exercise per customer data in SQLite DB
    /// </summary>
    /// <seealso cref="EvmeVio.Application.Workout.Exercises.ExerciseAdditionalData" />
    public class ExerciseToCustomerDataManager
    {
        /// <summary>
        /// Gets the pre set data id, based on the exercises id and customers intenal Id
        /// </summary>
        /// <param name="exercise">The exercise.</param>
        /// <param name="customer">The customer.</param>
        /// <returns></returns>
        public static string GetPresetDataId(ExerciseInfo exercise, Customer customer)
        {
            // Key format is "<customer internal id>&<exercise id>". For example, customer 17 and
            // exercise "ab3" give "17&ab3".
            return customer.Internal.InternalId + "&" + exercise.Id;
        }

        /// <summary>
        ///     Gets the custom fields for given exercise for given customer.
        /// </summary>
        /// <param name="customer">The customer.</param>
        /// <param name="exerciseInfo">The exercise information.</param>
        /// <returns></returns>
        public static ExerciseAdditionalData GetCustomerSpecificExerciseAdditionalData(Customer customer,
            ExerciseInfo exerciseInfo)
        {
            using (DatabaseSession session = new DatabaseSession())
            {
                // Single quotes are doubled, so an id containing an apostrophe stays inside the
                // SQL string literal of the filter.
                var customerCustomExerciseDataString =
                    $"{"CustomerCrossExerciseId"}='{GetPresetDataId(exerciseInfo, customer).Replace("'", "''")}'";
                var customerCustomExerciseData = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(session.SessionId,
                    typeof(ExerciseAdditionalData), customerCustomExerciseDataString).FirstOrDefault();
                // Returns null when no row exists for this customer and exercise.
                return customerCustomExerciseData != null ? (ExerciseAdditionalData) customerCustomExerciseData : null;
            }
        }

        /// <summary>
        ///     Updates the custom fields (notice and alert text) for given exercise for given customer.
        /// </summary>
        /// <param name="customer">The customer.</param>
        /// <param name="exerciseInfo">The exercise information.</param>
        /// <param name="additionalData">The exercise with new data.</param>
        /// <param name="sessionId">The session identifier.</param>
        /// <returns></returns>
        public static bool UpdateCustomerSpecificExerciseAdditionalData(Customer customer, ExerciseInfo exerciseInfo, ExerciseAdditionalData additionalData, int sessionId)
        {
            // Null data, or data with both texts empty, deletes the stored row instead of saving
            // an empty one.
            if (additionalData == null || string.IsNullOrEmpty(additionalData?.AlertText) &&
                string.IsNullOrEmpty(additionalData.InfoText))
            {
                DeleteCustomerSpecificExerciseAdditionalData(customer, exerciseInfo, sessionId);
                return true;
            }
            string dbId = GetPresetDataId(exerciseInfo, customer);
            var customerCustomExerciseDataString =
                $"{"CustomerCrossExerciseId"}='{dbId.Replace("'", "''")}'";
            var customerCustomExerciseData = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(sessionId, typeof(ExerciseAdditionalData), customerCustomExerciseDataString).FirstOrDefault();

            if (customerCustomExerciseData == null)
            {
                // First save for this pair: the row key is the customer-exercise id.
                additionalData.Id = dbId;
                return EvmeVioApplication.Instance.Datalayer.InsertDataObject(additionalData) > 0;
            }

            ExerciseAdditionalData editedData = (ExerciseAdditionalData)customerCustomExerciseData;
            // An existing row only has its info and alert texts overwritten. Its id is kept as it
            // is.
            MapAdditionalData(ref editedData, additionalData, dbId);
            return EvmeVioApplication.Instance.Datalayer.UpdateDataObject(false, editedData) > 0;
        }

        private static void DeleteCustomerSpecificExerciseAdditionalData(Customer customer, ExerciseInfo exerciseInfo, int sessionId)
        {
            string dbId = GetPresetDataId(exerciseInfo, customer);
            var customerCustomExerciseDataString =
                $"{"CustomerCrossExerciseId"}='{dbId.Replace("'", "''")}'";
            var customerCustomExerciseData = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(sessionId,
                typeof(ExerciseAdditionalData), customerCustomExerciseDataString);
            // Every row matching the key is deleted, so duplicate rows for one customer and
            // exercise are removed together.
            if (customerCustomExerciseData == null)
                return;
            foreach (var dbObject in customerCustomExerciseData)
            {
                EvmeVioApplication.Instance.Datalayer.DeleteDataObject(sessionId, dbObject);
            }
        }

        private static void MapAdditionalData(ref ExerciseAdditionalData targetData, ExerciseAdditionalData sourceData,
            string id)
        {
            // With a null target, a new object is created with the given id. If the source is also
            // null, that object is returned with empty texts.
            if (targetData == null)
            {
                targetData = new ExerciseAdditionalData
                {
                    Id = id
                };
                if (sourceData == null)
                    return;
            }

            targetData.InfoText = sourceData.InfoText;
            targetData.AlertText = sourceData.AlertText;
        }

        /// <summary>
        ///     Resets the entries, so that the changed additional data is used in the surface.
        /// </summary>
        public static void UpdateEntriesWithExercisesInThisWorkout(Workout workout, Customer customer, int sessionId)
        {
            //get all exercises from DB
            foreach (WorkoutContentDBObject exerciseDBobject in workout.GetWorkoutContent())
            {
                // Exercises that cannot be rebuilt from their database row are skipped silently.
                var exercise = WorkoutTools.CreateExerciseDataFromDbObject(exerciseDBobject);
                if (exercise != null)
                    UpdateCustomerSpecificExerciseAdditionalData(customer, exercise.Info, exercise.AdditionalData, sessionId);
            }
        }
    }
}
