using EvmeVio.GUI.Style.Controls.Tabbing;

namespace EvmeVio.GUI.Workout.Exercises.ScheduleProgress
{
    public partial class ScheduleProgressControl
    {
        /// <summary>
        ///   Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///   Verwendete Ressourcen bereinigen.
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
        ///   Erforderliche Methode für die Designerunterstützung.
        ///   Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.ciButtonTabCategoryTabView = new EvmeVioTabControl();
            this.SuspendLayout();
            // 
            // ciButtonTabCategoryTabView
            // 
            this.ciButtonTabCategoryTabView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ciButtonTabCategoryTabView.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ciButtonTabCategoryTabView.Location = new System.Drawing.Point(0, 0);
            this.ciButtonTabCategoryTabView.Name = "ciButtonTabCategoryTabView";
            this.ciButtonTabCategoryTabView.SelectedIndex = 0;
            this.ciButtonTabCategoryTabView.Size = new System.Drawing.Size(655, 322);
            this.ciButtonTabCategoryTabView.TabIndex = 0;
            // 
            // ScheduleProgressControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.ciButtonTabCategoryTabView);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ScheduleProgressControl";
            this.Size = new System.Drawing.Size(655, 322);
            this.ResumeLayout(false);

        }

        #endregion

        private EvmeVioTabControl ciButtonTabCategoryTabView;
    }
}
