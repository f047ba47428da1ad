namespace EvmeVio.Modules.TheraBalance.Auswertung {
    partial class ModuleUI {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent() {
            EvmeVio.GUI.Controls.ScaleStructure scaleStructure1 = new EvmeVio.GUI.Controls.ScaleStructure();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock1 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock2 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock3 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock4 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock5 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock6 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            this._buttonStartMeasurement = new System.Windows.Forms.Button();
            this._tbPoints = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._labelPoints = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this._tbBeurteilung = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._pictureScale = new EvmeVio.GUI.Controls.Common.ScaleControl();
            this._tbDescription = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._picture1 = new System.Windows.Forms.PictureBox();
            this._picture2 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this._picture1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._picture2)).BeginInit();
            this.SuspendLayout();
            // 
            // _buttonStartMeasurement
            // 
            this._buttonStartMeasurement.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._buttonStartMeasurement.Cursor = System.Windows.Forms.Cursors.Hand;
            this._buttonStartMeasurement.Location = new System.Drawing.Point(52, 43);
            this._buttonStartMeasurement.Name = "_buttonStartMeasurement";
            this._buttonStartMeasurement.Size = new System.Drawing.Size(75, 75);
            this._buttonStartMeasurement.TabIndex = 33;
            this._buttonStartMeasurement.Text = "button1";
            this._buttonStartMeasurement.UseVisualStyleBackColor = true;
            this._buttonStartMeasurement.Click += new System.EventHandler(this.buttonStartMeasurementClick);
            // 
            // _tbPoints
            // 
            this._tbPoints.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._tbPoints.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbPoints.Location = new System.Drawing.Point(399, 61);
            this._tbPoints.Name = "_tbPoints";
            this._tbPoints.ReadOnly = true;
            this._tbPoints.Size = new System.Drawing.Size(95, 23);
            this._tbPoints.TabIndex = 34;
            // 
            // _labelPoints
            // 
            this._labelPoints.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._labelPoints.Location = new System.Drawing.Point(402, 34);
            this._labelPoints.Name = "_labelPoints";
            this._labelPoints.Size = new System.Drawing.Size(89, 24);
            this._labelPoints.TabIndex = 35;
            this._labelPoints.Text = "Punkte:";
            this._labelPoints.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label1.Location = new System.Drawing.Point(497, 34);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(140, 24);
            this.label1.TabIndex = 37;
            this.label1.Text = "Beurteilung:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // _tbBeurteilung
            // 
            this._tbBeurteilung.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._tbBeurteilung.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbBeurteilung.Location = new System.Drawing.Point(500, 61);
            this._tbBeurteilung.Name = "_tbBeurteilung";
            this._tbBeurteilung.ReadOnly = true;
            this._tbBeurteilung.Size = new System.Drawing.Size(127, 23);
            this._tbBeurteilung.TabIndex = 36;
            // 
            // _pictureScale
            // 
            this._pictureScale.Animate = true;
            this._pictureScale.Anchor = System.Windows.Forms.AnchorStyles.Top;
            scaleStructure1.Blocks = new EvmeVio.GUI.Controls.ScaleBlock[] {
                defaultScaleBlock1,
                defaultScaleBlock2,
                defaultScaleBlock3,
                defaultScaleBlock4,
                defaultScaleBlock5,
                defaultScaleBlock6};
            scaleStructure1.Id = null;
            this._pictureScale.CustomStructure = scaleStructure1;
            this._pictureScale.Location = new System.Drawing.Point(399, 90);
            this._pictureScale.Name = "_pictureScale";
            this._pictureScale.RenderValue = true;
            this._pictureScale.ScaleStructureType = EvmeVio.Application.Statistics.ScaleType.Custom;
            this._pictureScale.Size = new System.Drawing.Size(238, 21);
            this._pictureScale.TabIndex = 38;
            this._pictureScale.TabStop = false;
            this._pictureScale.Value = -1;
            // 
            // _tbDescription
            // 
            this._tbDescription.AcceptsReturn = true;
            this._tbDescription.AcceptsTab = true;
            this._tbDescription.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._tbDescription.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbDescription.Location = new System.Drawing.Point(323, 117);
            this._tbDescription.Multiline = true;
            this._tbDescription.Name = "_tbDescription";
            this._tbDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this._tbDescription.Size = new System.Drawing.Size(314, 96);
            this._tbDescription.TabIndex = 40;
            // 
            // _picture1
            // 
            this._picture1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._picture1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this._picture1.Location = new System.Drawing.Point(138, 43);
            this._picture1.Name = "_picture1";
            this._picture1.Size = new System.Drawing.Size(170, 170);
            this._picture1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this._picture1.TabIndex = 41;
            this._picture1.TabStop = false;
            // 
            // _picture2
            // 
            this._picture2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._picture2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this._picture2.Cursor = System.Windows.Forms.Cursors.Hand;
            this._picture2.Location = new System.Drawing.Point(323, 43);
            this._picture2.Name = "_picture2";
            this._picture2.Size = new System.Drawing.Size(70, 70);
            this._picture2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this._picture2.TabIndex = 42;
            this._picture2.TabStop = false;
            this._picture2.Click += new System.EventHandler(this.pictureAnalyseClick);
            // 
            // ModuleUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._picture2);
            this.Controls.Add(this._picture1);
            this.Controls.Add(this._tbDescription);
            this.Controls.Add(this._pictureScale);
            this.Controls.Add(this.label1);
            this.Controls.Add(this._tbBeurteilung);
            this.Controls.Add(this._labelPoints);
            this.Controls.Add(this._tbPoints);
            this.Controls.Add(this._buttonStartMeasurement);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ModuleUI";
            this.Size = new System.Drawing.Size(691, 231);
            this.Controls.SetChildIndex(this._buttonStartMeasurement, 0);
            this.Controls.SetChildIndex(this._tbPoints, 0);
            this.Controls.SetChildIndex(this._labelPoints, 0);
            this.Controls.SetChildIndex(this._tbBeurteilung, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this._pictureScale, 0);
            this.Controls.SetChildIndex(this._tbDescription, 0);
            this.Controls.SetChildIndex(this._picture1, 0);
            this.Controls.SetChildIndex(this._picture2, 0);
            ((System.ComponentModel.ISupportInitialize)(this._picture1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._picture2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button _buttonStartMeasurement;
        private GUI.Controls.TouchControls.OskTextBox _tbPoints;
        private System.Windows.Forms.Label _labelPoints;
        private System.Windows.Forms.Label label1;
        private GUI.Controls.TouchControls.OskTextBox _tbBeurteilung;
        private GUI.Controls.Common.ScaleControl _pictureScale;
        private GUI.Controls.TouchControls.OskTextBox _tbDescription;
        private System.Windows.Forms.PictureBox _picture1;
        private System.Windows.Forms.PictureBox _picture2;
    }
}
