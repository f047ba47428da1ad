namespace EvmeVio.GUI.Controls.Customer
{
    partial class CustomerCheckIn
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this._labelText = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // _labelText
            // 
            this._labelText.Dock = System.Windows.Forms.DockStyle.Fill;
            this._labelText.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelText.Location = new System.Drawing.Point(0, 0);
            this._labelText.Name = "_labelText";
            this._labelText.Size = new System.Drawing.Size(444, 150);
            this._labelText.TabIndex = 0;
            this._labelText.Text = "label1";
            this._labelText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // CustomerCheckIn
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._labelText);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "CustomerCheckIn";
            this.Size = new System.Drawing.Size(444, 150);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label _labelText;
    }
}
