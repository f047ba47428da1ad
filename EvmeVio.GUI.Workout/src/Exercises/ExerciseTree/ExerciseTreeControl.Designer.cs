namespace EvmeVio.GUI.Workout.Exercises.ExerciseTree
{
    partial class ExerciseTreeControl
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
            this._exerciseTreeView = new EvmeVio.GUI.Workout.Exercises.ExerciseTree.ExerciseTreeView();
            this._navigation = new EvmeVio.GUI.Workout.Exercises.ExerciseTree.ExerciseTreeNavigation();
            this.SuspendLayout();
            // 
            // _exerciseTreeView
            // 
            this._exerciseTreeView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._exerciseTreeView.Cursor = System.Windows.Forms.Cursors.Default;
            this._exerciseTreeView.Location = new System.Drawing.Point(0, 50);
            this._exerciseTreeView.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this._exerciseTreeView.Name = "_exerciseTreeView";
            this._exerciseTreeView.RootNode = null;
            this._exerciseTreeView.Size = new System.Drawing.Size(345, 342);
            this._exerciseTreeView.TabIndex = 0;
            this._exerciseTreeView.AddExerciseRequested += this._treeView_AddExerciseRequested;
            this._exerciseTreeView.SwitchedToExerciseMode += this._exerciseTreeView_SwitchedToExerciseMode;
            // 
            // _navigation
            // 
            this._navigation.BackColor = System.Drawing.Color.White;
            this._navigation.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._navigation.Location = new System.Drawing.Point(0, 8);
            this._navigation.Margin = new System.Windows.Forms.Padding(2);
            this._navigation.Name = "_navigation";
            this._navigation.Size = new System.Drawing.Size(353, 42);
            this._navigation.TabIndex = 1;
            this._navigation.OnCloseClicked += new System.EventHandler(this._navigation_OnCloseClicked);
            // 
            // ExerciseTreeControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this._exerciseTreeView);
            this.Controls.Add(this._navigation);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.Name = "ExerciseTreeControl";
            this.Size = new System.Drawing.Size(345, 408);
            this.ResumeLayout(false);
        }

        private ExerciseTreeView _exerciseTreeView;
        private ExerciseTreeNavigation _navigation;
    }
}
