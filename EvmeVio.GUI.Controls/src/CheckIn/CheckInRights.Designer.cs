namespace EvmeVio.GUI.Controls.CheckIn
{
    partial class CheckInRights
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._labelMedium = new System.Windows.Forms.Label();
            this._labelState = new System.Windows.Forms.Label();
            this._labelReason = new System.Windows.Forms.Label();
            this._tbCheckInDeniedReason = new EvmeVio.GUI.Controls.TouchControls.TouchTextBox();
            this._buttonSwitchState = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
            this.SuspendLayout();
            // 
            // _labelMedium
            // 
            this._labelMedium.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._labelMedium.AutoSize = true;
            this._labelMedium.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelMedium.Location = new System.Drawing.Point(101, 45);
            this._labelMedium.Name = "_labelMedium";
            this._labelMedium.Size = new System.Drawing.Size(157, 16);
            this._labelMedium.TabIndex = 3;
            this._labelMedium.Text = "Aktueller Check-In Status:";
            // 
            // _labelState
            // 
            this._labelState.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._labelState.BackColor = System.Drawing.Color.White;
            this._labelState.Font = new System.Drawing.Font("Tahoma", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelState.Location = new System.Drawing.Point(98, 70);
            this._labelState.Name = "_labelState";
            this._labelState.Size = new System.Drawing.Size(528, 54);
            this._labelState.TabIndex = 2;
            this._labelState.Text = "Check-In erlaubt";
            this._labelState.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _labelReason
            // 
            this._labelReason.AutoSize = true;
            this._labelReason.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelReason.Location = new System.Drawing.Point(0, 220);
            this._labelReason.Name = "_labelReason";
            this._labelReason.Size = new System.Drawing.Size(78, 16);
            this._labelReason.TabIndex = 4;
            this._labelReason.Text = "Sperrgrund:";
            // 
            // _tbCheckInDeniedReason
            // 
            this._tbCheckInDeniedReason.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._tbCheckInDeniedReason.Location = new System.Drawing.Point(0, 240);
            this._tbCheckInDeniedReason.Multiline = true;
            this._tbCheckInDeniedReason.Name = "_tbCheckInDeniedReason";
            this._tbCheckInDeniedReason.Size = new System.Drawing.Size(720, 220);
            this._tbCheckInDeniedReason.TabIndex = 5;
            // 
            // _buttonSwitchState
            // 
            this._buttonSwitchState.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._buttonSwitchState.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Back;
            this._buttonSwitchState.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._buttonSwitchState.ImageId = "icon_cancel";
            this._buttonSwitchState.IsSelected = false;
            this._buttonSwitchState.Location = new System.Drawing.Point(250, 140);
            this._buttonSwitchState.Name = "_buttonSwitchState";
            this._buttonSwitchState.ProcessGlobalKeyEvents = true;
            this._buttonSwitchState.Size = new System.Drawing.Size(234, 50);
            this._buttonSwitchState.TabIndex = 6;
            this._buttonSwitchState.Text = "Check-In sperren";
            this._buttonSwitchState.UseVisualStyleBackColor = true;
            this._buttonSwitchState.Click += new System.EventHandler(this._buttonSwitchState_Click);
            // 
            // CheckInRights
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this._buttonSwitchState);
            this.Controls.Add(this._tbCheckInDeniedReason);
            this.Controls.Add(this._labelReason);
            this.Controls.Add(this._labelMedium);
            this.Controls.Add(this._labelState);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "CheckInRights";
            this.Size = new System.Drawing.Size(720, 460);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label _labelMedium;
        private System.Windows.Forms.Label _labelState;
        private System.Windows.Forms.Label _labelReason;
        private EvmeVio.GUI.Controls.TouchControls.TouchTextBox _tbCheckInDeniedReason;
        private Style.Controls.Toolbar.EvmeVioToolbarButton _buttonSwitchState;
    }
}
