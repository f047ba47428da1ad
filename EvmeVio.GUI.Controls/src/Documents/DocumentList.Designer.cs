namespace EvmeVio.GUI.Controls.Documents
{
    partial class DocumentList
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private EvmeVio.GUI.Style.Controls.ListBox.EvmeVioListBox _lbDocuments;
        private EvmeVio.GUI.Controls.Common.EvmeVioToolStrip _toolStrip;
        private System.Windows.Forms.ToolStripButton _buttonEdit;
        private System.Windows.Forms.ToolStripButton _buttonDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton _buttonView;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripDropDownButton _buttonAdd;
        private System.Windows.Forms.OpenFileDialog _openImageFile;
        private System.Windows.Forms.ToolStripMenuItem _buttonAddPDF;
        private System.Windows.Forms.ToolStripMenuItem _buttonAddImage;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EvmeVio.GUI.Controls.Documents.DocumentList));
            this._lbDocuments = new EvmeVio.GUI.Style.Controls.ListBox.EvmeVioListBox();
            this._openImageFile = new System.Windows.Forms.OpenFileDialog();
            this._toolStrip = new EvmeVio.GUI.Controls.Common.EvmeVioToolStrip();
            this._buttonAdd = new System.Windows.Forms.ToolStripDropDownButton();
            this._buttonAddPDF = new System.Windows.Forms.ToolStripMenuItem();
            this._buttonAddImage = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this._buttonEdit = new System.Windows.Forms.ToolStripButton();
            this._buttonDelete = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this._buttonView = new System.Windows.Forms.ToolStripButton();
            this._toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // _lbDocuments
            // 
            this._lbDocuments.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._lbDocuments.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._lbDocuments.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this._lbDocuments.FocusOnMouseOver = false;
            this._lbDocuments.FormattingEnabled = true;
            this._lbDocuments.Location = new System.Drawing.Point(0, 40);
            this._lbDocuments.Name = "_lbDocuments";
            this._lbDocuments.Size = new System.Drawing.Size(360, 436);
            this._lbDocuments.TabIndex = 0;
            this._lbDocuments.MouseClick += new System.Windows.Forms.MouseEventHandler(this._lbDocuments_MouseClick);
            this._lbDocuments.SelectedIndexChanged += new System.EventHandler(this._lbDocuments_SelectedIndexChanged);
            this._lbDocuments.DoubleClick += new System.EventHandler(this._lbDocuments_DoubleClick);
            this._lbDocuments.MouseMove += new System.Windows.Forms.MouseEventHandler(this._lbDocuments_MouseMove);
            // 
            // _openImageFile
            // 
            this._openImageFile.Filter = "Bilddateien(*.BMP;*.JPG;*.PNG)|*.BMP;*.JPG;*.PNG";
            // 
            // _toolStrip
            // 
            this._toolStrip.AutoSize = false;
            this._toolStrip.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_toolStrip.BackgroundImage")));
            this._toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this._toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._buttonAdd,
            this.toolStripSeparator2,
            this._buttonEdit,
            this._buttonDelete,
            this.toolStripSeparator1,
            this._buttonView});
            this._toolStrip.Location = new System.Drawing.Point(0, 0);
            this._toolStrip.Name = "_toolStrip";
            this._toolStrip.Size = new System.Drawing.Size(360, 40);
            this._toolStrip.TabIndex = 2;
            // 
            // _buttonAdd
            // 
            this._buttonAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._buttonAdd.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._buttonAddPDF,
            this._buttonAddImage});
            this._buttonAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._buttonAdd.Name = "_buttonAdd";
            this._buttonAdd.Size = new System.Drawing.Size(13, 37);
            this._buttonAdd.Text = "Datei anhängen";
            // 
            // _buttonAddPDF
            // 
            this._buttonAddPDF.Name = "_buttonAddPDF";
            this._buttonAddPDF.Size = new System.Drawing.Size(183, 22);
            this._buttonAddPDF.Text = "PDF-Datei anhängen";
            this._buttonAddPDF.Click += new System.EventHandler(this._buttonAddPDF_Click);
            // 
            // _buttonAddImage
            // 
            this._buttonAddImage.Name = "_buttonAddImage";
            this._buttonAddImage.Size = new System.Drawing.Size(183, 22);
            this._buttonAddImage.Text = "Bilddatei anhängen";
            this._buttonAddImage.Click += new System.EventHandler(this._buttonAddImage_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 40);
            // 
            // _buttonEdit
            // 
            this._buttonEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._buttonEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._buttonEdit.Name = "_buttonEdit";
            this._buttonEdit.Size = new System.Drawing.Size(23, 37);
            this._buttonEdit.Text = "Ausgewählten Anhang bearbeiten";
            this._buttonEdit.Click += new System.EventHandler(this._buttonEdit_Click);
            // 
            // _buttonDelete
            // 
            this._buttonDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._buttonDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._buttonDelete.Name = "_buttonDelete";
            this._buttonDelete.Size = new System.Drawing.Size(23, 37);
            this._buttonDelete.Text = "Ausgewählten Anhang entfernen";
            this._buttonDelete.Click += new System.EventHandler(this._buttonDelete_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 40);
            // 
            // _buttonView
            // 
            this._buttonView.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._buttonView.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._buttonView.Name = "_buttonView";
            this._buttonView.Size = new System.Drawing.Size(23, 37);
            this._buttonView.Text = "ausgewählten Anhang betrachten";
            this._buttonView.Click += new System.EventHandler(this._buttonView_Click);
            // 
            // DocumentList
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._toolStrip);
            this.Controls.Add(this._lbDocuments);
            this.Name = "DocumentList";
            this.Size = new System.Drawing.Size(360, 480);
            this._toolStrip.ResumeLayout(false);
            this._toolStrip.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion


    }
}
