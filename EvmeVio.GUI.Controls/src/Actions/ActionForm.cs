/*
 * Base user control for the screens that actions place in the UI. Subclasses override the empty
 * virtual hooks for refreshing, saving, clean-up, activation, OK and global keys, and call
 * OnActionFinished to report a result. That result is raised as ActionFinished on the thread that
 * owns the control, wrapped in ActionFormResultEventArgs.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace EvmeVio.GUI.Controls.Actions
{
    
    public class ActionForm : UserControl
    {
        public event ActionFinishedEventHandler ActionFinished;

        private delegate void FinishDelegate(ActionFormResult result);

        protected void OnActionFinished(ActionFormResult result)
        {
            // Invoke blocks the calling thread until DoFinish has run on the control's own thread,
            // so handlers can work with other controls directly.
            if (InvokeRequired)
            {
                this.Invoke(new FinishDelegate(DoFinish), new object[]{result});
                return;
            }
            DoFinish(result);
        }

        private void DoFinish(ActionFormResult result)
        {
            // With no subscribers the result is silently dropped.
            if (ActionFinished != null)
            {
                ActionFinished.Invoke(this, new ActionFormResultEventArgs(result));
            }
        }

        private IContainer components;

        public ActionForm()
        {
            InitializeComponent();
        }

        public virtual void RefreshView()
        {
        }

        public virtual void SaveDataAsync()
        {
        }

        public virtual void CleanUp()
        {
        }

        public virtual void SetActive()
        {
        }

        public virtual void RaiseOkClicked()
        {
        }
        
        

        /// <summary>
        /// The base returns false; InvoiceView overrides it to return true.
        /// </summary>
        public virtual bool AvoidDisposing
        {
            get { return false; }
        }

        public virtual bool GlobalKeyPressed(Keys key)
        {
            return false;
        }

        protected override void Dispose(bool disposing)
        {
            if(disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            this.AutoScaleMode = AutoScaleMode.None;
        }
    }

    public class ActionFormResultEventArgs
    {
        public ActionFormResultEventArgs(ActionFormResult result)
        {
            _result = result;
        }

        public ActionFormResult Result
        {
            get { return _result; }
        }
        private ActionFormResult _result;
    }
}
