using System;
using System.Windows.Forms;

namespace EvmeVio.GUI.Controls.Configuration {
    partial class YesNoConfigurationControl {

        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if((disposing) && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this._buttonPanel = new global::EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this._rbYes = new global::EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this._rbNo = new global::EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this._buttonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _buttonPanel
            // 
            this._buttonPanel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this._buttonPanel.Buttons = new global::EvmeVio.GUI.Style.Controls.EvmeVioRadioButton[] {
        this._rbYes,
        this._rbNo};
            this._buttonPanel.Controls.Add(this._rbYes);
            this._buttonPanel.Controls.Add(this._rbNo);
            this._buttonPanel.Location = new System.Drawing.Point(320, 10);
            this._buttonPanel.Name = "_buttonPanel";
            this._buttonPanel.RadioButtonStyle = global::EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Toolbar;
            this._buttonPanel.SelectedIndex = 1;
            this._buttonPanel.Size = new System.Drawing.Size(110, 50);
            this._buttonPanel.TabIndex = 2;
            // 
            // _rbYes
            // 
            this._rbYes.AlwaysShowChecked = false;
            this._rbYes.Appearance = System.Windows.Forms.Appearance.Button;
            this._rbYes.ButtonStyle = global::EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Normal;
            this._rbYes.CheckedImage = null;
            this._rbYes.Cursor = System.Windows.Forms.Cursors.Hand;
            this._rbYes.ImageId = null;
            this._rbYes.Location = new System.Drawing.Point(0, 0);
            this._rbYes.Name = "_rbYes";
            this._rbYes.OverImage = null;
            this._rbYes.RadioButtonStyle = global::EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Toolbar;
            this._rbYes.ShowText = true;
            this._rbYes.Size = new System.Drawing.Size(55, 50);
            this._rbYes.TabIndex = 0;
            this._rbYes.Text = "Ja";
            this._rbYes.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._rbYes.UseVisualStyleBackColor = true;
            this._rbYes.CheckedChanged += new System.EventHandler(this._rbYes_CheckedChanged);
            // 
            // _rbNo
            // 
            this._rbNo.AlwaysShowChecked = false;
            this._rbNo.Appearance = System.Windows.Forms.Appearance.Button;
            this._rbNo.ButtonStyle = global::EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Normal;
            this._rbNo.Checked = true;
            this._rbNo.CheckedImage = null;
            this._rbNo.Cursor = System.Windows.Forms.Cursors.Hand;
            this._rbNo.ImageId = null;
            this._rbNo.Location = new System.Drawing.Point(55, 0);
            this._rbNo.Name = "_rbNo";
            this._rbNo.OverImage = null;
            this._rbNo.RadioButtonStyle = global::EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Toolbar;
            this._rbNo.ShowText = true;
            this._rbNo.Size = new System.Drawing.Size(55, 50);
            this._rbNo.TabIndex = 1;
            this._rbNo.TabStop = true;
            this._rbNo.Text = "Nein";
            this._rbNo.UseVisualStyleBackColor = true;
            this._rbNo.CheckedChanged += new System.EventHandler(this._rbNo_CheckedChanged);
            // 
            // YesNoConfigurationControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._buttonPanel);
            this.Name = "YesNoConfigurationControl";
            this.Size = new System.Drawing.Size(450, 70);
            this.Controls.SetChildIndex(this._buttonPanel, 0);
            this._buttonPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel _buttonPanel;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButton _rbYes;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButton _rbNo;
    }
}
