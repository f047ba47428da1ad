namespace EvmeVio.Modules.Anamnesis.CommonAnamnesis.ConfigurationUI {
    partial class CustomerPropertyEditor {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this._labelDefault = new System.Windows.Forms.Label();
            this._cbDefault = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // _labelDefault
            // 
            this._labelDefault.AutoSize = true;
            this._labelDefault.Location = new System.Drawing.Point(29, 14);
            this._labelDefault.Name = "_labelDefault";
            this._labelDefault.Size = new System.Drawing.Size(90, 13);
            this._labelDefault.TabIndex = 0;
            this._labelDefault.Text = "Standardkatalog:";
            // 
            // _cbDefault
            // 
            this._cbDefault.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._cbDefault.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbDefault.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._cbDefault.FormattingEnabled = true;
            this._cbDefault.Location = new System.Drawing.Point(32, 30);
            this._cbDefault.Name = "_cbDefault";
            this._cbDefault.Size = new System.Drawing.Size(343, 24);
            this._cbDefault.TabIndex = 1;
            // 
            // CustomerPropertyEditor
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this._cbDefault);
            this.Controls.Add(this._labelDefault);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "CustomerPropertyEditor";
            this.Size = new System.Drawing.Size(412, 100);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label _labelDefault;
        private System.Windows.Forms.ComboBox _cbDefault;
    }
}
