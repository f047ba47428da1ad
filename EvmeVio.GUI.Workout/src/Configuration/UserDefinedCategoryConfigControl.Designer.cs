namespace EvmeVio.GUI.Workout.Configuration
{
    partial class UserDefinedCategoryConfigControl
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
            this.components = new System.ComponentModel.Container();
            this.evmeVioRadioButtonPanel1 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this._buttonOff = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this._buttonOn = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this._tbTitle = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.evmeVioRadioButtonPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // evmeVioRadioButtonPanel1
            // 
            this.evmeVioRadioButtonPanel1.Buttons = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton[] {
        this._buttonOff,
        this._buttonOn};
            this.evmeVioRadioButtonPanel1.Controls.Add(this._buttonOff);
            this.evmeVioRadioButtonPanel1.Controls.Add(this._buttonOn);
            this.evmeVioRadioButtonPanel1.Location = new System.Drawing.Point(20, 10);
            this.evmeVioRadioButtonPanel1.Name = "evmeVioRadioButtonPanel1";
            this.evmeVioRadioButtonPanel1.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Toggle;
            this.evmeVioRadioButtonPanel1.SelectedIndex = 0;
            this.evmeVioRadioButtonPanel1.Size = new System.Drawing.Size(120, 50);
            this.evmeVioRadioButtonPanel1.TabIndex = 0;
            this.evmeVioRadioButtonPanel1.Text = "evmeVioRadioButtonPanel1";
            // 
            // _buttonOff
            // 
            this._buttonOff.AlwaysShowChecked = false;
            this._buttonOff.Appearance = System.Windows.Forms.Appearance.Button;
            this._buttonOff.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Default;
            this._buttonOff.Checked = true;
            this._buttonOff.CheckedImage = null;
            this._buttonOff.Cursor = System.Windows.Forms.Cursors.Hand;
            this._buttonOff.ImageId = null;
            this._buttonOff.Location = new System.Drawing.Point(0, 0);
            this._buttonOff.Name = "_buttonOff";
            this._buttonOff.OverImage = null;
            this._buttonOff.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Toggle;
            this._buttonOff.ShowText = true;
            this._buttonOff.Size = new System.Drawing.Size(60, 50);
            this._buttonOff.TabIndex = 0;
            this._buttonOff.TabStop = true;
            this._buttonOff.Text = "Aus";
            this._buttonOff.UseVisualStyleBackColor = true;
            this._buttonOff.CheckedChanged += new System.EventHandler(this._buttonOn_CheckedChanged);
            // 
            // _buttonOn
            // 
            this._buttonOn.AlwaysShowChecked = false;
            this._buttonOn.Appearance = System.Windows.Forms.Appearance.Button;
            this._buttonOn.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Default;
            this._buttonOn.CheckedImage = null;
            this._buttonOn.Cursor = System.Windows.Forms.Cursors.Hand;
            this._buttonOn.ImageId = null;
            this._buttonOn.Location = new System.Drawing.Point(60, 0);
            this._buttonOn.Name = "_buttonOn";
            this._buttonOn.OverImage = null;
            this._buttonOn.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Toggle;
            this._buttonOn.ShowText = true;
            this._buttonOn.Size = new System.Drawing.Size(60, 50);
            this._buttonOn.TabIndex = 1;
            this._buttonOn.Text = "An";
            this._buttonOn.UseVisualStyleBackColor = true;
            this._buttonOn.CheckedChanged += new System.EventHandler(this._buttonOn_CheckedChanged);
            // 
            // _tbTitle
            // 
            this._tbTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this._tbTitle.Enabled = false;
            this._tbTitle.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbTitle.Location = new System.Drawing.Point(160, 24);
            this._tbTitle.Name = "_tbTitle";
            this._tbTitle.Size = new System.Drawing.Size(260, 23);
            this._tbTitle.TabIndex = 1;
            // 
            // UserDefinedCategoryConfigControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this._tbTitle);
            this.Controls.Add(this.evmeVioRadioButtonPanel1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "UserDefinedCategoryConfigControl";
            this.Size = new System.Drawing.Size(450, 70);
            this.evmeVioRadioButtonPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Style.Controls.EvmeVioRadioButtonPanel evmeVioRadioButtonPanel1;
        private Style.Controls.EvmeVioRadioButton _buttonOff;
        private Style.Controls.EvmeVioRadioButton _buttonOn;
        private Controls.TouchControls.OskTextBox _tbTitle;
    }
}
