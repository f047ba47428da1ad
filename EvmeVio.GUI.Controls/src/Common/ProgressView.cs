/*
 * A small status form with a large wait animation whose caption shows progress. SetStatusText,
 * Finish and Hide may be called from any thread: each one marshals itself onto the UI thread with
 * Invoke when needed. Finish closes and disposes the form, so the instance cannot be shown again
 * afterwards.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EvmeVio.Application;

namespace EvmeVio.GUI.Controls.Common
{
    public class ProgressView : Form , IStatusForm
    {
        private IContainer components;
        private WaitAnimation _status;

        public ProgressView()
        {
            InitializeComponent();
        }

        public string StatusText
        {
            get { return _status.Text; }
            set { _status.Text = value; }
        }

		public void SetStatusText(string text)
		{
		    if (InvokeRequired)
		    {
		        // Invoke blocks the calling thread until the UI thread has set the text.
		        Invoke(new MethodInvoker(() =>
		                                     {
		                                         StatusText = text;

                                             }));
		    }
		    else
		    {
		        StatusText = text;

		    }
		}

		public void Finish()
		{
		    if (InvokeRequired)
		    {
		        // Re-enters Finish on the UI thread, where the else branch does the work.
		        Invoke(new MethodInvoker(Finish));
		    }
		    else
		    {
		        Close();
		        Dispose();
		    }
        }

        void IStatusForm.Show(IWin32Window parent)
        {
            Show(parent);
        }

        /// <summary>
        /// Hides the base Hide so the method can marshal to the UI thread. Calls made through a
        /// Control or Form reference still reach the base version.
        /// </summary>
        public new void Hide()
        {
            if (InvokeRequired)
                Invoke(new MethodInvoker(Hide));
            else
                base.Hide();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ProgressView));
            _status = new WaitAnimation();
            SuspendLayout();
            _status.Bordered = false;
            _status.Dock = DockStyle.Fill;
            _status.IsSmallAnimation = false;
            _status.Location = new Point(0, 0);
            _status.Name = "_status";
            _status.Size = new Size(374, 179);
            _status.TabIndex = 0;
            AutoScaleDimensions = new SizeF(12f, 27f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(374, 179);
            ControlBox = false;
            Controls.Add(_status);
            Font = new Font("Tahoma", 8.25f);
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            Name = "UploadExerciseProgressView";
            StartPosition = FormStartPosition.CenterParent;
            Text = "";
            ResumeLayout(false);
        }
    }
}
