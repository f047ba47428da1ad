/*
 * Paints a flat action button: the rectangle is filled with the product color for the given
 * graduation, and an optional icon is centred on top at its natural size. The overload with the
 * enabled flag first clears the whole surface to the background color and fills with Gray_10 when
 * disabled. The shorter overload always uses the product color and leaves the pixels outside the
 * rectangle untouched.
 */
using System.Drawing;
using System.Windows.Forms;

namespace EvmeVio.GUI.Style.Renderer
{
    public class ButtonRenderer
    {
        public void RenderActionButton(System.Drawing.Graphics graphics, Rectangle rectangle, ColorGraduations graduation, Image icon, bool enabled)
        {
            graphics.Clear(EvmeVioStyle.Background);
            using (Brush backgroundFill = EvmeVioRendererHelper.CreateBrushFromColor((enabled) ? EvmeVioStyle.GetProductColor(graduation) : EvmeVioStyle.Gray_10))
            {
                graphics.FillRectangle(backgroundFill, rectangle);
            }

            if (icon != null)
            {
                // The icon is centred with no padding, so an icon larger than the rectangle
                // extends past its edges.
                RectangleF position = EvmeVioRendererHelper.GetContentPosition(new SizeF(icon.Width, icon.Height), rectangle, Padding.Empty, ContentAlignment.MiddleCenter);
                graphics.DrawImage(icon, position.Location);
            }
        }

        public void RenderActionButton(System.Drawing.Graphics graphics, Rectangle rectangle, ColorGraduations graduation, Image icon)
        {
            using (Brush backgroundFill = EvmeVioRendererHelper.CreateBrushFromColor(EvmeVioStyle.GetProductColor(graduation)))
            {
                graphics.FillRectangle(backgroundFill, rectangle);
            }

            if (icon != null)
            {
                RectangleF position = EvmeVioRendererHelper.GetContentPosition(new SizeF(icon.Width, icon.Height), rectangle, Padding.Empty, ContentAlignment.MiddleCenter);
                graphics.DrawImage(icon, position.Location);
            }
        }
    }
}
