namespace EvmeVio.GUI.Controls.Customer
{
    partial class CustomerProfileSelectionForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this._bottomPanel = new EvmeVio.GUI.Style.Controls.BottomPanel();
            this._buttonOk = new System.Windows.Forms.Button();
            this._labelHeadline = new System.Windows.Forms.Label();
            this.profileList = new EvmeVio.GUI.Controls.Customer.CustomerProfileList();
            this._toolBar = new EvmeVio.GUI.Controls.Common.ToolBar.ToolBarPanel();
            this._buttonDelete = new EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton();
            this._buttonEdit = new EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton();
            this._buttonAdd = new EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton();
            this._bottomPanel.SuspendLayout();
            this._toolBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // _bottomPanel
            // 
            this._bottomPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this._bottomPanel.Controls.Add(this._buttonOk);
            this._bottomPanel.Location = new System.Drawing.Point(-1, 394);
            this._bottomPanel.Name = "_bottomPanel";
            this._bottomPanel.Size = new System.Drawing.Size(811, 50);
            this._bottomPanel.TabIndex = 34;
            // 
            // _buttonOk
            // 
            this._buttonOk.Image = EvmeVio.GUI.Controls.Properties.Resources.tick;
            this._buttonOk.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._buttonOk.Location = new System.Drawing.Point(19, 9);
            this._buttonOk.Name = "_buttonOk";
            this._buttonOk.Size = new System.Drawing.Size(101, 31);
            this._buttonOk.TabIndex = 26;
            this._buttonOk.Text = "Ok";
            this._buttonOk.UseVisualStyleBackColor = true;
            this._buttonOk.Click += new System.EventHandler(this.ButtonOkClick);
            // 
            // _labelHeadline
            // 
            this._labelHeadline.AutoSize = true;
            this._labelHeadline.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelHeadline.Location = new System.Drawing.Point(24, 9);
            this._labelHeadline.Name = "_labelHeadline";
            this._labelHeadline.Size = new System.Drawing.Size(180, 19);
            this._labelHeadline.TabIndex = 35;
            this._labelHeadline.Text = "Kundenprofile verwalten";
            // 
            // profileList
            // 
            this.profileList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.profileList.Location = new System.Drawing.Point(3, 81);
            this.profileList.Name = "profileList";
            this.profileList.Size = new System.Drawing.Size(803, 310);
            this.profileList.TabIndex = 36;
            this.profileList.SelectedProfileChanged += new System.EventHandler(this.ProfileListSelectedProfileChanged);
            this.profileList.ProfileSelectionFinished += new System.EventHandler(this.ProfileListProfileSelectionFinished);
            // 
            // _toolBar
            // 
            this._toolBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this._toolBar.Controls.Add(this._buttonDelete);
            this._toolBar.Controls.Add(this._buttonEdit);
            this._toolBar.Controls.Add(this._buttonAdd);
            this._toolBar.Location = new System.Drawing.Point(0, 40);
            this._toolBar.Name = "_toolBar";
            this._toolBar.Size = new System.Drawing.Size(809, 40);
            this._toolBar.TabIndex = 37;
            // 
            // _buttonDelete
            // 
            this._buttonDelete.Action = null;
            this._buttonDelete.ButtonFunction = EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton.ToolBarButtonFunction.Button;
            this._buttonDelete.ButtonStyle = EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton.ToolBarButtonStyle.Flat;
            this._buttonDelete.Enabled = false;
            this._buttonDelete.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._buttonDelete.ForeColor = System.Drawing.Color.Black;
            this._buttonDelete.Image = EvmeVio.GUI.Controls.Properties.Resources.delete;
            this._buttonDelete.InvertBackground = false;
            this._buttonDelete.Location = new System.Drawing.Point(380, 5);
            this._buttonDelete.MouseOverImage = null;
            this._buttonDelete.Name = "_buttonDelete";
            this._buttonDelete.RenderBorder = true;
            this._buttonDelete.Rounded = true;
            this._buttonDelete.Size = new System.Drawing.Size(162, 30);
            this._buttonDelete.TabIndex = 2;
            this._buttonDelete.Text = "Kundenprofil löschen";
            this._buttonDelete.UseVisualStyleBackColor = true;
            this._buttonDelete.Click += new System.EventHandler(this.ButtonDeleteClick);
            // 
            // _buttonEdit
            // 
            this._buttonEdit.Action = null;
            this._buttonEdit.ButtonFunction = EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton.ToolBarButtonFunction.Button;
            this._buttonEdit.ButtonStyle = EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton.ToolBarButtonStyle.Flat;
            this._buttonEdit.Enabled = false;
            this._buttonEdit.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._buttonEdit.ForeColor = System.Drawing.Color.Black;
            this._buttonEdit.Image = EvmeVio.GUI.Controls.Properties.Resources.pencil;
            this._buttonEdit.InvertBackground = false;
            this._buttonEdit.Location = new System.Drawing.Point(197, 4);
            this._buttonEdit.MouseOverImage = null;
            this._buttonEdit.Name = "_buttonEdit";
            this._buttonEdit.RenderBorder = true;
            this._buttonEdit.Rounded = true;
            this._buttonEdit.Size = new System.Drawing.Size(171, 32);
            this._buttonEdit.TabIndex = 1;
            this._buttonEdit.Text = "Kundenprofil bearbeiten";
            this._buttonEdit.UseVisualStyleBackColor = true;
            this._buttonEdit.Click += new System.EventHandler(this.ButtonEditClick);
            // 
            // _buttonAdd
            // 
            this._buttonAdd.Action = null;
            this._buttonAdd.ButtonFunction = EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton.ToolBarButtonFunction.Button;
            this._buttonAdd.ButtonStyle = EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton.ToolBarButtonStyle.Flat;
            this._buttonAdd.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._buttonAdd.Image = EvmeVio.GUI.Controls.Properties.Resources.add;
            this._buttonAdd.InvertBackground = false;
            this._buttonAdd.Location = new System.Drawing.Point(7, 4);
            this._buttonAdd.MouseOverImage = null;
            this._buttonAdd.Name = "_buttonAdd";
            this._buttonAdd.RenderBorder = true;
            this._buttonAdd.Rounded = true;
            this._buttonAdd.Size = new System.Drawing.Size(178, 32);
            this._buttonAdd.TabIndex = 0;
            this._buttonAdd.Text = "Kundenprofil hinzufügen";
            this._buttonAdd.UseVisualStyleBackColor = true;
            this._buttonAdd.Click += new System.EventHandler(this.ButtonAddClick);
            // 
            // CustomerProfileSelectionForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this._toolBar);
            this.Controls.Add(this.profileList);
            this.Controls.Add(this._labelHeadline);
            this.Controls.Add(this._bottomPanel);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "CustomerProfileSelectionForm";
            this.Size = new System.Drawing.Size(809, 443);
            this._bottomPanel.ResumeLayout(false);
            this._toolBar.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private EvmeVio.GUI.Style.Controls.BottomPanel _bottomPanel;
        private System.Windows.Forms.Button _buttonOk;
        private System.Windows.Forms.Label _labelHeadline;
        private EvmeVio.GUI.Controls.Customer.CustomerProfileList profileList;
        private EvmeVio.GUI.Controls.Common.ToolBar.ToolBarPanel _toolBar;
        private EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton _buttonDelete;
        private EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton _buttonEdit;
        private EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton _buttonAdd;
    }
}
