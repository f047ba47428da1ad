namespace EvmeVio.GUI.Controls.CheckIn
{
    partial class CheckInIdentification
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
            this._panelTokenWindow = new System.Windows.Forms.Panel();
            this._buttonActivate = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
            this._labelMedium = new System.Windows.Forms.Label();
            this._labelToken = new System.Windows.Forms.Label();
            this._labelActiveIdentifications = new System.Windows.Forms.Label();
            this._listBox = new EvmeVio.GUI.Style.Controls.ListBox.EvmeVioListBox();
            this._panelTokenWindow.SuspendLayout();
            this.SuspendLayout();
            // 
            // _panelTokenWindow
            // 
            this._panelTokenWindow.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._panelTokenWindow.BackColor = System.Drawing.Color.DimGray;
            this._panelTokenWindow.Controls.Add(this._buttonActivate);
            this._panelTokenWindow.Controls.Add(this._labelMedium);
            this._panelTokenWindow.Controls.Add(this._labelToken);
            this._panelTokenWindow.Location = new System.Drawing.Point(-1, 0);
            this._panelTokenWindow.Name = "_panelTokenWindow";
            this._panelTokenWindow.Size = new System.Drawing.Size(726, 163);
            this._panelTokenWindow.TabIndex = 1;
            // 
            // _buttonActivate
            // 
            this._buttonActivate.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._buttonActivate.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.OK;
            this._buttonActivate.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._buttonActivate.ImageId = "icon_okay";
            this._buttonActivate.IsSelected = false;
            this._buttonActivate.Location = new System.Drawing.Point(258, 104);
            this._buttonActivate.Name = "_buttonActivate";
            this._buttonActivate.ProcessGlobalKeyEvents = true;
            this._buttonActivate.Size = new System.Drawing.Size(234, 50);
            this._buttonActivate.TabIndex = 2;
            this._buttonActivate.Text = "Dieses Medium aktivieren";
            this._buttonActivate.UseVisualStyleBackColor = true;
            this._buttonActivate.Click += new System.EventHandler(this._buttonActivate_Click);
            // 
            // _labelMedium
            // 
            this._labelMedium.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._labelMedium.AutoSize = true;
            this._labelMedium.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelMedium.Location = new System.Drawing.Point(109, 11);
            this._labelMedium.Name = "_labelMedium";
            this._labelMedium.Size = new System.Drawing.Size(266, 16);
            this._labelMedium.TabIndex = 1;
            this._labelMedium.Text = "Bitte legen Sie das Identifikationsmedium an:";
            // 
            // _labelToken
            // 
            this._labelToken.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._labelToken.BackColor = System.Drawing.Color.White;
            this._labelToken.Font = new System.Drawing.Font("Tahoma", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelToken.Location = new System.Drawing.Point(106, 36);
            this._labelToken.Name = "_labelToken";
            this._labelToken.Size = new System.Drawing.Size(528, 54);
            this._labelToken.TabIndex = 0;
            this._labelToken.Text = "12345678900987654321";
            this._labelToken.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _labelActiveIdentifications
            // 
            this._labelActiveIdentifications.AutoSize = true;
            this._labelActiveIdentifications.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelActiveIdentifications.Location = new System.Drawing.Point(3, 170);
            this._labelActiveIdentifications.Name = "_labelActiveIdentifications";
            this._labelActiveIdentifications.Size = new System.Drawing.Size(138, 16);
            this._labelActiveIdentifications.TabIndex = 2;
            this._labelActiveIdentifications.Text = "Aktive Identifikationen:";
            // 
            // _listBox
            // 
            this._listBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._listBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this._listBox.FocusOnMouseOver = false;
            this._listBox.FormattingEnabled = true;
            this._listBox.Location = new System.Drawing.Point(-1, 189);
            this._listBox.Name = "_listBox";
            this._listBox.Size = new System.Drawing.Size(726, 268);
            this._listBox.TabIndex = 0;
            // 
            // CheckInIdentification
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this._labelActiveIdentifications);
            this.Controls.Add(this._panelTokenWindow);
            this.Controls.Add(this._listBox);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "CheckInIdentification";
            this.Size = new System.Drawing.Size(724, 455);
            this._panelTokenWindow.ResumeLayout(false);
            this._panelTokenWindow.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Style.Controls.ListBox.EvmeVioListBox _listBox;
        private System.Windows.Forms.Panel _panelTokenWindow;
        private Style.Controls.Toolbar.EvmeVioToolbarButton _buttonActivate;
        private System.Windows.Forms.Label _labelMedium;
        private System.Windows.Forms.Label _labelToken;
        private System.Windows.Forms.Label _labelActiveIdentifications;
    
    }
}
