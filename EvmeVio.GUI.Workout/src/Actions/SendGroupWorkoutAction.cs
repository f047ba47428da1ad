/*
 * Sends one chosen workout template to a group of customers. SendGroupWorkout lets the user pick a
 * template and checks it and the customer set, asking for confirmation when it has no app block,
 * when no customer is an app user, and for the computed date range. It then builds one Workout
 * and, for each customer, personalizes it, inserts the template's content rows, saves it and, for
 * "lanvario" templates, converts it to a TrainingplanDto and uploads it. Per-customer problems are
 * collected as (customer, message) pairs that are both returned and passed to Finish(true, ...).
 * Cancellations and failed checks call Finish(false, message) and return null. ImportData,
 * StartContentAction and ActionActionFinished copy content rows between blocks and chain into the
 * "CreateWorkoutContent" action.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using log4net;
using EvmeVio.Application;
using EvmeVio.Application.Actions;
using EvmeVio.Application.Database;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.OnlineInvitation;
using EvmeVio.Application.SyncServices.ApiConnector.DTOs;
using EvmeVio.Application.Workout;
using EvmeVio.Application.Workout.Exercises;
using EvmeVio.Application.Workout.lanvaRio;
using EvmeVio.Application.Workout.Params;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.Actions;
using EvmeVio.GUI.Workout.Exercises;
using EvmeVio.GUI.Workout.Exercises.LanvaRio3;
using EvmeVio.GUI.Workout.Templates;
using EvmeVio.Localization;
using ItemConverters = EvmeVio.Application.Workout.lanvaRio.ItemConverters;

namespace EvmeVio.GUI.Workout.Actions
{
    using Application = EvmeVio.Localization.Application;
    using Workout = EvmeVio.Application.Workout.Workout;

    public class SendGroupWorkoutAction : BaseAction
    {
        public const string ID = "SendGroupWorkout";
        private static readonly ILog _logger = LogManager.GetLogger(typeof(SendGroupWorkoutAction));

        #region Implementation of IAction

        public override string Id
        {
            get { return ID; }
        }

        protected override void OnAbort()
        {
        }

        public override IAction CreateInstance()
        {
            return new SendGroupWorkoutAction();
        }

        protected override object OnExecute(params object[] parameter)
        {
            // A value that is not an IEnumerable<Customer> becomes null, and the Count() call
            // below then throws.
            IEnumerable<Customer> customers = parameter[0] as IEnumerable<Customer>;
            return SendGroupWorkout(customers);
        }

        private List<KeyValuePair<Customer, string>> SendGroupWorkout(IEnumerable<Customer> customers)
        {
            // Null means the template dialog was not confirmed.
            WorkoutTemplate baseWorkout = SelectWorkoutTemplate();
            if (baseWorkout == null)
            {
                Finish(false, Common.Cancelled);
                return null;
            }

            // Every later step reads Blocks[0], so a template without blocks is rejected.
            if (baseWorkout.Blocks.Length < 1)
            {
                Finish(false, Application.LanvaRio3_GroupUpload_EmptyWOrkout);
                return null;
            }

            // The sequence is enumerated here, again in the pre-scan and again in the upload loop,
            // so a lazily computed sequence is evaluated three times.
            if (customers.Count() <= 0)
            {
                Finish(false, Application.LanvaRio3_GroupUploadNoCustomers);
                return null;
            }

            // True only when the first block's AttributeTemplate is exactly "lanvario"; a null
            // first block yields null and counts as false. Answering Yes continues with
            // WorkoutStyle 1 and no upload.
            bool isworkoutForMC3 = true;
            if (baseWorkout != null && baseWorkout.Blocks[0]?.AttributeTemplate != "lanvario")
            {
                isworkoutForMC3 = false;
                if (ApplicationHelperTools.ShowQuestion(Application.LanvaRio3_NoLanvaRio3Workout, Application.LanvaRio3_NoLanvaRio3WorkoutQuestion) != DialogResult.Yes)
                {
                    Finish(false, Application.LanvaRio3_NoLanvaRio3Workout);
                    return null;
                }
            }

            using (DatabaseSession session = new DatabaseSession())
            {
                List<KeyValuePair<Customer, string>> errorlist = new List<KeyValuePair<Customer, string>>();
                List<Customer> mc3Customers = new List<Customer>();
                foreach (Customer c in customers)
                {
                    // This pre-scan only decides whether to warn that no customer uses the app.
                    // The upload loop checks customer.IsLanvaRio3User again for each customer.
                    if (OnlineInvitationService.IsLanvaRio3User(c, session.SessionId))
                    {
                        mc3Customers.Add(c);
                    }                
                }

                // The question appears only when no customer qualified; any answer but Yes ends
                // the action.
                if (mc3Customers.Count < 1 && ApplicationHelperTools.ShowQuestion(Application.LanvaRio3_GroupUpload_NoMC3Customers, Application.LanvaRio3_NoLanvaRio3WorkoutQuestion) != DialogResult.Yes)
                {
                    Finish(false, Application.LanvaRio3_GroupUpload_NoMC3Customers);
                    return null;
                }

                // One Workout object is reused for every customer, so CheckId, personalization and
                // block template are overwritten on each pass. WorkoutStyle is 0 for app templates
                // and 1 otherwise.
                Workout workout = new Workout
                {
                    RecurrenceRule = baseWorkout.RecurrenceRule,
                    NumberOfTabatasOrCircles = baseWorkout.NumberOfTabatasOrCircles,
                    Trainingsaufteilung = new TrainingsaufteilungParamSet(baseWorkout.Trainingsaufteilung),
                    Trainingslevel = baseWorkout.Trainingslevel,
                    WorkoutType = baseWorkout.WorkoutType,
                    WorkoutStyle = isworkoutForMC3 ? 0 : 1,
                    StartDate = baseWorkout.StartDate,
                    EndDate = baseWorkout.EndDate
                };

                if (baseWorkout.StartDate.Year > 2000)
                    workout.StartDate = baseWorkout.StartDate;

                if (baseWorkout.EndDate.Year > 2000)
                    workout.EndDate = baseWorkout.EndDate;

                // The end date becomes what GetLastWorkoutOccurrence returns, and that is the date
                // the user confirms below.
                workout.EndDate = workout.GetLastWorkoutOccurrence();

                // Both dates use the localized short date pattern; declining ends the action
                // before any row is written.
                if (ApplicationHelperTools.ShowQuestion(Application.Lanvario3_GroupUpdateCheckWorkoutDateHeadline, string.Format(Application.Lanvario3_GroupUpdateCheckWorkoutDate, workout.StartDate.ToString(LocalizationProperties.LocalizedShortDatePattern), workout.EndDate.ToString(LocalizationProperties.LocalizedShortDatePattern))) != DialogResult.Yes)
                {
                    Finish(false, Application.LanvaRio3_GroupUpload_EndedByUser);
                    return null;
                }
                
                foreach (Customer customer in customers)
                {
                    // An exception for one customer records its message with the exception text
                    // and moves on to the next customer.
                    try
                    {
                        TrainingplanDto dto = null;
 
                        workout.Block.AttributeTemplate = baseWorkout.Blocks[0].AttributeTemplate;

                        // Since the block template was just copied from Blocks[0], this matches
                        // isworkoutForMC3.
                        bool isWorkoutForMC3User = workout.Block.AttributeTemplate == "lanvario";
                        // A template block with null content skips the customer without an error
                        // entry.
                        if (baseWorkout.Blocks[0].Content != null)
                        {

                            // The last check's CheckID is used, or an empty string when the
                            // customer has no check.
                            workout.CheckId = Check.GetLastCheckForCustomer(session.SessionId, customer)?.Internal.CheckID ?? string.Empty;
                            workout.PersonalizeTemplateWorkout(baseWorkout.Name, customer);
                            var wcCount = 0;
                            // Each row is re-pointed to the workout's block and gets DBId -1
                            // before insertion, and a BlockNumber of -1 becomes its position: rows
                            // numbered -1, 5, -1 become 0, 5, 2. The same row objects are changed
                            // on every pass, so later customers see numbers assigned on the first
                            // pass.
                            foreach (WorkoutContentDBObject wc in baseWorkout.Blocks[0].Content)
                            {
                                wc.BlockId = workout.Block.Id;
                                wc.DBId = -1;
                                if (wc.BlockNumber == -1)
                                    wc.BlockNumber = wcCount;
                                wcCount++;
                                EvmeVioApplication.Instance.Datalayer.InsertDataObject(session.SessionId, wc);
                            }
                            workout.SaveToDb(workout.CheckId, customer.Internal.InternalId, session.SessionId);
                            // Non-app templates stop after the database save and add no error
                            // entry.
                            if (isworkoutForMC3)
                                {
                                    if (customer.IsLanvaRio3User && isWorkoutForMC3User)
                                    {
                                        string incompatibleExercises = "";
                                        // Any incompatible exercise, listed in the out string,
                                        // shows a warning and aborts the whole group with null,
                                        // dropping the error list; customers handled earlier keep
                                        // their saved workouts.
                                        dto = ItemConverters.WorkoutToTrainingplanDTO(customer, workout, baseWorkout.Blocks[0].Content, out incompatibleExercises, true);
                                        if (!string.IsNullOrEmpty(incompatibleExercises))
                                        {
                                            ApplicationHelperTools.ShowWarning(Application.LanvaRio3_TPUpload_IncompatibleExercises, string.Format(Application.LanvaRio3_TPUpload_IncompatibleExercisesInfo,
                                                incompatibleExercises), false, false);
                                            Finish(false, Application.LanvaRio3_GroupUpload_WorkoutFailsMC3Test);
                                            return null;
                                        }

                                        // The flag is reused to hold the upload result; false
                                        // records a checking error for this customer.
                                        isWorkoutForMC3User = Lanvario3Repository.UploadWorkoutToMC3(workout, incompatibleExercises, dto);
                                        if (!isWorkoutForMC3User)
                                            errorlist.Add(new KeyValuePair<Customer, string>(customer, Application.Lanvario3_ErrorCheckingWorkout));
                                    }
                                    else
                                    {
                                        // The workout's block type is reported first, and the
                                        // missing app user only if the block is an app block.
                                        if (!isWorkoutForMC3User)
                                            errorlist.Add(new KeyValuePair<Customer, string>(customer, Application.LanvaRio3_NoLanvaRio3Workout));
                                        else if (!customer.IsLanvaRio3User)
                                            errorlist.Add(new KeyValuePair<Customer, string>(customer, Application.LanvaRio3_NoUser));
                                    }
                                }
                        }
                    }
                    catch (Exception ex)
                    {
                        errorlist.Add(new KeyValuePair<Customer, string>(customer, Application.Lanvario3_ErrorCheckingWorkout + " " + ex));
                    }
                }
                // Success is reported even with entries in the list; an empty list means every
                // customer went through.
                Finish(true, errorlist);
                return errorlist;
            }
        }

        /// <summary>
        /// A new Workout with style 0 is given to the TemplateSelection dialog (640×480), with
        /// CheckSelectedTemplate passed along. The chosen template is returned on OK, and null
        /// otherwise.
        /// </summary>
        private WorkoutTemplate SelectWorkoutTemplate()
        {
            Workout baseWorkout = new Workout();
            baseWorkout.WorkoutStyle = 0;
            TemplateSelection templateSelection = new TemplateSelection
            {
                Workout = baseWorkout
            };
            if (EvmeVioUI.Instance.ShowDialog(templateSelection, templateSelection.CheckSelectedTemplate, Application.WorkoutControl_SelectTemplate, 640, 480, true) != DialogResult.OK)
            {
                return null;
            }

            return templateSelection.SelectedTemplate;
        }

        /// <summary>
        /// Copies every content row of the source block, ordered by Created, to the target block
        /// within one session. Exercise rows are re-serialized with ApiId cleared. An exception
        /// shows an error dialog and returns false.
        /// </summary>
        internal bool ImportData(Workout from, Workout to)
        {
            try
            {
                using (DatabaseSession session = new DatabaseSession())
                {
                    // Single quotes in the id are doubled, so a'b is filtered as 'a''b'.
                    var contentObjects =
                     EvmeVioApplication.Instance.Datalayer.SelectDataObjects(session.SessionId, typeof(WorkoutContentDBObject), "BlockId='" + Convert.ToString(from.Block.Id)?.Replace("'", "''") + "'", "Created", false);

                    foreach (WorkoutContentDBObject wc in contentObjects)
                    {
                        wc.BlockId = to.Block.Id;

                        if (wc.RepresentingType == typeof(ExerciseData).FullName)
                        {
                            //clear exercise video & picture ID's
                            ExerciseData e = ExerciseEditorTools.CreateContextObject(wc) as ExerciseData;
                            if (e != null)
                            {
                                e.ApiId = null;
                                wc.Content = e.ToXml(null);
                            }
                        }
                        EvmeVioApplication.Instance.Datalayer.InsertDataObject(session.SessionId, wc);
                    }
                }
                return true;
            }
            catch (System.Exception ex)
            {
                EvmeVioUI.Instance.ShowError(Common.ErrorCommon, ex.Message, ex, true);
                return false;
            }
        }

        /// <summary>
        /// Subscribes before Execute so that an immediate finish is caught; without the
        /// "CreateWorkoutContent" action it reports failure, with the workout as the result.
        /// </summary>
        private void StartContentAction(Customer customer, Workout workout)
        {
            IAction workoutContentAction = EvmeVioApplication.Instance.Actions.GetAction("CreateWorkoutContent");
            if (workoutContentAction != null)
            {
                workoutContentAction.ActionFinished += ActionActionFinished;
                workoutContentAction.Execute(customer, true, workout, false);
            }
            else
                Finish(false, workout);
        }

        /// <summary>
        /// Detaches first so the handler fires once, and succeeds only on
        /// CreateWorkoutContentActionEventArgs with Result Ok.
        /// </summary>
        private void ActionActionFinished(IAction sender, ActionEventArgs args)
        {
            sender.ActionFinished -= ActionActionFinished;
            CreateWorkoutContentActionEventArgs contentActionEventArgs = args as CreateWorkoutContentActionEventArgs;
            if (contentActionEventArgs != null && contentActionEventArgs.Result == ActionFormResult.Ok)
                Finish(true, contentActionEventArgs.Workout);
            else
                Finish(false, null);
        }

        /// <summary>
        /// Only raises the event; the result is an error list, a message string or a workout,
        /// depending on the caller.
        /// </summary>
        internal void Finish(bool success, object result)
        {
            OnActionFinished(new ActionEventArgs(success, result));
        }

        #endregion Implementation of IAction
    }
}
