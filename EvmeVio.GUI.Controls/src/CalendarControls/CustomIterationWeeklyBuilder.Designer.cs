namespace EvmeVio.GUI.Controls.CalendarControls
{
    partial class CustomIterationWeeklyBuilder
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
            this._checkBoxWeeklySunday = new System.Windows.Forms.CheckBox();
            this._checkBoxWeeklySaturday = new System.Windows.Forms.CheckBox();
            this._checkBoxWeeklyFriday = new System.Windows.Forms.CheckBox();
            this._checkBoxWeeklyThursday = new System.Windows.Forms.CheckBox();
            this._checkBoxWeeklyWednesday = new System.Windows.Forms.CheckBox();
            this._checkBoxWeeklyTuesday = new System.Windows.Forms.CheckBox();
            this._checkBoxWeeklyMonday = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this._numericUpDownWeeklyIteration = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this._numericUpDownWeeklyIteration)).BeginInit();
            this.SuspendLayout();
            // 
            // _checkBoxWeeklySunday
            // 
            this._checkBoxWeeklySunday.Appearance = System.Windows.Forms.Appearance.Button;
            this._checkBoxWeeklySunday.Location = new System.Drawing.Point(310, 40);
            this._checkBoxWeeklySunday.Name = "_checkBoxWeeklySunday";
            this._checkBoxWeeklySunday.Size = new System.Drawing.Size(40, 40);
            this._checkBoxWeeklySunday.TabIndex = 30;
            this._checkBoxWeeklySunday.Text = "So";
            this._checkBoxWeeklySunday.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._checkBoxWeeklySunday.UseVisualStyleBackColor = true;
            // 
            // _checkBoxWeeklySaturday
            // 
            this._checkBoxWeeklySaturday.Appearance = System.Windows.Forms.Appearance.Button;
            this._checkBoxWeeklySaturday.Location = new System.Drawing.Point(270, 40);
            this._checkBoxWeeklySaturday.Name = "_checkBoxWeeklySaturday";
            this._checkBoxWeeklySaturday.Size = new System.Drawing.Size(40, 40);
            this._checkBoxWeeklySaturday.TabIndex = 29;
            this._checkBoxWeeklySaturday.Text = "Sa";
            this._checkBoxWeeklySaturday.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._checkBoxWeeklySaturday.UseVisualStyleBackColor = true;
            // 
            // _checkBoxWeeklyFriday
            // 
            this._checkBoxWeeklyFriday.Appearance = System.Windows.Forms.Appearance.Button;
            this._checkBoxWeeklyFriday.Location = new System.Drawing.Point(230, 40);
            this._checkBoxWeeklyFriday.Name = "_checkBoxWeeklyFriday";
            this._checkBoxWeeklyFriday.Size = new System.Drawing.Size(40, 40);
            this._checkBoxWeeklyFriday.TabIndex = 28;
            this._checkBoxWeeklyFriday.Text = "Fr";
            this._checkBoxWeeklyFriday.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._checkBoxWeeklyFriday.UseVisualStyleBackColor = true;
            // 
            // _checkBoxWeeklyThursday
            // 
            this._checkBoxWeeklyThursday.Appearance = System.Windows.Forms.Appearance.Button;
            this._checkBoxWeeklyThursday.Location = new System.Drawing.Point(190, 40);
            this._checkBoxWeeklyThursday.Name = "_checkBoxWeeklyThursday";
            this._checkBoxWeeklyThursday.Size = new System.Drawing.Size(40, 40);
            this._checkBoxWeeklyThursday.TabIndex = 27;
            this._checkBoxWeeklyThursday.Text = "Do";
            this._checkBoxWeeklyThursday.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._checkBoxWeeklyThursday.UseVisualStyleBackColor = true;
            // 
            // _checkBoxWeeklyWednesday
            // 
            this._checkBoxWeeklyWednesday.Appearance = System.Windows.Forms.Appearance.Button;
            this._checkBoxWeeklyWednesday.Location = new System.Drawing.Point(150, 40);
            this._checkBoxWeeklyWednesday.Name = "_checkBoxWeeklyWednesday";
            this._checkBoxWeeklyWednesday.Size = new System.Drawing.Size(40, 40);
            this._checkBoxWeeklyWednesday.TabIndex = 26;
            this._checkBoxWeeklyWednesday.Text = "Mi";
            this._checkBoxWeeklyWednesday.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._checkBoxWeeklyWednesday.UseVisualStyleBackColor = true;
            // 
            // _checkBoxWeeklyTuesday
            // 
            this._checkBoxWeeklyTuesday.Appearance = System.Windows.Forms.Appearance.Button;
            this._checkBoxWeeklyTuesday.Location = new System.Drawing.Point(110, 40);
            this._checkBoxWeeklyTuesday.Name = "_checkBoxWeeklyTuesday";
            this._checkBoxWeeklyTuesday.Size = new System.Drawing.Size(40, 40);
            this._checkBoxWeeklyTuesday.TabIndex = 25;
            this._checkBoxWeeklyTuesday.Text = "Di";
            this._checkBoxWeeklyTuesday.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._checkBoxWeeklyTuesday.UseVisualStyleBackColor = true;
            // 
            // _checkBoxWeeklyMonday
            // 
            this._checkBoxWeeklyMonday.Appearance = System.Windows.Forms.Appearance.Button;
            this._checkBoxWeeklyMonday.Checked = true;
            this._checkBoxWeeklyMonday.CheckState = System.Windows.Forms.CheckState.Checked;
            this._checkBoxWeeklyMonday.Location = new System.Drawing.Point(70, 40);
            this._checkBoxWeeklyMonday.Name = "_checkBoxWeeklyMonday";
            this._checkBoxWeeklyMonday.Size = new System.Drawing.Size(40, 40);
            this._checkBoxWeeklyMonday.TabIndex = 24;
            this._checkBoxWeeklyMonday.Text = "Mo";
            this._checkBoxWeeklyMonday.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._checkBoxWeeklyMonday.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(10, 50);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(50, 20);
            this.label4.TabIndex = 23;
            this.label4.Text = "Am";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(10, 10);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(50, 20);
            this.label3.TabIndex = 22;
            this.label3.Text = "Jede";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(130, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 20);
            this.label2.TabIndex = 21;
            this.label2.Text = "Woche";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _numericUpDownWeeklyIteration
            // 
            this._numericUpDownWeeklyIteration.Location = new System.Drawing.Point(70, 10);
            this._numericUpDownWeeklyIteration.Name = "_numericUpDownWeeklyIteration";
            this._numericUpDownWeeklyIteration.Size = new System.Drawing.Size(50, 20);
            this._numericUpDownWeeklyIteration.TabIndex = 20;
            this._numericUpDownWeeklyIteration.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // CustomIterationWeeklyBuilder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._checkBoxWeeklySunday);
            this.Controls.Add(this._checkBoxWeeklySaturday);
            this.Controls.Add(this._checkBoxWeeklyFriday);
            this.Controls.Add(this._checkBoxWeeklyThursday);
            this.Controls.Add(this._checkBoxWeeklyWednesday);
            this.Controls.Add(this._checkBoxWeeklyTuesday);
            this.Controls.Add(this._checkBoxWeeklyMonday);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this._numericUpDownWeeklyIteration);
            this.Name = "CustomIterationWeeklyBuilder";
            this.Size = new System.Drawing.Size(500, 100);
            ((System.ComponentModel.ISupportInitialize)(this._numericUpDownWeeklyIteration)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.CheckBox _checkBoxWeeklySunday;
        private System.Windows.Forms.CheckBox _checkBoxWeeklySaturday;
        private System.Windows.Forms.CheckBox _checkBoxWeeklyFriday;
        private System.Windows.Forms.CheckBox _checkBoxWeeklyThursday;
        private System.Windows.Forms.CheckBox _checkBoxWeeklyWednesday;
        private System.Windows.Forms.CheckBox _checkBoxWeeklyTuesday;
        private System.Windows.Forms.CheckBox _checkBoxWeeklyMonday;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown _numericUpDownWeeklyIteration;
    }
}
