namespace EvmeVio.GUI.Workout.Exercises
{
    partial class RestoreOrImportExercisePoolDialog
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RestoreOrImportExercisePoolDialog));
            this.buttonImport = new System.Windows.Forms.Button();
            this.buttonRestore = new System.Windows.Forms.Button();
            this.groupBoxRestoreOrImport = new EvmeVio.GUI.Controls.Common.ContentGroupBox();
            this.labelDescription = new System.Windows.Forms.Label();
            this.groupBoxRestoreOrImport.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonImport
            // 
            this.buttonImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonImport.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.buttonImport.Location = new System.Drawing.Point(101, 140);
            this.buttonImport.Margin = new System.Windows.Forms.Padding(2);
            this.buttonImport.Name = "buttonImport";
            this.buttonImport.Size = new System.Drawing.Size(254, 46);
            this.buttonImport.TabIndex = 37;
            this.buttonImport.Text = "Übungen importieren";
            this.buttonImport.UseVisualStyleBackColor = true;
            this.buttonImport.Click += new System.EventHandler(this.ButtonImport_Click);
            // 
            // buttonRestore
            // 
            this.buttonRestore.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonRestore.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.buttonRestore.Location = new System.Drawing.Point(101, 203);
            this.buttonRestore.Margin = new System.Windows.Forms.Padding(2);
            this.buttonRestore.Name = "buttonRestore";
            this.buttonRestore.Size = new System.Drawing.Size(254, 46);
            this.buttonRestore.TabIndex = 38;
            this.buttonRestore.Text = "Übungen wiederherstellen";
            this.buttonRestore.UseVisualStyleBackColor = true;
            this.buttonRestore.Click += new System.EventHandler(this.ButtonRestore_Click);
            // 
            // groupBoxRestoreOrImport
            // 
            this.groupBoxRestoreOrImport.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxRestoreOrImport.Clickable = true;
            this.groupBoxRestoreOrImport.Controls.Add(this.labelDescription);
            this.groupBoxRestoreOrImport.Controls.Add(this.buttonRestore);
            this.groupBoxRestoreOrImport.Controls.Add(this.buttonImport);
            this.groupBoxRestoreOrImport.DrawLine = true;
            this.groupBoxRestoreOrImport.HeadlineFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.groupBoxRestoreOrImport.Location = new System.Drawing.Point(3, 3);
            this.groupBoxRestoreOrImport.Name = "groupBoxRestoreOrImport";
            this.groupBoxRestoreOrImport.Size = new System.Drawing.Size(459, 267);
            this.groupBoxRestoreOrImport.TabIndex = 39;
            this.groupBoxRestoreOrImport.TabStop = false;
            this.groupBoxRestoreOrImport.Text = "Importieren oder Rücksichern?";
            // 
            // labelDescription
            // 
            this.labelDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelDescription.Location = new System.Drawing.Point(6, 21);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(447, 104);
            this.labelDescription.TabIndex = 39;
            this.labelDescription.Text = resources.GetString("labelDescription.Text");
            // 
            // RestoreOrImportExercisePoolDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.groupBoxRestoreOrImport);
            this.Name = "RestoreOrImportExercisePoolDialog";
            this.Size = new System.Drawing.Size(465, 273);
            this.groupBoxRestoreOrImport.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button buttonImport;
        private System.Windows.Forms.Button buttonRestore;
        private EvmeVio.GUI.Controls.Common.ContentGroupBox groupBoxRestoreOrImport;
        private System.Windows.Forms.Label labelDescription;
    }
}
