/*
 * Lets the user edit an exercise catalogue and saves it in the background. OnExecute looks up the
 * pool by the id in the first parameter and pushes a UserPoolPropertiesEditor; the action then
 * stays open until the editor's back button is clicked. The back handler checks for an empty name
 * and then an empty exercise list, each time asking whether to discard. Once both checks pass, it
 * replaces the editor with a waiting form and runs SavePool on a BackgroundWorker. The completion
 * handler pops the waiting form and finishes the action, so the push and pop calls must stay
 * paired.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using log4net;
using EvmeVio.Application;
using EvmeVio.Application.Actions;
using EvmeVio.Application.DataObjects;
using EvmeVio.GUI.Controls.Actions;
using EvmeVio.Application.Workout;
using System.Drawing;
using EvmeVio.Application.Workout.Exercises.UserPools;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.GUI.Workout.Configuration.UserPool;
using EvmeVio.Application.Workout.Exercises;
using EvmeVio.Localization;
using EvmeVio.Application.Database;


namespace EvmeVio.GUI.Workout.Actions
{
    public class EditExerciseUserPoolAction : BaseAction
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(CreateNewExercisePoolAction));
        
        public const string ID = "EditExerciseUserPool";
        /// <summary>
        /// Replaced by a new worker on every back click that passes the checks; it reports no
        /// progress and cannot be cancelled.
        /// </summary>
        private BackgroundWorker _saveWorker;

        public override string Id
        {
            get
            {
                return EditExerciseUserPoolAction.ID;
            }
        }

        #region BaseAction
        public override IAction CreateInstance()
        {
            return new EditExerciseUserPoolAction();
        }

        protected override object OnExecute(params object[] parameter)
        {
            if (parameter == null || parameter.Length == 0)
            {
                OnActionFinished(new ActionEventArgs(false));
                return null;
            }

            // The first parameter is converted with ToString, so any id object works as long as
            // the factory knows its text.
            string id = parameter[0].ToString();
            ExercisePool pool = WorkoutManager.Instance.Factory.GetExercisePool(id);

            // An unknown id finishes the action at once with failure, and no editor is shown.
            if (pool == null)
            {
                OnActionFinished(new ActionEventArgs(false));
                return null;
            }
            
            UserPoolPropertiesEditor dlg = new UserPoolPropertiesEditor
                                               {
                                                   ExercisePool = pool
                                               };


            // Nothing further happens in this action until this handler runs, so closing is driven
            // entirely by the editor.
            dlg.BackButtonClicked += DlgBackButtonClicked;

            EvmeVioUI.Instance.PushActionForm();
            EvmeVioUI.Instance.SetActionControl(dlg);

            return null;
        }

        private void DlgBackButtonClicked(object sender, EventArgs e)
        {
            // The editor is read back from the top of the action form stack, so it must still be
            // the current form when the button is clicked.
            UserPoolPropertiesEditor dlg = EvmeVioUI.Instance.PeekActionForm() as UserPoolPropertiesEditor;

            if (dlg != null)
            {
                
                bool name;
                // The name is checked first; when it is empty, the pool check is skipped, so at
                // most one question is asked per click.
                if (CheckNameEmpty(dlg, out name))
                {
                    return;
                }

                bool pool = false;
                if (!name && CheckPoolEmpty(dlg, out pool))
                {
                    return;
                }


                // Reached when a check found an empty value but the user answered No: the editor
                // stays on screen for further editing and the action remains open.
                if (pool || name)
                {
                    return;
                }

                // The editor is popped before the waiting form is pushed, so the stack depth
                // matches what OnExecute left.
                EvmeVioUI.Instance.PopActionForm();

                _saveWorker = new BackgroundWorker
                                  {
                                      WorkerReportsProgress = false,
                                      WorkerSupportsCancellation = false
                                  };
                _saveWorker.DoWork += SaveWorkerDoWork;
                _saveWorker.RunWorkerCompleted += SaveWorkerRunWorkerCompleted;

                ActionWaitingForm dlgWait = new ActionWaitingForm(Localization.Application.Workout_UserExerciseCatalogSave, Localization.Application.Workout_UserExerciseCatalogSaveMsg);
                EvmeVioUI.Instance.PushActionForm();
                EvmeVioUI.Instance.SetActionControl(dlgWait);
                // The pool is passed as the worker argument, so SaveWorkerDoWork reads nothing
                // from the editor on the background thread.
                _saveWorker.RunWorkerAsync(dlg.ExercisePool);
                return;
            }
            
            // When the top form is not the editor, it is popped and the action ends with failure.
            EvmeVioUI.Instance.PopActionForm();
            OnActionFinished(new ActionEventArgs(false));
        }

        /// <summary>
        /// Reports failure when SavePool could not save the catalogue.
        /// </summary>
        void SaveWorkerRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            EvmeVioUI.Instance.PopActionForm();
            // Trace: SavePool returning true gives true, and false gives false. An exception in
            // DoWork, or a null pool that leaves Result unset, also gives true; the Error test
            // comes first, so Result is not read when an error occurred.
            OnActionFinished(new ActionEventArgs(e.Error != null || !(e.Result is bool) || (bool) e.Result));
        }

        private static void SaveWorkerDoWork(object sender, DoWorkEventArgs e)
        {
            // An argument that is not a pool skips the save but still triggers the refresh below.
            ExercisePool pool = e.Argument as ExercisePool;

            if (pool != null)
            {
                e.Result = SavePool(pool);
            }

            // Runs on the worker thread after the save, so the factory reloads its pools even when
            // nothing was saved.
            WorkoutManager.Instance.Factory.RefreshPools();
        }

        private bool CheckPoolEmpty(UserPoolPropertiesEditor dlg, out bool empty)
        {
            empty = false;
            // A null pool, a null exercise array and a zero-length array all count as empty.
            if ((dlg.ExercisePool == null) || dlg.ExercisePool.Exercises == null || (dlg.ExercisePool.Exercises.Length == 0))
            {
                empty = true;
                // Yes here means discard: the editor is popped, the action finishes with failure,
                // and true tells the caller to stop.
                if ((EvmeVioUI.Instance.ShowQuestion(dlg, Localization.Application.Workout_UserExerciseCatalogEmpty) == DialogResult.Yes))
                {
                    EvmeVioUI.Instance.PopActionForm();
                    OnActionFinished(new ActionEventArgs(false));

                    return true;
                }
            }
            return false;
        }

        protected override void OnAbort()
        {
            // Uses the argument-less ActionEventArgs, unlike the explicit success flags used
            // elsewhere in this action.
            OnActionFinished(new ActionEventArgs());
        }
        #endregion

        private static string EscapeSqlValue(string value)
        {
            // Single quotes are doubled for the string literal in the filter, so O'Brien becomes
            // O''Brien; null stays null, which string.Format renders as empty text.
            return value == null ? null : value.Replace("'", "''");
        }
        
        private static void SavePoolImage(int session, string id, System.Drawing.Image thumb)
        {
            // Existing rows with this ImageId are deleted first, then the new image is inserted,
            // in the same session as the pool row.
            EvmeVioApplication.Instance.Datalayer.DeleteDataObjects(session, typeof(UserExerciseImage),
                       string.Format("ImageId='{0}'", EscapeSqlValue(id)));

            EvmeVioApplication.Instance.Datalayer.InsertDataObject(session, new UserExerciseImage(id, thumb));
        }

        /// <summary>
        /// Inserts the catalogue, or updates it when a row with the same ExerciseUserPoolId exists,
        /// then stores the logo under the id with "_pool" appended. Exceptions are logged, not
        /// rethrown (false is returned), and the session is closed only if it was opened.
        /// </summary>
        internal static bool SavePool(ExercisePool pool)
        {
            // -1 marks that no session was opened, so finally closes only a session that
            // OpenSession actually returned.
            int session = -1;

            try
            {
                session = EvmeVioApplication.Instance.Datalayer.OpenSession();

                UserPool upool = pool.ToUserPool();

                // Looks for an existing row with the same pool id to decide between update and
                // insert.
                AbstractDataObject[] upools = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(session, typeof(UserPool),
                                                                                                        string.Format("ExerciseUserPoolId='{0}'", EscapeSqlValue(upool.ExercisePoolId)));
                if (upools.Length != 0)
                {
                    // Copying the existing DBId onto the new object makes the update target that
                    // row instead of adding a second one.
                    upool.DBId = upools[0].DBId;
                    EvmeVioApplication.Instance.Datalayer.UpdateDataObject(session, true, upool);
                }
                else
                {
                    EvmeVioApplication.Instance.Datalayer.InsertDataObject(session, upool);
                }
                
                SavePoolImage(session, upool.ExercisePoolId + "_pool", pool.LogoImage);
                return true;
            }
            catch (Exception ex)
            {
                EditExerciseUserPoolAction.Logger.Error(ex);
                return false;
            }
            finally
            {
                if (session != -1)
                {
                    EvmeVioApplication.Instance.Datalayer.CloseSession(session);
                }
            }
        }

        private bool CheckNameEmpty(UserPoolPropertiesEditor dlg, out bool empty)
        {
            empty = false;
            // A null name and an empty name both count as unnamed.
            if (string.IsNullOrEmpty(dlg.ExercisePool.Name))
            {
                empty = true;
                // Follows the same pattern as CheckPoolEmpty: Yes pops the editor and ends the
                // action with failure, while No leaves empty set and returns false.
                if ((EvmeVioUI.Instance.ShowQuestion(dlg, Localization.Application.Workout_UserExerciseCatalogUnnamed) == DialogResult.Yes))
                {
                    EvmeVioUI.Instance.PopActionForm();
                    OnActionFinished(new ActionEventArgs(false));

                    return true;
                }
            }
            return false;
        }
    }
}
