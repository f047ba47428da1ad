namespace EvmeVio.GUI.Controls.Customer
{
    partial class CRMProfileSelectionForm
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
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._labelHeadline = new System.Windows.Forms.Label();
            this._toolBar = new EvmeVio.GUI.Controls.Common.ToolBar.ToolBarPanel();
            this._buttonCreate = new EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton();
            this._buttonEdit = new EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton();
            this._buttonDelete = new EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton();
            this._bottomPanel = new EvmeVio.GUI.Style.Controls.BottomPanel();
            this._buttonOk = new System.Windows.Forms.Button();
            this._toolBar.SuspendLayout();
            this._bottomPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _labelHeadline
            // 
            this._labelHeadline.AutoSize = true;
            this._labelHeadline.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelHeadline.Location = new System.Drawing.Point(24, 9);
            this._labelHeadline.Name = "_labelHeadline";
            this._labelHeadline.Size = new System.Drawing.Size(224, 19);
            this._labelHeadline.TabIndex = 37;
            this._labelHeadline.Text = "Betreuungskonzepte verwalten";
            // 
            // _toolBar
            // 
            this._toolBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._toolBar.Controls.Add(this._buttonCreate);
            this._toolBar.Controls.Add(this._buttonEdit);
            this._toolBar.Controls.Add(this._buttonDelete);
            this._toolBar.Location = new System.Drawing.Point(0, 40);
            this._toolBar.Name = "_toolBar";
            this._toolBar.Size = new System.Drawing.Size(809, 40);
            this._toolBar.TabIndex = 43;
            // 
            // _buttonCreate
            // 
            this._buttonCreate.Action = null;
            this._buttonCreate.ButtonFunction = EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton.ToolBarButtonFunction.Button;
            this._buttonCreate.ButtonStyle = EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton.ToolBarButtonStyle.Flat;
            this._buttonCreate.CausesValidation = false;
            this._buttonCreate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._buttonCreate.Image = EvmeVio.GUI.Controls.Properties.Resources.add;
            this._buttonCreate.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._buttonCreate.InvertBackground = false;
            this._buttonCreate.Location = new System.Drawing.Point(7, 4);
            this._buttonCreate.MouseOverImage = null;
            this._buttonCreate.Name = "_buttonCreate";
            this._buttonCreate.RenderBorder = true;
            this._buttonCreate.Rounded = true;
            this._buttonCreate.Size = new System.Drawing.Size(160, 32);
            this._buttonCreate.TabIndex = 38;
            this._buttonCreate.Text = "neues Betreuungsschema";
            this._buttonCreate.UseVisualStyleBackColor = true;
            // 
            // _buttonEdit
            // 
            this._buttonEdit.Action = null;
            this._buttonEdit.ButtonFunction = EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton.ToolBarButtonFunction.Button;
            this._buttonEdit.ButtonStyle = EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton.ToolBarButtonStyle.Flat;
            this._buttonEdit.CausesValidation = false;
            this._buttonEdit.Enabled = false;
            this._buttonEdit.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._buttonEdit.Image = EvmeVio.GUI.Controls.Properties.Resources.pencil;
            this._buttonEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._buttonEdit.InvertBackground = false;
            this._buttonEdit.Location = new System.Drawing.Point(178, 4);
            this._buttonEdit.MouseOverImage = null;
            this._buttonEdit.Name = "_buttonEdit";
            this._buttonEdit.RenderBorder = true;
            this._buttonEdit.Rounded = true;
            this._buttonEdit.Size = new System.Drawing.Size(160, 32);
            this._buttonEdit.TabIndex = 39;
            this._buttonEdit.Text = "Betreuungsschema bearbeiten";
            this._buttonEdit.UseVisualStyleBackColor = true;
            // 
            // _buttonDelete
            // 
            this._buttonDelete.Action = null;
            this._buttonDelete.ButtonFunction = EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton.ToolBarButtonFunction.Button;
            this._buttonDelete.ButtonStyle = EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton.ToolBarButtonStyle.Flat;
            this._buttonDelete.CausesValidation = false;
            this._buttonDelete.Enabled = false;
            this._buttonDelete.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._buttonDelete.Image = EvmeVio.GUI.Controls.Properties.Resources.delete;
            this._buttonDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._buttonDelete.InvertBackground = false;
            this._buttonDelete.Location = new System.Drawing.Point(349, 4);
            this._buttonDelete.MouseOverImage = null;
            this._buttonDelete.Name = "_buttonDelete";
            this._buttonDelete.RenderBorder = true;
            this._buttonDelete.Rounded = true;
            this._buttonDelete.Size = new System.Drawing.Size(160, 32);
            this._buttonDelete.TabIndex = 40;
            this._buttonDelete.Text = "Betreuungsschema löschen";
            this._buttonDelete.UseVisualStyleBackColor = true;
            // 
            // _bottomPanel
            // 
            this._bottomPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._bottomPanel.Controls.Add(this._buttonOk);
            this._bottomPanel.Location = new System.Drawing.Point(-1, 390);
            this._bottomPanel.Name = "_bottomPanel";
            this._bottomPanel.Size = new System.Drawing.Size(811, 50);
            this._bottomPanel.TabIndex = 44;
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
            // CRMProfileSelectionForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this._bottomPanel);
            this.Controls.Add(this._toolBar);
            this.Controls.Add(this._labelHeadline);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "CRMProfileSelectionForm";
            this.Size = new System.Drawing.Size(809, 443);
            this._toolBar.ResumeLayout(false);
            this._bottomPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label _labelHeadline;
        private Common.ToolBar.ToolBarPanel _toolBar;
        private Common.ToolBar.ToolBarButton _buttonCreate;
        private Common.ToolBar.ToolBarButton _buttonEdit;
        private Common.ToolBar.ToolBarButton _buttonDelete;
        private EvmeVio.GUI.Style.Controls.BottomPanel _bottomPanel;
        private System.Windows.Forms.Button _buttonOk;
    }
}
