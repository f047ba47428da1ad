/*
 * Paints one main navigation button over its parent's background. The caption is left-aligned in a
 * 13-point font, taken from the PPT text family when PPT content is configured and from the
 * default family otherwise. The text uses the product color when hovered or active, Gray_50 when
 * merely enabled, and Gray_10 when disabled. An active button also gets a product-colored bar
 * under its text.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;
using EvmeVio.Application;
using MainNavigation = EvmeVio.GUI.Style.Controls.Navigation.MainNavigation;

namespace EvmeVio.GUI.Style.Renderer
{
    public class NavigationRenderer
    {
        public void RenderNavigationButton(MainNavigation.NavigationButton button, Graphics g, bool over, bool active, bool enabled)
        {
            Rectangle buttonbounds = new Rectangle(0, 0, button.Width, button.Height);
            g.Clear(EvmeVioStyle.Background);
            g.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
            g.SmoothingMode = SmoothingMode.HighQuality;
            try
            {
                // If painting the parent background throws, the method returns silently when no
                // application instance exists; otherwise it carries on drawing over the cleared
                // background.
                System.Windows.Forms.ButtonRenderer.DrawParentBackground(g, buttonbounds, button);
            }
            catch (Exception)
            {
                if (EvmeVioApplication.Instance == null)
                {
                    return;
                }
            }
            using (Font font = new Font(ContentConfiguration.ContainsPPT ? EvmeVioStyle.PPTText.FontFamily : EvmeVioStyle.DefaultText.FontFamily, 13f, FontStyle.Regular))
            {
                SizeF textSize = g.MeasureString(button.Text, font);
                // The 5-pixel bottom padding moves the text's vertical centre up by about 2.5
                // pixels.
                RectangleF textPosition = EvmeVioRendererHelper.GetContentPosition(textSize, buttonbounds, new Padding(0, 0, 0, 5), ContentAlignment.MiddleLeft);
                using (Brush textBrush = EvmeVioRendererHelper.CreateBrushFromColor((over || active) ? EvmeVioStyle.MainProductColor : enabled ? EvmeVioStyle.Gray_50 : EvmeVioStyle.Gray_10))
                {
                    g.DrawString(button.Text, font, textBrush, textPosition.Location);
                }

                if (active)
                {
                    // The bar starts at the left edge, is as wide as the measured text truncated
                    // to an int, and fills the bottom 10 pixels; for a 40-pixel-high button it
                    // spans y 30 to 40.
                    Rectangle colorbarRect = new Rectangle(0, buttonbounds.Height - 10, (int) textSize.Width, 10);
                    using (Brush brush = EvmeVioRendererHelper.CreateBrushFromColor(EvmeVioStyle.MainProductColor))
                    {
                        g.FillRectangle(brush, colorbarRect);
                    }
                }
            }
        }
    }
}
