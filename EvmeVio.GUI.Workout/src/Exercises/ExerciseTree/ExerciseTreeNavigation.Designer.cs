namespace EvmeVio.GUI.Workout.Exercises.ExerciseTree
{
    partial class ExerciseTreeNavigation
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
            this._labelText = new System.Windows.Forms.Label();
            this._buttonBack = new EvmeVio.GUI.Style.Controls.RoundIconButton();
            this.SuspendLayout();
            // 
            // _labelText
            // 
            this._labelText.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._labelText.BackColor = System.Drawing.Color.Transparent;
            this._labelText.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelText.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this._labelText.Location = new System.Drawing.Point(45, 3);
            this._labelText.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this._labelText.Name = "_labelText";
            this._labelText.Size = new System.Drawing.Size(430, 34);
            this._labelText.TabIndex = 1;
            this._labelText.Text = "label1";
            this._labelText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _buttonBack
            // 
            this._buttonBack.Image = EvmeVio.GUI.Workout.Properties.Resources.arrow_left1;
            this._buttonBack.Location = new System.Drawing.Point(0, 0);
            this._buttonBack.Margin = new System.Windows.Forms.Padding(2);
            this._buttonBack.Name = "_buttonBack";
            this._buttonBack.Size = new System.Drawing.Size(41, 41);
            this._buttonBack.TabIndex = 0;
            this._buttonBack.Text = "Schließen";
            this._buttonBack.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._buttonBack.UseVisualStyleBackColor = true;
            this._buttonBack.Click += new System.EventHandler(this.ButtonBackClick);
            // 
            // ExerciseTreeNavigation
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this._buttonBack);
            this.Controls.Add(this._labelText);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "ExerciseTreeNavigation";
            this.Size = new System.Drawing.Size(472, 42);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label _labelText;
        private EvmeVio.GUI.Style.Controls.RoundIconButton _buttonBack;
    }
}
