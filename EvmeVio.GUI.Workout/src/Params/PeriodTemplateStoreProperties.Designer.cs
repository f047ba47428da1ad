namespace EvmeVio.GUI.Workout.Params
{
    partial class PeriodTemplateStoreProperties
    {
        private System.ComponentModel.IContainer components = null;
        private EvmeVio.GUI.Controls.TouchControls.OskTextBox _tbName;
        private System.Windows.Forms.Label _labelName;
        private EvmeVio.GUI.Workout.Templates.PeriodTemplateSelection _templateSelection;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this._labelName = new System.Windows.Forms.Label();
            this._tbName = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._templateSelection = new EvmeVio.GUI.Workout.Templates.PeriodTemplateSelection();
            this.SuspendLayout();
            // 
            // _labelName
            // 
            this._labelName.Location = new System.Drawing.Point(10, 26);
            this._labelName.Name = "_labelName";
            this._labelName.Size = new System.Drawing.Size(530, 22);
            this._labelName.TabIndex = 1;
            this._labelName.Text = "Vorlagenname:";
            this._labelName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _tbName
            // 
            this._tbName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this._tbName.Location = new System.Drawing.Point(10, 51);
            this._tbName.Name = "_tbName";
            this._tbName.Size = new System.Drawing.Size(530, 20);
            this._tbName.TabIndex = 0;
            // 
            // _templateSelection
            // 
            this._templateSelection.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this._templateSelection.Location = new System.Drawing.Point(0, 80);
            this._templateSelection.Name = "_periodTemplateSelection";
            this._templateSelection.Size = new System.Drawing.Size(550, 520);
            this._templateSelection.TabIndex = 13;
            this._templateSelection.TrainingszielId = "";
            this._templateSelection.TrainingszielIndex = -1;
            this._templateSelection.Period = null;
            this._templateSelection.SelectedTemplateChanged += new System.EventHandler(this._templateSelection_SelectedTemplateChanged);
            // 
            // PeriodTemplateStoreProperties
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._templateSelection);
            this.Controls.Add(this._labelName);
            this.Controls.Add(this._tbName);
            this.Name = "PeriodTemplateStoreProperties";
            this.Size = new System.Drawing.Size(550, 600);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
