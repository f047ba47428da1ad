namespace EvmeVio.GUI.Workout.Configuration.UserPool
{
    partial class UserPoolPropertiesEditor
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
            this._tbPoolName = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.labelCatalogName = new System.Windows.Forms.Label();
            this.labelDescription = new System.Windows.Forms.Label();
            this._tbBeschreibung = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.verticalLine1 = new EvmeVio.GUI.Controls.Common.VerticalLine();
            this._toolBar = new EvmeVio.GUI.Controls.Common.ToolBar.ToolBarPanel();
            this.toolBarButtonPasteExercise = new EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton();
            this.toolBarButtonCopyExercise = new EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton();
            this.toolBarButtonDelete = new EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton();
            this.toolBarButtonEdit = new EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton();
            this._buttonBack = new EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton();
            this._buttonAdd = new EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton();
            this._labelHeadline = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this._listExercises = new EvmeVio.GUI.Style.Controls.ListBox.EvmeVioListBox();
            this._backgroundPanel = new System.Windows.Forms.Panel();
            this._buttonLoadImage = new System.Windows.Forms.Button();
            this._pbPoolImage = new System.Windows.Forms.PictureBox();
            this._toolBar.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this._backgroundPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._pbPoolImage)).BeginInit();
            this.SuspendLayout();
            // 
            // _tbPoolName
            // 
            this._tbPoolName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._tbPoolName.Location = new System.Drawing.Point(12, 29);
            this._tbPoolName.Name = "_tbPoolName";
            this._tbPoolName.Size = new System.Drawing.Size(196, 21);
            this._tbPoolName.TabIndex = 1;
            // 
            // labelCatalogName
            // 
            this.labelCatalogName.Location = new System.Drawing.Point(9, 3);
            this.labelCatalogName.Name = "labelCatalogName";
            this.labelCatalogName.Size = new System.Drawing.Size(219, 23);
            this.labelCatalogName.TabIndex = 1;
            this.labelCatalogName.Text = "Katalogname";
            this.labelCatalogName.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // labelDescription
            // 
            this.labelDescription.Location = new System.Drawing.Point(9, 244);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(219, 23);
            this.labelDescription.TabIndex = 16;
            this.labelDescription.Text = "Beschreibung";
            this.labelDescription.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // _tbBeschreibung
            // 
            this._tbBeschreibung.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._tbBeschreibung.Location = new System.Drawing.Point(12, 270);
            this._tbBeschreibung.Multiline = true;
            this._tbBeschreibung.Name = "_tbBeschreibung";
            this._tbBeschreibung.Size = new System.Drawing.Size(196, 181);
            this._tbBeschreibung.TabIndex = 2;
            // 
            // verticalLine1
            // 
            this.verticalLine1.Dock = System.Windows.Forms.DockStyle.Right;
            this.verticalLine1.Location = new System.Drawing.Point(218, 0);
            this.verticalLine1.Name = "verticalLine1";
            this.verticalLine1.Size = new System.Drawing.Size(1, 457);
            this.verticalLine1.TabIndex = 1;
            this.verticalLine1.Text = "verticalLine1";
            // 
            // _toolBar
            // 
            this._toolBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._toolBar.Controls.Add(this.toolBarButtonPasteExercise);
            this._toolBar.Controls.Add(this.toolBarButtonCopyExercise);
            this._toolBar.Controls.Add(this.toolBarButtonDelete);
            this._toolBar.Controls.Add(this.toolBarButtonEdit);
            this._toolBar.Controls.Add(this._buttonBack);
            this._toolBar.Controls.Add(this._buttonAdd);
            this._toolBar.Location = new System.Drawing.Point(0, 41);
            this._toolBar.Name = "_toolBar";
            this._toolBar.Size = new System.Drawing.Size(750, 40);
            this._toolBar.TabIndex = 14;
            // 
            // toolBarButtonPasteExercise
            // 
            this.toolBarButtonPasteExercise.Action = null;
            this.toolBarButtonPasteExercise.ButtonFunction = EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton.ToolBarButtonFunction.Button;
            this.toolBarButtonPasteExercise.ButtonStyle = EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton.ToolBarButtonStyle.Flat;
            this.toolBarButtonPasteExercise.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolBarButtonPasteExercise.Image = global::EvmeVio.GUI.Workout.Properties.Resources.IconPaste23;
            this.toolBarButtonPasteExercise.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolBarButtonPasteExercise.InvertBackground = false;
            this.toolBarButtonPasteExercise.Location = new System.Drawing.Point(644, 3);
            this.toolBarButtonPasteExercise.MouseOverImage = null;
            this.toolBarButtonPasteExercise.Name = "toolBarButtonPasteExercise";
            this.toolBarButtonPasteExercise.RenderBorder = true;
            this.toolBarButtonPasteExercise.Rounded = true;
            this.toolBarButtonPasteExercise.Size = new System.Drawing.Size(101, 32);
            this.toolBarButtonPasteExercise.TabIndex = 55;
            this.toolBarButtonPasteExercise.Text = "einfügen";
            this.toolBarButtonPasteExercise.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolBarButtonPasteExercise.UseVisualStyleBackColor = true;
            this.toolBarButtonPasteExercise.Visible = false;
            this.toolBarButtonPasteExercise.Click += new System.EventHandler(this.ToolBarButtonPasteExerciseClick);
            // 
            // toolBarButtonCopyExercise
            // 
            this.toolBarButtonCopyExercise.Action = null;
            this.toolBarButtonCopyExercise.ButtonFunction = EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton.ToolBarButtonFunction.Button;
            this.toolBarButtonCopyExercise.ButtonStyle = EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton.ToolBarButtonStyle.Flat;
            this.toolBarButtonCopyExercise.Enabled = false;
            this.toolBarButtonCopyExercise.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolBarButtonCopyExercise.Image = global::EvmeVio.GUI.Workout.Properties.Resources.IconCopy23;
            this.toolBarButtonCopyExercise.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolBarButtonCopyExercise.InvertBackground = false;
            this.toolBarButtonCopyExercise.Location = new System.Drawing.Point(550, 3);
            this.toolBarButtonCopyExercise.MouseOverImage = null;
            this.toolBarButtonCopyExercise.Name = "toolBarButtonCopyExercise";
            this.toolBarButtonCopyExercise.RenderBorder = true;
            this.toolBarButtonCopyExercise.Rounded = true;
            this.toolBarButtonCopyExercise.Size = new System.Drawing.Size(88, 32);
            this.toolBarButtonCopyExercise.TabIndex = 54;
            this.toolBarButtonCopyExercise.Text = "kopieren";
            this.toolBarButtonCopyExercise.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolBarButtonCopyExercise.UseVisualStyleBackColor = true;
            this.toolBarButtonCopyExercise.Click += new System.EventHandler(this.ToolBarButtonCopyExerciseClick);
            // 
            // toolBarButtonDelete
            // 
            this.toolBarButtonDelete.Action = null;
            this.toolBarButtonDelete.ButtonFunction = EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton.ToolBarButtonFunction.Button;
            this.toolBarButtonDelete.ButtonStyle = EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton.ToolBarButtonStyle.Flat;
            this.toolBarButtonDelete.Enabled = false;
            this.toolBarButtonDelete.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolBarButtonDelete.Image = global::EvmeVio.GUI.Workout.Properties.Resources.delete;
            this.toolBarButtonDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolBarButtonDelete.InvertBackground = false;
            this.toolBarButtonDelete.Location = new System.Drawing.Point(447, 4);
            this.toolBarButtonDelete.MouseOverImage = null;
            this.toolBarButtonDelete.Name = "toolBarButtonDelete";
            this.toolBarButtonDelete.RenderBorder = true;
            this.toolBarButtonDelete.Rounded = true;
            this.toolBarButtonDelete.Size = new System.Drawing.Size(97, 32);
            this.toolBarButtonDelete.TabIndex = 53;
            this.toolBarButtonDelete.Text = "löschen";
            this.toolBarButtonDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolBarButtonDelete.UseVisualStyleBackColor = true;
            this.toolBarButtonDelete.Click += new System.EventHandler(this.ToolBarButtonDeleteClick);
            // 
            // toolBarButtonEdit
            // 
            this.toolBarButtonEdit.Action = null;
            this.toolBarButtonEdit.ButtonFunction = EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton.ToolBarButtonFunction.Button;
            this.toolBarButtonEdit.ButtonStyle = EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton.ToolBarButtonStyle.Flat;
            this.toolBarButtonEdit.Enabled = false;
            this.toolBarButtonEdit.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolBarButtonEdit.Image = global::EvmeVio.GUI.Workout.Properties.Resources.icon_edit_20_dark;
            this.toolBarButtonEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolBarButtonEdit.InvertBackground = false;
            this.toolBarButtonEdit.Location = new System.Drawing.Point(333, 4);
            this.toolBarButtonEdit.MouseOverImage = null;
            this.toolBarButtonEdit.Name = "toolBarButtonEdit";
            this.toolBarButtonEdit.RenderBorder = true;
            this.toolBarButtonEdit.Rounded = true;
            this.toolBarButtonEdit.Size = new System.Drawing.Size(108, 32);
            this.toolBarButtonEdit.TabIndex = 52;
            this.toolBarButtonEdit.Text = "bearbeiten";
            this.toolBarButtonEdit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolBarButtonEdit.UseVisualStyleBackColor = true;
            this.toolBarButtonEdit.Click += new System.EventHandler(this.ToolBarButtonEditClick);
            // 
            // _buttonBack
            // 
            this._buttonBack.Action = null;
            this._buttonBack.ButtonFunction = EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton.ToolBarButtonFunction.ArrowLeft;
            this._buttonBack.ButtonStyle = EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton.ToolBarButtonStyle.Flat;
            this._buttonBack.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._buttonBack.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._buttonBack.InvertBackground = false;
            this._buttonBack.Location = new System.Drawing.Point(8, 4);
            this._buttonBack.MouseOverImage = null;
            this._buttonBack.Name = "_buttonBack";
            this._buttonBack.RenderBorder = true;
            this._buttonBack.Rounded = true;
            this._buttonBack.Size = new System.Drawing.Size(125, 32);
            this._buttonBack.TabIndex = 51;
            this._buttonBack.Text = "Katalogübersicht";
            this._buttonBack.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._buttonBack.UseVisualStyleBackColor = true;
            this._buttonBack.Click += new System.EventHandler(this.ButtonBackClick);
            // 
            // _buttonAdd
            // 
            this._buttonAdd.Action = null;
            this._buttonAdd.ButtonFunction = EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton.ToolBarButtonFunction.Button;
            this._buttonAdd.ButtonStyle = EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton.ToolBarButtonStyle.Flat;
            this._buttonAdd.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._buttonAdd.Image = global::EvmeVio.GUI.Workout.Properties.Resources.add;
            this._buttonAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._buttonAdd.InvertBackground = false;
            this._buttonAdd.Location = new System.Drawing.Point(139, 4);
            this._buttonAdd.MouseOverImage = null;
            this._buttonAdd.Name = "_buttonAdd";
            this._buttonAdd.RenderBorder = true;
            this._buttonAdd.Rounded = true;
            this._buttonAdd.Size = new System.Drawing.Size(188, 32);
            this._buttonAdd.TabIndex = 50;
            this._buttonAdd.Text = "Neue Übung/Empfehlung";
            this._buttonAdd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._buttonAdd.UseVisualStyleBackColor = true;
            this._buttonAdd.Click += new System.EventHandler(this.ButtonAddClick);
            // 
            // _labelHeadline
            // 
            this._labelHeadline.AutoSize = true;
            this._labelHeadline.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelHeadline.Location = new System.Drawing.Point(24, 11);
            this._labelHeadline.Name = "_labelHeadline";
            this._labelHeadline.Size = new System.Drawing.Size(100, 19);
            this._labelHeadline.TabIndex = 17;
            this._labelHeadline.Text = "Katalogdaten";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 29.27107F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70.72893F));
            this.tableLayoutPanel1.Controls.Add(this._listExercises, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this._backgroundPanel, 0, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 82);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(749, 457);
            this.tableLayoutPanel1.TabIndex = 18;
            // 
            // _listExercises
            // 
            this._listExercises.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._listExercises.FormattingEnabled = true;
            this._listExercises.IntegralHeight = false;
            this._listExercises.ItemHeight = 82;
            this._listExercises.Location = new System.Drawing.Point(222, 3);
            this._listExercises.Name = "_listExercises";
            this._listExercises.Size = new System.Drawing.Size(524, 451);
            this._listExercises.TabIndex = 17;
            this._listExercises.SelectedIndexChanged += new System.EventHandler(this.ListExercisesSelectedIndexChanged);
            this._listExercises.DoubleClick += new System.EventHandler(this.ListExercisesDoubleClick);
            // 
            // _backgroundPanel
            // 
            this._backgroundPanel.Controls.Add(this._buttonLoadImage);
            this._backgroundPanel.Controls.Add(this._pbPoolImage);
            this._backgroundPanel.Controls.Add(this._tbPoolName);
            this._backgroundPanel.Controls.Add(this.labelCatalogName);
            this._backgroundPanel.Controls.Add(this.labelDescription);
            this._backgroundPanel.Controls.Add(this._tbBeschreibung);
            this._backgroundPanel.Controls.Add(this.verticalLine1);
            this._backgroundPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._backgroundPanel.Location = new System.Drawing.Point(0, 0);
            this._backgroundPanel.Margin = new System.Windows.Forms.Padding(0);
            this._backgroundPanel.Name = "_backgroundPanel";
            this._backgroundPanel.Size = new System.Drawing.Size(219, 457);
            this._backgroundPanel.TabIndex = 1;
            // 
            // _buttonLoadImage
            // 
            this._buttonLoadImage.Image = global::EvmeVio.GUI.Workout.Properties.Resources.picture_add;
            this._buttonLoadImage.Location = new System.Drawing.Point(47, 56);
            this._buttonLoadImage.Name = "_buttonLoadImage";
            this._buttonLoadImage.Size = new System.Drawing.Size(150, 34);
            this._buttonLoadImage.TabIndex = 20;
            this._buttonLoadImage.Text = "Bild auswählen...";
            this._buttonLoadImage.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._buttonLoadImage.UseVisualStyleBackColor = true;
            this._buttonLoadImage.Click += new System.EventHandler(this.ButtonLoadImageClick);
            // 
            // _pbPoolImage
            // 
            this._pbPoolImage.Image = global::EvmeVio.GUI.Workout.Properties.Resources.NoImage;
            this._pbPoolImage.InitialImage = null;
            this._pbPoolImage.Location = new System.Drawing.Point(47, 96);
            this._pbPoolImage.Name = "_pbPoolImage";
            this._pbPoolImage.Size = new System.Drawing.Size(150, 150);
            this._pbPoolImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this._pbPoolImage.TabIndex = 19;
            this._pbPoolImage.TabStop = false;
            this._pbPoolImage.Click += new System.EventHandler(this.ButtonLoadImageClick);
            // 
            // UserPoolPropertiesEditor
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this._labelHeadline);
            this.Controls.Add(this._toolBar);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "UserPoolPropertiesEditor";
            this.Size = new System.Drawing.Size(750, 539);
            this._toolBar.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this._backgroundPanel.ResumeLayout(false);
            this._backgroundPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._pbPoolImage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private EvmeVio.GUI.Controls.Common.ToolBar.ToolBarPanel _toolBar;
        private EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton _buttonAdd;
        private EvmeVio.GUI.Controls.Common.VerticalLine verticalLine1;
        private EvmeVio.GUI.Controls.TouchControls.OskTextBox _tbPoolName;
        private System.Windows.Forms.Label labelCatalogName;
        private System.Windows.Forms.Label labelDescription;
        private EvmeVio.GUI.Controls.TouchControls.OskTextBox _tbBeschreibung;
        private EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton _buttonBack;
        private System.Windows.Forms.Label _labelHeadline;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel _backgroundPanel;
        private EvmeVio.GUI.Style.Controls.ListBox.EvmeVioListBox _listExercises;
        private System.Windows.Forms.PictureBox _pbPoolImage;
        private System.Windows.Forms.Button _buttonLoadImage;
        private EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton toolBarButtonDelete;
        private EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton toolBarButtonEdit;
        private EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton toolBarButtonPasteExercise;
        private EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton toolBarButtonCopyExercise;
    }
}
