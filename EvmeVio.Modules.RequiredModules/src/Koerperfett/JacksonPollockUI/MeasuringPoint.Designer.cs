#region

#endregion

namespace EvmeVio.Modules.RequiredModules.Koerperfett.JacksonPollockUI
{
    partial class MeasuringPoint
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

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this._textMeasuring1 = new System.Windows.Forms.MaskedTextBox();
            this._labelPoint = new System.Windows.Forms.Label();
            this._labelUnit1 = new System.Windows.Forms.Label();
            this._labelUnit2 = new System.Windows.Forms.Label();
            this._textMeasuring2 = new System.Windows.Forms.MaskedTextBox();
            this._labelUnit3 = new System.Windows.Forms.Label();
            this._textMeasuring3 = new System.Windows.Forms.MaskedTextBox();
            this.SuspendLayout();
            // 
            // _textMeasuring1
            // 
            this._textMeasuring1.Location = new System.Drawing.Point(123, 4);
            this._textMeasuring1.Mask = "9999";
            this._textMeasuring1.Name = "_textMeasuring1";
            this._textMeasuring1.Size = new System.Drawing.Size(35, 20);
            this._textMeasuring1.TabIndex = 9;
            // 
            // _labelPoint
            // 
            this._labelPoint.Location = new System.Drawing.Point(3, 1);
            this._labelPoint.Name = "_labelPoint";
            this._labelPoint.Size = new System.Drawing.Size(104, 24);
            this._labelPoint.TabIndex = 8;
            this._labelPoint.Text = "Messpunkt";
            this._labelPoint.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _labelUnit1
            // 
            this._labelUnit1.AutoSize = true;
            this._labelUnit1.Location = new System.Drawing.Point(164, 7);
            this._labelUnit1.Name = "_labelUnit1";
            this._labelUnit1.Size = new System.Drawing.Size(23, 13);
            this._labelUnit1.TabIndex = 10;
            this._labelUnit1.Text = "mm";
            // 
            // _labelUnit2
            // 
            this._labelUnit2.AutoSize = true;
            this._labelUnit2.Location = new System.Drawing.Point(252, 7);
            this._labelUnit2.Name = "_labelUnit2";
            this._labelUnit2.Size = new System.Drawing.Size(23, 13);
            this._labelUnit2.TabIndex = 12;
            this._labelUnit2.Text = "mm";
            // 
            // _textMeasuring2
            // 
            this._textMeasuring2.Location = new System.Drawing.Point(211, 4);
            this._textMeasuring2.Mask = "9999";
            this._textMeasuring2.Name = "_textMeasuring2";
            this._textMeasuring2.Size = new System.Drawing.Size(35, 20);
            this._textMeasuring2.TabIndex = 11;
            // 
            // _labelUnit3
            // 
            this._labelUnit3.AutoSize = true;
            this._labelUnit3.Location = new System.Drawing.Point(340, 6);
            this._labelUnit3.Name = "_labelUnit3";
            this._labelUnit3.Size = new System.Drawing.Size(23, 13);
            this._labelUnit3.TabIndex = 14;
            this._labelUnit3.Text = "mm";
            // 
            // _textMeasuring3
            // 
            this._textMeasuring3.Location = new System.Drawing.Point(299, 3);
            this._textMeasuring3.Mask = "9999";
            this._textMeasuring3.Name = "_textMeasuring3";
            this._textMeasuring3.Size = new System.Drawing.Size(35, 20);
            this._textMeasuring3.TabIndex = 13;
            // 
            // MeasuringPoint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._labelUnit3);
            this.Controls.Add(this._textMeasuring3);
            this.Controls.Add(this._labelUnit2);
            this.Controls.Add(this._textMeasuring2);
            this.Controls.Add(this._labelUnit1);
            this.Controls.Add(this._textMeasuring1);
            this.Controls.Add(this._labelPoint);
            this.Name = "MeasuringPoint";
            this.Size = new System.Drawing.Size(411, 27);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.MaskedTextBox _textMeasuring1;
        private System.Windows.Forms.Label _labelPoint;
        private System.Windows.Forms.Label _labelUnit1;
        private System.Windows.Forms.Label _labelUnit2;
        private System.Windows.Forms.MaskedTextBox _textMeasuring2;
        private System.Windows.Forms.Label _labelUnit3;
        private System.Windows.Forms.MaskedTextBox _textMeasuring3;
    }
}
