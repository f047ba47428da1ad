namespace EvmeVio.Application.Interfaces.EasyTorque.Measurement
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
            this.components = new System.ComponentModel.Container();
            this._labelHeadline = new System.Windows.Forms.Label();
            this._worker = new System.ComponentModel.BackgroundWorker();
            this._propertyPanel = new System.Windows.Forms.Panel();
            this._properties = new MeasurementProperties();
            this._split = new System.Windows.Forms.SplitContainer();
            this._picture = new System.Windows.Forms.PictureBox();
            this._diagram = new MeasurementDiagram();
            this._toolPanel = new EvmeVio.GUI.Controls.Common.ToolBar.ToolBarPanel();
            this._rbTypePanel = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this._rbBothSides = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this._rbOnlyLeft = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this._rbOnlyRight = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this._buttonProperties = new EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton();
            this._buttonStart = new EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton();
            this._propertyPanel.SuspendLayout();
            this._split.Panel1.SuspendLayout();
            this._split.Panel2.SuspendLayout();
            this._split.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._picture)).BeginInit();
            this._toolPanel.SuspendLayout();
            this._rbTypePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _labelHeadline
            // 
            this._labelHeadline.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this._labelHeadline.BackColor = System.Drawing.Color.Transparent;
            this._labelHeadline.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelHeadline.Location = new System.Drawing.Point(83, 23);
            this._labelHeadline.Name = "_labelHeadline";
            this._labelHeadline.Size = new System.Drawing.Size(418, 23);
            this._labelHeadline.TabIndex = 5;
            this._labelHeadline.Text = "Knie Extension";
            this._labelHeadline.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _worker
            // 
            this._worker.DoWork += new System.ComponentModel.DoWorkEventHandler(this._worker_DoWork);
            this._worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this._worker_RunWorkerCompleted);
            // 
            // _propertyPanel
            // 
            this._propertyPanel.Controls.Add(this._properties);
            this._propertyPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._propertyPanel.Location = new System.Drawing.Point(0, 0);
            this._propertyPanel.Name = "_propertyPanel";
            this._propertyPanel.Size = new System.Drawing.Size(200, 455);
            this._propertyPanel.TabIndex = 34;
            // 
            // _properties
            // 
            this._properties.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(233)))), ((int)(((byte)(217)))));
            this._properties.Brustpolster = "";
            this._properties.Dock = System.Windows.Forms.DockStyle.Fill;
            this._properties.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._properties.Fusspolster = "";
            this._properties.Griff = "";
            this._properties.Location = new System.Drawing.Point(0, 0);
            this._properties.Messhebel = "";
            this._properties.Name = "_properties";
            this._properties.Oberschenkelpolster = "";
            this._properties.Rueckenpolster = "";
            this._properties.Seitenpolster = "";
            this._properties.Size = new System.Drawing.Size(200, 455);
            this._properties.TabIndex = 35;
            this._properties.Load += new System.EventHandler(this._properties_Load);
            // 
            // _split
            // 
            this._split.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this._split.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this._split.IsSplitterFixed = true;
            this._split.Location = new System.Drawing.Point(3, 41);
            this._split.Name = "_split";
            // 
            // _split.Panel1
            // 
            this._split.Panel1.Controls.Add(this._propertyPanel);
            this._split.Panel1MinSize = 200;
            // 
            // _split.Panel2
            // 
            this._split.Panel2.Controls.Add(this._picture);
            this._split.Panel2.Controls.Add(this._diagram);
            this._split.Panel2.Controls.Add(this._labelHeadline);
            this._split.Size = new System.Drawing.Size(717, 455);
            this._split.SplitterDistance = 200;
            this._split.TabIndex = 35;
            // 
            // _picture
            // 
            this._picture.Location = new System.Drawing.Point(16, 11);
            this._picture.Name = "_picture";
            this._picture.Size = new System.Drawing.Size(60, 60);
            this._picture.TabIndex = 6;
            this._picture.TabStop = false;
            // 
            // _diagram
            // 
            this._diagram.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this._diagram.BackColor = System.Drawing.Color.White;
            this._diagram.Location = new System.Drawing.Point(3, 69);
            this._diagram.Maximum = 50D;
            this._diagram.Name = "_diagram";
            this._diagram.Size = new System.Drawing.Size(507, 383);
            this._diagram.TabIndex = 0;
            // 
            // _toolPanel
            // 
            this._toolPanel.Controls.Add(this._rbTypePanel);
            this._toolPanel.Controls.Add(this._buttonProperties);
            this._toolPanel.Controls.Add(this._buttonStart);
            this._toolPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this._toolPanel.DrawTopLine = false;
            this._toolPanel.Location = new System.Drawing.Point(0, 0);
            this._toolPanel.Name = "_toolPanel";
            this._toolPanel.Size = new System.Drawing.Size(724, 40);
            this._toolPanel.TabIndex = 33;
            // 
            // _rbTypePanel
            // 
            this._rbTypePanel.BackColor = System.Drawing.Color.Transparent;
            this._rbTypePanel.Buttons = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton[] {
        this._rbBothSides,
        this._rbOnlyLeft,
        this._rbOnlyRight};
            this._rbTypePanel.Controls.Add(this._rbBothSides);
            this._rbTypePanel.Controls.Add(this._rbOnlyLeft);
            this._rbTypePanel.Controls.Add(this._rbOnlyRight);
            this._rbTypePanel.Location = new System.Drawing.Point(212, 5);
            this._rbTypePanel.Name = "_rbTypePanel";
            this._rbTypePanel.SelectedIndex = 0;
            this._rbTypePanel.Size = new System.Drawing.Size(252, 30);
            this._rbTypePanel.TabIndex = 6;
            // 
            // _rbBothSides
            // 
            this._rbBothSides.Appearance = System.Windows.Forms.Appearance.Button;
            this._rbBothSides.Checked = true;
            this._rbBothSides.CheckedImage = null;
            this._rbBothSides.Cursor = System.Windows.Forms.Cursors.Hand;
            this._rbBothSides.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._rbBothSides.Location = new System.Drawing.Point(0, 0);
            this._rbBothSides.Name = "_rbBothSides";
            this._rbBothSides.OverImage = null;
            this._rbBothSides.ShowText = true;
            this._rbBothSides.Size = new System.Drawing.Size(84, 30);
            this._rbBothSides.TabIndex = 0;
            this._rbBothSides.TabStop = true;
            this._rbBothSides.Text = "Beidseitig";
            this._rbBothSides.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._rbBothSides.UseVisualStyleBackColor = true;
            this._rbBothSides.CheckedChanged += new System.EventHandler(this._rbBoth_CheckedChanged);
            // 
            // _rbOnlyLeft
            // 
            this._rbOnlyLeft.Appearance = System.Windows.Forms.Appearance.Button;
            this._rbOnlyLeft.CheckedImage = null;
            this._rbOnlyLeft.Cursor = System.Windows.Forms.Cursors.Hand;
            this._rbOnlyLeft.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._rbOnlyLeft.Location = new System.Drawing.Point(84, 0);
            this._rbOnlyLeft.Name = "_rbOnlyLeft";
            this._rbOnlyLeft.OverImage = null;
            this._rbOnlyLeft.ShowText = true;
            this._rbOnlyLeft.Size = new System.Drawing.Size(84, 30);
            this._rbOnlyLeft.TabIndex = 0;
            this._rbOnlyLeft.Text = "Nur links";
            this._rbOnlyLeft.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._rbOnlyLeft.UseVisualStyleBackColor = true;
            this._rbOnlyLeft.CheckedChanged += new System.EventHandler(this._rbLeft_CheckedChanged);
            // 
            // _rbOnlyRight
            // 
            this._rbOnlyRight.Appearance = System.Windows.Forms.Appearance.Button;
            this._rbOnlyRight.CheckedImage = null;
            this._rbOnlyRight.Cursor = System.Windows.Forms.Cursors.Hand;
            this._rbOnlyRight.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._rbOnlyRight.Location = new System.Drawing.Point(168, 0);
            this._rbOnlyRight.Name = "_rbOnlyRight";
            this._rbOnlyRight.OverImage = null;
            this._rbOnlyRight.ShowText = true;
            this._rbOnlyRight.Size = new System.Drawing.Size(84, 30);
            this._rbOnlyRight.TabIndex = 1;
            this._rbOnlyRight.Text = "Nur rechts";
            this._rbOnlyRight.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._rbOnlyRight.UseVisualStyleBackColor = true;
            this._rbOnlyRight.CheckedChanged += new System.EventHandler(this._rbRight_CheckedChanged);
            // 
            // _buttonProperties
            // 
            this._buttonProperties.Action = null;
            this._buttonProperties.ButtonFunction = EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton.ToolBarButtonFunction.Button;
            this._buttonProperties.ButtonStyle = EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton.ToolBarButtonStyle.Flat;
            this._buttonProperties.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._buttonProperties.Image = global::EvmeVio.Application.Interfaces.EasyTorque.Properties.Resources.up;
            this._buttonProperties.InvertBackground = false;
            this._buttonProperties.Location = new System.Drawing.Point(9, 5);
            this._buttonProperties.MouseOverImage = null;
            this._buttonProperties.Name = "_buttonProperties";
            this._buttonProperties.RenderBorder = true;
            this._buttonProperties.Rounded = true;
            this._buttonProperties.Size = new System.Drawing.Size(193, 30);
            this._buttonProperties.TabIndex = 0;
            this._buttonProperties.Text = "Einstellungen ausblenden";
            this._buttonProperties.UseVisualStyleBackColor = true;
            this._buttonProperties.Click += new System.EventHandler(this.ButtonPropertiesClick);
            // 
            // _buttonStart
            // 
            this._buttonStart.Action = null;
            this._buttonStart.ButtonFunction = EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton.ToolBarButtonFunction.Button;
            this._buttonStart.ButtonStyle = EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton.ToolBarButtonStyle.Flat;
            this._buttonStart.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._buttonStart.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._buttonStart.InvertBackground = false;
            this._buttonStart.Location = new System.Drawing.Point(470, 5);
            this._buttonStart.MouseOverImage = null;
            this._buttonStart.Name = "_buttonStart";
            this._buttonStart.RenderBorder = true;
            this._buttonStart.Rounded = true;
            this._buttonStart.Size = new System.Drawing.Size(152, 30);
            this._buttonStart.TabIndex = 1;
            this._buttonStart.Text = "Messung starten...";
            this._buttonStart.UseVisualStyleBackColor = true;
            this._buttonStart.Click += new System.EventHandler(this._buttonStart_Click);
            // 
            // MeasurementControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this._toolPanel);
            this.Controls.Add(this._split);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "MeasurementControl";
            this.Size = new System.Drawing.Size(724, 496);
            this._propertyPanel.ResumeLayout(false);
            this._split.Panel1.ResumeLayout(false);
            this._split.Panel2.ResumeLayout(false);
            this._split.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._picture)).EndInit();
            this._toolPanel.ResumeLayout(false);
            this._rbTypePanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private MeasurementDiagram _diagram;
        private EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton _buttonStart;
        private System.Windows.Forms.Label _labelHeadline;
        private System.ComponentModel.BackgroundWorker _worker;
        private EvmeVio.GUI.Controls.Common.ToolBar.ToolBarPanel _toolPanel;
        private EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton _buttonProperties;
        private System.Windows.Forms.Panel _propertyPanel;
        private MeasurementProperties _properties;
        private System.Windows.Forms.SplitContainer _split;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel _rbTypePanel;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButton _rbBothSides;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButton _rbOnlyLeft;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButton _rbOnlyRight;
        private System.Windows.Forms.PictureBox _picture;
    }
}
