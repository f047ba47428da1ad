/*
 * Draws list box item chrome: an item background that is shaded gray for any style other than
 * Normal, an optional one-pixel bottom separator, and a standard Windows check box.
 */
using System.Drawing;
using System.Windows.Forms;

namespace EvmeVio.GUI.Style.Renderer
{
    public class ListBoxRenderer
    {
        public void RenderItemBackground(Graphics graphics, Rectangle itemBounds, ListBoxItemRenderStyle style, bool drawBottomLine)
        {
            // Setting the clip to the item first limits the following Clear to this item, so
            // neighbouring items keep their pixels; the clip is still set when the method returns.
            graphics.SetClip(itemBounds);
            graphics.Clear(EvmeVioStyle.Background);
            if (style != ListBoxItemRenderStyle.Normal)
            {
                using (Brush backgroundFill = EvmeVioRendererHelper.CreateBrushFromColor(EvmeVioStyle.Gray_10))
                {
                    graphics.FillRectangle(backgroundFill, itemBounds);
                }
            }
            using (Pen borderPen = EvmeVioStyle.CreateBorderPen())
            {
                if (drawBottomLine)
                {
                    graphics.DrawLine(borderPen, itemBounds.Left, itemBounds.Bottom - 1, itemBounds.Right, itemBounds.Bottom - 1);
                }
            }
        }

        internal void RenderItemCheckBox(Graphics g, Rectangle checkboxBounds, bool isChecked)
        {
            ControlPaint.DrawCheckBox(g, checkboxBounds, isChecked ? ButtonState.Checked : ButtonState.Normal);
        }
    }
}
