/*
 * Lets the user choose between importing and restoring the exercise pool. Init replaces the
 * designer texts with localized ones, and each button stores its choice in Result and closes the
 * hosting form, so the caller reads Result after the form closes.
 */
using System.Windows.Forms;
using EvmeVio.Localization;

namespace EvmeVio.GUI.Workout.Exercises
{
    /// <summary>
    /// Control for restore or import the exercise pool
    /// </summary>
    public partial class RestoreOrImportExercisePoolDialog : UserControl
    {
        /// <summary>
        /// Control for restore or import the exercise pool
        /// </summary>
        public RestoreOrImportExercisePoolDialog()
        {
            InitializeComponent();

            Init();
        }

        private void Init()
        {
            labelDescription.Text = EvmeVio.Localization.Application.RestoreOrImportExercisePoolDialog_LabelDescription;
            groupBoxRestoreOrImport.Text = EvmeVio.Localization.Application.RestoreOrImportExercisePoolDialog_GroupHeader;
            buttonImport.Text = EvmeVio.Localization.Application.RestoreOrImportExercisePoolDialog_ButtonImport;
            buttonRestore.Text = EvmeVio.Localization.Application.RestoreOrImportExercisePoolDialog_ButtonRestore;
        }

        public enum RestoreOrImport { Restore, Import }

        /// <summary>
        /// Keeps its default, Restore, when the form is closed without either button being clicked.
        /// </summary>
        public RestoreOrImport Result { get; set; }

        private void ButtonImport_Click(object sender, System.EventArgs e)
        {
            Result = RestoreOrImport.Import;
            // ParentForm is null unless the control is hosted in a form, so the control must be
            // placed on one.
            ParentForm.Close();
        }

        private void ButtonRestore_Click(object sender, System.EventArgs e)
        {
            Result = RestoreOrImport.Restore;
            ParentForm.Close();
        }
    }
}
