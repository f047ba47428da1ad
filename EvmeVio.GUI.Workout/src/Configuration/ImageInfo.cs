/*
 * A user control that shows an image's height, width, colour depth and resolution beside
 * recommended minimums, and marks each value with a tick or cross icon. Assigning the Image
 * property runs Initialize, which reads the values, writes them into read-only text boxes and
 * picks the icons; a null image clears all of them. GetBPP turns the pixel format into a bit count
 * for the depth check. The constructor builds the designer layout first and then replaces its
 * default captions with localized text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace EvmeVio.GUI.Workout.Configuration
{
    public class ImageInfo : UserControl
    {
        private Image _image;
        private IContainer components;
        private Panel panel1;
        private PictureBox _pictureResolution;
        private PictureBox _pictureBpp;
        private PictureBox _pictureWidth;
        private PictureBox _pictureHeight;
        private Label label6;
        private GUI.Controls.TouchControls.OskTextBox _textHeightResolution;
        private GUI.Controls.TouchControls.OskTextBox _textBpp;
        private GUI.Controls.TouchControls.OskTextBox _textWidth;
        private GUI.Controls.TouchControls.OskTextBox _textHeight;
        private Label label4;
        private GUI.Controls.TouchControls.OskTextBox _textMinResolution;
        private GUI.Controls.TouchControls.OskTextBox _textMinBpp;
        private GUI.Controls.TouchControls.OskTextBox _textMinWidth;
        private GUI.Controls.TouchControls.OskTextBox _textMinHeight;
        private Label label3;
        private Label label2;
        private Label label1;
        private Label _labelHeight;
        /// <summary>
        /// Pass thresholds used by Initialize. The recommended values shown to the user come from
        /// the localized strings set in Init, not from these fields, so a change here must be
        /// matched there.
        /// </summary>
        private int _minHeight = 450;
        private int _minWidth = 450;
        private int _minBpp = 24;
        private int _minRes = 300;

        public ImageInfo()
        {
            InitializeComponent();
            // Init must follow InitializeComponent because the labels and text boxes it writes to
            // are created there.
            Init();
        }

        private void Init()
        {
            this.label6.Text = Localization.Application.ExerciseImageInfo_Current;
            this.label4.Text = Localization.Application.ExerciseImageInfo_Recommended;
            this._textMinResolution.Text = Localization.Application.ExerciseImageInfo_MinResolution;
            this._textMinBpp.Text = Localization.Application.ExerciseImageInfo_MinBPP;
            this._textMinWidth.Text = Localization.Application.ExerciseImageInfo_MinWidth;
            this._textMinHeight.Text = Localization.Application.ExerciseImageInfo_MinHeight;
            this.label3.Text = Localization.Application.ExerciseImageInfo_Resolution;
            this.label2.Text = Localization.Application.ExerciseImageInfo_ColorDepth;
            this.label1.Text = Localization.Application.ExerciseImageInfo_Width;
            this._labelHeight.Text = Localization.Application.ExerciseImageInfo_Height;
        }

        public Image Image
        {
            get
            {
                return _image;
            }
            set
            {
                // Every assignment refreshes the display at once, even when the same image is
                // assigned again.
                _image = value;
                Initialize();
            }
        }

        private void Initialize()
        {
            // A null image empties the text boxes and removes the icons, so the control holds no
            // values from an earlier image.
            if (_image == null)
            {
                _pictureBpp.Image = null;
                _pictureHeight.Image = null;
                _pictureResolution.Image = null;
                _pictureWidth.Image = null;

                _textBpp.Text = "";
                _textHeight.Text = "";
                _textHeightResolution.Text = "";
                _textWidth.Text = "";
            }
            else
            {
                int width = _image.Width;
                int height = _image.Height;
                int bpp = GetBPP();
                // The lower of the two axis resolutions is used and truncated to an integer. For
                // example, 300.0 horizontal and 299.7 vertical give 299, which fails the 300
                // minimum.
                int res = (int)Math.Min(_image.VerticalResolution, _image.HorizontalResolution);

                _textBpp.Text = bpp.ToString() + " BPP";
                _textHeight.Text = height.ToString();
                _textHeightResolution.Text = res.ToString() + " DPI";
                _textWidth.Text = width.ToString();

                // Each check is inclusive: 24 bpp or 450 pixels passes, and 16 bpp or 449 pixels
                // gets a cross. A pixel format GetBPP does not recognise yields 0, which always
                // gets a cross.
                _pictureBpp.Image = bpp >= _minBpp ? Properties.Resources.tick : Properties.Resources.cross;
                _pictureHeight.Image = height >= _minHeight ? Properties.Resources.tick : Properties.Resources.cross;
                _pictureWidth.Image = width >= _minWidth ? Properties.Resources.tick : Properties.Resources.cross;
                _pictureResolution.Image = res >= _minRes ? Properties.Resources.tick : Properties.Resources.cross;
            }
        }

        /// <summary>
        /// Must be called only with a non-null _image, which Initialize ensures by calling it only
        /// in its non-null branch. Any pixel format not listed falls to the default case and
        /// returns 0.
        /// </summary>
        private int GetBPP()
        {
            int bpp = 0;

            switch (_image.PixelFormat)
            {
                case PixelFormat.Format16bppArgb1555:
                    bpp = 16;
                    break;
                case PixelFormat.Format16bppGrayScale:
                    bpp = 16;
                    break;
                case PixelFormat.Format16bppRgb555:
                    bpp = 16;
                    break;
                case PixelFormat.Format16bppRgb565:
                    bpp = 16;
                    break;
                case PixelFormat.Format1bppIndexed:
                    bpp = 1;
                    break;
                case PixelFormat.Format24bppRgb:
                    bpp = 24;
                    break;
                case PixelFormat.Format32bppArgb:
                    bpp = 32;
                    break;
                case PixelFormat.Format32bppPArgb:
                    bpp = 32;
                    break;
                case PixelFormat.Format32bppRgb:
                    bpp = 32;
                    break;
                case PixelFormat.Format48bppRgb:
                    bpp = 48;
                    break;
                case PixelFormat.Format4bppIndexed:
                    bpp = 4;
                    break;
                case PixelFormat.Format64bppArgb:
                    bpp = 64;
                    break;
                case PixelFormat.Format64bppPArgb:
                    bpp = 64;
                    break;
                case PixelFormat.Format8bppIndexed:
                    bpp = 8;
                    break;
                default:
                    bpp = 0;
                    break;
            }

            return bpp;
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer component container only when called from Dispose(), not from
            // a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a single panel fills the control, with rows for height, width, depth
        /// and resolution at 23-pixel steps. Each row has a caption, then the recommended value,
        /// the current value and an icon. The text set here is replaced by Init.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this._pictureResolution = new System.Windows.Forms.PictureBox();
            this._pictureBpp = new System.Windows.Forms.PictureBox();
            this._pictureWidth = new System.Windows.Forms.PictureBox();
            this._pictureHeight = new System.Windows.Forms.PictureBox();
            this.label6 = new System.Windows.Forms.Label();
            this._textHeightResolution = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._textBpp = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._textWidth = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._textHeight = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this._textMinResolution = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._textMinBpp = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._textMinWidth = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._textMinHeight = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this._labelHeight = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._pictureResolution)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pictureBpp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pictureWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pictureHeight)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this._pictureResolution);
            this.panel1.Controls.Add(this._pictureBpp);
            this.panel1.Controls.Add(this._pictureWidth);
            this.panel1.Controls.Add(this._pictureHeight);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this._textHeightResolution);
            this.panel1.Controls.Add(this._textBpp);
            this.panel1.Controls.Add(this._textWidth);
            this.panel1.Controls.Add(this._textHeight);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this._textMinResolution);
            this.panel1.Controls.Add(this._textMinBpp);
            this.panel1.Controls.Add(this._textMinWidth);
            this.panel1.Controls.Add(this._textMinHeight);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this._labelHeight);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(270, 180);
            this.panel1.TabIndex = 0;
            // 
            // _pictureResolution
            // 
            this._pictureResolution.Location = new System.Drawing.Point(200, 110);
            this._pictureResolution.Name = "_pictureResolution";
            this._pictureResolution.Size = new System.Drawing.Size(20, 20);
            this._pictureResolution.TabIndex = 37;
            this._pictureResolution.TabStop = false;
            // 
            // _pictureBpp
            // 
            this._pictureBpp.Location = new System.Drawing.Point(200, 87);
            this._pictureBpp.Name = "_pictureBpp";
            this._pictureBpp.Size = new System.Drawing.Size(20, 20);
            this._pictureBpp.TabIndex = 36;
            this._pictureBpp.TabStop = false;
            // 
            // _pictureWidth
            // 
            this._pictureWidth.Location = new System.Drawing.Point(200, 64);
            this._pictureWidth.Name = "_pictureWidth";
            this._pictureWidth.Size = new System.Drawing.Size(20, 20);
            this._pictureWidth.TabIndex = 35;
            this._pictureWidth.TabStop = false;
            // 
            // _pictureHeight
            // 
            this._pictureHeight.Location = new System.Drawing.Point(200, 41);
            this._pictureHeight.Name = "_pictureHeight";
            this._pictureHeight.Size = new System.Drawing.Size(20, 20);
            this._pictureHeight.TabIndex = 34;
            this._pictureHeight.TabStop = false;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(130, 14);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(69, 26);
            this.label6.TabIndex = 33;
            this.label6.Text = "Vorhanden";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _textHeightResolution
            // 
            this._textHeightResolution.Location = new System.Drawing.Point(142, 110);
            this._textHeightResolution.Name = "_textHeightResolution";
            this._textHeightResolution.ReadOnly = true;
            this._textHeightResolution.Size = new System.Drawing.Size(52, 20);
            this._textHeightResolution.TabIndex = 32;
            this._textHeightResolution.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // _textBpp
            // 
            this._textBpp.Location = new System.Drawing.Point(142, 87);
            this._textBpp.Name = "_textBpp";
            this._textBpp.ReadOnly = true;
            this._textBpp.Size = new System.Drawing.Size(52, 20);
            this._textBpp.TabIndex = 31;
            this._textBpp.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // _textWidth
            // 
            this._textWidth.Location = new System.Drawing.Point(142, 64);
            this._textWidth.Name = "_textWidth";
            this._textWidth.ReadOnly = true;
            this._textWidth.Size = new System.Drawing.Size(52, 20);
            this._textWidth.TabIndex = 30;
            this._textWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // _textHeight
            // 
            this._textHeight.Location = new System.Drawing.Point(142, 41);
            this._textHeight.Name = "_textHeight";
            this._textHeight.ReadOnly = true;
            this._textHeight.Size = new System.Drawing.Size(52, 20);
            this._textHeight.TabIndex = 29;
            this._textHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(60, 14);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(68, 26);
            this.label4.TabIndex = 28;
            this.label4.Text = "Empfohlen";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _textMinResolution
            // 
            this._textMinResolution.Location = new System.Drawing.Point(76, 110);
            this._textMinResolution.Name = "_textMinResolution";
            this._textMinResolution.ReadOnly = true;
            this._textMinResolution.Size = new System.Drawing.Size(52, 20);
            this._textMinResolution.TabIndex = 27;
            this._textMinResolution.Text = "300 DPI";
            this._textMinResolution.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // _textMinBpp
            // 
            this._textMinBpp.Location = new System.Drawing.Point(76, 87);
            this._textMinBpp.Name = "_textMinBpp";
            this._textMinBpp.ReadOnly = true;
            this._textMinBpp.Size = new System.Drawing.Size(52, 20);
            this._textMinBpp.TabIndex = 26;
            this._textMinBpp.Text = "24 BPP";
            this._textMinBpp.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // _textMinWidth
            // 
            this._textMinWidth.Location = new System.Drawing.Point(76, 64);
            this._textMinWidth.Name = "_textMinWidth";
            this._textMinWidth.ReadOnly = true;
            this._textMinWidth.Size = new System.Drawing.Size(52, 20);
            this._textMinWidth.TabIndex = 25;
            this._textMinWidth.Text = "450";
            this._textMinWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // _textMinHeight
            // 
            this._textMinHeight.Location = new System.Drawing.Point(76, 41);
            this._textMinHeight.Name = "_textMinHeight";
            this._textMinHeight.ReadOnly = true;
            this._textMinHeight.Size = new System.Drawing.Size(52, 20);
            this._textMinHeight.TabIndex = 24;
            this._textMinHeight.Text = "450";
            this._textMinHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(1, 106);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(69, 26);
            this.label3.TabIndex = 23;
            this.label3.Text = "Auflösung:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(1, 83);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(69, 26);
            this.label2.TabIndex = 22;
            this.label2.Text = "Farbtiefe:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(1, 60);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(69, 26);
            this.label1.TabIndex = 21;
            this.label1.Text = "Breite:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _labelHeight
            // 
            this._labelHeight.Location = new System.Drawing.Point(1, 37);
            this._labelHeight.Name = "_labelHeight";
            this._labelHeight.Size = new System.Drawing.Size(69, 26);
            this._labelHeight.TabIndex = 20;
            this._labelHeight.Text = "Höhe:";
            this._labelHeight.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ImageInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panel1);
            this.Name = "ImageInfo";
            this.Size = new System.Drawing.Size(270, 180);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._pictureResolution)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pictureBpp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pictureWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pictureHeight)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
