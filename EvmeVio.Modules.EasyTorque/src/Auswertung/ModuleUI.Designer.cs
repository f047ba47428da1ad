using EvmeVio.GUI.Controls.Common;
using EvmeVio.GUI.Controls;
using EvmeVio.Application.Statistics;

namespace EvmeVio.Modules.EasyTorque.Auswertung
{
    partial class ModuleUI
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

        private void InitializeComponent()
        {
        EvmeVio.GUI.Controls.ScaleStructure customScaleStructure1 = new EvmeVio.GUI.Controls.ScaleStructure();
        EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock1 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
        EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock2 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
        EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock3 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
        EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock4 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
        EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock5 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
        EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock6 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
        this._pictureScale = new EvmeVio.GUI.Controls.Common.ScaleControl2();
        this._labelRight = new System.Windows.Forms.Label();
        this._labelLeft = new System.Windows.Forms.Label();
        this._line = new EvmeVio.GUI.Controls.Common.HorizontalLine();
        this.label1 = new System.Windows.Forms.Label();
        this.label2 = new System.Windows.Forms.Label();
        this.label3 = new System.Windows.Forms.Label();
        this.label4 = new System.Windows.Forms.Label();
        this._buttonStartMeasurement = new System.Windows.Forms.Button();
        this._buttonUnlock = new System.Windows.Forms.Button();
        this._buttonShowSummary = new System.Windows.Forms.Button();
        this._buttonShowHelp = new System.Windows.Forms.Button();
        this._labelLock = new System.Windows.Forms.Label();
        this._resultViewR = new EvmeVio.Modules.EasyTorque.Auswertung.Common.ResultView();
        this._resultViewL = new EvmeVio.Modules.EasyTorque.Auswertung.Common.ResultView();
            this.SuspendLayout();
        // 
        // _pictureScale
        // 
        this._pictureScale.Anchor = System.Windows.Forms.AnchorStyles.Top;
        this._pictureScale.Animate = true;
        customScaleStructure1.Blocks = new ScaleBlock[] { ((ScaleBlock)(defaultScaleBlock1)), ((ScaleBlock)(defaultScaleBlock2)), ((ScaleBlock)(defaultScaleBlock3)), ((ScaleBlock)(defaultScaleBlock4)), ((ScaleBlock)(defaultScaleBlock5)), ((ScaleBlock)(defaultScaleBlock6)) };
        customScaleStructure1.Id = null;
        this._pictureScale.CustomStructure = customScaleStructure1;
        this._pictureScale.Location = new System.Drawing.Point(196, 73);
        this._pictureScale.Name = "_pictureScale";
        this._pictureScale.Render1stValue = true;
        this._pictureScale.Render2ndValue = true;
        this._pictureScale.ScaleStructureType = ScaleType.DarkredRedOrangeYellowGreenDarkgreen;
        this._pictureScale.Size = new System.Drawing.Size(303, 21);
        this._pictureScale.TabIndex = 11;
        this._pictureScale.Value1st = -1;
        this._pictureScale.Value2nd = -1;
        // 
        // _labelRight
        // 
        this._labelRight.Anchor = System.Windows.Forms.AnchorStyles.Top;
        this._labelRight.Location = new System.Drawing.Point(142, 92);
        this._labelRight.Name = "_labelRight";
        this._labelRight.Size = new System.Drawing.Size(48, 22);
        this._labelRight.TabIndex = 22;
        this._labelRight.Text = "Rechts";
        this._labelRight.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // _labelLeft
        // 
        this._labelLeft.Anchor = System.Windows.Forms.AnchorStyles.Top;
        this._labelLeft.Location = new System.Drawing.Point(142, 52);
        this._labelLeft.Name = "_labelLeft";
        this._labelLeft.Size = new System.Drawing.Size(48, 22);
        this._labelLeft.TabIndex = 21;
        this._labelLeft.Text = "Links";
        this._labelLeft.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // _line
        // 
        this._line.Anchor = System.Windows.Forms.AnchorStyles.Top;
        this._line.Location = new System.Drawing.Point(56, 73);
        this._line.Name = "_line";
        this._line.Size = new System.Drawing.Size(516, 19);
        this._line.TabIndex = 23;
        // 
        // label1
        // 
        this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top;
        this.label1.Location = new System.Drawing.Point(195, 27);
        this.label1.Name = "label1";
        this.label1.Size = new System.Drawing.Size(59, 18);
        this.label1.TabIndex = 26;
        this.label1.Text = "Normwert";
        this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // label2
        // 
        this.label2.Anchor = System.Windows.Forms.AnchorStyles.Top;
        this.label2.Location = new System.Drawing.Point(283, 27);
        this.label2.Name = "label2";
        this.label2.Size = new System.Drawing.Size(120, 18);
        this.label2.TabIndex = 27;
        this.label2.Text = "Maximalkraft";
        this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // label3
        // 
        this.label3.Anchor = System.Windows.Forms.AnchorStyles.Top;
        this.label3.Location = new System.Drawing.Point(439, 27);
        this.label3.Name = "label3";
        this.label3.Size = new System.Drawing.Size(64, 18);
        this.label3.TabIndex = 28;
        this.label3.Text = "Relativkraft";
        this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // label4
        // 
        this.label4.Anchor = System.Windows.Forms.AnchorStyles.Top;
        this.label4.Location = new System.Drawing.Point(507, 27);
        this.label4.Name = "label4";
        this.label4.Size = new System.Drawing.Size(68, 18);
        this.label4.TabIndex = 29;
        this.label4.Text = "Auswertung";
        this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // _buttonStartMeasurement
        // 
        this._buttonStartMeasurement.Anchor = System.Windows.Forms.AnchorStyles.Top;
        this._buttonStartMeasurement.Location = new System.Drawing.Point(62, 48);
        this._buttonStartMeasurement.Name = "_buttonStartMeasurement";
        this._buttonStartMeasurement.Size = new System.Drawing.Size(75, 69);
        this._buttonStartMeasurement.TabIndex = 32;
        this._buttonStartMeasurement.Text = "button1";
        this._buttonStartMeasurement.UseVisualStyleBackColor = true;
        this._buttonStartMeasurement.Click += new System.EventHandler(this._buttonStartMeasurement_Click);
        // 
        // _buttonUnlock
        // 
        this._buttonUnlock.Anchor = System.Windows.Forms.AnchorStyles.Top;
        this._buttonUnlock.Image = global::EvmeVio.Modules.EasyTorque.Properties.Resources.flag_green;
        this._buttonUnlock.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this._buttonUnlock.Location = new System.Drawing.Point(62, 120);
        this._buttonUnlock.Name = "_buttonUnlock";
        this._buttonUnlock.Size = new System.Drawing.Size(125, 26);
        this._buttonUnlock.TabIndex = 33;
        this._buttonUnlock.Text = "freischalten";
        this._buttonUnlock.UseVisualStyleBackColor = true;
        this._buttonUnlock.Visible = false;
        this._buttonUnlock.Click += new System.EventHandler(this._buttonUnlock_Click);
        // 
        // _buttonShowSummary
        // 
        this._buttonShowSummary.Anchor = System.Windows.Forms.AnchorStyles.Top;
        this._buttonShowSummary.Cursor = System.Windows.Forms.Cursors.Hand;
        this._buttonShowSummary.Image = global::EvmeVio.Modules.EasyTorque.Properties.Resources.summaryicon;
        this._buttonShowSummary.Location = new System.Drawing.Point(605, 83);
        this._buttonShowSummary.Name = "_buttonShowSummary";
        this._buttonShowSummary.Size = new System.Drawing.Size(41, 41);
        this._buttonShowSummary.TabIndex = 31;
        this._buttonShowSummary.UseVisualStyleBackColor = true;
        this._buttonShowSummary.Click += new System.EventHandler(this._buttonShowSummary_Click);
        // 
        // _buttonShowHelp
        // 
        this._buttonShowHelp.Anchor = System.Windows.Forms.AnchorStyles.Top;
        this._buttonShowHelp.Cursor = System.Windows.Forms.Cursors.Hand;
        this._buttonShowHelp.Image = global::EvmeVio.Modules.EasyTorque.Properties.Resources.help;
        this._buttonShowHelp.Location = new System.Drawing.Point(605, 36);
        this._buttonShowHelp.Name = "_buttonShowHelp";
        this._buttonShowHelp.Size = new System.Drawing.Size(41, 41);
        this._buttonShowHelp.TabIndex = 30;
        this._buttonShowHelp.UseVisualStyleBackColor = true;
        this._buttonShowHelp.Click += new System.EventHandler(this._buttonShowHelp_Click);
        // 
        // _labelLock
        // 
        this._labelLock.Anchor = System.Windows.Forms.AnchorStyles.Top;
        this._labelLock.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this._labelLock.Location = new System.Drawing.Point(219, 124);
        this._labelLock.Name = "_labelLock";
        this._labelLock.Size = new System.Drawing.Size(303, 21);
        this._labelLock.TabIndex = 34;
        this._labelLock.Text = "Der Test sollte nicht durchgeführt werden!";
        this._labelLock.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        this._labelLock.Visible = false;
        // 
        // _resultViewR
        // 
        this._resultViewR.Anchor = System.Windows.Forms.AnchorStyles.Top;
        this._resultViewR.Location = new System.Drawing.Point(196, 92);
        this._resultViewR.Name = "_resultViewR";
        this._resultViewR.ReadOnly = true;
        this._resultViewR.Size = new System.Drawing.Size(381, 26);
        this._resultViewR.TabIndex = 25;
        this._resultViewR.MaximumChanged += new System.EventHandler(this._resultViewR_MaximumChanged);
        this._resultViewR.Enter += new System.EventHandler(this._resultViewL_Enter);
        this._resultViewR.Leave += new System.EventHandler(this._resultViewL_Leave);
        // 
        // _resultViewL
        // 
        this._resultViewL.Anchor = System.Windows.Forms.AnchorStyles.Top;
        this._resultViewL.Location = new System.Drawing.Point(196, 48);
        this._resultViewL.Name = "_resultViewL";
        this._resultViewL.ReadOnly = true;
        this._resultViewL.Size = new System.Drawing.Size(381, 26);
        this._resultViewL.TabIndex = 24;
        this._resultViewL.MaximumChanged += new System.EventHandler(this._resultViewL_MaximumChanged);
        this._resultViewL.Load += new System.EventHandler(this._resultViewL_Load);
        this._resultViewL.Enter += new System.EventHandler(this._resultViewL_Enter);
        this._resultViewL.Leave += new System.EventHandler(this._resultViewL_Leave);
        // 
        // ModuleUI
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
        this.Controls.Add(this._buttonUnlock);
        this.Controls.Add(this._labelLock);
        this.Controls.Add(this._buttonStartMeasurement);
        this.Controls.Add(this._buttonShowSummary);
        this.Controls.Add(this._buttonShowHelp);
        this.Controls.Add(this.label4);
        this.Controls.Add(this.label3);
        this.Controls.Add(this.label2);
        this.Controls.Add(this.label1);
        this.Controls.Add(this._resultViewR);
        this.Controls.Add(this._resultViewL);
        this.Controls.Add(this._labelRight);
        this.Controls.Add(this._labelLeft);
        this.Controls.Add(this._pictureScale);
        this.Controls.Add(this._line);
        this.Name = "ModuleUI";
        this.Size = new System.Drawing.Size(713, 153);
        this.Controls.SetChildIndex(this._line, 0);
        this.Controls.SetChildIndex(this._pictureScale, 0);
        this.Controls.SetChildIndex(this._labelLeft, 0);
        this.Controls.SetChildIndex(this._labelRight, 0);
        this.Controls.SetChildIndex(this._resultViewL, 0);
        this.Controls.SetChildIndex(this._resultViewR, 0);
        this.Controls.SetChildIndex(this.label1, 0);
        this.Controls.SetChildIndex(this.label2, 0);
        this.Controls.SetChildIndex(this.label3, 0);
        this.Controls.SetChildIndex(this.label4, 0);
        this.Controls.SetChildIndex(this._buttonShowHelp, 0);
        this.Controls.SetChildIndex(this._buttonShowSummary, 0);
        this.Controls.SetChildIndex(this._buttonStartMeasurement, 0);
        this.Controls.SetChildIndex(this._labelLock, 0);
        this.Controls.SetChildIndex(this._buttonUnlock, 0);
            this.ResumeLayout(false);

        }

        #endregion

        private EvmeVio.GUI.Controls.Common.ScaleControl2 _pictureScale;
        private System.Windows.Forms.Label _labelRight;
        private System.Windows.Forms.Label _labelLeft;
        private EvmeVio.GUI.Controls.Common.HorizontalLine _line;
        private Common.ResultView _resultViewL;
        private Common.ResultView _resultViewR;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button _buttonShowSummary;
        private System.Windows.Forms.Button _buttonShowHelp;
        private System.Windows.Forms.Button _buttonStartMeasurement;
        private System.Windows.Forms.Button _buttonUnlock;
        private System.Windows.Forms.Label _labelLock;
    }
}
