/*
 * Hosts one ActionForm at a time, docked to fill the panel, and runs actions looked up by id in
 * the application's action registry. Leaving the current form goes through
 * SaveActionFormDataAsync: a BackgroundWorker calls the form's SaveDataAsync, and on completion
 * the form is cleaned up and removed, CleanUpFinished fires, and the caller's callback runs on the
 * UI thread. A main form, which is the home control when none is given, is what SetActionPanel
 * shows when passed null. A stack lets callers push the shown form and later pop back to it.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Actions;
using EvmeVio.GUI.Controls.Actions;
using EvmeVio.GUI.Controls.MainFrame;
using System;
using System.ComponentModel;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Extensions;
using Environment = System.Environment;

namespace EvmeVio.GUI.Controls
{
    public class EvmeVioActionPanel : Panel
    {
        /// <summary>
        /// Forms saved by PushActionForm; RemoveActionForm never disposes a form that is still on
        /// this stack.
        /// </summary>
        private readonly Stack<ActionForm> _actionForms;
        private readonly HomeControl _homeControl;
        /// <summary>
        /// Replaced on every InitAndStartUpAction call, including with null, and invoked by
        /// SetActionFinished.
        /// </summary>
        private Action<IAction, ActionEventArgs> _actionFinishedCallback;
        /// <summary>
        /// Carries the context from SaveActionFormDataAsync to the worker's completion handler,
        /// which passes it to the callback.
        /// </summary>
        private object _asyncContext;
        private string _currentActionId;
        /// <summary>
        /// Fallback form: RemoveActionForm never disposes it, and SetActionFinished only refreshes
        /// it instead of finishing the action.
        /// </summary>
        private ActionForm _mainActionForm;
        private IContainer components;
        private BackgroundWorker _saveWorker;

        public EvmeVioActionPanel()
        {
            InitializeComponent();
            _actionForms = new Stack<ActionForm>();
            _homeControl = new HomeControl();
        }

        public bool TouchMode { get; set; }

        protected bool IsOnline { get; set; }

        public bool IsModalAction { get; private set; }

        public event EventHandler WillCleaningUp;

        public event EventHandler CleanUpFinished;

        public event EventHandler ActionFinished;

        public ActionForm CurrentActionForm { get; private set; }

        public new int Height
        {
            get { return base.Height; }
            set { base.Height = value; }
        }

        public new Size Size
        {
            get { return base.Size; }
            set { base.Size = value; }
        }

        /// <summary>
        /// WillCleaningUp is raised before anything else. With no current form, cleanup completes
        /// synchronously on this thread. Otherwise the callback travels as the worker argument. If
        /// the worker is already busy, no new run starts and this callback is not invoked, but
        /// _asyncContext is still replaced.
        /// </summary>
        internal void SaveActionFormDataAsync(Action<object> saveDataFinishedCallback, object context = null)
        {
            WillCleaningUp?.Invoke(this, new EventArgs());

            if (CurrentActionForm == null)
            {
                OnCleanUpFinished(saveDataFinishedCallback, context);
                return;
            }
            _asyncContext = context;
            if (!_saveWorker.IsBusy)
                _saveWorker.RunWorkerAsync(saveDataFinishedCallback);
        }


        internal bool InitAndStartUpAction(string action)
        {
            return InitAndStartUpAction(action, null, false, null);
        }

        internal bool InitAndStartUpAction(string action, bool isModal)
        {
            return InitAndStartUpAction(action, null, isModal, null);
        }

        internal bool InitAndStartUpAction(string action, Action<IAction, ActionEventArgs> actionFinished)
        {
            return InitAndStartUpAction(action, actionFinished, false, null);
        }

        internal bool InitAndStartUpAction(string action, Action<IAction, ActionEventArgs> actionFinished, object[] parameters)
        {
            return InitAndStartUpAction(action, actionFinished, false, parameters);
        }

        /// <summary>
        /// Id, modal flag and callback are stored before anything runs. A null id keeps the current
        /// form and returns true; false is returned only when the registry yields no action for the
        /// id.
        /// </summary>
        internal bool InitAndStartUpAction(string action, Action<IAction, ActionEventArgs> actionFinished, bool isModal, object[] parameters)
        {
            _currentActionId = action;
            IsModalAction = isModal;
            _actionFinishedCallback = actionFinished;

            // null for continueing with page, which was here before
            if (action != null)
            {
                if (!RunAction(action, parameters)) return false;
            }
            return true;
        }

        private bool RunAction(string id, object[] parameters)
        {
            /* Create the new action */
            IAction action = EvmeVioApplication.Instance.Actions.GetAction(id);

            if (action != null)
            {
                // The handler is detached and the action disposed in SetActionFinished, except
                // while the main form is current, where both stay as they are.
                action.ActionFinished += SetActionFinished;
                action.Execute(parameters);
                return true;
            }
            return false;
        }


        /// <summary>
        /// The caller's callback runs before unsubscribing and Dispose, so it still sees a live
        /// action. A failed action shown over the main form causes no refresh.
        /// </summary>
        protected void SetActionFinished(IAction sender, ActionEventArgs args)
        {
            /* Don't close if action form should not be closed */
            if (CurrentActionForm == _mainActionForm)
            {
                if (CurrentActionForm != null && args.Success)
                    CurrentActionForm.RefreshView();
                return;
            }

            _actionFinishedCallback?.Invoke(sender, args);
            sender.ActionFinished -= SetActionFinished;
            sender.Dispose();

            ActionFinished?.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// Runs on the worker thread. The callback arrives as e.Argument and is passed through as
        /// e.Result so the completion handler can invoke it.
        /// </summary>
        private void SaveWorkerDoWork(object sender, DoWorkEventArgs e)
        {
            CurrentActionForm?.SaveDataAsync();
            e.Result = e.Argument;
        }

        /// <summary>
        /// Removes the saved form before the callback runs, so the callback finds the panel with no
        /// current form.
        /// </summary>
        private void SaveWorkerRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (CurrentActionForm != null)
            {
                RemoveActionForm();
            }
            OnCleanUpFinished((Action<object>) e.Result, _asyncContext);
        }


        /// <summary>
        /// Clears all controls; the home control, the main form, forms marked AvoidDisposing, stacked
        /// forms and TeamMemberView survive for reuse.
        /// </summary>
        private void RemoveActionForm()
        {
            if (CurrentActionForm == null) return;

            // CleanUp and the unsubscribe happen for every form, whether or not it is disposed
            // below.
            CurrentActionForm.CleanUp();
            CurrentActionForm.ActionFinished -= ActionFormFinished;
            Controls.Clear();

            if (CurrentActionForm != _homeControl
                && CurrentActionForm != _mainActionForm
                && !CurrentActionForm.AvoidDisposing
                && !_actionForms.Contains(CurrentActionForm)
                && CurrentActionForm.GetType() != typeof (GUI.Controls.TeamMember.TeamMemberView))
                CurrentActionForm.Dispose();
            CurrentActionForm = null;
        }

        /// <summary>
        /// Listeners of CleanUpFinished are notified before the callback. The callback is
        /// marshalled to the UI thread with Invoke when called from another thread.
        /// </summary>
        private void OnCleanUpFinished(Action<object> cleanupFinished, object context)
        {
            if (CleanUpFinished != null)
            {
                CleanUpFinished(this, new EventArgs());
            }
            if (InvokeRequired)
                this.Invoke(cleanupFinished, context);
            else
                cleanupFinished(context);
        }

        public void SetMainActionPanel(ActionForm form)
        {
            // For example, SetMainActionPanel(null) makes the home control the main form and shows
            // it.
            _mainActionForm = form ?? _homeControl;
            SetActionPanel(_mainActionForm);
        }

        public void SetActionPanel(ActionForm control)
        {
            // Re-enters this method on the UI thread and returns, so the steps below always run on
            // the UI thread.
            if (InvokeRequired)
            {
                this.InvokeSafe(new Action<ActionForm>(SetActionPanel), control);
                return;
            }

            #region Cancel handling
            // remove professional application form on action panel change to cancel this last action form
            // professional application form needs this, since it is not closed in other situations
            // -> on subnavigation changed, main navigation change or other actions, which will lead to action panel change
            if (Controls.Count == 1)
                RemoveActionForm();

            #endregion

            SuspendLayout();

            // remove previous action menu
            Controls.Clear();

            // A null argument falls back to the main form. If there is none, the panel is left
            // empty.
            if (control == null)
            {
                control = _mainActionForm;
                if (control == null)
                    return;
            }

            // ActionFormFinished does nothing. The subscription exists so RemoveActionForm has a
            // matching unsubscribe.
            control.ActionFinished += ActionFormFinished;
            control.Dock = DockStyle.Fill;
            Controls.Add(control);

            /* Actions will be run and the panel will not be resumed after
             * running the action. We know, the action has not finished, so resuming layout is ok.
             */
            ResumeLayout(true);

            // CurrentActionForm is only updated after activation, so during SetActive it still
            // refers to the previous form, which is null after RemoveActionForm.
            control.SetActive();
            CurrentActionForm = control;
        }

        private void ActionFormFinished(ActionForm form, ActionFormResultEventArgs args)
        {

        }

        /// <summary>
        /// Saves only the first child control. An empty panel pushes nothing.
        /// </summary>
        internal void PushActionForm()
        {
            if (Controls.Count > 0)
                _actionForms.Push((ActionForm)Controls[0]);
        }

        /// <summary>
        /// The form is popped before SetActionPanel. RemoveActionForm then sees the outgoing form
        /// and may dispose it unless it is protected for reuse.
        /// </summary>
        internal ActionForm PopActionForm()
        {
            if (_actionForms.Count == 0)
                return null;
            var form = _actionForms.Pop();
            SetActionPanel(form);
            return form;
        }

        /// <summary>
        /// Assumes a form is shown; with no child control the indexer throws.
        /// </summary>
        internal ActionForm PeekActionForm()
        {
            return (ActionForm)Controls[0];
        }

        /// <summary>
        /// Calls before the handle exists, during or after disposal, or from a non-UI thread are
        /// ignored. Any status ordered at or above OK counts as online.
        /// </summary>
        internal void SetOnlineState(Application.Tools.OnlineObserver.OnlineStatus onlineStatus)
        {
            if (!IsHandleCreated) return;
            if (IsDisposed || Disposing) return;
            if (InvokeRequired) return;
            IsOnline = onlineStatus >= Application.Tools.OnlineObserver.OnlineStatus.OK;
        }

        private void DoSetOnlineState(bool online)
        {
        }

        internal void SetUser(User user)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The worker's handlers are attached once here and reused for every save.
        /// </summary>
        private void InitializeComponent()
        {
            _saveWorker = new BackgroundWorker();
            SuspendLayout();
            _saveWorker.DoWork += SaveWorkerDoWork;
            _saveWorker.RunWorkerCompleted += SaveWorkerRunWorkerCompleted;
            ResumeLayout(false);
        }

        private delegate void SetOnlineStateHandler(bool online);
    }
}
