namespace EvmeVio.GUI.Controls.Customer
{
    partial class CustomerLocationSelectionForm
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private EvmeVio.GUI.Style.Controls.BottomPanel _bottomPanel;
        private System.Windows.Forms.Button _buttonOk;
        private System.Windows.Forms.Label _labelHeadline;
        private CustomerLocationList locationList;
        private EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton _buttonDeleteLocation;
        private EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton _buttonEditLocation;
        private EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton _buttonCreateLocation;
        private EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton _buttonChangeToLocation;
        private EvmeVio.GUI.Controls.Common.ToolBar.ToolBarPanel _toolBar;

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
            this._labelHeadline = new System.Windows.Forms.Label();
            this._bottomPanel = new EvmeVio.GUI.Style.Controls.BottomPanel();
            this._buttonOk = new System.Windows.Forms.Button();
            this.locationList = new EvmeVio.GUI.Controls.Customer.CustomerLocationList();
            this._buttonDeleteLocation = new EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton();
            this._buttonEditLocation = new EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton();
            this._buttonCreateLocation = new EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton();
            this._buttonChangeToLocation = new EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton();
            this._toolBar = new EvmeVio.GUI.Controls.Common.ToolBar.ToolBarPanel();
            this._bottomPanel.SuspendLayout();
            this._toolBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // _labelHeadline
            // 
            this._labelHeadline.AutoSize = true;
            this._labelHeadline.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelHeadline.Location = new System.Drawing.Point(24, 9);
            this._labelHeadline.Name = "_labelHeadline";
            this._labelHeadline.Size = new System.Drawing.Size(150, 19);
            this._labelHeadline.TabIndex = 36;
            this._labelHeadline.Text = "Standorte verwalten";
            // 
            // _bottomPanel
            // 
            this._bottomPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._bottomPanel.Controls.Add(this._buttonOk);
            this._bottomPanel.Location = new System.Drawing.Point(-1, 390);
            this._bottomPanel.Name = "_bottomPanel";
            this._bottomPanel.Size = new System.Drawing.Size(811, 50);
            this._bottomPanel.TabIndex = 35;
            // 
            // _buttonOk
            // 
            this._buttonOk.Image = global::EvmeVio.GUI.Controls.Properties.Resources.tick;
            this._buttonOk.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._buttonOk.Location = new System.Drawing.Point(19, 9);
            this._buttonOk.Name = "_buttonOk";
            this._buttonOk.Size = new System.Drawing.Size(101, 31);
            this._buttonOk.TabIndex = 26;
            this._buttonOk.Text = "Ok";
            this._buttonOk.UseVisualStyleBackColor = true;
            this._buttonOk.Click += new System.EventHandler(this.ButtonOkClick);
            // 
            // locationList
            // 
            this.locationList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.locationList.Location = new System.Drawing.Point(7, 82);
            this.locationList.Name = "locationList";
            this.locationList.Size = new System.Drawing.Size(787, 306);
            this.locationList.TabIndex = 37;
            this.locationList.SelectedLocationChanged += new System.EventHandler(this.LocationListSelectedLocationChanged);
            // 
            // _buttonDeleteLocation
            // 
            this._buttonDeleteLocation.Action = null;
            this._buttonDeleteLocation.ButtonFunction = EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton.ToolBarButtonFunction.Button;
            this._buttonDeleteLocation.ButtonStyle = EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton.ToolBarButtonStyle.Flat;
            this._buttonDeleteLocation.CausesValidation = false;
            this._buttonDeleteLocation.Enabled = false;
            this._buttonDeleteLocation.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._buttonDeleteLocation.Image = global::EvmeVio.GUI.Controls.Properties.Resources.delete;
            this._buttonDeleteLocation.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._buttonDeleteLocation.InvertBackground = false;
            this._buttonDeleteLocation.Location = new System.Drawing.Point(296, 4);
            this._buttonDeleteLocation.MouseOverImage = null;
            this._buttonDeleteLocation.Name = "_buttonDeleteLocation";
            this._buttonDeleteLocation.RenderBorder = true;
            this._buttonDeleteLocation.Rounded = true;
            this._buttonDeleteLocation.Size = new System.Drawing.Size(130, 32);
            this._buttonDeleteLocation.TabIndex = 40;
            this._buttonDeleteLocation.Text = "Standort löschen";
            this._buttonDeleteLocation.UseVisualStyleBackColor = true;
            this._buttonDeleteLocation.Click += new System.EventHandler(this.ButtonDeleteLocationClick);
            // 
            // _buttonEditLocation
            // 
            this._buttonEditLocation.Action = null;
            this._buttonEditLocation.ButtonFunction = EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton.ToolBarButtonFunction.Button;
            this._buttonEditLocation.ButtonStyle = EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton.ToolBarButtonStyle.Flat;
            this._buttonEditLocation.CausesValidation = false;
            this._buttonEditLocation.Enabled = false;
            this._buttonEditLocation.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._buttonEditLocation.Image = global::EvmeVio.GUI.Controls.Properties.Resources.pencil;
            this._buttonEditLocation.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._buttonEditLocation.InvertBackground = false;
            this._buttonEditLocation.Location = new System.Drawing.Point(140, 4);
            this._buttonEditLocation.MouseOverImage = null;
            this._buttonEditLocation.Name = "_buttonEditLocation";
            this._buttonEditLocation.RenderBorder = true;
            this._buttonEditLocation.Rounded = true;
            this._buttonEditLocation.Size = new System.Drawing.Size(147, 32);
            this._buttonEditLocation.TabIndex = 39;
            this._buttonEditLocation.Text = "Standort bearbeiten";
            this._buttonEditLocation.UseVisualStyleBackColor = true;
            this._buttonEditLocation.Click += new System.EventHandler(this.ButtonEditLocationClick);
            // 
            // _buttonCreateLocation
            // 
            this._buttonCreateLocation.Action = null;
            this._buttonCreateLocation.ButtonFunction = EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton.ToolBarButtonFunction.Button;
            this._buttonCreateLocation.ButtonStyle = EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton.ToolBarButtonStyle.Flat;
            this._buttonCreateLocation.CausesValidation = false;
            this._buttonCreateLocation.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._buttonCreateLocation.Image = global::EvmeVio.GUI.Controls.Properties.Resources.add;
            this._buttonCreateLocation.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._buttonCreateLocation.InvertBackground = false;
            this._buttonCreateLocation.Location = new System.Drawing.Point(7, 4);
            this._buttonCreateLocation.MouseOverImage = null;
            this._buttonCreateLocation.Name = "_buttonCreateLocation";
            this._buttonCreateLocation.RenderBorder = true;
            this._buttonCreateLocation.Rounded = true;
            this._buttonCreateLocation.Size = new System.Drawing.Size(124, 32);
            this._buttonCreateLocation.TabIndex = 38;
            this._buttonCreateLocation.Text = "neuer Standort ";
            this._buttonCreateLocation.UseVisualStyleBackColor = true;
            this._buttonCreateLocation.Click += new System.EventHandler(this.ButtonCreateLocationClick);
            // 
            // _buttonChangeToLocation
            // 
            this._buttonChangeToLocation.Action = null;
            this._buttonChangeToLocation.ButtonFunction = EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton.ToolBarButtonFunction.Button;
            this._buttonChangeToLocation.ButtonStyle = EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton.ToolBarButtonStyle.Flat;
            this._buttonChangeToLocation.CausesValidation = false;
            this._buttonChangeToLocation.Enabled = false;
            this._buttonChangeToLocation.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._buttonChangeToLocation.Image = global::EvmeVio.GUI.Controls.Properties.Resources._lock;
            this._buttonChangeToLocation.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._buttonChangeToLocation.InvertBackground = false;
            this._buttonChangeToLocation.Location = new System.Drawing.Point(435, 4);
            this._buttonChangeToLocation.MouseOverImage = null;
            this._buttonChangeToLocation.Name = "_buttonChangeToLocation";
            this._buttonChangeToLocation.RenderBorder = true;
            this._buttonChangeToLocation.Rounded = true;
            this._buttonChangeToLocation.Size = new System.Drawing.Size(143, 32);
            this._buttonChangeToLocation.TabIndex = 41;
            this._buttonChangeToLocation.Text = "Standort wechseln";
            this._buttonChangeToLocation.UseVisualStyleBackColor = true;
            this._buttonChangeToLocation.Click += new System.EventHandler(this.ButtonChangeToLocationClick);
            // 
            // _toolBar
            // 
            this._toolBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._toolBar.Controls.Add(this._buttonCreateLocation);
            this._toolBar.Controls.Add(this._buttonChangeToLocation);
            this._toolBar.Controls.Add(this._buttonEditLocation);
            this._toolBar.Controls.Add(this._buttonDeleteLocation);
            this._toolBar.Location = new System.Drawing.Point(0, 40);
            this._toolBar.Name = "_toolBar";
            this._toolBar.Size = new System.Drawing.Size(809, 40);
            this._toolBar.TabIndex = 42;
            // 
            // CustomerLocationSelectionForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this._toolBar);
            this.Controls.Add(this.locationList);
            this.Controls.Add(this._labelHeadline);
            this.Controls.Add(this._bottomPanel);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "CustomerLocationSelectionForm";
            this.Size = new System.Drawing.Size(809, 443);
            this._bottomPanel.ResumeLayout(false);
            this._toolBar.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
