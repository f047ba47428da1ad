/*
 * Persists a workout's training level as one database row keyed by workout id, and also maps the
 * level to an XML attribute. The constructor registers the type with the data layer. SaveToDb
 * replaces the workout's rows by deleting before inserting, and LoadFromDB reads them back.
 * DeleteFromDb matches on the id already held in WorkoutId, so SaveToDb or a load must have set
 * that field first.
 */
using System.Xml.Serialization;
using EvmeVio.Application.Database;
using EvmeVio.Application.Database.Attributes;

namespace EvmeVio.Application.Workout.Params
{
    [DataTable("TrainingslevelParams")]
    public class TrainingslevelParamSet : AbstractDataObject
    {
        #region fields

        [XmlAttribute("level")]
        [DataField("Trainingslevel", false, DataFieldTypes.Integer)]
        public int Trainingslevel;

        /// <summary>
        /// Excluded from XML; it only links the row to its workout in the database and is filled in
        /// by SaveToDb.
        /// </summary>
        [XmlIgnore]
        [DataField("WorkoutId", true, DataFieldTypes.VarChar, 36)]
        public string WorkoutId;

        #endregion fields

        #region constructors

        public TrainingslevelParamSet()
        {
            // Registration happens on the first construction while an application instance exists;
            // without one, the object is built without touching the data layer.
            if (EvmeVioApplication.Instance != null && !EvmeVioApplication.Instance.Datalayer.IsRegistered(typeof(TrainingslevelParamSet)))
                EvmeVioApplication.Instance.Datalayer.RegisterDataObjectType(typeof(TrainingslevelParamSet));
        }

        #endregion constructors

        #region Methods

        public static TrainingslevelParamSet LoadFromDB(int session, string workoutId)
        {
            TrainingslevelParamSet result = null;

            // If several rows share the workout id, each assignment overwrites the previous one,
            // so the last returned row wins; with no rows the result stays null.
            foreach (AbstractDataObject data in EvmeVioApplication.Instance.Datalayer.SelectDataObjects(session, typeof(TrainingslevelParamSet), "WorkoutId='" + EscapeSqlValue(workoutId) + "'"))
            {
                result = (TrainingslevelParamSet)data;
            }

            return result;
        }

        public void SaveToDb(int session, string workoutId)
        {
            EvmeVioApplication.Instance.Datalayer.DeleteDataObjects(session, typeof(TrainingslevelParamSet), "WorkoutId='" + EscapeSqlValue(workoutId) + "'");
            WorkoutId = workoutId;
            EvmeVioApplication.Instance.Datalayer.InsertDataObject(session, this);
        }

        public void DeleteFromDb(int session)
        {
            EvmeVioApplication.Instance.Datalayer.DeleteDataObjects(session, typeof(TrainingslevelParamSet), "WorkoutId='" + EscapeSqlValue(WorkoutId) + "'");
        }

        /// <summary>
        /// Doubles single quotes so the value stays inside the quoted literal, e.g. a'b becomes
        /// a''b; null passes through as null.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value?.Replace("'", "''");
        }

        #endregion Methods
    }
}
