using EvmeVio.Application.Broker;
using EvmeVio.Application.Database;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.SyncServices.ApiConnector.DTOs;
using EvmeVio.Application.Workout.Exercises;
using EvmeVio.Application.Workout.Scheduling;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace EvmeVio.Application.Workout
{
    public static class EvmeVioTrainingApi
    {
        public static IEvmeVioTrainingApi Instance
        {
            get
            {
                // Returns null instead of throwing when the broker or the service is unavailable;
                // callers must check.
                if (ModuleBroker.Instance == null)
                    return null;

                if (!ModuleBroker.Instance.ServiceAvailable("evmevio.api"))
                    return null;

                // Both API wrappers resolve the same "evmevio.api" service and cast it to
                // different interfaces, so that object must implement both.
                return (IEvmeVioTrainingApi)ModuleBroker.Instance.GetModuleService("evmevio.api").DynamicInvoke();
            }
        }
    }

    public static class EvmeVioExerciseEditorApi
    {
        public static IExerciseEditorApi Instance
        {
            get
            {
                if (ModuleBroker.Instance == null)
                    return null;

                if (!ModuleBroker.Instance.ServiceAvailable("evmevio.api"))
                    return null;

                return (IExerciseEditorApi)ModuleBroker.Instance.GetModuleService("evmevio.api").DynamicInvoke();
            }
        }
    }

    public class Workout
    {
        private string _checkId;
        private string _customerId;

        public DateTime LastChange { get; private set; } = DateTime.Now;

        public Workout()
        {
            Id = ApplicationHelperTools.CreateId();
            Trainingsaufteilung = new Params.TrainingsaufteilungParamSet();
            Trainingslevel = new Params.TrainingslevelParamSet();

            StartDate = DateTime.Now;
            EndDate = DateTime.Now.AddMonths(3);

            Block = new Block()
            {
                Id = ApplicationHelperTools.CreateId(),
                Name = string.Format(Localization.Application.Workout_DocumentEntry, DateTime.Now.ToString(Localization.LocalizationProperties.CurrentCulture.DateTimeFormat.ShortDatePattern)),
                BorderColor = GUI.Controls.GUITools.GetColor(GUI.Controls.EvmeVioColors.Gray),
                IconId = -1,
                TextColor = GUI.Controls.GUITools.GetColor(GUI.Controls.EvmeVioColors.DefaultText),
            };

            // Without a running application no data object types are registered; the workout is
            // still usable in memory.
            if (EvmeVioApplication.Instance == null) return;

            if (!EvmeVioApplication.Instance.Datalayer.IsRegistered(typeof(WorkoutDB)))
                EvmeVioApplication.Instance.Datalayer.RegisterDataObjectType(typeof(WorkoutDB));

            if (!EvmeVioApplication.Instance.Datalayer.IsRegistered(typeof(WorkoutBlockRelationDB)))
                EvmeVioApplication.Instance.Datalayer.RegisterDataObjectType(typeof(WorkoutBlockRelationDB));
        }

        /// <summary>
        /// Only the block gets these dates; StartDate and EndDate keep the constructor defaults of
        /// now and three months on.
        /// </summary>
        public Workout(DateTime start, DateTime end) : this()
        {
            Block.Start = start;
            Block.End = end;
        }

        public Params.TrainingslevelParamSet Trainingslevel { get; set; }

        public Params.TrainingsaufteilungParamSet Trainingsaufteilung { get; set; }

        public DateTime StartDate { get; set; }

        public string ApiId { get; set; }

        public DateTime StartDateOfLastWorkout { get; set; }

        public DateTime EndDate { get; set; }

        public string CreatedBy { get; private set; }  
        
        public DateTime Created { get; private set; }

        public Block Block { get; set; }  

        public string Id { get; private set; }  

        public bool BlockExists { get { return Block != null; } }

        public string ChangedBy { get; private set; }

        public string RecurrenceRule { get; set; }

        public TrainingplanType WorkoutType { get; set; }

        public int NumberOfTabatasOrCircles { get; set; }

        public string V3UploadResponse { get; set; }

        public bool UploadedToLanvaRio3 { get; set; }

        public int WorkoutStyle { get; set; }

        public string CheckId
        {
            get { return _checkId; }
            set { _checkId = value; }
        }

        public DateTime GetLastWorkoutOccurrence()
        {
            return ApplicationHelperTools.GetLastReccurrence(RecurrenceRule, StartDate, EndDate);
        }

        public string ToDescriptionString()
        {
            return string.Format(Localization.Application.Workout_ValidString, StartDate.ToString(Localization.LocalizationProperties.CurrentCulture.DateTimeFormat.ShortDatePattern),
                EndDate.ToString(Localization.LocalizationProperties.CurrentCulture.DateTimeFormat.ShortDatePattern));
        }

        public void PersonalizeTemplateWorkout(string title, Customer customer)
        {
            // A new workout Id is taken so saving the personalized plan does not overwrite the
            // template workout's rows.
            Id = ApplicationHelperTools.CreateId();
            _customerId = customer.Internal.InternalId;
            ApiId = customer.ApiId;
            Block.RelatedCustomer = _customerId;
            string oldTitle = Block.Name;
            // RelatedCustomer is set before cloning, so the clone carries the customer link. DBId
            // -1 and a new Id make the next save treat the block as a new record rather than the
            // template's.
            Block = (Block)Block.Clone();
            Block.Id = ApplicationHelperTools.CreateId();
            Block.DBId = -1;
            // The old block name is captured before the clone so it can be embedded in the new
            // title.
            Block.Name = string.Format(Localization.Application.Workout_GroupWorkoutTitle, Localization.Tools.GetFullName(customer.Name, customer.GivenName), oldTitle, title);
        }

        public string ToDocumentInfoString()
        {
            return string.Format(Localization.Application.Workout_LastChange, LastChange.ToString(Localization.LocalizationProperties.CurrentCulture.DateTimeFormat.ShortDatePattern));
        }

        public Block GetBlock()
        {
            return Block;
        }

        public void SaveAsTemplate(string name, int level, string trainingsziel, WorkoutTemplateDB baseTemplate = null)
        {
            using (DatabaseSession bs = new DatabaseSession())
            {
                WorkoutTemplate template = new WorkoutTemplate();

                if (Trainingsaufteilung != null)
                {
                    template.Trainingsaufteilung = Trainingsaufteilung.ToTrainingsaufteilungDB();
                }

                if (Trainingslevel != null)
                {
                    template.Trainingslevel = Trainingslevel;
                }

                template.WorkoutType = WorkoutType;
                template.NumberOfTabatasOrCircles = NumberOfTabatasOrCircles;

                template.RecurrenceRule = RecurrenceRule;
                template.StartDate = StartDate;
                template.EndDate = EndDate;


                if (Block != null)
                {
                    TemplateBlock tBlock = new TemplateBlock
                    {
                        AttributeTemplate = Block.AttributeTemplate
                    };
                    

                    // The filter value is escaped by doubling single quotes before being embedded
                    // in the quoted filter. Content is ordered by BlockNumber so the template
                    // keeps the exercise order.
                    var content = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(bs.SessionId, typeof(WorkoutContentDBObject), $"BlockId='{EscapeFilterValue(Block.Id)}'", "BlockNumber", false);
                    tBlock.Content = content.Cast<WorkoutContentDBObject>().ToArray();

                    template.Blocks = new[] { tBlock };
                }

                // An existing template is updated in place; with no base template, or one without
                // TemplateId, a new id is created and the row inserted.
                WorkoutTemplateDB databaseTemplate = baseTemplate ?? new WorkoutTemplateDB();

                databaseTemplate.Name = name;
                databaseTemplate.Trainingslevel = level;
                databaseTemplate.Trainingsziel = trainingsziel;
                // Name, level and goal passed in are stored on the database row, separately from
                // the split and level serialized into the XML.
                databaseTemplate.XML = template.ToXml();

                if (string.IsNullOrEmpty(databaseTemplate.TemplateId))
                {
                    databaseTemplate.TemplateId = ApplicationHelperTools.CreateId();
                    EvmeVioApplication.Instance.Datalayer.InsertDataObject(bs.SessionId, databaseTemplate);
                }
                else
                {
                    EvmeVioApplication.Instance.Datalayer.UpdateDataObject(bs.SessionId, true, databaseTemplate);
                }

            }
        }

        public void UploadToApi(Customer customer)
        {
            using (DatabaseSession bs = new DatabaseSession())
            {
                if (Block != null)
                {
                    var workoutContent = GetWorkoutContent(bs);
                    UploadToApi(bs.SessionId, customer, workoutContent);
                }
            }
        }

        public IEnumerable<WorkoutContentDBObject> GetWorkoutContent()
        {
            using (DatabaseSession bs = new DatabaseSession())
            {
                return GetWorkoutContent(bs);
            }
        }

        public IEnumerable<WorkoutContentDBObject> GetWorkoutContent(DatabaseSession session)
        {
            return EvmeVioApplication.Instance.Datalayer.SelectDataObjects(session.SessionId, typeof(WorkoutContentDBObject),
                                                                $"BlockId='{EscapeFilterValue(Block.Id)}'", "BlockNumber", false)
                                                                                    .Cast<WorkoutContentDBObject>();
        }

        public void UploadToApi(int session, Customer customer, IEnumerable<WorkoutContentDBObject> dataobjects)
        {
            // Instance returns null when the broker or the "evmevio.api" service is unavailable,
            // and then nothing is uploaded.
            var api = EvmeVioTrainingApi.Instance;
            if (api == null)
                return;

            api.Training.UploadTraining(session, customer, this, dataobjects, (exception) =>
            {
                // The callback may run after the upload finishes; any failure while writing the
                // status bar is swallowed so the upload callback never throws.
                try
                {
                    if (exception == null)
                    {
                        EvmeVioApplication.Instance.SetStatusBarText("Trainingplan erfolgreich hochgeladen.");
                    }
                    else
                    {
                        EvmeVioApplication.Instance.SetStatusBarText("Fehler beim hochladen des Trainingsplans: " + exception.Message);
                    }
                }
                catch (Exception)
                {
                }
            });
        }

        public void SaveToDb(string checkId, string customerId, int session)
        {
            _customerId = customerId;
            _checkId = checkId;

            WorkoutDB workoutdb = new WorkoutDB()
            {
                Id = Id,
                CheckId = checkId,
                CustomerId = customerId,
                EndDate = EndDate,
                StartDate = StartDate,
                ApiId = ApiId,
                RecurrenceRule = RecurrenceRule,
                LanvaRio3UploadResult = V3UploadResponse,
                UploadedToLanvaRio3 = UploadedToLanvaRio3,
                WorkoutType = (int)WorkoutType,
                NumberOfTabatasOrCircles = NumberOfTabatasOrCircles
            };

            // The row is replaced by delete and insert, so saving the same Id twice leaves one
            // WorkoutDB row. LastChange and ChangedBy are read back from the inserted object
            // afterwards.
            EvmeVioApplication.Instance.Datalayer.DeleteDataObjects(session, typeof(WorkoutDB), $"WorkoutId='{EscapeFilterValue(workoutdb.Id)}'");
            EvmeVioApplication.Instance.Datalayer.InsertDataObject(session, workoutdb);

            LastChange = workoutdb.LastChange;
            ChangedBy = workoutdb.ChangedBy;

            Trainingsaufteilung?.SaveToDb(session, Id);
            Trainingslevel?.SaveToDb(session, Id);

            // Relations for this workout are cleared before the single current block is related
            // again, so a block replaced since the last save loses its relation row.
            EvmeVioApplication.Instance.Datalayer.DeleteDataObjects(session, typeof(WorkoutBlockRelationDB), $"WorkoutId='{EscapeFilterValue(Id)}'");

            // The stored offset is relative to StartDate and counts whole days only; the loaders
            // rebuild Block.Start as StartDate plus this offset. Example: StartDate 1 March,
            // Block.Start 11 March 14:00 gives StartDay 10, and the time of day is dropped.
            TimeSpan dayOffsetToWorkout = Block.Start - StartDate;
            // Length is also whole days, so a block of 2 days 20 hours is stored as 2 and reloads
            // 20 hours shorter.
            TimeSpan blockLength = Block.End - Block.Start;

            WorkoutBlockRelationDB wbr = new WorkoutBlockRelationDB { BlockId = Block.Id, WorkoutId = Id, StartDay = dayOffsetToWorkout.Days, Length = blockLength.Days };
            EvmeVioApplication.Instance.Datalayer.InsertDataObject(session, wbr);

            // Block is dereferenced without a check here, so SaveToDb requires a block even though
            // BlockExists allows for none.
            Block.SaveBlockToDB(session, _customerId);
        }

        public void DeleteWorkout()
        {
            using (DatabaseSession db = new DatabaseSession())
            {
                // Only plans marked as uploaded are deleted remotely first. On a remote error the
                // user decides; anything but Yes keeps the local plan untouched.
                if (UploadedToLanvaRio3)
                {
                    var err = SyncServices.TrainingFeedback.TrainingFeedbackService.Instance.DeleteWorkout(Id);

                    if (!string.IsNullOrEmpty(err))
                    {
                        if (ApplicationHelperTools.ShowQuestion(Localization.Application.LanvaRio3_DeleteFailedQuestion, string.Format(Localization.Application.LanvaRio3_DeleteFailedQuestionInfo, err)) != DialogResult.Yes)
                        {
                            return;
                        }
                    }
                }

                EvmeVioApplication.Instance.Datalayer.DeleteDataObjects(db.SessionId, typeof(WorkoutDB), $"WorkoutId='{EscapeFilterValue(Id)}'");

                EvmeVioApplication.Instance.Datalayer.DeleteDataObjects(db.SessionId, typeof(WorkoutBlockRelationDB), $"WorkoutId='{EscapeFilterValue(Id)}'");

                Block.DeleteFromDB(db.SessionId);
                Trainingsaufteilung.DeleteFromDb(db.SessionId, Id);
                Trainingslevel?.DeleteFromDb(db.SessionId);

                // Content rows are keyed by the block Id and removed last, after the block itself.
                EvmeVioApplication.Instance.Datalayer.DeleteDataObjects(db.SessionId, typeof(WorkoutContentDBObject), $"BlockId='{EscapeFilterValue(Block.Id)}'");
            }
        }

        public void SaveToDb(int session)
        {
            SaveToDb(_checkId, _customerId, session);
        }

        public void SaveToDb()
        {
            SaveToDb(_checkId, _customerId);
        }

        public void SaveToDb(string checkId, string customerId)
        {
            using (DatabaseSession session = new DatabaseSession())
            {
                SaveToDb(checkId, customerId, session.SessionId);
            }
        }

        public static Workout[] GetWorkoutsForCustomer(string customerId)
        {
            using (DatabaseSession session = new DatabaseSession())
            {
                return GetWorkoutsForCustomer(session.SessionId, customerId).ToArray();
            }
        }

        public static Workout[] GetWorkoutsForCustomer(int session, string customerId)
        {
            List<Workout> workouts = new List<Workout>();

            var data = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(session, typeof(WorkoutDB), $"CustomerId='{EscapeFilterValue(customerId)}'",
                                                            "lastChange DESC", false);

            string workoutIdStmt = string.Empty;
            List<WorkoutDB> workoutList = new List<WorkoutDB>();

            int numberOfWorkoutsSaved = 0;

            foreach (var currentData in data)
            {
                WorkoutDB w = currentData as WorkoutDB;
                if (w != null)
                {
                    if (workoutIdStmt == string.Empty)
                    {
                        workoutIdStmt = $"WorkoutId='{EscapeFilterValue(w.Id)}'";
                    }
                    else
                    {
                        workoutIdStmt = $"{workoutIdStmt} OR WorkoutId='{EscapeFilterValue(w.Id)}'";
                    }

                    workoutList.Add(w);

                    ++numberOfWorkoutsSaved;
                    // Ids are gathered in groups of 20 so each OR filter stays bounded. Example:
                    // 45 workouts give groups of 20, 20 and a final 5 handled after the loop.
                    if (numberOfWorkoutsSaved > 19)
                    {
                        AddAggregatedWorkouts(session, workouts, workoutIdStmt, workoutList);
                        // The list is cleared after AddAggregatedWorkouts has consumed it; the
                        // Workout objects built from it are kept in workouts.
                        workoutList.Clear();
                        workoutIdStmt = string.Empty;
                        numberOfWorkoutsSaved = 0;
                    }
                }
            }

            // Covers the remainder group; when the count is an exact multiple of 20 the counter is
            // already zero and nothing is added twice.
            if (numberOfWorkoutsSaved > 0)
            {
                AddAggregatedWorkouts(session, workouts, workoutIdStmt, workoutList);
            }

            return workouts.ToArray();
        }

        private static void AddAggregatedWorkouts(int session, List<Workout> workouts, string gatherWorkoutIds, List<WorkoutDB> gatheredWorkoudDBs)
        {
            // Both parameter tables are queried with the same OR filter on WorkoutId, one round
            // trip per group instead of one per workout.
            List<Params.TrainingslevelParamSet> queriedTrainingslevelParamSets = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(session, typeof(Params.TrainingslevelParamSet),
                                                        $"{gatherWorkoutIds}", null, false)?.Select((t) => t as Params.TrainingslevelParamSet)?.ToList();

            List<Params.TrainingsaufteilungDB> queriedTrainingsaufteilungParamSets = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(session, typeof(Params.TrainingsaufteilungDB),
                                                        $"{gatherWorkoutIds}", null, false)?.Select((t) => t as Params.TrainingsaufteilungDB)?.ToList();

            workouts.AddRange(FromAggregatedWorkoutDb(session, gatheredWorkoudDBs, queriedTrainingslevelParamSets, queriedTrainingsaufteilungParamSets));
        }

        public static Workout GetLatestWorkoutForCustomer(int session, string customerId)
        {
            List<Workout> workouts = new List<Workout>();

            var data = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(session, typeof(WorkoutDB), $"CustomerId='{EscapeFilterValue(customerId)}'",
                                                            "lastChange DESC", 1, false);

            workouts.AddRange(data.Cast<WorkoutDB>().Select((WorkoutDB w) => FromWorkoutDb(session, w)));

            // A limit of 1 is passed, so at most one workout is built.
            if (workouts != null && workouts?.Count > 0)
            {
                return workouts[0];
            }

            return null;
        }

        private static List<Workout> FromAggregatedWorkoutDb(int session, List<WorkoutDB> wdbList, List<Params.TrainingslevelParamSet> trainingslevelPSList, List<Params.TrainingsaufteilungDB> trainingsaufteilungPS)
        {
            List<Workout> ret = new List<Workout>();

            foreach (WorkoutDB w in wdbList)
            {
                // The parameterless constructor runs first, so it creates a fresh Id and default
                // block that the initializer and the relation loop then replace.
                Workout workout = new Workout()
                {
                    LastChange = w.LastChange,
                    ChangedBy = w.ChangedBy,
                    EndDate = w.EndDate,
                    StartDate = w.StartDate,
                    Id = w.Id,
                    _checkId = w.CheckId,
                    _customerId = w.CustomerId,
                    Created = w.Created,
                    CreatedBy = w.CreatedBy,
                    ApiId = w.ApiId,
                    UploadedToLanvaRio3 = w.UploadedToLanvaRio3,
                    RecurrenceRule = w.RecurrenceRule,
                    NumberOfTabatasOrCircles = w.NumberOfTabatasOrCircles,
                    WorkoutType = (TrainingplanType)w.WorkoutType,
                };

                // Stays null when no level row exists for this workout.
                workout.Trainingslevel = trainingslevelPSList.FirstOrDefault((Params.TrainingslevelParamSet tlp) => tlp.WorkoutId == workout.Id);

                // Where never returns null, so a workout without split rows still gets a param set
                // built from an empty array.
                var trainingsaufteilung = trainingsaufteilungPS.Where((Params.TrainingsaufteilungDB tadb) => tadb.WorkoutId == workout.Id);
                if (trainingsaufteilung != null)
                {
                    workout.Trainingsaufteilung = new Params.TrainingsaufteilungParamSet(trainingsaufteilung.ToArray());
                }

                var rels = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(session,
                                                                                   typeof(WorkoutBlockRelationDB),
                                                                                   $"WorkoutId='{EscapeFilterValue(workout.Id)}'",
                                                                                   "StartDay",
                                                                                   false);

                // Relations are read ordered by StartDay and each loaded block overwrites the
                // previous one, so the block with the latest StartDay wins. A block that fails to
                // load keeps the default block from the constructor.
                foreach (WorkoutBlockRelationDB wbr in rels)
                {
                    Block block = Block.LoadBlockFromDB(session, wbr.BlockId);
                    if (block != null)
                    {
                        block.Start = workout.StartDate.AddDays(wbr.StartDay);
                        block.End = block.Start.AddDays(wbr.Length);

                        workout.Block = block;
                    }
                }

                ret.Add(workout);
            }

            return ret;
        }

        private static Workout FromWorkoutDb(int session, WorkoutDB w)
        {
            Workout workout = new Workout()
            {
                LastChange = w.LastChange,
                ChangedBy = w.ChangedBy,
                EndDate = w.EndDate,
                StartDate = w.StartDate,
                Id = w.Id,
                _checkId = w.CheckId,
                _customerId = w.CustomerId,
                Created = w.Created,
                CreatedBy = w.CreatedBy,
                ApiId = w.ApiId,
                UploadedToLanvaRio3 = w.UploadedToLanvaRio3,
                RecurrenceRule = w.RecurrenceRule,
                NumberOfTabatasOrCircles = w.NumberOfTabatasOrCircles,
                WorkoutType = (TrainingplanType)w.WorkoutType,
            };
            workout.Trainingslevel = Params.TrainingslevelParamSet.LoadFromDB(session, workout.Id);
            workout.Trainingsaufteilung = Params.TrainingsaufteilungParamSet.LoadFromDB(session, workout.Id);

            var rels = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(session,
                                                                               typeof(WorkoutBlockRelationDB),
                                                                               $"WorkoutId='{EscapeFilterValue(workout.Id)}'",
                                                                               "StartDay",
                                                                               false);

            // Same rule as the aggregated loader: the last loaded block by StartDay becomes the
            // workout's block.
            foreach (WorkoutBlockRelationDB wbr in rels)
            {
                Block block = Block.LoadBlockFromDB(session, wbr.BlockId);
                if (block != null)
                {
                    block.Start = workout.StartDate.AddDays(wbr.StartDay);
                    block.End = block.Start.AddDays(wbr.Length);

                    workout.Block = block;
                }
            }

            return workout;
        }

        public static Workout LoadYoungestFromDb(int session, string customerId)
        {
            Workout result = null;

            var w = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(session, typeof(WorkoutDB), $"CustomerId='{EscapeFilterValue(customerId)}'",
                                                                              "lastChange DESC", false);

            // All workouts of the customer are fetched and only the first, with the latest change,
            // is used.
            if (w.Length > 0)
                result = FromWorkoutDb(session, w[0] as WorkoutDB);

            return result;
        }

        public static IEnumerable<Workout> LoadAllFromDb(int session, string customerId)
        {
            var w = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(session, typeof(WorkoutDB), $"CustomerId='{EscapeFilterValue(customerId)}'",
                                                                              null, false);

            // Deferred: each workout is built from the database while enumerating, so the session
            // must still be open then.
            return w.Cast<WorkoutDB>().Select((WorkoutDB db) => FromWorkoutDb(session, db));
        }

        public static Workout LoadYoungestFromDb(Customer customer)
        {
            int session = -1;
            // The session is closed in finally, and only when OpenSession returned one, even if
            // loading throws.
            try
            {
                session = EvmeVioApplication.Instance.Datalayer.OpenSession();
                return Workout.LoadYoungestFromDb(session, customer.Internal.InternalId);
            }
            finally
            {
                if (session != -1)
                {
                    EvmeVioApplication.Instance.Datalayer.CloseSession(session);
                }
            }
        }

        public Workout CreateCopy()
        {
            Workout copy = new Workout();
            copy._customerId = _customerId;
            // Block is cloned but the param sets are shared by reference, so edits to the copy's
            // split or level also change the original.
            copy.Block = (Block)Block.Clone();
            copy.Id = ApplicationHelperTools.CreateId();
            copy.Block.Id = ApplicationHelperTools.CreateId();
            copy.Block.DBId = -1;
            copy.Block.RelatedCustomer = _customerId;
            copy.Trainingsaufteilung = Trainingsaufteilung;
            copy.Trainingslevel = Trainingslevel;
            // ApiId is cleared so the copy is not found by GetByApiId as the original.
            copy.ApiId = null;

            copy.RecurrenceRule = RecurrenceRule;
            copy.NumberOfTabatasOrCircles = NumberOfTabatasOrCircles;
            copy.WorkoutType = WorkoutType;
            return copy;
        }

        public void UpdateTrianingsautteilung(Params.TrainingsaufteilungParamSet trainingsaufteilungParamSet)
        {
            Trainingsaufteilung = trainingsaufteilungParamSet;
        }

        public static Workout GetByApiId(int session, string apiId)
        {

            var query = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(session, typeof(WorkoutDB), $"ApiId='{EscapeFilterValue(apiId)}'",
                                                                      null, false);

            var w = query.Cast<WorkoutDB>().FirstOrDefault();

            if (w != null)
                return Workout.FromWorkoutDb(session, w);
            else
                return null;
        }

        /// <summary>
        /// Doubles single quotes so the value stays inside the quoted filter literal; null passes
        /// through as null.
        /// </summary>
        private static string EscapeFilterValue(string value)
        {
            return value?.Replace("'", "''");
        }
    }
}
