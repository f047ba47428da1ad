/*
 * Draws a pseudo-3D pie chart into a white bitmap whose size is width and height times zoom. An
 * ellipse base is placed HEIGHT*zoom lower, unoutlined shadow slices are filled over it, and then
 * translucent outlined colored slices are drawn in a rectangle moved up by that offset, so the
 * base shows beneath as depth. DrawArc turns each value into a polygon slice and advances a start
 * angle passed by ref, so consecutive slices follow each other around the circle. Values are
 * fractions of a full turn (1.0 means 360 degrees), and colors needs an entry for each value.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace EvmeVio.Application.Tools.Imaging
{
    public static class PieRenderer
    {
        /// <summary>
        /// Vertical offset, in unzoomed pixels, between the top slices and the base ellipse.
        /// </summary>
        private const int HEIGHT = 20;
        private const int XOFFSET = 0;

        public static Image CreatePieDiagram(int width, int height, float zoom, List<Color> colors, List<double> values, bool solidColors = false)
        {
            float widthZoom = width * zoom;
            float heightZoom = height * zoom;
            Bitmap draw = new Bitmap((int)widthZoom, (int)heightZoom);

            Graphics graphics = Graphics.FromImage(draw);
            // Colors
            Color transparent = Color.White;

            Color coverBegin = Color.FromArgb(220, 220, 220);
            Color coverEnd = Color.FromArgb(200, 200, 200);

            Color shadowBegin = Color.FromArgb(240, 240, 240);
            Color shadowEnd = Color.FromArgb(120, 120, 120);

            graphics.Clear(transparent);
            graphics.SmoothingMode = SmoothingMode.AntiAlias;

            // Base layer
            RectangleF rect = new RectangleF(0 * zoom, HEIGHT * zoom, widthZoom - 1 * zoom - 0 * zoom, heightZoom - 1 * zoom - HEIGHT*zoom);

            using (LinearGradientBrush br = new LinearGradientBrush(rect, transparent, coverBegin, 90f))
            {
                using (Pen pen = new Pen(shadowEnd, 1f * zoom))
                {
                    graphics.FillEllipse(br, rect);
                    graphics.DrawEllipse(pen, rect);

                    // Shadow
                    float start = 0;
                    // The shadow pass reuses the slice angles, so each shadow sits exactly beneath
                    // its colored slice.
                    for (int i = 0; i < values.Count; i++)
                    {
                        DrawArc(graphics, values[i], coverEnd, shadowBegin, rect, ref start, true, false, zoom);
                    }

                    // Same size as the base rectangle but at y=0, so the top layer sits
                    // HEIGHT*zoom above it.
                    rect = new RectangleF(0*zoom, (0)*zoom, widthZoom - 1 * zoom - 0 * zoom, heightZoom - 1 * zoom - HEIGHT * zoom);

                    // Diagram
                    start = 0;
                    for (int i = 0; i < values.Count; i++)
                    {
                        // Alpha 180 lets the shadow show through. Without solidColors, each
                        // slice's gradient runs from white to its color.
                        DrawArc(graphics,
                            values[i],
                            Color.FromArgb(180, colors[i]),
                            Color.FromArgb(180, solidColors ? colors[i] : transparent), rect,
                            ref start, true, true, zoom);
                    }
                }
            }
            graphics.Dispose();

            return draw;
        }

        /// <summary>
        /// Builds the slice as a polygon: the center, points every 2 degrees, the exact end angle,
        /// and the center again. Sin drives x and cos drives y, so 0 degrees is bottom center and
        /// angles run counterclockwise on screen. For example, percent 0.25 gives a sweep of 90,
        /// degrees 45 and 48 points.
        /// </summary>
        private static void DrawArc(Graphics graphics, double percent, Color dark, Color light, RectangleF rect, ref float start, bool fill, bool draw, float zoom)
        {
            // Linear shading
            using (LinearGradientBrush br = new LinearGradientBrush(rect, light, dark, 90f))
            {
                // Percentage to degrees
                double swipe = 360 * percent;

                // Create arc point table
                double degrees = swipe / 2;
                // Fractional case: percent 0.01 gives a sweep of 3.6 and degrees 1.8, so (int)4.8
                // = 4 is bumped to 5. That holds the center, steps at i=0 and i=1, the end point
                // and the closing center.
                int empty = (int)(3 + degrees);
                if (degrees - Math.Truncate(degrees) > 0)
                {
                    empty++;
                }
                PointF[] points = new PointF[empty];

                // First point is in center
                points[0] = new PointF((rect.X + rect.Width / 2), (rect.Y + rect.Height / 2));

                // Calculate points
                int i = 0;
                for (i = 0; i < degrees; i++)
                {
                    points[i + 1] = new PointF(
                        rect.X + (float)(rect.Width / 2 + (Math.Sin(((start + (i * 2)) * Math.PI) / 180) * rect.Width / 2)),
                        rect.Y + (float)(rect.Height / 2 + (Math.Cos(((start + (i * 2)) * Math.PI) / 180) * rect.Height / 2))
                    );
                }
                points[++i] = new PointF(
                        rect.X + (float)(rect.Width / 2 + (Math.Sin(((start + swipe) * Math.PI) / 180) * rect.Width / 2)),
                        rect.Y + (float)(rect.Height / 2 + (Math.Cos(((start + swipe) * Math.PI) / 180) * rect.Height / 2))
                    );

                // Last point is in center (circle is closed)
                points[++i] = points[0];

                // Draw
                if (fill)
                {
                    graphics.FillPolygon(br, points);
                }
                if (draw)
                {
                    // Draw the outline of the segment
                    using (Pen pen = new Pen(Color.FromArgb(120, 120, 120), 1f * zoom))
                    {
                        graphics.DrawPolygon(pen, points);
                    }
                }

                // The next slice begins where this one ends because start is passed by ref.
                start = start + (float)swipe;
            }
        }
    }
}
