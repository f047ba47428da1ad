namespace EvmeVio.Modules.Anamnesis.CommonAnamnesis.Questions
{
    using EvmeVio.GUI.Controls.TouchControls;
    partial class YesNoQuestion
    {
        #region Component Designer generated code

        private System.ComponentModel.IContainer components;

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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._textAnswer = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._labelText = new System.Windows.Forms.Label();
            this._textBoxHeadline = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.SuspendLayout();
            // 
            // _textAnswer
            // 
            this._textAnswer.AcceptsReturn = true;
            this._textAnswer.AcceptsTab = true;
            this._textAnswer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._textAnswer.Location = new System.Drawing.Point(33, 145);
            this._textAnswer.Multiline = true;
            this._textAnswer.Name = "_textAnswer";
            this._textAnswer.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this._textAnswer.Size = new System.Drawing.Size(588, 53);
            this._textAnswer.TabIndex = 9;
            // 
            // _labelText
            // 
            this._labelText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._labelText.Location = new System.Drawing.Point(33, 97);
            this._labelText.Name = "_labelText";
            this._labelText.Size = new System.Drawing.Size(579, 18);
            this._labelText.TabIndex = 10;
            this._labelText.Text = "Wenn ja warum?";
            this._labelText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _textBoxHeadline
            // 
            this._textBoxHeadline.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._textBoxHeadline.Location = new System.Drawing.Point(33, 122);
            this._textBoxHeadline.Name = "_textBoxHeadline";
            this._textBoxHeadline.Size = new System.Drawing.Size(588, 20);
            this._textBoxHeadline.TabIndex = 11;
            this._textBoxHeadline.Visible = false;
            this._textBoxHeadline.TextChanged += new System.EventHandler(this.TextBoxHeadlineTextChanged);
            // 
            // YesNoQuestion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._textBoxHeadline);
            this.Controls.Add(this._labelText);
            this.Controls.Add(this._textAnswer);
            this.Name = "YesNoQuestion";
            this.Size = new System.Drawing.Size(624, 212);
            this.Controls.SetChildIndex(this._textAnswer, 0);
            this.Controls.SetChildIndex(this._labelText, 0);
            this.Controls.SetChildIndex(this._textBoxHeadline, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private OskTextBox _textAnswer;

        private System.Windows.Forms.Label _labelText;

        private OskTextBox _textBoxHeadline;
    }
}
