/*
 * Draws report statistics as bitmaps: a bar chart with one column per scale value, and a pie chart
 * with a legend column. Both count how many report parameters carry each ScaleIndex from the
 * provider's ReportScale MinValue to MaxValue, and scale every margin, font size and pen width by
 * zoom, so zoom 2 doubles each measure. Each call returns a new Bitmap for the caller to own,
 * after disposing the Graphics used to draw it. The pie chart passes each slice and its legend box
 * to DrawArc, which carries the running start angle by reference.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace EvmeVio.Application.Statistics
{
    public static class StatisticsRenderer
    {
        #region Private Fields 

        /// <summary>
        /// Unzoomed margins around the bar chart's plot area; every use multiplies them by zoom.
        /// </summary>
        private const int MARGIN_LEFT = 50;
        private const int MARGIN_BOTTOM = 20;
        private const int MARGIN_TOP = 10;
        private const int MARGIN_RIGHT = 10;

        /// <summary>
        /// Pie chart offsets: HEIGHT is the vertical shift between the two slice passes, XOFFSET
        /// the room left of the ellipse for the legend boxes.
        /// </summary>
        private const int HEIGHT = 20;
        private const int XOFFSET = 65;

        private static readonly StringFormat FormatTop = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Near };
        private static readonly StringFormat FormatMiddle = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center };
        private static readonly StringFormat FormatMiddleCenter = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };

        #endregion

        internal static Image CreateScaleDiagram(int width, int height, float zoom, IStatisticsReportProvider provider, List<IReportParameter> parameter)
        {
            float reqWidth = width * zoom;
            float reqHeight = height * zoom;
            Font font = new Font("Tahoma", 10f * zoom, FontStyle.Regular);

            Bitmap bitmap = new Bitmap((int)reqWidth, (int)reqHeight);

            Graphics graphics = Graphics.FromImage(bitmap);
            graphics.Clear(Color.White);

            int maxScale = provider.ReportScale.MaxValue - provider.ReportScale.MinValue;
            // maxScale + 1 columns share the plot width, one per scale value, e.g. width 400, zoom
            // 1 and scale 1..5 give (400 - 50 - 10) / 5 = 68 pixels per column.
            float scaleWidth = (reqWidth - MARGIN_LEFT * zoom - MARGIN_RIGHT * zoom) / (maxScale + 1);

            int scaleSheets = parameter.Count;
            // One parameter is one unit of bar height, so a column holding every parameter reaches
            // the plot top; with no parameters the unit is 0 and every bar gets the minimal
            // height.
            float scaleHeigth = scaleSheets == 0 ? 0 : (reqHeight - MARGIN_BOTTOM * zoom - MARGIN_TOP * zoom) / scaleSheets;

            // The plot height is split into ten 10% steps for tick marks and grid lines.
            float valueStepHeight = (reqHeight - MARGIN_BOTTOM * zoom - MARGIN_TOP * zoom) / 10;

            //Draw Lines
            using (Pen pen = new Pen(Color.Black, zoom))
            {
                // The vertical axis sits one zoomed pixel left of the plot edge, so it does not
                // cover the first column.
                PointF p1 = new PointF(MARGIN_LEFT * zoom - zoom, MARGIN_TOP * zoom);
                PointF p2 = new PointF(p1.X, reqHeight - MARGIN_BOTTOM * zoom);
                PointF p3 = new PointF(reqWidth - MARGIN_RIGHT * zoom, p2.Y);
                graphics.DrawLine(pen, p1, p2);
                graphics.DrawLine(pen, p2, p3);

                for (int i = 0; i <= 10; i++)
                {
                    PointF p6 = new PointF(p1.X - 4 * zoom, p2.Y - i * valueStepHeight);
                    PointF p7 = new PointF(p1.X, p6.Y);
                    graphics.DrawLine(pen, p6, p7);

                    using (Pen linePen = new Pen(Color.FromArgb(220, 220, 220), zoom))
                        graphics.DrawLine(linePen, p1.X + zoom, p6.Y, p3.X, p6.Y);

                    // Labels appear only at 50% and 100%, right-aligned in a 46-pixel box left of
                    // the axis and centred on the tick.
                    if (i > 0 && i % 5 == 0)
                    {
                        RectangleF valuePosition = new RectangleF(0, p6.Y - valueStepHeight, 46 * zoom, valueStepHeight * 2);
                        graphics.DrawString((i * 10).ToString() + "%", font, Brushes.Black, valuePosition, FormatMiddle);
                    }
                }
            }

            //Draw values
            float scaleLeft = MARGIN_LEFT * zoom;
            // Scale values run inclusive; parameters whose ScaleIndex lies outside this range are
            // never counted.
            for (int i = provider.ReportScale.MinValue; i <= provider.ReportScale.MaxValue; i++)
            {
                int c = i;
                int count = parameter.Count(param => param.ScaleIndex == c);
                float scaleValueHeight = count * scaleHeigth;
                // Empty columns still get a bar one zoomed pixel high.
                if (scaleValueHeight == 0)
                    scaleValueHeight = zoom;

                // Insetting 2 zoomed pixels on each side leaves a 4-pixel gap between neighbouring
                // bars.
                RectangleF rect = new RectangleF(scaleLeft + 2 * zoom, reqHeight - MARGIN_BOTTOM * zoom - scaleValueHeight, scaleWidth - 4 * zoom, scaleValueHeight);

                // Only the first colour of the scale value is used, as a vertical gradient from
                // white.
                using (LinearGradientBrush brush = new LinearGradientBrush(rect, Color.White, provider.ReportScale.GetValueColors(i)[0], LinearGradientMode.Vertical))
                    graphics.FillRectangle(brush, rect);

                using (Pen pen = new Pen(provider.ReportScale.GetValueColors(i)[0], zoom))
                    graphics.DrawRectangle(pen, Rectangle.Round(rect));

                scaleLeft += scaleWidth;

                // The count is drawn centred at the top inside the bar.
                graphics.DrawString(count.ToString(), font, Brushes.Black, rect, FormatTop);
            }

            graphics.Dispose();

            return bitmap;
        }

        internal static Image CreatePieDiagram(int width, int height, float zoom, IStatisticsReportProvider provider, List<IReportParameter> parameter)
        {
            float reqWidth = width * zoom;
            float reqHeight = height * zoom;

            Bitmap bitmap = new Bitmap((int)reqWidth, (int)reqHeight);

            Graphics graphics = Graphics.FromImage(bitmap);

            Color back = Color.White;
            Color dark = Color.FromArgb(220, 220, 220);
            Color light = Color.FromArgb(200, 200, 200);
            Color transLight = Color.FromArgb(240, 240, 240);
            Color darkFrame = Color.FromArgb(120, 120, 120);

            graphics.Clear(back);
            // Ellipse box for the lower, grey pass: HEIGHT zoomed pixels down and XOFFSET across.
            RectangleF rect = new RectangleF(XOFFSET * zoom, HEIGHT * zoom, reqWidth - zoom - XOFFSET * zoom, reqHeight - zoom - HEIGHT * zoom);

            using (LinearGradientBrush brush = new LinearGradientBrush(rect, back, dark, 90))
            using (Pen pen = new Pen(darkFrame, zoom))
            {
                graphics.FillEllipse(brush, rect);
                graphics.DrawEllipse(pen, rect);
                float start = 0;
                for (int i = provider.ReportScale.MinValue; i <= provider.ReportScale.MaxValue; i++)
                {
                    // First pass: grey slices, filled without outline, on the lower ellipse.
                    DrawArc(provider, parameter, graphics, light, transLight, rect, ref start, i, true, false, zoom);
                }

                // Second pass uses an ellipse of the same size moved up by HEIGHT zoomed pixels,
                // so the grey slices show below the coloured ones.
                rect = new RectangleF(XOFFSET * zoom, 0, reqWidth - zoom - XOFFSET * zoom, reqHeight - zoom - HEIGHT * zoom);

                start = 0;
                for (int i = provider.ReportScale.MinValue; i <= provider.ReportScale.MaxValue; i++)
                {
                    // Each scale colour at alpha 180, filled and outlined; DrawArc also repaints
                    // each legend box at the same place over the grey one from the first pass.
                    DrawArc(provider, parameter, graphics, Color.FromArgb(180, provider.ReportScale.GetValueColors(i)[0]), Color.FromArgb(180, back), rect, ref start, i, true, true, zoom);
                }
            }


            graphics.Dispose();
            return bitmap;
        }

        private static void DrawArc(IStatisticsReportProvider provider, ICollection<IReportParameter> parameter, Graphics graphics, Color dark, Color light, RectangleF rect, ref float start, int i, bool fill, bool draw, float zoom)
        {
            int c = i;
            int count = parameter.Count(param => param.ScaleIndex == c);
            // Share of all parameters, e.g. 3 of 12 gives 0.25, shown as '25%' and drawn as a
            // 90-degree slice.
            double scaleValueHeight = (double)count / (double)parameter.Count;

            // Legend rows are placed by the scale value itself, 25 zoomed pixels apart, so with
            // MinValue 1 the first box starts at 26 zoomed pixels, not at the top.
            float top = zoom + (i * 25) * zoom;
            RectangleF p = new RectangleF(zoom, top, 50 * zoom, 20 * zoom);
            using (LinearGradientBrush brush = new LinearGradientBrush(p, light, dark, 90f))
                graphics.FillRectangle(brush, p);

            using (Pen pen = new Pen(Color.FromArgb(120, 120, 120), zoom))
                graphics.DrawRectangle(pen, Rectangle.Round(p));

            using (Font font = new Font("Tahoma", 8 * zoom, FontStyle.Regular))
                graphics.DrawString(System.Math.Round((scaleValueHeight) * 100, 0).ToString() + "%", font, Brushes.Black, p, FormatMiddleCenter);

            // A value with no parameters gets a legend box but no slice, and start stays
            // unchanged.
            if (count == 0)
                return;

            using (LinearGradientBrush brush = new LinearGradientBrush(rect, light, dark, 90f))
            {
                // The arc is approximated by one vertex every 2 degrees. For 90 degrees pointNr is
                // 45: 45 arc points plus centre, end point and closing centre make 48; for 91
                // degrees pointNr 45.5 adds one arc point, giving 49.
                double end = 360 * scaleValueHeight;
                double pointNr = (end / 2);
                int pointsCount = (int)(3 + pointNr);
                if (pointNr - System.Math.Truncate(pointNr) > 0)
                    pointsCount++;

                PointF[] points = new PointF[pointsCount];
                points[0] = new PointF(rect.X + rect.Width / 2, rect.Y + rect.Height / 2);
                int pointIdx = 0;
                for (pointIdx = 0; pointIdx < pointNr; pointIdx++)
                {
                    // Sine drives x and cosine drives y, with y growing downward, so angle 0 is
                    // the bottom of the ellipse and growing angles run counterclockwise on screen.
                    points[pointIdx + 1] = new PointF((float)(rect.X + rect.Width / 2 + System.Math.Sin((start + (pointIdx * 2)) * System.Math.PI / 180) * rect.Width / 2), (float)(rect.Y + rect.Height / 2 + System.Math.Cos((start + (pointIdx * 2)) * System.Math.PI / 180) * rect.Height / 2));
                }
                points[++pointIdx] = new PointF((float)(rect.X + rect.Width / 2 + System.Math.Sin((start + end) * System.Math.PI / 180) * rect.Width / 2), (float)(rect.Y + rect.Height / 2 + System.Math.Cos((start + end) * System.Math.PI / 180) * rect.Height / 2));
                // Returning to the centre closes the polygon into a wedge.
                points[++pointIdx] = points[0];

                if (fill)
                    graphics.FillPolygon(brush, points);

                if (draw)
                    using (Pen pen = new Pen(Color.FromArgb(120, 120, 120), zoom))
                        graphics.DrawPolygon(pen, points);

                // Advancing start makes the next scale value's slice begin where this one ends.
                start += (float)end;
            }
        }
    }
}
