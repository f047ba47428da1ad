/*
 * Paints a tab that shows either a caption or an image. The frame fills the tab in the product
 * color when the tab is both active and enabled, and light gray otherwise, and it can add a
 * 5-pixel down arrow under active tabs. The content is drawn after the frame. Disabled tabs then
 * get a semi-transparent background wash, and this step must come last so that it fades both the
 * frame and the content.
 */
using System.Drawing;
using System.Windows.Forms;
using EvmeVio.GUI.Style;

namespace EvmeVio.GUI.Style.Renderer
{
    public class TabRenderer
    {
        public void RenderTab(Graphics graphics, Rectangle bounds, string text, bool active, bool enabled, bool renderArrow = true)
        {
            // The clip is one pixel narrower than the bounds, and either 5 pixels shorter when an
            // arrow is drawn or 1 pixel shorter without one; bounds of 100x30 with an arrow give a
            // 99x25 clip.
            Rectangle clip = new Rectangle(bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - (renderArrow ? 5 : 1));
            DrawTabFrame(graphics, active, enabled, clip, renderArrow);
            if (text != string.Empty)
            {
                using (Font textFont = new Font(EvmeVioStyle.DefaultText.FontFamily, 9f, FontStyle.Regular))
                {
                    // The measured text is centred in the clip with 10 pixels of side padding and
                    // 3 at the top. It is drawn in the background color on an active, enabled tab
                    // and in Gray_90 otherwise.
                    RectangleF textPosition = EvmeVioRendererHelper.GetContentPosition(graphics.MeasureString(text, textFont), clip, new Padding(10, 3, 10, 0), ContentAlignment.MiddleCenter);
                    using (Brush textBrush = EvmeVioRendererHelper.CreateBrushFromColor((active & enabled) ? EvmeVioStyle.Background : EvmeVioStyle.Gray_90))
                    {
                        graphics.DrawString(text, textFont, textBrush, textPosition);
                    }
                }
            }
            DrawDisabled(graphics, enabled, clip);
        }

        private static void DrawDisabled(Graphics graphics, bool enabled, Rectangle clip)
        {
            if (!enabled)
            {
                // The wash has an alpha of 120 out of 255, so about 47% background color is
                // blended over the tab.
                graphics.FillRectangle(new SolidBrush(Color.FromArgb(120, EvmeVioStyle.Background)), clip);
            }
        }

        private static void DrawTabFrame(Graphics graphics, bool active, bool enabled, Rectangle clip, bool drawArrow)
        {
            using (Brush backgroundBrush = EvmeVioRendererHelper.CreateBrushFromColor((active & enabled ? EvmeVioStyle.EvmeVio_Product : EvmeVioStyle.Gray_10)))
            {
                graphics.FillRectangle(backgroundBrush, clip);
            }
            if (active & enabled && drawArrow)
            {
                EvmeVioRenderer.DrawDownArrow(graphics, clip, EvmeVioStyle.EvmeVio_Product, 5);
            }
        }

        internal void RenderTabImage(Graphics graphics, Rectangle bounds, Image image, bool active, bool enabled, bool renderArrow = true)
        {
            Rectangle clip = new Rectangle(bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - (renderArrow ? 5 : 1));
            DrawTabFrame(graphics, active, enabled, clip, renderArrow);
            if (image != null)
            {
                RectangleF imagePosition = EvmeVioRendererHelper.GetContentPosition(new SizeF(image.Width, image.Height), clip, new Padding(0, 0, 0, 0), ContentAlignment.MiddleCenter);
                graphics.DrawImage(image, imagePosition);
            }
            DrawDisabled(graphics, enabled, clip);
        }
    }
}
