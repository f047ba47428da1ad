namespace EvmeVio.Application.Interfaces.Lookinbody
{
    partial class MeasureControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private string _lastMeasureId;
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this._timer.Stop();
            }

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._helpPanel = new EvmeVio.GUI.Controls.Modules.HelpPanel();
            this._textId = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._groupMeasure = new EvmeVio.GUI.Controls.Common.ContentGroupBox();
            this._buttonCommit = new EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton();
            this._textResult = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._checkBoxPdf = new System.Windows.Forms.CheckBox();
            this._waitAnimation = new EvmeVio.GUI.Controls.Common.WaitAnimation();
            this._buttonCopyClipboard = new System.Windows.Forms.Button();
            this._headline = new EvmeVio.GUI.Controls.Common.CIHeadlineLabel();
            this._labelUserId = new System.Windows.Forms.Label();
            this._timer = new System.Windows.Forms.Timer(this.components);
            this.verticalLine1 = new EvmeVio.GUI.Controls.Common.VerticalLine();
            this._groupMeasure.SuspendLayout();
            this.SuspendLayout();
            // 
            // _helpPanel
            // 
            this._helpPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._helpPanel.Location = new System.Drawing.Point(597, 88);
            this._helpPanel.Name = "_helpPanel";
            this._helpPanel.Size = new System.Drawing.Size(400, 485);
            this._helpPanel.TabIndex = 0;
            // 
            // _textId
            // 
            this._textId.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._textId.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.875F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._textId.Location = new System.Drawing.Point(36, 147);
            this._textId.Name = "_textId";
            this._textId.ReadOnly = true;
            this._textId.Size = new System.Drawing.Size(422, 28);
            this._textId.TabIndex = 1;
            // 
            // _groupMeasure
            // 
            this._groupMeasure.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._groupMeasure.Clickable = true;
            this._groupMeasure.Controls.Add(this._buttonCommit);
            this._groupMeasure.Controls.Add(this._textResult);
            this._groupMeasure.Controls.Add(this._checkBoxPdf);
            this._groupMeasure.DrawLine = true;
            this._groupMeasure.HeadlineFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this._groupMeasure.Location = new System.Drawing.Point(36, 191);
            this._groupMeasure.Name = "_groupMeasure";
            this._groupMeasure.Size = new System.Drawing.Size(540, 366);
            this._groupMeasure.TabIndex = 2;
            this._groupMeasure.TabStop = false;
            this._groupMeasure.Text = "Messdaten empfangen:";
            this._groupMeasure.Visible = false;
            // 
            // _buttonCommit
            // 
            this._buttonCommit.Action = null;
            this._buttonCommit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._buttonCommit.ButtonFunction = EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton.ToolBarButtonFunction.Ok;
            this._buttonCommit.ButtonStyle = EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton.ToolBarButtonStyle.Flat;
            this._buttonCommit.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._buttonCommit.InvertBackground = false;
            this._buttonCommit.Location = new System.Drawing.Point(7, 312);
            this._buttonCommit.MouseOverImage = null;
            this._buttonCommit.Name = "_buttonCommit";
            this._buttonCommit.RenderBorder = true;
            this._buttonCommit.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._buttonCommit.Rounded = true;
            this._buttonCommit.Size = new System.Drawing.Size(527, 41);
            this._buttonCommit.TabIndex = 7;
            this._buttonCommit.Text = "Messung übernehmen";
            this._buttonCommit.UseVisualStyleBackColor = true;
            this._buttonCommit.Click += new System.EventHandler(this._buttonCommit_Click);
            // 
            // _textResult
            // 
            this._textResult.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._textResult.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.875F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._textResult.Location = new System.Drawing.Point(10, 20);
            this._textResult.Multiline = true;
            this._textResult.Name = "_textResult";
            this._textResult.ReadOnly = true;
            this._textResult.Size = new System.Drawing.Size(527, 252);
            this._textResult.TabIndex = 6;
            // 
            // _checkBoxPdf
            // 
            this._checkBoxPdf.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._checkBoxPdf.AutoSize = true;
            this._checkBoxPdf.Checked = true;
            this._checkBoxPdf.CheckState = System.Windows.Forms.CheckState.Checked;
            this._checkBoxPdf.Location = new System.Drawing.Point(6, 278);
            this._checkBoxPdf.Name = "_checkBoxPdf";
            this._checkBoxPdf.Size = new System.Drawing.Size(163, 17);
            this._checkBoxPdf.TabIndex = 5;
            this._checkBoxPdf.Text = "InBody-Dokument anhängen";
            this._checkBoxPdf.UseVisualStyleBackColor = true;
            // 
            // _waitAnimation
            // 
            this._waitAnimation.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._waitAnimation.Bordered = false;
            this._waitAnimation.IsSmallAnimation = false;
            this._waitAnimation.Location = new System.Drawing.Point(2, 189);
            this._waitAnimation.Name = "_waitAnimation";
            this._waitAnimation.Size = new System.Drawing.Size(574, 368);
            this._waitAnimation.TabIndex = 3;
            this._waitAnimation.Text = "Warte auf InBody-Daten ...";
            // 
            // _buttonCopyClipboard
            // 
            this._buttonCopyClipboard.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._buttonCopyClipboard.Location = new System.Drawing.Point(464, 137);
            this._buttonCopyClipboard.Name = "_buttonCopyClipboard";
            this._buttonCopyClipboard.Size = new System.Drawing.Size(112, 48);
            this._buttonCopyClipboard.TabIndex = 3;
            this._buttonCopyClipboard.Text = "Starten ...";
            this._buttonCopyClipboard.UseVisualStyleBackColor = true;
            this._buttonCopyClipboard.Click += new System.EventHandler(this._buttonCopyClipboard_Click);
            // 
            // _headline
            // 
            this._headline.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._headline.Font = new System.Drawing.Font("Tahoma", 16.125F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._headline.Location = new System.Drawing.Point(-2, 0);
            this._headline.Name = "_headline";
            this._headline.Padding = new System.Windows.Forms.Padding(20, 0, 20, 0);
            this._headline.Size = new System.Drawing.Size(1007, 85);
            this._headline.TabIndex = 4;
            this._headline.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _labelUserId
            // 
            this._labelUserId.AutoSize = true;
            this._labelUserId.Location = new System.Drawing.Point(43, 126);
            this._labelUserId.Name = "_labelUserId";
            this._labelUserId.Size = new System.Drawing.Size(83, 13);
            this._labelUserId.TabIndex = 5;
            this._labelUserId.Text = "InBody User Id:";
            // 
            // _timer
            // 
            this._timer.Interval = 2500;
            this._timer.Tick += new System.EventHandler(this._timer_Tick);
            // 
            // verticalLine1
            // 
            this.verticalLine1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.verticalLine1.Location = new System.Drawing.Point(589, 85);
            this.verticalLine1.Name = "verticalLine1";
            this.verticalLine1.Size = new System.Drawing.Size(20, 493);
            this.verticalLine1.TabIndex = 6;
            this.verticalLine1.Text = "verticalLine1";
            // 
            // MeasureControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this._helpPanel);
            this.Controls.Add(this.verticalLine1);
            this.Controls.Add(this._waitAnimation);
            this.Controls.Add(this._groupMeasure);
            this.Controls.Add(this._labelUserId);
            this.Controls.Add(this._headline);
            this.Controls.Add(this._buttonCopyClipboard);
            this.Controls.Add(this._textId);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "MeasureControl";
            this.Size = new System.Drawing.Size(1000, 576);
            this._groupMeasure.ResumeLayout(false);
            this._groupMeasure.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private GUI.Controls.Modules.HelpPanel _helpPanel;
        private GUI.Controls.TouchControls.OskTextBox _textId;
        private GUI.Controls.Common.ContentGroupBox _groupMeasure;
        private GUI.Controls.Common.ToolBar.ToolBarButton _buttonCommit;
        private GUI.Controls.TouchControls.OskTextBox _textResult;
        private System.Windows.Forms.CheckBox _checkBoxPdf;
        private GUI.Controls.Common.WaitAnimation _waitAnimation;
        private System.Windows.Forms.Button _buttonCopyClipboard;
        private GUI.Controls.Common.CIHeadlineLabel _headline;
        private System.Windows.Forms.Label _labelUserId;
        private System.Windows.Forms.Timer _timer;
        public string LookinbodyPath = @"C:\Program Files (x86)\InBody\Lookin'Body120\LB120.exe";
        private GUI.Controls.Common.VerticalLine verticalLine1;
    }
}
