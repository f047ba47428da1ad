namespace EvmeVio.Modules.Anamnesis.CommonAnamnesis.ExtendedQuestions.WorkoutFilter
{
    partial class WorkoutFilterEditor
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
            this._lbPools = new EvmeVio.GUI.Style.Controls.ListBox.EvmeVioListBox();
            this.SuspendLayout();
            // 
            // _lbPools
            // 
            this._lbPools.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lbPools.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this._lbPools.FormattingEnabled = true;
            this._lbPools.IntegralHeight = false;
            this._lbPools.ItemHeight = 50;
            this._lbPools.Location = new System.Drawing.Point(0, 0);
            this._lbPools.Name = "_lbPools";
            this._lbPools.Size = new System.Drawing.Size(608, 401);
            this._lbPools.TabIndex = 0;
            this._lbPools.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this._lbPools_MouseDoubleClick);
            // 
            // WorkoutFilterEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._lbPools);
            this.Name = "WorkoutFilterEditor";
            this.Size = new System.Drawing.Size(608, 401);
            this.ResumeLayout(false);

        }

        #endregion

        private GUI.Style.Controls.ListBox.EvmeVioListBox _lbPools;


    }
}
