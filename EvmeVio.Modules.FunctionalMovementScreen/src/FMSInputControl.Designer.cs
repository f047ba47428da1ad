namespace EvmeVio.Modules.FunctionalMovementScreen
{
    partial class FMSInputControl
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
            this._radioButtonNa = new System.Windows.Forms.RadioButton();
            this._radioButtonZeroPoint = new System.Windows.Forms.RadioButton();
            this._radioButtonOnePoint = new System.Windows.Forms.RadioButton();
            this._radioButtonTwoPoints = new System.Windows.Forms.RadioButton();
            this._radioButtonThreePoints = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // _radioButtonNa
            // 
            this._radioButtonNa.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._radioButtonNa.AutoSize = true;
            this._radioButtonNa.Checked = true;
            this._radioButtonNa.Location = new System.Drawing.Point(25, 8);
            this._radioButtonNa.Name = "_radioButtonNa";
            this._radioButtonNa.Size = new System.Drawing.Size(14, 13);
            this._radioButtonNa.TabIndex = 28;
            this._radioButtonNa.TabStop = true;
            this._radioButtonNa.UseVisualStyleBackColor = true;
            this._radioButtonNa.CheckedChanged += new System.EventHandler(this.RadioButtonCheckedChanged);
            this._radioButtonNa.Enter += new System.EventHandler(this.RadioButtonEnter);
            this._radioButtonNa.Leave += new System.EventHandler(this.RadioButtonLeave);
            // 
            // _radioButtonZeroPoint
            // 
            this._radioButtonZeroPoint.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._radioButtonZeroPoint.AutoSize = true;
            this._radioButtonZeroPoint.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._radioButtonZeroPoint.Location = new System.Drawing.Point(129, 8);
            this._radioButtonZeroPoint.Name = "_radioButtonZeroPoint";
            this._radioButtonZeroPoint.Size = new System.Drawing.Size(14, 13);
            this._radioButtonZeroPoint.TabIndex = 32;
            this._radioButtonZeroPoint.UseVisualStyleBackColor = true;
            this._radioButtonZeroPoint.CheckedChanged += new System.EventHandler(this.RadioButtonCheckedChanged);
            this._radioButtonZeroPoint.Enter += new System.EventHandler(this.RadioButtonEnter);
            this._radioButtonZeroPoint.Leave += new System.EventHandler(this.RadioButtonLeave);
            // 
            // _radioButtonOnePoint
            // 
            this._radioButtonOnePoint.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._radioButtonOnePoint.AutoSize = true;
            this._radioButtonOnePoint.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._radioButtonOnePoint.Location = new System.Drawing.Point(207, 8);
            this._radioButtonOnePoint.Name = "_radioButtonOnePoint";
            this._radioButtonOnePoint.Size = new System.Drawing.Size(14, 13);
            this._radioButtonOnePoint.TabIndex = 29;
            this._radioButtonOnePoint.UseVisualStyleBackColor = true;
            this._radioButtonOnePoint.CheckedChanged += new System.EventHandler(this.RadioButtonCheckedChanged);
            this._radioButtonOnePoint.Enter += new System.EventHandler(this.RadioButtonEnter);
            this._radioButtonOnePoint.Leave += new System.EventHandler(this.RadioButtonLeave);
            // 
            // _radioButtonTwoPoints
            // 
            this._radioButtonTwoPoints.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._radioButtonTwoPoints.AutoSize = true;
            this._radioButtonTwoPoints.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._radioButtonTwoPoints.Location = new System.Drawing.Point(285, 8);
            this._radioButtonTwoPoints.Name = "_radioButtonTwoPoints";
            this._radioButtonTwoPoints.Size = new System.Drawing.Size(14, 13);
            this._radioButtonTwoPoints.TabIndex = 30;
            this._radioButtonTwoPoints.UseVisualStyleBackColor = true;
            this._radioButtonTwoPoints.CheckedChanged += new System.EventHandler(this.RadioButtonCheckedChanged);
            this._radioButtonTwoPoints.Enter += new System.EventHandler(this.RadioButtonEnter);
            this._radioButtonTwoPoints.Leave += new System.EventHandler(this.RadioButtonLeave);
            // 
            // _radioButtonThreePoints
            // 
            this._radioButtonThreePoints.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._radioButtonThreePoints.AutoSize = true;
            this._radioButtonThreePoints.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._radioButtonThreePoints.Location = new System.Drawing.Point(363, 8);
            this._radioButtonThreePoints.Name = "_radioButtonThreePoints";
            this._radioButtonThreePoints.Size = new System.Drawing.Size(14, 13);
            this._radioButtonThreePoints.TabIndex = 31;
            this._radioButtonThreePoints.UseVisualStyleBackColor = true;
            this._radioButtonThreePoints.CheckedChanged += new System.EventHandler(this.RadioButtonCheckedChanged);
            this._radioButtonThreePoints.Enter += new System.EventHandler(this.RadioButtonEnter);
            this._radioButtonThreePoints.Leave += new System.EventHandler(this.RadioButtonLeave);
            // 
            // FMSInputControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this._radioButtonNa);
            this.Controls.Add(this._radioButtonZeroPoint);
            this.Controls.Add(this._radioButtonOnePoint);
            this.Controls.Add(this._radioButtonTwoPoints);
            this.Controls.Add(this._radioButtonThreePoints);
            this.Name = "FMSInputControl";
            this.Size = new System.Drawing.Size(406, 28);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.RadioButton _radioButtonNa;
        private System.Windows.Forms.RadioButton _radioButtonZeroPoint;
        private System.Windows.Forms.RadioButton _radioButtonOnePoint;
        private System.Windows.Forms.RadioButton _radioButtonTwoPoints;
        private System.Windows.Forms.RadioButton _radioButtonThreePoints;
    }
}
