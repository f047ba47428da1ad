/*
 * Shows an access code in a read-only, centered text box under a fixed confirmation text, with a
 * QR image stretched into a 160×160 box below it and an optional error line at the bottom. Callers
 * fill it through Code, QrCode and ErrorText, which read and write the child controls directly and
 * keep no state of their own.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EvmeVio.GUI.Controls.Customer
{
    public class ApiAccessCodeViewer : UserControl
    {
        public ApiAccessCodeViewer()
        {
            InitializeComponent();
        }

        public string Code
        {
            get { return _textBoxCode.Text; }
            set { _textBoxCode.Text = value; }
        }

        public Image QrCode
        {
            get { return _pictureBoxQrCode.Image; }
            set { _pictureBoxQrCode.Image = value; }
        }

        public string ErrorText
        {
            get { return _labelError.Text; }
            // Visibility follows the text, so assigning null or an empty string hides the error
            // line again without a separate call.
            set { _labelError.Text = value; _labelError.Visible = !string.IsNullOrEmpty(value); }
        }

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);

            // Runs after the base load so the child controls exist and the focus request goes to
            // the confirmation label.
            _labelConfirmation.Focus();
        }

        #region Dispose Members

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Layout

        private System.ComponentModel.IContainer components;
        private Label _labelConfirmation;
        private PictureBox _pictureBoxQrCode;
        private Label _labelError;
        private TextBox _textBoxCode;

        private void InitializeComponent()
        {
            this._labelConfirmation = new Label();
            this._pictureBoxQrCode = new PictureBox();
            this._labelError = new Label();
            this._textBoxCode = new TextBox();
            ((System.ComponentModel.ISupportInitialize)(this._pictureBoxQrCode)).BeginInit();
            this.SuspendLayout();
            // 
            // _labelConfirmation
            // 
            this._labelConfirmation.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this._labelConfirmation.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this._labelConfirmation.Location = new Point(20, 20);
            this._labelConfirmation.Name = "_labelConfirmation";
            this._labelConfirmation.Size = new Size(560, 40);
            this._labelConfirmation.TabIndex = 0;
            this._labelConfirmation.Text = "Der Kunde wurde erfolgreich für die App freigeschaltet. Sollte der Kunde keine Email mit seinem Freischaltcode erhalten haben, teilen Sie ihm bitte seinen Freischaltcode mit.";
            // 
            // _pictureBoxQrCode
            // 
            this._pictureBoxQrCode.Anchor = AnchorStyles.Top;
            this._pictureBoxQrCode.Location = new Point(220, 150);
            this._pictureBoxQrCode.Name = "_pictureBoxQrCode";
            this._pictureBoxQrCode.Size = new Size(160, 160);
            this._pictureBoxQrCode.SizeMode = PictureBoxSizeMode.StretchImage;
            this._pictureBoxQrCode.TabIndex = 2;
            this._pictureBoxQrCode.TabStop = false;
            // 
            // _labelError
            // 
            this._labelError.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this._labelError.ForeColor = Color.DarkRed;
            this._labelError.Location = new Point(20, 334);
            this._labelError.Name = "_labelError";
            this._labelError.Size = new Size(560, 60);
            this._labelError.TabIndex = 3;
            this._labelError.Text = "[Error Text]";
            this._labelError.TextAlign = ContentAlignment.TopCenter;
            this._labelError.Visible = false;
            // 
            // _textBoxCode
            // 
            this._textBoxCode.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this._textBoxCode.BackColor = Color.White;
            this._textBoxCode.BorderStyle = BorderStyle.FixedSingle;
            this._textBoxCode.CharacterCasing = CharacterCasing.Upper;
            this._textBoxCode.Font = new Font("Tahoma", 15F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this._textBoxCode.Location = new Point(80, 80);
            this._textBoxCode.MinimumSize = new Size(400, 30);
            this._textBoxCode.Name = "_textBoxCode";
            this._textBoxCode.ReadOnly = true;
            this._textBoxCode.Size = new Size(440, 32);
            this._textBoxCode.TabIndex = 4;
            this._textBoxCode.TabStop = false;
            this._textBoxCode.TextAlign = HorizontalAlignment.Center;
            // 
            // ApiAccessCodeViewer
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.Controls.Add(this._textBoxCode);
            this.Controls.Add(this._labelError);
            this.Controls.Add(this._pictureBoxQrCode);
            this.Controls.Add(this._labelConfirmation);
            this.Font = new Font("Tahoma", 8.25F);
            this.Name = "ApiAccessCodeViewer";
            this.Size = new Size(600, 400);
            ((System.ComponentModel.ISupportInitialize)(this._pictureBoxQrCode)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
