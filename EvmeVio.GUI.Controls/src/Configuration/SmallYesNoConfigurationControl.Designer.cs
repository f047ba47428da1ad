namespace EvmeVio.GUI.Controls.Configuration {
    partial class SmallYesNoConfigurationControl {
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
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this._rbYes = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this._rbNo = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(4, 0);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.label1.Size = new System.Drawing.Size(465, 62);
            this.label1.TabIndex = 4;
            this.label1.Text = "label1";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _rbYes
            // 
            this._rbYes.AlwaysShowChecked = false;
            this._rbYes.Appearance = System.Windows.Forms.Appearance.Button;
            this._rbYes.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Standard;
            this._rbYes.CheckedImage = null;
            this._rbYes.Cursor = System.Windows.Forms.Cursors.Hand;
            this._rbYes.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._rbYes.ImageId = null;
            this._rbYes.Location = new System.Drawing.Point(478, 8);
            this._rbYes.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this._rbYes.Name = "_rbYes";
            this._rbYes.OverImage = null;
            this._rbYes.ProcessGlobalKeyEvents = true;
            this._rbYes.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.ColorGraduation2;
            this._rbYes.ShowText = true;
            this._rbYes.Size = new System.Drawing.Size(82, 46);
            this._rbYes.TabIndex = 2;
            this._rbYes.Text = "Ja";
            this._rbYes.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._rbYes.UseVisualStyleBackColor = true;
            this._rbYes.CheckedChanged += new System.EventHandler(this._rbYes_CheckedChanged);
            // 
            // _rbNo
            // 
            this._rbNo.AlwaysShowChecked = false;
            this._rbNo.Appearance = System.Windows.Forms.Appearance.Button;
            this._rbNo.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Standard;
            this._rbNo.Checked = true;
            this._rbNo.CheckedImage = null;
            this._rbNo.Cursor = System.Windows.Forms.Cursors.Hand;
            this._rbNo.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._rbNo.ImageId = null;
            this._rbNo.Location = new System.Drawing.Point(561, 8);
            this._rbNo.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this._rbNo.Name = "_rbNo";
            this._rbNo.OverImage = null;
            this._rbNo.ProcessGlobalKeyEvents = true;
            this._rbNo.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.ColorGraduation2;
            this._rbNo.ShowText = true;
            this._rbNo.Size = new System.Drawing.Size(82, 46);
            this._rbNo.TabIndex = 3;
            this._rbNo.TabStop = true;
            this._rbNo.Text = "Nein";
            this._rbNo.UseVisualStyleBackColor = true;
            this._rbNo.CheckedChanged += new System.EventHandler(this._rbNo_CheckedChanged);
            // 
            // SmallYesNoConfigurationControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.label1);
            this.Controls.Add(this._rbYes);
            this.Controls.Add(this._rbNo);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "SmallYesNoConfigurationControl";
            this.Size = new System.Drawing.Size(675, 62);
            this.ResumeLayout(false);

        }

        #endregion
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButton _rbYes;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButton _rbNo;
        private System.Windows.Forms.Label label1;
    }
}
