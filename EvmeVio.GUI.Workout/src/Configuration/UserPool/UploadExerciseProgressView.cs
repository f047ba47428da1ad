/*
 * A status window that shows a wait animation and lets any thread change its text or close it, by
 * moving each call onto the UI thread when needed.
 */
using System.Windows.Forms;
using EvmeVio.Application.Workout;

namespace EvmeVio.GUI.Workout.Configuration.UserPool
{
    public partial class UploadExerciseProgressView : Form, IStatusForm
    {
        public UploadExerciseProgressView()
        {
            InitializeComponent();
        }

        #region IStatusForm Members

        public string StatusText
        {
            get { return _status.Text; }
            set { _status.Text = value; }
        }

        public void SetStatusText(string text)
        {
            // Invoke waits until the UI thread has set the text, and the return keeps the
            // assignment below from running a second time on the calling thread.
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(delegate() {
                    StatusText = text;
                }));
                return;
            }

            StatusText = text;
        }

        public void Finish()
        {
            if (InvokeRequired)
            {
                // Finish runs again on the UI thread, where InvokeRequired is false, so Close and
                // Dispose both happen there.
                Invoke(new MethodInvoker(Finish));
                return;
            }

            Close();
            Dispose();
        }

        #endregion
    }
}
