namespace EvmeVio.GUI.Workout.Exercises.ExerciseTree
{
    partial class ExerciseTreeView
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ExerciseTreeView
            // 
            this.Size = new System.Drawing.Size(450, 371);
            this.ResumeLayout(false);
        }
    }
}
