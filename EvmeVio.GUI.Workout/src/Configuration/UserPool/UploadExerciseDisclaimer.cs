/*
 * A disclaimer dialog whose accept button stays disabled until the read-only text box reports that
 * it has been scrolled to the bottom; accepting then closes the dialog with DialogResult.OK.
 */
using System;
using System.Windows.Forms;

namespace EvmeVio.GUI.Workout.Configuration.UserPool
{
    public partial class UploadExerciseDisclaimer : Form
    {
        public UploadExerciseDisclaimer()
        {
            InitializeComponent();
        }

        void _buttonOk_Click(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        void _disclaimerText_ScrolledToBottom(object sender, System.EventArgs e)
        {
            _buttonOk.Enabled = true;
        }
    }
}
