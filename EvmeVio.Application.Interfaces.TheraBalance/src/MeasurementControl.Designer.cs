namespace EvmeVio.Application.Interfaces.TheraBalance
{
    partial class MeasurementControl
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
            this._split = new System.Windows.Forms.SplitContainer();
            this.panel1 = new System.Windows.Forms.Panel();
            this._pictureExercise = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this._tbGriff = new global::EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._labelGriff = new System.Windows.Forms.Label();
            this._labelHeadline = new System.Windows.Forms.Label();
            this._calcPanel = new System.Windows.Forms.Panel();
            this._labelMeasureStatusText = new System.Windows.Forms.Label();
            this._progress = new System.Windows.Forms.ProgressBar();
            this._resultControl = new global::EvmeVio.Application.Interfaces.TheraBalance.MeasureResultControl();
            this._measureWorker = new System.ComponentModel.BackgroundWorker();
            this._toolPanel = new global::EvmeVio.GUI.Controls.Common.ToolBar.ToolBarPanel();
            this._buttonProperties = new global::EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton();
            this._buttonStart = new global::EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton();
            this._split.Panel1.SuspendLayout();
            this._split.Panel2.SuspendLayout();
            this._split.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._pictureExercise)).BeginInit();
            this._calcPanel.SuspendLayout();
            this._toolPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _split
            // 
            this._split.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._split.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this._split.IsSplitterFixed = true;
            this._split.Location = new System.Drawing.Point(0, 41);
            this._split.Name = "_split";
            // 
            // _split.Panel1
            // 
            this._split.Panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(233)))), ((int)(((byte)(217)))));
            this._split.Panel1.Controls.Add(this.panel1);
            this._split.Panel1MinSize = 200;
            // 
            // _split.Panel2
            // 
            this._split.Panel2.Controls.Add(this._labelHeadline);
            this._split.Panel2.Controls.Add(this._calcPanel);
            this._split.Panel2.Controls.Add(this._resultControl);
            this._split.Panel2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._split.Size = new System.Drawing.Size(800, 382);
            this._split.SplitterDistance = 200;
            this._split.TabIndex = 36;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this._pictureExercise);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this._tbGriff);
            this.panel1.Controls.Add(this._labelGriff);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(200, 382);
            this.panel1.TabIndex = 2;
            // 
            // _pictureExercise
            // 
            this._pictureExercise.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._pictureExercise.Location = new System.Drawing.Point(9, 5);
            this._pictureExercise.Name = "_pictureExercise";
            this._pictureExercise.Size = new System.Drawing.Size(70, 70);
            this._pictureExercise.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this._pictureExercise.TabIndex = 5;
            this._pictureExercise.TabStop = false;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(161, 100);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(33, 19);
            this.label1.TabIndex = 4;
            this.label1.Text = "cm";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _tbGriff
            // 
            this._tbGriff.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbGriff.Location = new System.Drawing.Point(103, 97);
            this._tbGriff.MaxLength = 20;
            this._tbGriff.Name = "_tbGriff";
            this._tbGriff.Size = new System.Drawing.Size(54, 23);
            this._tbGriff.TabIndex = 3;
            // 
            // _labelGriff
            // 
            this._labelGriff.Location = new System.Drawing.Point(5, 101);
            this._labelGriff.Name = "_labelGriff";
            this._labelGriff.Size = new System.Drawing.Size(97, 43);
            this._labelGriff.TabIndex = 2;
            this._labelGriff.Text = "Höhe Trittplatte:";
            this._labelGriff.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // _labelHeadline
            // 
            this._labelHeadline.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._labelHeadline.BackColor = System.Drawing.Color.Transparent;
            this._labelHeadline.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelHeadline.Location = new System.Drawing.Point(26, 19);
            this._labelHeadline.Name = "_labelHeadline";
            this._labelHeadline.Size = new System.Drawing.Size(414, 23);
            this._labelHeadline.TabIndex = 6;
            this._labelHeadline.Text = "Übungsname";
            this._labelHeadline.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _calcPanel
            // 
            this._calcPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._calcPanel.Controls.Add(this._labelMeasureStatusText);
            this._calcPanel.Controls.Add(this._progress);
            this._calcPanel.Location = new System.Drawing.Point(0, 60);
            this._calcPanel.Name = "_calcPanel";
            this._calcPanel.Size = new System.Drawing.Size(596, 322);
            this._calcPanel.TabIndex = 1;
            this._calcPanel.Visible = false;
            // 
            // _labelMeasureStatusText
            // 
            this._labelMeasureStatusText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._labelMeasureStatusText.Location = new System.Drawing.Point(26, 111);
            this._labelMeasureStatusText.Name = "_labelMeasureStatusText";
            this._labelMeasureStatusText.Size = new System.Drawing.Size(533, 17);
            this._labelMeasureStatusText.TabIndex = 1;
            this._labelMeasureStatusText.Text = "Bitte warten...";
            // 
            // _progress
            // 
            this._progress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._progress.Location = new System.Drawing.Point(26, 131);
            this._progress.Name = "_progress";
            this._progress.Size = new System.Drawing.Size(533, 32);
            this._progress.TabIndex = 0;
            // 
            // _resultControl
            // 
            this._resultControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._resultControl.BackColor = System.Drawing.Color.White;
            this._resultControl.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._resultControl.Location = new System.Drawing.Point(0, 60);
            this._resultControl.Name = "_resultControl";
            this._resultControl.Size = new System.Drawing.Size(596, 322);
            this._resultControl.TabIndex = 0;
            // 
            // _measureWorker
            // 
            this._measureWorker.WorkerReportsProgress = true;
            this._measureWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.MeasureWorkerDoWork);
            this._measureWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.MeasureWorkerProgressChanged);
            this._measureWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.MeasureWorkerRunWorkerCompleted);
            // 
            // _toolPanel
            // 
            this._toolPanel.Controls.Add(this._buttonProperties);
            this._toolPanel.Controls.Add(this._buttonStart);
            this._toolPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this._toolPanel.Location = new System.Drawing.Point(0, 0);
            this._toolPanel.Name = "_toolPanel";
            this._toolPanel.Size = new System.Drawing.Size(800, 40);
            this._toolPanel.TabIndex = 34;
            // 
            // _buttonProperties
            // 
            this._buttonProperties.Action = null;
            this._buttonProperties.ButtonFunction = global::EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton.ToolBarButtonFunction.Button;
            this._buttonProperties.ButtonStyle = global::EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton.ToolBarButtonStyle.Flat;
            this._buttonProperties.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._buttonProperties.Image = global::EvmeVio.Application.Interfaces.TheraBalance.Properties.Resources.up;
            this._buttonProperties.InvertBackground = false;
            this._buttonProperties.Location = new System.Drawing.Point(9, 5);
            this._buttonProperties.MouseOverImage = null;
            this._buttonProperties.Name = "_buttonProperties";
            this._buttonProperties.RenderBorder = true;
            this._buttonProperties.Rounded = true;
            this._buttonProperties.Size = new System.Drawing.Size(199, 30);
            this._buttonProperties.TabIndex = 0;
            this._buttonProperties.Text = "Einstellungen ausblenden";
            this._buttonProperties.UseVisualStyleBackColor = true;
            this._buttonProperties.Click += new System.EventHandler(this.ButtonPropertiesClick);
            // 
            // _buttonStart
            // 
            this._buttonStart.Action = null;
            this._buttonStart.ButtonFunction = global::EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton.ToolBarButtonFunction.Button;
            this._buttonStart.ButtonStyle = global::EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton.ToolBarButtonStyle.Flat;
            this._buttonStart.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._buttonStart.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._buttonStart.InvertBackground = false;
            this._buttonStart.Location = new System.Drawing.Point(230, 5);
            this._buttonStart.MouseOverImage = null;
            this._buttonStart.Name = "_buttonStart";
            this._buttonStart.RenderBorder = true;
            this._buttonStart.Rounded = true;
            this._buttonStart.Size = new System.Drawing.Size(181, 30);
            this._buttonStart.TabIndex = 1;
            this._buttonStart.Text = "Messung starten...";
            this._buttonStart.UseVisualStyleBackColor = true;
            this._buttonStart.Click += new System.EventHandler(this.ButtonStartClick);
            // 
            // MeasurementControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this._split);
            this.Controls.Add(this._toolPanel);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "MeasurementControl";
            this.Size = new System.Drawing.Size(800, 423);
            this._split.Panel1.ResumeLayout(false);
            this._split.Panel2.ResumeLayout(false);
            this._split.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._pictureExercise)).EndInit();
            this._calcPanel.ResumeLayout(false);
            this._toolPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private global::EvmeVio.GUI.Controls.Common.ToolBar.ToolBarPanel _toolPanel;
        private global::EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton _buttonProperties;
        private global::EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton _buttonStart;
        private System.Windows.Forms.SplitContainer _split;
        private MeasureResultControl _resultControl;
        private System.ComponentModel.BackgroundWorker _measureWorker;
        private System.Windows.Forms.Panel _calcPanel;
        private System.Windows.Forms.Label _labelMeasureStatusText;
        private System.Windows.Forms.ProgressBar _progress;
        private System.Windows.Forms.Panel panel1;
        private global::EvmeVio.GUI.Controls.TouchControls.OskTextBox _tbGriff;
        private System.Windows.Forms.Label _labelGriff;
        private System.Windows.Forms.PictureBox _pictureExercise;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label _labelHeadline;
    }
}
