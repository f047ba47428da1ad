namespace EvmeVio.GUI.Controls.Reminder
{
    partial class AppointmentRequestResponseMessage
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
            this._labelResponseType = new System.Windows.Forms.Label();
            this._textBoxResponse = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.SuspendLayout();
            // 
            // _labelResponseType
            // 
            this._labelResponseType.Location = new System.Drawing.Point(11, 10);
            this._labelResponseType.Name = "_labelResponseType";
            this._labelResponseType.Size = new System.Drawing.Size(71, 20);
            this._labelResponseType.TabIndex = 46;
            this._labelResponseType.Text = "Ihre Antwort";
            this._labelResponseType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _textBoxResponse
            // 
            this._textBoxResponse.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._textBoxResponse.Location = new System.Drawing.Point(90, 10);
            this._textBoxResponse.Multiline = true;
            this._textBoxResponse.Name = "_textBoxResponse";
            this._textBoxResponse.Size = new System.Drawing.Size(490, 80);
            this._textBoxResponse.TabIndex = 49;
            // 
            // AppointmentRequestResponseMessage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this._textBoxResponse);
            this.Controls.Add(this._labelResponseType);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "AppointmentRequestResponseMessage";
            this.Size = new System.Drawing.Size(600, 100);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label _labelResponseType;
        private EvmeVio.GUI.Controls.TouchControls.OskTextBox _textBoxResponse;
    }
}
