/*
 * Paints a summary strip for the assigned customer. It draws a dark background, then a highlighted
 * 200-pixel area holding a 30×30 thumbnail and the name and birthday as shadowed white text.
 * Assigning Customer invalidates the control so the next paint shows the new data; with no
 * customer only the background appears.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using EvmeVio.Application.DataObjects;

namespace EvmeVio.GUI.Controls.Customer
{
    // ReSharper disable LocalizableElement
    public partial class CustomerInformationPanel : Control
    {

        public CustomerInformationPanel()
        {
            this.InitializeComponent();

            // User painting in WM_PAINT with double buffering draws each frame off-screen, and
            // ResizeRedraw repaints the whole control after a resize.
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);

            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(Color.White);

            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;

            e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;

            this.DrawControl(e.Graphics);
        }

        public EvmeVio.Application.DataObjects.Customer Customer
        {
            get { return this._customer; }
            set { this._customer = value; this.Invalidate(); }
        }

        private EvmeVio.Application.DataObjects.Customer _customer;

        private void DrawControl(Graphics graphics)
        {
            Rectangle client = new Rectangle(0, 0, Width, Height);

            GUITools.DrawBackgroundBlackStyle(graphics, client, false);

            // With no customer only the background is painted.
            if (this._customer == null) return;

            float pictureWidth = 200.0f;

            // The strip starts 10 pixels from the left, is 200 pixels wide and fills the full
            // height.
            RectangleF pictureArea = new RectangleF(10.0f, 0, pictureWidth, client.Height);

            GUITools.DrawSelectedBackgroundBlackStyle(graphics, Rectangle.Round(pictureArea));

            Image img = this._customer.Thumbnail ?? EvmeVioImages.NoImageThumbInverted;

            RectangleF imageLocation = GUITools.GetContentPosition(new SizeF(30.0f, 30.0f), Rectangle.Round(pictureArea), new Padding(5, 2, 2, 2), ContentAlignment.MiddleLeft);

            graphics.DrawImage(img,imageLocation, new RectangleF(0, 0, img.Width, img.Height),GraphicsUnit.Pixel);
            // Gives two lines, "GivenName Name" and then "*" followed by the birthday as a short
            // date.
            string designation = String.Format("{0} {1}\n\r*{2}", this._customer.GivenName, this._customer.Name, this._customer.Birthday.ToShortDateString());

            DrawText(graphics, designation, this.Font, Rectangle.Round(pictureArea));
        }

        private static void DrawText(Graphics graphics, string text, Font font, Rectangle bounds)
        {
            // Wraps the text to the area width minus 10 (190 for a 200-pixel area); the 38-pixel
            // left padding places it to the right of the image, which ends at 5 plus 30 pixels.
            RectangleF textBounds = GUITools.GetContentPosition(graphics.MeasureString(text, font, bounds.Width - 10), bounds, new Padding(38, 2, 2, 2), ContentAlignment.MiddleLeft);

            // The shadow is drawn twice, offset (+1,+1) and then (+1,−1) from the measured
            // position; the offset at 563 returns to (0,0), so the light text sits between the two
            // shadow copies.
            textBounds.Offset(1.0f, 1.0f);
            using(Brush shadowBrush = new SolidBrush(Color.FromArgb(100, Color.Black)))
            {
                graphics.DrawString(text, font, shadowBrush, textBounds);
                textBounds.Offset(0.0f, -2.0f);
                graphics.DrawString(text, font, shadowBrush, textBounds);
            }

            textBounds.Offset(-1.0f, 1.0f);
            using(Brush textBrush = new SolidBrush(Color.FromArgb(250, 250, 250)))
            {
                graphics.DrawString(text, font, textBrush, textBounds);
            }
        }
    }
}
