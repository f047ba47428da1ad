/*
 * A user control that places an image beside a headline and a description, with designer defaults
 * for all three. Description, Headline and Image read and write the child controls directly, so
 * the constructor's InitializeComponent call must run before any of them is used. Texts and image
 * set by callers are kept at load time, because OnLoad changes only colours.
 */
using System.Drawing;
using System.Windows.Forms;
using EvmeVio.GUI.Style.Properties;

namespace EvmeVio.GUI.Style.Controls
{
    /// <summary>
    /// Notice shown in place of content that the user may not access; texts and image can be
    /// replaced.
    /// </summary>
    public class NoRightsPanel : UserControl
    {
        /// <summary>
        /// Colours come from EvmeVioStyle at load time and override the designer values.
        /// </summary>
        protected override void OnLoad(System.EventArgs e)
        {
            // The base call comes first, so Load event handlers still see the designer colours
            // before these assignments.
            base.OnLoad(e);
            this.BackColor = EvmeVioStyle.Background;
            this._labelDescription.ForeColor = EvmeVioStyle.Gray_50;
            _labelHeadline.ForeColor = EvmeVioStyle.Gray_90;
        }
        public NoRightsPanel()
        {
            this.InitializeComponent();
        }

        public string Description
        {
            get
            {
                return this._labelDescription.Text;
            }
            set
            {
                this._labelDescription.Text = value;
            }
        }

        public string Headline
        {
            get
            {
                return this._labelHeadline.Text;
            }
            set
            {
                this._labelHeadline.Text = value;
            }
        }

        /// <summary>
        /// The designer default is the exclamation-mark icon resource. Assigning null leaves the
        /// picture box empty.
        /// </summary>
        public System.Drawing.Image Image
        {
            get
            {
                return this._labelImage.Image;
            }
            set
            {
                this._labelImage.Image = value;
            }
        }

        #region Designer

        private System.ComponentModel.IContainer components = null;
        private PictureBox _labelImage;
        private Label _labelHeadline;
        private Label _labelDescription;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// All three children use AnchorStyles.None, so they keep their offset from the panel's
        /// centre when it is resized from 801x583.
        /// </summary>
        private void InitializeComponent()
        {
            this._labelImage = new PictureBox();
            this._labelHeadline = new Label();
            this._labelDescription = new Label();
            ((System.ComponentModel.ISupportInitialize)(this._labelImage)).BeginInit();
            this.SuspendLayout();
            // 
            // _labelImage
            // 
            this._labelImage.Anchor = AnchorStyles.None;
            this._labelImage.Image = Properties.Resources.icon_circleexclamationmark;
            this._labelImage.Location = new Point(160, 210);
            this._labelImage.Name = "_labelImage";
            this._labelImage.Size = new Size(130, 100);
            this._labelImage.SizeMode = PictureBoxSizeMode.CenterImage;
            this._labelImage.TabIndex = 0;
            this._labelImage.TabStop = false;
            // 
            // _labelHeadline
            // 
            this._labelHeadline.Anchor = AnchorStyles.None;
            this._labelHeadline.Font = new Font("Tahoma", 15.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this._labelHeadline.Location = new Point(320, 210);
            this._labelHeadline.Name = "_labelHeadline";
            this._labelHeadline.Size = new Size(220, 30);
            this._labelHeadline.TabIndex = 1;
            this._labelHeadline.Text = "Keine Zugriffsrechte";
            // 
            // _labelDescription
            // 
            this._labelDescription.Anchor = AnchorStyles.None;
            this._labelDescription.Location = new Point(320, 250);
            this._labelDescription.Name = "_labelDescription";
            this._labelDescription.Size = new Size(300, 60);
            this._labelDescription.TabIndex = 2;
            this._labelDescription.Text = "Ihnen ist der Zugriff auf diese Daten nicht gestattet";
            // 
            // NoRightsPanel
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.Controls.Add(this._labelDescription);
            this.Controls.Add(this._labelHeadline);
            this.Controls.Add(this._labelImage);
            this.Font = new Font("Tahoma", 8.25F);
            this.Name = "NoRightsPanel";
            this.Size = new Size(801, 583);
            ((System.ComponentModel.ISupportInitialize)(this._labelImage)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
