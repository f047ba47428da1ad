/*
 * Lets the user create an exercise pool in a properties editor and saves it on a background
 * worker. OnExecute pushes the editor onto the action form stack, and the editor's back button
 * starts the name and exercise checks. Confirming a check's question abandons the pool; declining
 * keeps the editor open. Once both checks pass, the editor is popped and a waiting form is pushed.
 * The worker then writes the pool and its logo in one datalayer session and refreshes the pools.
 * The completion handler pops the waiting form and finishes the action.
 */
using System.ComponentModel;
using EvmeVio.Application;
using EvmeVio.Application.Actions;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Workout;
using EvmeVio.Application.Workout.Exercises;
using EvmeVio.Application.Workout.Exercises.UserPools;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.Actions;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.GUI.Workout.Configuration.UserPool;
using EvmeVio.Localization;
using log4net;

namespace EvmeVio.GUI.Workout.Actions
{
    public class CreateNewExercisePoolAction : BaseAction
    {
        public const string ID = "CreateNewExercisePool";

        private readonly static ILog Logger = LogManager.GetLogger(typeof(CreateNewExercisePoolAction));
        /// <summary>
        /// Created anew for each save in the back button handler. It is kept in a field so the
        /// completion handler can unhook its events.
        /// </summary>
        private BackgroundWorker _saveWorker;

        public override string Id
        {
            get { return ID; }
        }

        public override IAction CreateInstance()
        {
            return new CreateNewExercisePoolAction();
        }

        /// <summary>
        /// Returns null at once. The action only finishes later, from the back button handler or
        /// the save completion, so callers must wait for ActionFinished.
        /// </summary>
        protected override object OnExecute(params object[] parameter)
        {
            UserPoolPropertiesEditor dlg = new UserPoolPropertiesEditor();
            // The back button is the only editor event this action listens to, so validation and
            // saving both start from it.
            dlg.BackButtonClicked += DlgBackButtonClicked;
            EvmeVioUI.Instance.PushActionForm();
            EvmeVioUI.Instance.SetActionControl(dlg);

            return null;
        }

        private void DlgBackButtonClicked(object sender, System.EventArgs e)
        {
            // Reads the editor back from the top of the action form stack, where OnExecute placed
            // it. A null top ends the action unsuccessfully without saving.
            UserPoolPropertiesEditor dlg = ((UserPoolPropertiesEditor) EvmeVioUI.Instance.PeekActionForm());
            if (dlg != null)
            {
                bool nameEmpty;
                // Returns here when the user agreed to abandon the unnamed pool; CheckNameEmpty
                // has already popped the form and finished the action.
                if(CheckNameEmpty(dlg, out nameEmpty)) return;

                bool empty = false;
                // The exercise check only runs when the name is set, so each click asks at most
                // one question.
                if(!nameEmpty && CheckPoolEmpty(dlg, out empty)) return;

                // Reached when a question was declined. The editor stays open so the user can fix
                // the name or add exercises and press back again.
                if (empty || nameEmpty) return;
                
                // Removes the editor so that the waiting form pushed below is the only form this
                // action still has on the stack; the completion handler pops it.
                EvmeVioUI.Instance.PopActionForm();

                _saveWorker = new BackgroundWorker
                {
                    WorkerReportsProgress = false,
                    WorkerSupportsCancellation = false
                };
                _saveWorker.DoWork += SaveWorkerDoWork;
                _saveWorker.RunWorkerCompleted += SaveWorkerRunWorkerCompleted;

                ActionWaitingForm frm = new ActionWaitingForm(Localization.Application.Workout_UserExerciseCatalogSave, Localization.Application.Workout_UserExerciseCatalogSaveMsg);
                EvmeVioUI.Instance.PushActionForm();
                EvmeVioUI.Instance.SetActionControl(frm);

                // The pool is passed as the worker argument, so DoWork reads no state from the
                // editor.
                _saveWorker.RunWorkerAsync(dlg.ExercisePool);
            }
            else
            {
                EvmeVioUI.Instance.PopActionForm();
                OnActionFinished(new ActionEventArgs(false));
            }
        }

        private void SaveWorkerRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Unhooks both handlers so the finished worker keeps no references to this action's
            // methods.
            _saveWorker.DoWork -= SaveWorkerDoWork;
            _saveWorker.RunWorkerCompleted -= SaveWorkerRunWorkerCompleted;

            // Pops the waiting form pushed before the worker started. The action reports failure
            // when saving the pool did not succeed.
            EvmeVioUI.Instance.PopActionForm();
            bool saved = e.Error != null || !(e.Result is bool) || (bool) e.Result;
            OnActionFinished(new ActionEventArgs(saved));
        }

        private static void SaveWorkerDoWork(object sender, DoWorkEventArgs e)
        {
            // An argument that is not an ExercisePool leaves Result unset, but the pools are still
            // refreshed.
            ExercisePool pool = e.Argument as ExercisePool;
            if (pool != null)
            {
                e.Result = SavePool(pool);
            }

            // Runs after the save inside DoWork, so the factory has refreshed its pools before the
            // completion handler finishes the action.
            WorkoutManager.Instance.Factory.RefreshPools();
        }

        /// <summary>
        /// A null pool, a null exercise array or zero exercises all count as empty, and the user is
        /// asked whether to drop the pool. Returns true only on Yes, after popping the editor and
        /// finishing the action with false. The empty flag reports emptiness whatever the answer.
        /// </summary>
        private bool CheckPoolEmpty(UserPoolPropertiesEditor dlg, out bool empty)
        {
            empty = false;
            // überprüfe, ob der Trainingsplan Übungen enthält, oder gefragt werden soll, ob wir uns das schenken wollen
            if (dlg.ExercisePool == null || dlg.ExercisePool.Exercises == null || dlg.ExercisePool.Exercises.Length == 0)
            {
                empty = true;
                if (EvmeVioUI.Instance.ShowQuestion(dlg, Localization.Application.Workout_UserExerciseCatalogEmpty) == System.Windows.Forms.DialogResult.Yes)
                {
                    EvmeVioUI.Instance.PopActionForm();
                    OnActionFinished(new ActionEventArgs(false));
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Doubles single quotes so the value can sit inside a quoted filter literal. For example,
        /// a'b becomes a''b, which gives ImageId='a''b'. Null stays null.
        /// </summary>
        private static string EscapeFilterValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Replaces the pool's image rows: all rows with this id are deleted, then one new row is
        /// inserted, so repeated saves leave a single image per id. Both steps use the caller's
        /// session.
        /// </summary>
        private static void SavePoolImage(int session, string id, System.Drawing.Image thumb)
        {
            // Etwaige existierende Thumbnails löschen
            EvmeVioApplication.Instance.Datalayer.DeleteDataObjects(session, typeof(UserExerciseImage),
                                                                      string.Format("ImageId='{0}'", EscapeFilterValue(id)));
            // Neue Thumbnails speichern
            EvmeVioApplication.Instance.Datalayer.InsertDataObject(session,
                                                                     new UserExerciseImage(id, thumb));
        }

        /// <summary>
        /// Inserts or updates the pool by its ExercisePoolId, then stores the logo. Exceptions are
        /// logged and swallowed; false tells callers the save failed.
        /// </summary>
        internal static bool SavePool(ExercisePool pool)
        {
            // -1 marks that no session was opened, so the finally block only closes a session that
            // really exists.
            int dbSession = -1;
            try
            {
                // Pool einfügen
                dbSession = EvmeVioApplication.Instance.Datalayer.OpenSession();

                UserPool dbUserPool = pool.ToUserPool();
                // Looks up a stored row with the same pool id to choose between update and insert.
                var resultDB =
                    EvmeVioApplication.Instance.Datalayer.SelectDataObjects(dbSession, typeof (UserPool),
                                                                              string.Format(
                                                                                  "ExerciseUserPoolId='{0}'",
                                                                                  EscapeFilterValue(dbUserPool.ExercisePoolId)), null,
                                                                              false);

                if (resultDB.Length > 0)
                {
                    // Copies the stored DBId onto the freshly built object so the update targets
                    // the existing row. Only the first match is used.
                    dbUserPool.DBId = resultDB[0].DBId;
                    EvmeVioApplication.Instance.Datalayer.UpdateDataObject(dbSession, true, dbUserPool);
                }
                else
                {
                    EvmeVioApplication.Instance.Datalayer.InsertDataObject(dbSession, dbUserPool);
                }

                // Logo speichern
                SavePoolImage(dbSession, dbUserPool.ExercisePoolId + "_pool", pool.LogoImage);

                return true;
            }
            catch (System.Exception ex)
            {
                Logger.Error(ex);
                return false;
            }
            finally
            {
                if (dbSession != -1)
                    EvmeVioApplication.Instance.Datalayer.CloseSession(dbSession);
            }
        }

        /// <summary>
        /// Same contract as CheckPoolEmpty, applied to a null or empty pool name. Returns true only
        /// when the user chose to abandon, after the editor is popped and the action finished with
        /// false.
        /// </summary>
        private bool CheckNameEmpty(UserPoolPropertiesEditor dlg, out bool empty)
        {
            empty = false;
            if (string.IsNullOrEmpty(dlg.ExercisePool.Name))
            {
                empty = true;
                if (EvmeVioUI.Instance.ShowQuestion(dlg, Localization.Application.Workout_UserExerciseCatalogUnnamed) ==
                    System.Windows.Forms.DialogResult.Yes)
                {
                    EvmeVioUI.Instance.PopActionForm();
                    OnActionFinished(new ActionEventArgs(false));
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Finishes with default event args and pops no form.
        /// </summary>
        protected override void OnAbort()
        {
            OnActionFinished(new ActionEventArgs());
        }
    }
}
