namespace EvmeVio.GUI.Controls.Configuration {
    partial class IconPicker {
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
            this._flowLayoutPanelIcons = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // _flowLayoutPanelIcons
            // 
            this._flowLayoutPanelIcons.Dock = System.Windows.Forms.DockStyle.Fill;
            this._flowLayoutPanelIcons.Location = new System.Drawing.Point(0, 0);
            this._flowLayoutPanelIcons.Name = "_flowLayoutPanelIcons";
            this._flowLayoutPanelIcons.Size = new System.Drawing.Size(500, 400);
            this._flowLayoutPanelIcons.TabIndex = 0;
            // 
            // IconPicker
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._flowLayoutPanelIcons);
            this.Name = "IconPicker";
            this.Size = new System.Drawing.Size(500, 400);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel _flowLayoutPanelIcons;
    }
}
