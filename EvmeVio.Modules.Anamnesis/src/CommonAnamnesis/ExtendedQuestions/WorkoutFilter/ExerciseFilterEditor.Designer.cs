namespace EvmeVio.Modules.Anamnesis.CommonAnamnesis.ExtendedQuestions.WorkoutFilter
{
    partial class ExerciseFilterEditor
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this._lbExercises = new EvmeVio.GUI.Style.Controls.ListBox.EvmeVioListBox();
            this.SuspendLayout();
            // 
            // _lbExercises
            // 
            this._lbExercises.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lbExercises.FormattingEnabled = true;
            this._lbExercises.IntegralHeight = false;
            this._lbExercises.Location = new System.Drawing.Point(0, 0);
            this._lbExercises.Name = "_lbExercises";
            this._lbExercises.Size = new System.Drawing.Size(745, 435);
            this._lbExercises.TabIndex = 1;
            // 
            // ExerciseFilterEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._lbExercises);
            this.Name = "ExerciseFilterEditor";
            this.Size = new System.Drawing.Size(745, 435);
            this.ResumeLayout(false);

        }

        #endregion

        private GUI.Style.Controls.ListBox.EvmeVioListBox _lbExercises;


    }
}
