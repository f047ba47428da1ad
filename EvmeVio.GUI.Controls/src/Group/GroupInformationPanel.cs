/*
 * Custom-painted control that shows one group's thumbnail, name and description on a dark
 * background. Assigning Group stores it and invalidates the control. OnPaint then clears the
 * surface and calls DrawControl, which draws the background, a highlighted block, the image and
 * shadowed text.
 */
namespace EvmeVio.GUI.Controls.Group
{
    using System.Drawing;
    using System.ComponentModel;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    public class GroupInformationPanel : Control
    {
        EvmeVio.Application.DataObjects.Group _group;

        public GroupInformationPanel()
        {
            InitializeComponent();

            // User painting with double buffering avoids flicker, and ResizeRedraw repaints the
            // whole control after every resize.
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

            DrawControl(e.Graphics);
        }

        public EvmeVio.Application.DataObjects.Group Group
        {
            get => _group;
            set
            {
                _group = value;
                Invalidate();
            }
        }

        private void DrawControl(Graphics graphics)
        {
            Rectangle bounds = new Rectangle(0, 0, Width, Height);

            GUITools.DrawBackgroundBlackStyle(graphics, bounds, false);

            // With no group, only the background is drawn.
            if (_group == null)
            {
                return;
            }

            // The highlighted block is always 400 px wide, starting 10 px from the left, whatever
            // the control's width.
            float itemWidth = 400;
            RectangleF boundingRectangle = new RectangleF(10, 0, itemWidth, bounds.Height);

            GUITools.DrawSelectedBackgroundBlackStyle(graphics, Rectangle.Round(boundingRectangle));

            Image image = _group.Thumbnail ?? EvmeVioImages.NoImageThumbInverted;
            // A 30×30 image area, vertically centred with 5 px left padding. The full source image
            // is scaled into it.
            RectangleF imageRectangle = GUITools.GetContentPosition(new SizeF(30, 30), Rectangle.Round(boundingRectangle), new Padding(5, 2, 2, 2), ContentAlignment.MiddleLeft);
            graphics.DrawImage(image, imageRectangle, new RectangleF(0, 0, image.Width, image.Height), GraphicsUnit.Pixel);

            // Name and description go on separate lines.
            string caption = string.Format("{0}\n\r{1}", _group.Name, _group.Description);
            DrawText(graphics, caption, Font, Rectangle.Round(boundingRectangle));
        }

        private static void DrawText(Graphics graphics, string text, Font font, Rectangle bounds)
        {
            // Measurement wraps at bounds.Width - 10. The 38 px left padding keeps text clear of
            // the image, which ends at 35 px.
            RectangleF textRectangle = GUITools.GetContentPosition(graphics.MeasureString(text, font, bounds.Width - 10), bounds, new Padding(38, 2, 2, 2), ContentAlignment.MiddleLeft);

            // Shadow pass: the text is drawn at (+1,+1), then at (+1,-1) in translucent black,
            // then the offset returns to (0,0) for the near-white text on top.
            textRectangle.Offset(1, 1);
            using (Brush brush = new SolidBrush(Color.FromArgb(100, Color.Black)))
            {
                graphics.DrawString(text, font, brush, textRectangle);
                textRectangle.Offset(0, -2);
                graphics.DrawString(text, font, brush, textRectangle);
            }
            textRectangle.Offset(-1, 1);
            using (Brush brush = new SolidBrush(Color.FromArgb(250, 250, 250)))
            {
                graphics.DrawString(text, font, brush, textRectangle);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private IContainer components;

        private void InitializeComponent()
        {
            components = new Container();
        }
    }
}
