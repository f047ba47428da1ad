using System.ComponentModel;
using System.Windows.Forms;

namespace EvmeVio.GUI.Controls.Configuration
{
    partial class TimeSpanConfigurationControl
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private IContainer components = null;

        private System.Windows.Forms.DateTimePicker _dateTimePickerEnd;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker _dateTimePickerStart;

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
            this._dateTimePickerEnd = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this._dateTimePickerStart = new System.Windows.Forms.DateTimePicker();
            this.SuspendLayout();
            // 
            // _dateTimePickerEnd
            // 
            this._dateTimePickerEnd.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Right));
            this._dateTimePickerEnd.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this._dateTimePickerEnd.Location = new System.Drawing.Point(350, 40);
            this._dateTimePickerEnd.Name = "_dateTimePickerEnd";
            this._dateTimePickerEnd.ShowUpDown = true;
            this._dateTimePickerEnd.Size = new System.Drawing.Size(80, 21);
            this._dateTimePickerEnd.TabIndex = 25;
            this._dateTimePickerEnd.Value = new System.DateTime(1900, 1, 1, 17, 0, 0, 0);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Right));
            this.label1.Location = new System.Drawing.Point(380, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(10, 13);
            this.label1.TabIndex = 24;
            this.label1.Text = "-";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _dateTimePickerStart
            // 
            this._dateTimePickerStart.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Right));
            this._dateTimePickerStart.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this._dateTimePickerStart.Location = new System.Drawing.Point(350, 10);
            this._dateTimePickerStart.Name = "_dateTimePickerStart";
            this._dateTimePickerStart.ShowUpDown = true;
            this._dateTimePickerStart.Size = new System.Drawing.Size(80, 21);
            this._dateTimePickerStart.TabIndex = 23;
            this._dateTimePickerStart.Value = new System.DateTime(1900, 1, 1, 9, 0, 0, 0);
            // 
            // TimeSpanConfigurationControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._dateTimePickerEnd);
            this.Controls.Add(this._dateTimePickerStart);
            this.Controls.Add(this.label1);
            this.Name = "TimeSpanConfigurationControl";
            this.Size = new System.Drawing.Size(450, 70);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this._dateTimePickerStart, 0);
            this.Controls.SetChildIndex(this._dateTimePickerEnd, 0);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
