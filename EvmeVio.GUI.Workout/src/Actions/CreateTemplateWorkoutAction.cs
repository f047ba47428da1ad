/*
 * Creates a customer workout from a template, optionally after a dialog for dates, title, level
 * and style. OnExecute either shows that dialog and builds a new workout, or imports a template
 * straight into the workout it was given; both paths run through ImportTemplate. The template
 * comes from a module service linked to the customer when possible, otherwise from a selection
 * dialog. Its block contents are inserted for the workout's block, and then the
 * CreateWorkoutContent action is chained. Finish is the only place the action finishes; on failure
 * it deletes any workout it is handed.
 */
using System;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Actions;
using EvmeVio.Application.Broker;
using EvmeVio.Application.Database;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.SyncServices.ApiConnector.DTOs;
using EvmeVio.Application.Workout;
using EvmeVio.Application.Workout.Params;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.Actions;
using EvmeVio.GUI.Workout.Scheduling;
using EvmeVio.GUI.Workout.Templates;
using EvmeVio.Localization;
using log4net;

namespace EvmeVio.GUI.Workout.Actions
{
    public class CreateTemplateWorkoutAction : BaseAction
    {
        public const string ID = "CreateTemplateWorkout";

        private static readonly ILog Logger = LogManager.GetLogger(typeof(CreateTemplateWorkoutAction));

        /// <summary>
        /// Set only from the optional fourth parameter and read only when no date dialog is shown.
        /// Without that parameter it keeps the enum's default value.
        /// </summary>
        private NewWorkoutScheduleControl.WorkoutStyleType workoutStyle;

        public override string Id
        {
            get { return ID; }
        }

        /// <summary>
        /// Does nothing, so aborting raises no ActionFinished from this action.
        /// </summary>
        protected override void OnAbort()
        {
        }

        public override IAction CreateInstance()
        {
            return new CreateTemplateWorkoutAction();
        }

        /// <summary>
        /// Parameters are the customer, a previous or target workout, an optional createDate flag
        /// (default true) and an optional style. Returns null at once; the outcome arrives later
        /// through ActionFinished.
        /// </summary>
        protected override object OnExecute(params object[] parameter)
        {
            Customer c = parameter[0] as Customer;
            Application.Workout.Workout previous = parameter[1] as Application.Workout.Workout;

            bool createDate = true;
            if (parameter.Length > 2)
            {
                createDate = (bool)parameter[2];
            }
            if(parameter.Length > 3)
            {
                workoutStyle = (NewWorkoutScheduleControl.WorkoutStyleType)parameter[3];
            }

            if (createDate)
            {
                NewWorkoutScheduleControl dlg = new NewWorkoutScheduleControl();
                // With a previous workout, the dialog starts from its dates, level and style, and
                // the title is built from today's date. Otherwise only the customer flag decides
                // the style.
                if (previous != null)
                {
                    dlg.LastWorkoutEnd = previous.EndDate;
                    dlg.LastWorkoutStart = previous.StartDate;
                    dlg.Title = string.Format(Localization.Application.Workout_DocumentEntry,
                                              DateTime.Now.ToShortDateString());
                    dlg.Level = previous.Trainingslevel.Trainingslevel;
                    dlg.WorkoutStyle = (NewWorkoutScheduleControl.WorkoutStyleType)previous.WorkoutStyle;
                }
                else
                {
                    dlg.WorkoutStyle = (c.IsLanvaRio3User ? NewWorkoutScheduleControl.WorkoutStyleType.ForceLanvaRio : NewWorkoutScheduleControl.WorkoutStyleType.StyleFromOriginal);
                }

                if (EvmeVioUI.Instance.ShowDialog(dlg, Localization.Application.Workout_SelectExpiry, 550, 400, true, true) == DialogResult.OK)
                {
                    CreateWorkout(c, dlg.Start, dlg.End, dlg.Title, dlg.Level, dlg.WorkoutStyle);
                }
                else
                {
                    // Nothing has been created yet, so null is passed and Finish deletes nothing.
                    Finish(false, null);
                }
            }
            else
            {
                // On this path parameter[1] is the workout to fill, not a previous one.
                ImportTemplate(c, previous, workoutStyle);
            }
            return null;
        }

        private void ImportTemplate(Customer customer, Application.Workout.Workout workout, NewWorkoutScheduleControl.WorkoutStyleType workoutStyle)
        {
            // When no template is chosen, the action fails and Finish deletes the given workout.
            WorkoutTemplate template = SelectTemplate(workout, customer);
            if (template == null)
            {
                Finish(false, workout);
                return;
            }

            try
            {
                // All template content rows are inserted in one session, which is disposed before
                // the workout fields below are set.
                using(DatabaseSession session = new DatabaseSession())
                {
                    foreach (TemplateBlock block in template.Blocks)
                    {
                        workout.Block.AttributeTemplate = block.AttributeTemplate;
                        if (block != null && block.Content != null)
                        {
                            for (int i = 0; i < block.Content.Length; ++i)
                            {
                                if (block.Content[i].BlockNumber == -1)
                                {
                                    // A content entry left at -1 takes its array index as block
                                    // number; for example, the third entry becomes 2. Other
                                    // numbers are kept.
                                    block.Content[i].BlockNumber = i;
                                }
                                // Attaches each content row to the workout's block before it is
                                // inserted.
                                block.Content[i].BlockId = workout.Block.Id;
                                EvmeVioApplication.Instance.Datalayer.InsertDataObject(session.SessionId,
                                    block.Content[i]);
                            }
                        }
                    }
                }
                // These fields are set on the in-memory workout only after every insert has
                // succeeded.
                workout.WorkoutStyle = (int) workoutStyle;
                workout.WorkoutType = template.WorkoutType;
                workout.NumberOfTabatasOrCircles = template.NumberOfTabatasOrCircles;
            }
            catch (Exception ex)
            {
                // Any exception during the inserts fails the action, and Finish then deletes the
                // workout.
                Logger.Error(ex);
                Finish(false, workout);
                return;
            }
            // Danach conten erstellen
            StartContentAction(customer, workout);
        }

        private void StartContentAction(Customer customer, Application.Workout.Workout workout)
        {
            // Looked up by name at runtime. If no such action exists, the workout is deleted
            // through Finish.
            IAction action = EvmeVioApplication.Instance.Actions.GetAction("CreateWorkoutContent");
            if(action != null)
            {
                // The handler is hooked before Execute, so a content action that finishes
                // synchronously is still observed.
                action.ActionFinished += ActionActionFinished;
                // (Customer, inputDialog, workout)
                action.Execute(new object[]{customer, true, workout});
            }
            else
            {
                Finish(false, workout);
            }
        }

        private void ActionActionFinished(IAction sender, ActionEventArgs args)
        {
            // Unhooks itself so later finishes of that action no longer reach this instance.
            sender.ActionFinished -= ActionActionFinished;
            
            var contentArgs = args as CreateWorkoutContentActionEventArgs;
            // Only CreateWorkoutContentActionEventArgs with Ok count as success, and the workout
            // those args carry becomes the result.
            if (contentArgs != null && contentArgs.Result == ActionFormResult.Ok)
            {
                Finish(true, contentArgs.Workout);
            }
            else
            {
                // Null is passed, so Finish deletes nothing on this path.
                Finish(false, null);
            }
        }

        /// <summary>
        /// Returns the template id that the module service maps to the customer's internal id.
        /// Returns an empty string when the service key is not available.
        /// </summary>
        private string GetCRMLinkingIDFromModule(Customer customer)
        {
            if (!ModuleBroker.Instance.ServiceAvailable("Betreuungsschema.selectedWorkoutTemplateId"))
            {
                return string.Empty;
            }
            return ((GetBetreuungsschemaDelegate)ModuleBroker.Instance.GetModuleService("Betreuungsschema.selectedWorkoutTemplateId"))(customer.Internal.InternalId);
        }

        /// <summary>
        /// Doubles single quotes for the quoted TemplateId filter; for example, a'b becomes a''b.
        /// Null stays null.
        /// </summary>
        private static string EscapeFilterValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Returns the first stored template row with this id, or null when the lookup returns null
        /// or no rows.
        /// </summary>
        private static WorkoutTemplateDB GetTemplateById(string id)
        {
            var template = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(typeof(WorkoutTemplateDB),
                                                    string.Format("TemplateId='{0}'", EscapeFilterValue(id)), null);
            if (template != null && template.Length > 0)
            {
                return (WorkoutTemplateDB)template[0];
            }
            return null;
        }

        /// <summary>
        /// A linked template id skips the dialog. An empty id, or an id with no stored row, falls
        /// back to the selection dialog. Returns null when that dialog is not confirmed.
        /// </summary>
        private WorkoutTemplate SelectTemplate(Application.Workout.Workout workout, Customer customer)
        {
            if(EvmeVioApplication.Instance != null)
            {
                string templateId = GetCRMLinkingIDFromModule(customer);
                if (!string.IsNullOrEmpty(templateId))
                {
                    WorkoutTemplateDB db = GetTemplateById(templateId);
                    if(db != null)
                    {
                        return WorkoutTemplate.FromXml(db.XML);
                    }
                }
            }
            TemplateSelection dlg = new TemplateSelection
                                        {
                                            Workout = workout
                                        };
            return EvmeVioUI.Instance.ShowDialog(dlg, dlg.CheckSelectedTemplate, Localization.Application.WorkoutControl_SelectTemplate, 640, 480, true) == DialogResult.OK ? dlg.SelectedTemplate : null;
        }

        /// <summary>
        /// Builds the workout in memory from the dialog values, with a normal plan type, one tabata
        /// or circle and an empty recurrence rule, and passes it to ImportTemplate.
        /// </summary>
        private void CreateWorkout(Customer customer, DateTime start, DateTime end, string title, int level, NewWorkoutScheduleControl.WorkoutStyleType workoutStyle)
        {
            Application.Workout.Workout workout = new Application.Workout.Workout
                                               {
                                                   StartDate = start,
                                                   EndDate = end,
                                                   Trainingslevel = new TrainingslevelParamSet
                                                                        {
                                                                            Trainingslevel = level
                                                                        },
                                                   Block =
                                                       {
                                                           Name = title,
                                                           Start = start,
                                                           End = end
                                                       },
                                                   RecurrenceRule = "",
                                                   WorkoutType = TrainingplanType.normal,
                                                   NumberOfTabatasOrCircles = 1,
                                                   WorkoutStyle = (int)workoutStyle
                                               };

            ImportTemplate(customer, workout, workoutStyle);
        }

        /// <summary>
        /// On failure with a workout result, deletes that workout before ActionFinished is raised
        /// with the same result object.
        /// </summary>
        internal void Finish(bool success, object result)
        {
            if(!success)
            {
                if(result != null)
                {
                    DeleteContentData((Application.Workout.Workout)result);
                }
            }
            OnActionFinished(new ActionEventArgs(success, result));
        }

        private void DeleteContentData(Application.Workout.Workout result)
        {
            result.DeleteWorkout();
        }
    }
}
