namespace EvmeVio.GUI.Workout.Scheduling
{
    partial class WorkoutStrengthEventDataView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._comboGoal = new System.Windows.Forms.ComboBox();
            this._comboSports = new System.Windows.Forms.ComboBox();
            this._comboPercent = new System.Windows.Forms.ComboBox();
            this._intensity = new EvmeVio.GUI.Workout.Scheduling.IntensityComboBox();
            this._tbRepeat = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._tbSets = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._tbPause = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this._description = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.SuspendLayout();
            // 
            // _comboGoal
            // 
            this._comboGoal.FormattingEnabled = true;
            this._comboGoal.Items.AddRange(new object[] {
            "Exzentrische Methode",
            "Elektromyostimulation",
            "Hypertrophiemethode",
            "IK-Methode",
            "Intensivierungsmethoden",
            "Isometrische Methode",
            "Isokinetische Methode",
            "Kontrastmethode",
            "Pyramidenmethode",
            "Reaktive Methode",
            "Wiederholungsmethode"});
            this._comboGoal.Location = new System.Drawing.Point(0, 4);
            this._comboGoal.Name = "_comboGoal";
            this._comboGoal.Size = new System.Drawing.Size(130, 21);
            this._comboGoal.TabIndex = 1;
            // 
            // _comboSports
            // 
            this._comboSports.FormattingEnabled = true;
            this._comboSports.Items.AddRange(new object[] {
            "Eigenes Körpergewicht",
            "Gerätetraining",
            "Hanteltraining",
            "Kettlebell",
            "Ropes",
            "Schlingentraining",
            "",
            ""});
            this._comboSports.Location = new System.Drawing.Point(140, 4);
            this._comboSports.Name = "_comboSports";
            this._comboSports.Size = new System.Drawing.Size(100, 21);
            this._comboSports.TabIndex = 2;
            // 
            // _comboPercent
            // 
            this._comboPercent.BackColor = System.Drawing.SystemColors.Window;
            this._comboPercent.DropDownHeight = 200;
            this._comboPercent.DropDownWidth = 250;
            this._comboPercent.FormattingEnabled = true;
            this._comboPercent.IntegralHeight = false;
            this._comboPercent.ItemHeight = 13;
            this._comboPercent.Items.AddRange(new object[] {
            "10%",
            "20%",
            "30%",
            "40%",
            "50%",
            "60%",
            "70%",
            "80%",
            "90%",
            "100%"});
            this._comboPercent.Location = new System.Drawing.Point(250, 4);
            this._comboPercent.MaxDropDownItems = 10;
            this._comboPercent.Name = "_comboPercent";
            this._comboPercent.Size = new System.Drawing.Size(170, 21);
            this._comboPercent.TabIndex = 3;
            // 
            // _intensity
            // 
            this._intensity.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,  ((byte)(0)));
            this._intensity.Intensity = 1;
            this._intensity.Location = new System.Drawing.Point(430, 3);
            this._intensity.Name = "_intensity";
            this._intensity.Size = new System.Drawing.Size(50, 22);
            this._intensity.TabIndex = 4;
            // 
            // _tbRepeat
            // 
            this._tbRepeat.Location = new System.Drawing.Point(520, 5);
            this._tbRepeat.Name = "_tbRepeat";
            this._tbRepeat.Size = new System.Drawing.Size(40, 21);
            this._tbRepeat.TabIndex = 5;
            // 
            // _tbSets
            // 
            this._tbSets.Location = new System.Drawing.Point(590, 5);
            this._tbSets.Name = "_tbSets";
            this._tbSets.Size = new System.Drawing.Size(40, 21);
            this._tbSets.TabIndex = 6;
            // 
            // _tbPause
            // 
            this._tbPause.Location = new System.Drawing.Point(660, 5);
            this._tbPause.Name = "_tbPause";
            this._tbPause.Size = new System.Drawing.Size(60, 21);
            this._tbPause.TabIndex = 7;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(490, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(30, 30);
            this.label1.TabIndex = 12;
            this.label1.Text = "W:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(560, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(30, 30);
            this.label2.TabIndex = 13;
            this.label2.Text = "S:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(630, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(30, 30);
            this.label3.TabIndex = 14;
            this.label3.Text = "P:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _description
            // 
            this._description.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._description.Location = new System.Drawing.Point(730, 5);
            this._description.Multiline = true;
            this._description.Name = "_description";
            this._description.Size = new System.Drawing.Size(130, 21);
            this._description.TabIndex = 15;
            this._description.Enter += new System.EventHandler(this._description_Enter);
            // 
            // WorkoutStrengthEventDataView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this._description);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this._tbPause);
            this.Controls.Add(this._tbSets);
            this.Controls.Add(this._tbRepeat);
            this.Controls.Add(this._intensity);
            this.Controls.Add(this._comboPercent);
            this.Controls.Add(this._comboSports);
            this.Controls.Add(this._comboGoal);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "WorkoutStrengthEventDataView";
            this.Size = new System.Drawing.Size(870, 30);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.ComboBox _comboGoal;
        private System.Windows.Forms.ComboBox _comboSports;
        private System.Windows.Forms.ComboBox _comboPercent;
        private IntensityComboBox _intensity;
        private EvmeVio.GUI.Controls.TouchControls.OskTextBox _tbRepeat;
        private EvmeVio.GUI.Controls.TouchControls.OskTextBox _tbSets;
        private EvmeVio.GUI.Controls.TouchControls.OskTextBox _tbPause;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private EvmeVio.GUI.Controls.TouchControls.OskTextBox _description;
    }
}
