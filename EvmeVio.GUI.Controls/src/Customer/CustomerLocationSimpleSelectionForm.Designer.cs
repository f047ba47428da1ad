namespace EvmeVio.GUI.Controls.Customer
{
    partial class CustomerLocationSimpleSelectionForm
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private EvmeVio.GUI.Style.Controls.BottomPanel _bottomPanel;
        private System.Windows.Forms.Label _labelHeadline;
        private CustomerLocationList locationList;
        private System.Windows.Forms.Button _buttonCancel;
        private System.Windows.Forms.Button _buttonOk;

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
            this._bottomPanel = new EvmeVio.GUI.Style.Controls.BottomPanel();
            this._buttonCancel = new System.Windows.Forms.Button();
            this._buttonOk = new System.Windows.Forms.Button();
            this._labelHeadline = new System.Windows.Forms.Label();
            this.locationList = new EvmeVio.GUI.Controls.Customer.CustomerLocationList();
            this._bottomPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _bottomPanel
            // 
            this._bottomPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._bottomPanel.Controls.Add(this._buttonCancel);
            this._bottomPanel.Controls.Add(this._buttonOk);
            this._bottomPanel.Location = new System.Drawing.Point(-1, 390);
            this._bottomPanel.Name = "_bottomPanel";
            this._bottomPanel.Size = new System.Drawing.Size(811, 50);
            this._bottomPanel.TabIndex = 36;
            // 
            // _buttonCancel
            // 
            this._buttonCancel.CausesValidation = false;
            this._buttonCancel.Image = global::EvmeVio.GUI.Controls.Properties.Resources.cross;
            this._buttonCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._buttonCancel.Location = new System.Drawing.Point(19, 11);
            this._buttonCancel.Name = "_buttonCancel";
            this._buttonCancel.Size = new System.Drawing.Size(102, 31);
            this._buttonCancel.TabIndex = 27;
            this._buttonCancel.Text = "Abbrechen";
            this._buttonCancel.UseVisualStyleBackColor = true;
            this._buttonCancel.Click += new System.EventHandler(this.ButtonCancelClick);
            // 
            // _buttonOk
            // 
            this._buttonOk.Enabled = false;
            this._buttonOk.Image = global::EvmeVio.GUI.Controls.Properties.Resources.tick;
            this._buttonOk.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._buttonOk.Location = new System.Drawing.Point(129, 11);
            this._buttonOk.Name = "_buttonOk";
            this._buttonOk.Size = new System.Drawing.Size(101, 31);
            this._buttonOk.TabIndex = 28;
            this._buttonOk.Text = "Ok";
            this._buttonOk.UseVisualStyleBackColor = true;
            this._buttonOk.Click += new System.EventHandler(this.ButtonOkClick);
            // 
            // _labelHeadline
            // 
            this._labelHeadline.AutoSize = true;
            this._labelHeadline.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelHeadline.Location = new System.Drawing.Point(24, 11);
            this._labelHeadline.Name = "_labelHeadline";
            this._labelHeadline.Size = new System.Drawing.Size(151, 20);
            this._labelHeadline.TabIndex = 37;
            this._labelHeadline.Text = "Standort auswählen";
            // 
            // locationList
            // 
            this.locationList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.locationList.Location = new System.Drawing.Point(18, 44);
            this.locationList.Name = "locationList";
            this.locationList.Size = new System.Drawing.Size(777, 344);
            this.locationList.TabIndex = 38;
            this.locationList.SelectedLocationChanged += new System.EventHandler(this.LocationListSelectedLocationChanged);
            this.locationList.LocationSelectionFinished += new System.EventHandler(this.LocationListLocationSelectionFinished);
            // 
            // CustomerLocationSimpleSelectionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.locationList);
            this.Controls.Add(this._labelHeadline);
            this.Controls.Add(this._bottomPanel);
            this.Name = "CustomerLocationSimpleSelectionForm";
            this.Size = new System.Drawing.Size(809, 443);
            this._bottomPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
