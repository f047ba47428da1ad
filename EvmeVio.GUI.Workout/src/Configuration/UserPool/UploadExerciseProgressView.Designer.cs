namespace EvmeVio.GUI.Workout.Configuration.UserPool
{
    partial class UploadExerciseProgressView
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UploadExerciseProgressView));
            this._status = new EvmeVio.GUI.Controls.Common.WaitAnimation();
            this.SuspendLayout();
            // 
            // _status
            // 
            this._status.Bordered = false;
            this._status.Dock = System.Windows.Forms.DockStyle.Fill;
            this._status.IsSmallAnimation = false;
            this._status.Location = new System.Drawing.Point(0, 0);
            this._status.Name = "_status";
            this._status.Size = new System.Drawing.Size(374, 179);
            this._status.TabIndex = 0;
            // 
            // UploadExerciseProgressView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 27F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(374, 179);
            this.ControlBox = false;
            this.Controls.Add(this._status);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "UploadExerciseProgressView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Übungspool hochladen";
            this.ResumeLayout(false);
        }

        #endregion

        private EvmeVio.GUI.Controls.Common.WaitAnimation _status;
    }
}
