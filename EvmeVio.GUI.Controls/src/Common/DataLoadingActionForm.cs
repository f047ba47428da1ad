/*
 * Shows a borderless wait animation that fills the whole action form on a white background, so the
 * form's only content is the loading indicator. The animation is created in InitializeComponent,
 * and its caption is read and written through WaitText.
 */
using EvmeVio.GUI.Controls.Actions;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EvmeVio.GUI.Controls.Common
{
    /// <summary>
    /// A DataLoadingActionForm is just a control which shows a WaitAnimation 
    /// to provide the user the information that something is loaded.
    /// </summary>
    public class DataLoadingActionForm : ActionForm
    {
        private IContainer components;
        private WaitAnimation _animation;

        public DataLoadingActionForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Passes straight through to the animation's Text, so it can be set at any time after
        /// construction and replaces the shown caption.
        /// </summary>
        public string WaitText
        {
            get { return _animation.Text; }
            set { _animation.Text = value; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            _animation = new WaitAnimation();
            SuspendLayout();
            _animation.Bordered = false;
            _animation.Dock = DockStyle.Fill;
            _animation.Location = new Point(0, 0);
            _animation.Name = "_animation";
            _animation.Size = new Size(838, 527);
            _animation.TabIndex = 0;
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.White;
            Controls.Add(_animation);
            Font = new Font("Tahoma", 8.25f);
            Name = "DataLoadingActionForm";
            Size = new Size(838, 527);
            ResumeLayout(false);
        }
    }
}
