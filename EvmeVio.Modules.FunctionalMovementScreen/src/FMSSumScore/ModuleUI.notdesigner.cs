/*
 * Builds the sum score view: a label, a read-only text box whose TextChanged event drives
 * textBoxSum_TextChanged, and a warning control below them. All three sit at fixed positions with
 * DPI scaling. Dispose releases the components container before the base control.
 */
using System.Windows.Forms;

namespace EvmeVio.Modules.FunctionalMovementScreen.FMSSumScore
{
    partial class ModuleUI
    {
        private System.ComponentModel.IContainer components = null;

        private Label labelFMSScore;
        private TextBox textBoxSum;
        private GUI.Controls.Common.WarningControl _warningControl;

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
        /// Erforderliche Methode für die Designerunterstützung. Der Inhalt der Methode darf
        /// nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelFMSScore = new System.Windows.Forms.Label();
            this.textBoxSum = new System.Windows.Forms.TextBox();
            this._warningControl = new EvmeVio.GUI.Controls.Common.WarningControl();
            this.SuspendLayout();

            this.labelFMSScore.Anchor = ((AnchorStyles)(AnchorStyles.Top));
            // 
            // labelFMSScore
            //
            this.labelFMSScore.AutoSize = true;
            this.labelFMSScore.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFMSScore.Location = new System.Drawing.Point(220, 50);
            this.labelFMSScore.Name = "labelFMSScore";
            this.labelFMSScore.Size = new System.Drawing.Size(157, 18);
            this.labelFMSScore.TabIndex = 0;
            this.labelFMSScore.Text = "FMS Gesamtergebnis:";

            this.textBoxSum.Anchor = ((AnchorStyles)(AnchorStyles.Top));
            // 
            // textBoxSum
            // 
            this.textBoxSum.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxSum.Location = new System.Drawing.Point(377, 47);
            this.textBoxSum.Name = "textBoxSum";
            this.textBoxSum.ReadOnly = true;
            this.textBoxSum.Size = new System.Drawing.Size(86, 24);
            this.textBoxSum.TabIndex = 1;
            this.textBoxSum.TextChanged += new System.EventHandler(this.textBoxSum_TextChanged);

            this._warningControl.Anchor = ((AnchorStyles)(AnchorStyles.Top));
            this._warningControl.AutoSize = true;
            this._warningControl.BackColor = global::System.Drawing.Color.Transparent;
            this._warningControl.Location = new global::System.Drawing.Point(223, 77);
            this._warningControl.Name = "_warningControl";
            this._warningControl.Size = new global::System.Drawing.Size(445, 73);
            this._warningControl.TabIndex = 34;
            this._warningControl.Warning = null;

            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this._warningControl);
            this.Controls.Add(this.textBoxSum);
            this.Controls.Add(this.labelFMSScore);
            this.Name = "ModuleUI";
            this.Size = new System.Drawing.Size(700, 271);
            this.Controls.SetChildIndex(this.labelFMSScore,0);
            this.Controls.SetChildIndex(this.textBoxSum, 0);
            this.Controls.SetChildIndex(this._warningControl,0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
