namespace EvmeVio.GUI.Controls.CalendarControls
{
    partial class CustomIterationDailyBuilder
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
			this._radioButtonWorkDay = new System.Windows.Forms.RadioButton();
			this.label1 = new System.Windows.Forms.Label();
			this._numericUpDownDailyIteration = new System.Windows.Forms.NumericUpDown();
			this._radioButtonDaily = new System.Windows.Forms.RadioButton();
			((System.ComponentModel.ISupportInitialize)(this._numericUpDownDailyIteration)).BeginInit();
			this.SuspendLayout();
			// 
			// _radioButtonWorkDay
			// 
			this._radioButtonWorkDay.Location = new System.Drawing.Point(10, 40);
			this._radioButtonWorkDay.Name = "_radioButtonWorkDay";
			this._radioButtonWorkDay.Size = new System.Drawing.Size(120, 20);
			this._radioButtonWorkDay.TabIndex = 8;
			this._radioButtonWorkDay.TabStop = true;
			this._radioButtonWorkDay.Text = "Jeden Werktag";
			this._radioButtonWorkDay.UseVisualStyleBackColor = true;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(130, 10);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(100, 20);
			this.label1.TabIndex = 7;
			this.label1.Text = "Tag";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// _numericUpDownDailyIteration
			// 
			this._numericUpDownDailyIteration.Location = new System.Drawing.Point(70, 10);
			this._numericUpDownDailyIteration.Name = "_numericUpDownDailyIteration";
			this._numericUpDownDailyIteration.Size = new System.Drawing.Size(50, 20);
			this._numericUpDownDailyIteration.TabIndex = 6;
			this._numericUpDownDailyIteration.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// _radioButtonDaily
			// 
			this._radioButtonDaily.Checked = true;
			this._radioButtonDaily.Location = new System.Drawing.Point(10, 10);
			this._radioButtonDaily.Name = "_radioButtonDaily";
			this._radioButtonDaily.Size = new System.Drawing.Size(60, 20);
			this._radioButtonDaily.TabIndex = 5;
			this._radioButtonDaily.TabStop = true;
			this._radioButtonDaily.Text = "Jeden";
			this._radioButtonDaily.UseVisualStyleBackColor = true;
			this._radioButtonDaily.CheckedChanged += new System.EventHandler(this.RadioButtonDailyCheckedChanged);
			// 
			// CustomIterationDailyBuilder
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._radioButtonWorkDay);
			this.Controls.Add(this.label1);
			this.Controls.Add(this._numericUpDownDailyIteration);
			this.Controls.Add(this._radioButtonDaily);
			this.Name = "CustomIterationDailyBuilder";
			this.Size = new System.Drawing.Size(500, 70);
			((System.ComponentModel.ISupportInitialize)(this._numericUpDownDailyIteration)).EndInit();
			this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.RadioButton _radioButtonWorkDay;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown _numericUpDownDailyIteration;
        private System.Windows.Forms.RadioButton _radioButtonDaily;
    }
}
