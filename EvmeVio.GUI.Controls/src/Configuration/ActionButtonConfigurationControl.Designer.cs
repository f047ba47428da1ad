namespace EvmeVio.GUI.Controls.Configuration {
    partial class ActionButtonConfigurationControl {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent() {
            this.evmeVioButtonStartAction = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // evmeVioButtonStartAction
            // 
            this.evmeVioButtonStartAction.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.evmeVioButtonStartAction.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.evmeVioButtonStartAction.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.evmeVioButtonStartAction.Location = new System.Drawing.Point(320, 10);
            this.evmeVioButtonStartAction.Name = "evmeVioButtonStartAction";
            this.evmeVioButtonStartAction.Size = new System.Drawing.Size(110, 50);
            this.evmeVioButtonStartAction.TabIndex = 1;
            this.evmeVioButtonStartAction.Text = "Action";
            this.evmeVioButtonStartAction.Click += new System.EventHandler(this.evmeVioButtonStartAction_Click);
            // 
            // ActionButtonConfigurationControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.evmeVioButtonStartAction);
            this.Name = "ActionButtonConfigurationControl";
            this.Controls.SetChildIndex(this.evmeVioButtonStartAction, 0);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button evmeVioButtonStartAction;
    }
}
