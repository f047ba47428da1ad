/*
 * Styles a ZedGraph GraphPane in the application's gray palette and draws it onto a bitmap.
 * DesignPaneForScreen and DesignPaneForPrinting both route to DesignPane, whose two modes differ
 * only in border, tic, grid and label colors; it styles every left and right Y axis through
 * DesignYAxis or DesignY2Axis. RenderToImage only draws what the pane already holds, so styling
 * has to come first, which is the order ChartRenderer uses before it clears its axes and curves.
 */
using EvmeVio.GUI.Style;
using System.Drawing;
using System.Drawing.Drawing2D;
using ZedGraph;

namespace EvmeVio.Application.Interfaces.ChartRenderer
{
    internal static class Helper
    {
        /// <summary>
        /// Build a new Bitmap and draw this <see cref="GraphPane"/>
        /// onto it.
        /// </summary>
        /// <returns> A Bitmap representing this GraphPane. </returns>
        public static Image RenderToImage(GraphPane pane, bool forPrint = false)
        {
            // We pass VerticalPixelsz and HorizontalPixelsz to Bitmap.
            var image = new Bitmap(pane.Rect.Size.ToSize().Width, pane.Rect.Size.ToSize().Height);
            // Print images are marked 300 DPI, which changes only resolution metadata. The pixel
            // count comes from pane.Rect, set by ChartRenderer.ImageSize, with fractions
            // truncated: 640.7 by 480.2 gives 640 by 480.
            if (forPrint)
                image.SetResolution(300, 300);
            // Create a graphic context or Graphics for the Bitmap
            using (var g = Graphics.FromImage(image))
            {
                // Turn Anti-aliasing on for the graphic
                g.SmoothingMode = SmoothingMode.AntiAlias;

                // Render the graph onto the Graphics.
                pane.Draw(g);
            }
            // The bitmap is not disposed here; the caller owns it.
            return image;
        }

        /// <summary>
        /// ChartRenderer calls this without useAxisColor, so screen Y axis titles stay Gray_90.
        /// </summary>
        public static void DesignPaneForScreen(GraphPane pane, bool useAxisColor = false)
        {
            DesignPane(pane, useAxisColor, false);
        }

        /// <summary>
        /// ChartRenderer passes useAxisColor as true here, so printed axis titles match their
        /// curves.
        /// </summary>
        public static void DesignPaneForPrinting(GraphPane pane, bool useAxisColor = false)
        {
            DesignPane(pane, useAxisColor, true);
        }

        static void DesignPane(GraphPane pane, bool useAxisColor, bool forPrint)
        {
            // The pen width is used only for major grid lines, and the font size for every axis
            // title and scale label.
            const float penWidth = 1f;
            const float fontsize = 11f;
            // turn off chart border
            pane.Chart.Border.IsVisible = false;
            // Clearing the title means a Title set on ChartRenderer does not appear in the
            // rendered image.
            pane.Title.Text = "";

            // ChartRenderer overwrites IsFontsScaled and Border.IsVisible right after this call
            // with its ZoomFont and Border settings, so these values only stand for other callers.
            pane.IsFontsScaled = true;

            pane.Border.IsVisible = true;
            pane.Border.Color = forPrint ? EvmeVioStyle.Gray_50 : EvmeVioStyle.Gray_10;

            pane.Legend.IsVisible = false;

            // Design X-axis
            pane.XAxis.MajorTic.Color = pane.XAxis.MinorTic.Color = pane.XAxis.Color = forPrint ? Color.Black : EvmeVioStyle.Gray_20;
            pane.XAxis.Title.FontSpec.Family = EvmeVioStyle.DefaultText.FontFamily.Name;
            pane.XAxis.Title.FontSpec.FontColor = forPrint ? Color.Black : EvmeVioStyle.Gray_90;
            pane.XAxis.Title.FontSpec.Size = fontsize;
            pane.XAxis.Title.FontSpec.IsBold = false;
            pane.XAxis.Title.FontSpec.IsAntiAlias = true;

            pane.XAxis.Scale.FontSpec.FontColor = forPrint ? Color.Black : EvmeVioStyle.Gray_50;
            pane.XAxis.Scale.FontSpec.Family = EvmeVioStyle.DefaultText.FontFamily.Name;
            pane.XAxis.Scale.FontSpec.Size = fontsize;
            pane.XAxis.Scale.FontSpec.IsAntiAlias = true;
            pane.XAxis.Scale.FontSpec.IsBold = pane.XAxis.Scale.FontSpec.IsItalic =
                pane.XAxis.Scale.FontSpec.IsUnderline = false;

            // With useAxisColor the title takes axis.Color, which AddCurve set to the curve's
            // color; otherwise it uses Gray_90.
            foreach (var axis in pane.YAxisList)
                DesignYAxis(axis, useAxisColor ? axis.Color : EvmeVioStyle.Gray_90, forPrint, fontsize, penWidth);
            foreach (var axis in pane.Y2AxisList)
                DesignY2Axis(axis, useAxisColor ? axis.Color : EvmeVioStyle.Gray_90, forPrint, fontsize, penWidth);
        }

        static void DesignYAxis(YAxis axis, Color textcolor, bool forPrint, float fontSize, float penWidth)
        {
            axis.MajorTic.Color = axis.MinorTic.Color =
                axis.Color = forPrint ? Color.Black : EvmeVioStyle.Gray_20;
            axis.Title.FontSpec.Family = EvmeVioStyle.DefaultText.FontFamily.Name;
            axis.Title.FontSpec.FontColor = textcolor;
            axis.Title.FontSpec.Size = fontSize;
            axis.Title.FontSpec.IsBold = false;
            axis.Title.FontSpec.IsAntiAlias = true;

            // Y-axis gridlines
            axis.MajorGrid.IsVisible = true;
            axis.MajorGrid.Color = forPrint ? EvmeVioStyle.Gray_50 : EvmeVioStyle.Gray_20;
            axis.MajorGrid.PenWidth = penWidth;

            axis.Scale.FontSpec.FontColor = forPrint ? Color.Black : EvmeVioStyle.Gray_50;
            axis.Scale.FontSpec.Family = EvmeVioStyle.DefaultText.FontFamily.Name;
            axis.Scale.FontSpec.Size = fontSize;
            axis.Scale.FontSpec.IsAntiAlias = true;
            axis.Scale.FontSpec.IsBold = axis.Scale.FontSpec.IsItalic =
                axis.Scale.FontSpec.IsUnderline = false;
        }

        /// <summary>
        /// Repeats DesignYAxis for the right-hand axes that AddCurve adds when right is true.
        /// </summary>
        static void DesignY2Axis(Y2Axis axis, Color textcolor, bool forPrint, float fontSize, float penWidth)
        {
            axis.MajorTic.Color = axis.MinorTic.Color =
                axis.Color = forPrint ? Color.Black : EvmeVioStyle.Gray_20;
            axis.Title.FontSpec.Family = EvmeVioStyle.DefaultText.FontFamily.Name;
            axis.Title.FontSpec.FontColor = textcolor;
            axis.Title.FontSpec.Size = fontSize;
            axis.Title.FontSpec.IsBold = false;
            axis.Title.FontSpec.IsAntiAlias = true;

            // Y-axis gridlines
            axis.MajorGrid.IsVisible = true;
            axis.MajorGrid.Color = forPrint ? EvmeVioStyle.Gray_50 : EvmeVioStyle.Gray_20;
            axis.MajorGrid.PenWidth = penWidth;

            axis.Scale.FontSpec.FontColor = forPrint ? Color.Black : EvmeVioStyle.Gray_50;
            axis.Scale.FontSpec.Family = EvmeVioStyle.DefaultText.FontFamily.Name;
            axis.Scale.FontSpec.Size = fontSize;
            axis.Scale.FontSpec.IsAntiAlias = true;
            axis.Scale.FontSpec.IsBold = axis.Scale.FontSpec.IsItalic =
                axis.Scale.FontSpec.IsUnderline = false;
        }
    }
}
