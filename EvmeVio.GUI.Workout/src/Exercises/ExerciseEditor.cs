using System;
using System.Windows.Forms;

namespace EvmeVio.GUI.Workout.Exercises
{
    /// <summary>
    /// Window of the workout content editor: shows the given <see cref="ExerciseEditorControl"/> filling
    /// the window and closes when the control asks for it, with the control's result as dialog result.
    /// </summary>
    public class ExerciseEditor : Form
    {
        private ExerciseEditorControl _exerciseEditorControl;

        public ExerciseEditor()
        {
            WindowState = FormWindowState.Maximized;
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
        }

        public ExerciseEditorControl ExerciseEditorControl
        {
            get { return _exerciseEditorControl; }
            set
            {
                if (_exerciseEditorControl != null)
                {
                    _exerciseEditorControl.OnClosingRequired -= ExerciseEditorControlOnClosingRequired;
                    Controls.Remove(_exerciseEditorControl);
                }

                _exerciseEditorControl = value;

                if (_exerciseEditorControl != null)
                {
                    _exerciseEditorControl.Dock = DockStyle.Fill;
                    _exerciseEditorControl.OnClosingRequired += ExerciseEditorControlOnClosingRequired;
                    Controls.Add(_exerciseEditorControl);
                }
            }
        }

        private void ExerciseEditorControlOnClosingRequired(object sender, EventArgs e)
        {
            DialogResult = _exerciseEditorControl.Result;
            Close();
        }
    }
}
