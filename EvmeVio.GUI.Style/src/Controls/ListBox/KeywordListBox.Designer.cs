namespace EvmeVio.GUI.Style.Controls.ListBox
{
    partial class KeywordListBox
    {
        private System.ComponentModel.IContainer components = null;
        private EvmeVioListBox _listBox;
        private System.Windows.Forms.Panel _textInputPanel;
        private System.Windows.Forms.TextBox _textbox;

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
            this._textInputPanel = new System.Windows.Forms.Panel();
            this._textbox = new System.Windows.Forms.TextBox();
            this._listBox = new EvmeVioListBox();
            this._textInputPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _textInputPanel
            // 
            this._textInputPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._textInputPanel.BackColor = System.Drawing.Color.White;
            this._textInputPanel.Controls.Add(this._textbox);
            this._textInputPanel.Cursor = System.Windows.Forms.Cursors.IBeam;
            this._textInputPanel.Location = new System.Drawing.Point(1, 1);
            this._textInputPanel.Name = "_textInputPanel";
            this._textInputPanel.Size = new System.Drawing.Size(498, 38);
            this._textInputPanel.TabIndex = 1;
            this._textInputPanel.Click += new System.EventHandler(this.TestInputPanel_Click);
            // 
            // _textbox
            // 
            this._textbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._textbox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._textbox.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._textbox.Location = new System.Drawing.Point(10, 12);
            this._textbox.Name = "_textbox";
            this._textbox.Size = new System.Drawing.Size(480, 16);
            this._textbox.TabIndex = 0;
            this._textbox.KeyUp += new System.Windows.Forms.KeyEventHandler(this._textbox_KeyUp);
            // 
            // _listBox
            // 
            this._listBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._listBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._listBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this._listBox.FormattingEnabled = true;
            this._listBox.Location = new System.Drawing.Point(1, 40);
            this._listBox.Name = "_listBox";
            this._listBox.Size = new System.Drawing.Size(498, 409);
            this._listBox.TabIndex = 0;
            // 
            // KeywordListBox
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._textInputPanel);
            this.Controls.Add(this._listBox);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "KeywordListBox";
            this.Size = new System.Drawing.Size(500, 450);
            this._textInputPanel.ResumeLayout(false);
            this._textInputPanel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
