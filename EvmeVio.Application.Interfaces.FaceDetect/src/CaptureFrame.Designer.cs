namespace EvmeVio.Application.Interfaces.FaceDetect
{
    partial class CaptureFrame
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._captureImage = new System.Windows.Forms.PictureBox();
            this._comboCamera = new System.Windows.Forms.ComboBox();
            this._progress = new System.Windows.Forms.ProgressBar();
            ((System.ComponentModel.ISupportInitialize)(this._captureImage)).BeginInit();
            this.SuspendLayout();
            // 
            // _captureImage
            // 
            this._captureImage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._captureImage.Location = new System.Drawing.Point(0, 30);
            this._captureImage.Name = "_captureImage";
            this._captureImage.Size = new System.Drawing.Size(770, 390);
            this._captureImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this._captureImage.TabIndex = 0;
            this._captureImage.TabStop = false;
            // 
            // _comboCamera
            // 
            this._comboCamera.Dock = System.Windows.Forms.DockStyle.Top;
            this._comboCamera.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._comboCamera.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._comboCamera.FormattingEnabled = true;
            this._comboCamera.Location = new System.Drawing.Point(0, 0);
            this._comboCamera.Name = "_comboCamera";
            this._comboCamera.Size = new System.Drawing.Size(770, 24);
            this._comboCamera.TabIndex = 1;
            this._comboCamera.SelectedIndexChanged += new System.EventHandler(this._comboCamera_SelectedIndexChanged);
            // 
            // _progress
            // 
            this._progress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._progress.Location = new System.Drawing.Point(0, 0);
            this._progress.MarqueeAnimationSpeed = 10;
            this._progress.Name = "_progress";
            this._progress.Size = new System.Drawing.Size(770, 23);
            this._progress.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this._progress.TabIndex = 2;
            this._progress.Visible = false;
            // 
            // CaptureFrame
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._progress);
            this.Controls.Add(this._comboCamera);
            this.Controls.Add(this._captureImage);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "CaptureFrame";
            this.Size = new System.Drawing.Size(770, 420);
            ((System.ComponentModel.ISupportInitialize)(this._captureImage)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox _captureImage;
        private System.Windows.Forms.ComboBox _comboCamera;
        private System.Windows.Forms.ProgressBar _progress;
    }
}
