namespace EvmeVio.GUI.Workout.Exercises.LanvaRio3
{
    partial class ChangeTrainingPlanTypeControl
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
            this.labelStandardDuration = new System.Windows.Forms.Label();
            this.labelInfotext = new System.Windows.Forms.Label();
            this.labelWorkoutTypeHeadline = new System.Windows.Forms.Label();
            this.labelStandardPause = new System.Windows.Forms.Label();
            this.labelNumberOfSets = new System.Windows.Forms.Label();
            this.oskTextBoxTabatas = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.oskTextBoxPause = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.oskTextBoxDuration = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.SuspendLayout();
            // 
            // labelStandardDuration
            // 
            this.labelStandardDuration.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelStandardDuration.Location = new System.Drawing.Point(16, 120);
            this.labelStandardDuration.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelStandardDuration.Name = "labelStandardDuration";
            this.labelStandardDuration.Size = new System.Drawing.Size(136, 22);
            this.labelStandardDuration.TabIndex = 13;
            this.labelStandardDuration.Text = "Standard-Dauer:";
            this.labelStandardDuration.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelInfotext
            // 
            this.labelInfotext.AutoSize = true;
            this.labelInfotext.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelInfotext.Location = new System.Drawing.Point(16, 45);
            this.labelInfotext.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelInfotext.Name = "labelInfotext";
            this.labelInfotext.Size = new System.Drawing.Size(404, 18);
            this.labelInfotext.TabIndex = 12;
            this.labelInfotext.Text = "Alle Übungen werden auf den Tabellentyp Dauer umgestellt. ";
            // 
            // labelWorkoutTypeHeadline
            // 
            this.labelWorkoutTypeHeadline.AutoSize = true;
            this.labelWorkoutTypeHeadline.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelWorkoutTypeHeadline.Location = new System.Drawing.Point(16, 16);
            this.labelWorkoutTypeHeadline.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelWorkoutTypeHeadline.Name = "labelWorkoutTypeHeadline";
            this.labelWorkoutTypeHeadline.Size = new System.Drawing.Size(169, 21);
            this.labelWorkoutTypeHeadline.TabIndex = 11;
            this.labelWorkoutTypeHeadline.Text = "Neuer Trainingstyp ()";
            // 
            // labelStandardPause
            // 
            this.labelStandardPause.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelStandardPause.Location = new System.Drawing.Point(16, 154);
            this.labelStandardPause.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelStandardPause.Name = "labelStandardPause";
            this.labelStandardPause.Size = new System.Drawing.Size(136, 22);
            this.labelStandardPause.TabIndex = 15;
            this.labelStandardPause.Text = "Standard-Pause:";
            this.labelStandardPause.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelNumberOfSets
            // 
            this.labelNumberOfSets.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelNumberOfSets.Location = new System.Drawing.Point(16, 86);
            this.labelNumberOfSets.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelNumberOfSets.Name = "labelNumberOfSets";
            this.labelNumberOfSets.Size = new System.Drawing.Size(136, 22);
            this.labelNumberOfSets.TabIndex = 17;
            this.labelNumberOfSets.Text = "Anzahl Tabatas:";
            this.labelNumberOfSets.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // oskTextBoxTabatas
            // 
            this.oskTextBoxTabatas.Location = new System.Drawing.Point(156, 86);
            this.oskTextBoxTabatas.Margin = new System.Windows.Forms.Padding(2);
            this.oskTextBoxTabatas.Name = "oskTextBoxTabatas";
            this.oskTextBoxTabatas.Size = new System.Drawing.Size(84, 22);
            this.oskTextBoxTabatas.TabIndex = 5;
            this.oskTextBoxTabatas.Text = "3";
            this.oskTextBoxTabatas.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.oskTextBoxTabatas.TextChanged += new System.EventHandler(this.oskTextBoxTabatas_TextChanged);
            this.oskTextBoxTabatas.Enter += new System.EventHandler(this.oskTextBoxTabatas_Enter);
            // 
            // oskTextBoxPause
            // 
            this.oskTextBoxPause.Location = new System.Drawing.Point(156, 152);
            this.oskTextBoxPause.Margin = new System.Windows.Forms.Padding(2);
            this.oskTextBoxPause.Name = "oskTextBoxPause";
            this.oskTextBoxPause.Size = new System.Drawing.Size(84, 22);
            this.oskTextBoxPause.TabIndex = 7;
            this.oskTextBoxPause.Text = "10 sec";
            this.oskTextBoxPause.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.oskTextBoxPause.TextChanged += new System.EventHandler(this.oskTextBoxPause_TextChanged);
            this.oskTextBoxPause.Enter += new System.EventHandler(this.oskTextBoxTabatas_Enter);
            // 
            // oskTextBoxDuration
            // 
            this.oskTextBoxDuration.Location = new System.Drawing.Point(156, 119);
            this.oskTextBoxDuration.Margin = new System.Windows.Forms.Padding(2);
            this.oskTextBoxDuration.Name = "oskTextBoxDuration";
            this.oskTextBoxDuration.Size = new System.Drawing.Size(84, 22);
            this.oskTextBoxDuration.TabIndex = 6;
            this.oskTextBoxDuration.Text = "20 sec";
            this.oskTextBoxDuration.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.oskTextBoxDuration.TextChanged += new System.EventHandler(this.oskTextBoxDuration_TextChanged);
            this.oskTextBoxDuration.Enter += new System.EventHandler(this.oskTextBoxTabatas_Enter);
            // 
            // ChangeTrainingPlanTypeControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.oskTextBoxTabatas);
            this.Controls.Add(this.labelNumberOfSets);
            this.Controls.Add(this.oskTextBoxPause);
            this.Controls.Add(this.labelStandardPause);
            this.Controls.Add(this.oskTextBoxDuration);
            this.Controls.Add(this.labelStandardDuration);
            this.Controls.Add(this.labelInfotext);
            this.Controls.Add(this.labelWorkoutTypeHeadline);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "ChangeTrainingPlanTypeControl";
            this.Size = new System.Drawing.Size(500, 200);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelStandardDuration;
        private System.Windows.Forms.Label labelInfotext;
        private System.Windows.Forms.Label labelWorkoutTypeHeadline;
        private EvmeVio.GUI.Controls.TouchControls.OskTextBox oskTextBoxDuration;
        private EvmeVio.GUI.Controls.TouchControls.OskTextBox oskTextBoxPause;
        private System.Windows.Forms.Label labelStandardPause;
        private EvmeVio.GUI.Controls.TouchControls.OskTextBox oskTextBoxTabatas;
        private System.Windows.Forms.Label labelNumberOfSets;
    }
}
