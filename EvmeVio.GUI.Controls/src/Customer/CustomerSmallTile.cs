/*
 * Draws a customer as a one-line strip, with the portrait at the left and the name to its right.
 * Painting relies on inherited state from the tile base class: Selected, the BackColor, the
 * DrawImage routine that renders the portrait, and the Text that the base refresh fills by calling
 * the overridden CreateText.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Extensions;
using EvmeVio.GUI.Style;

namespace EvmeVio.GUI.Controls.Customer
{
    public class CustomerSmallTile : CustomerTile
    {
        private System.ComponentModel.IContainer components;

        public CustomerSmallTile()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The requested width is kept but the height is pinned to 40 pixels, so setting 200x100
        /// stores 200x40.
        /// </summary>
        public override Size MinimumSize
        {
            get
            {
                return base.MinimumSize;
            }
            set
            {
                base.MinimumSize = new Size(value.Width, 40);
            }
        }

        public override Size MaximumSize
        {
            get
            {
                return base.MinimumSize;
            }
            set
            {
                base.MinimumSize = new Size(0, 0);
            }
        }

        /// <summary>
        /// Replaces the base two-line text with a single line "GivenName Name", adding " (*date)"
        /// in short date format when ShowBirthday is set. With no customer the text is empty and
        /// the birthday branch is skipped.
        /// </summary>
        protected override void CreateText()
        {
            Text = Customer == null ? string.Empty : string.Format("{0} {1}", Customer.GivenName, Customer.Name);
            if (ShowBirthday && Customer != null)
            {
                Text = string.Format("{0} (*{1})", Text, Customer.Birthday.ToShortDateString());
            }
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            // A selected tile is cleared with the style's black product color instead of
            // BackColor. A one-pixel gray line on the bottom row separates stacked tiles.
            pe.Graphics.Clear(Selected ? EvmeVioStyle.GetProductColor(ColorGraduations.Black) : BackColor);
            using (Pen pen = new Pen(EvmeVioStyle.Gray_20))
            {
                pe.Graphics.DrawLine(pen, 0, Height - 1, Width, Height - 1);
            }

            // The portrait is first rendered at 80x80, centered in a 100x100 offscreen bitmap,
            // which leaves a margin around it. The whole bitmap is then scaled into the on-screen
            // square.
            Bitmap faceImage = new Bitmap(100, 100);
            var faceImagePosition = EvmeVioRendererHelper.GetContentPosition(
                new SizeF(80, 80),
                new Rectangle(0, 0, 100, 100),
                new Padding(0),
                ContentAlignment.MiddleCenter);
            using (Graphics gr = Graphics.FromImage(faceImage))
            {
                DrawImage(gr, faceImagePosition);
            }

            pe.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            pe.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
            // The target square is Height by Height, left-aligned with 5 px left padding, so a 40
            // px tall tile shows the portrait in about a 40x40 area near the left edge.
            var imagePosition = EvmeVioRendererHelper.GetContentPosition(
                new SizeF(Height, Height),
                new Rectangle(0, 0, Width, Height),
                new Padding(5, 0, 10, 0),
                ContentAlignment.MiddleLeft);
            pe.Graphics.DrawImage(
                faceImage,
                imagePosition,
                new RectangleF(0, 0, faceImage.Width, faceImage.Height),
                GraphicsUnit.Pixel);
            // A new bitmap is created on every paint, so it is released here rather than kept.
            faceImage.Dispose();
            faceImage = null;

            // The text area's width is Width - Height, and the left padding of 10 + Height pushes
            // the text past the portrait. The text is measured with that width as its wrap limit
            // and centered inside the measured box.
            var textBounds = new Rectangle(0, 0, Width - Height, Height);
            using (Font font = new Font(EvmeVioStyle.DefaultText.FontFamily, 9.75f, FontStyle.Bold))
            {
                using (Brush brush = EvmeVioRendererHelper.CreateBrushFromColor(EvmeVioStyle.Gray_90))
                {
                    using (StringFormat format = new StringFormat())
                    {
                        format.Alignment = StringAlignment.Center;
                        var position = EvmeVioRendererHelper.GetContentPosition(
                            pe.Graphics.MeasureString(Text, font, textBounds.Width, format),
                            textBounds, new Padding(10 + Height, 0, 10, 0),
                            ContentAlignment.MiddleLeft);
                        pe.Graphics.DrawString(Text, font, brush, position, format);
                    }
                }
            }
        }

        /// <summary>
        /// Releases the designer container before handing off to the base disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
