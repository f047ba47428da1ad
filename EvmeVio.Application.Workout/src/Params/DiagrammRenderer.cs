/*
 * Draws a pie chart into a new bitmap, where each value is a percentage of a full circle and
 * becomes a wedge polygon whose arc is sampled every two degrees. RenderTorte paints two layers.
 * First it draws a gray ellipse and gray wedges shifted down by HEIGHT pixels per rounded pen
 * unit. Then it draws the same wedges at the top in each value's own color, with an outline, so
 * the colored pie sits over a gray copy. DiagrammValue carries the size and color of one slice.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using EvmeVio.GUI.Controls;

namespace EvmeVio.Application.Workout.Params
{
    /// <summary>
    /// Immutable slice description; RenderTorte reads Value as a percentage of the circle and skips
    /// a slice whose Value is -1.
    /// </summary>
    public class DiagrammValue
    {
        private readonly double _value;

        private readonly Color _color;

        public DiagrammValue(double value, Color col)
        {
            _color = col;
            _value = value;
        }
        
        public Color Color
        {
            get
            {
                return _color;
            }
        }
        public double Value
        {
            get
            {
                return _value;
            }
        }
       

    }

    public class DiagrammRenderer
    {
        private const int HEIGHT = 20;
        private const int XOFFSET = 0;

        /// <summary>
        /// The caller owns the returned bitmap. Both passes lay slices out one after another from
        /// the same start angle, so values summing to 100 close the circle exactly. Null or empty
        /// values leave just the background ellipse.
        /// </summary>
        public static Image RenderTorte(DiagrammValue[] values, int width, int height, float pensize)
        {
            Image img = new Bitmap(width, height);
            Graphics gr = Graphics.FromImage(img);
            gr.SmoothingMode = SmoothingMode.HighQuality;
            Color bgColor = Color.FromArgb(128, GUITools.GetColor(EvmeVioColors.Background));
            Color c1 = GUITools.GetColor(EvmeVioColors.GrayLight);
            Color c2 = GUITools.GetColor(EvmeVioColors.Gray);
            Color c3 = GUITools.GetColor(EvmeVioColors.GrayLightLight);
            Color c4 = GUITools.GetColor(EvmeVioColors.GrayDark);
            Color c5 = GUITools.GetColor(EvmeVioColors.LightText);
            gr.Clear(bgColor);
            int ps = (int)Math.Round(pensize, 0);
            // The lower layer starts HEIGHT * ps pixels down and is that much shorter; with
            // pensize 1.4, ps rounds to 1 and the offset is 20 pixels.
            Rectangle r = new Rectangle(0, (HEIGHT * ps) , width - ps, height - ps - (HEIGHT * ps));
            Brush fBg = new LinearGradientBrush(r, bgColor, c1, 90);
            Pen p2 = new Pen(c4, pensize);
            // BG
            gr.FillEllipse(fBg, r);
            gr.DrawEllipse(p2, r);
            p2.Dispose();

            fBg.Dispose();
            if (values != null && values.Length != 0)
            {
                r = new Rectangle(0, (HEIGHT * ps), width - ps, height - ps - (HEIGHT * ps));
                Pen p = new Pen(c5, pensize);
                // unit is the running start angle in degrees, so each wedge begins where the
                // previous one ended.
                float unit = 0;

                foreach (var t in values)
                {
                    
                    if (t == null || t.Value == -1) continue;
                    
                    Brush fg = new LinearGradientBrush(r, c3, c2, 90);
                    // Example: Value 25 gives vAngle 90, iter 45 and add 48. The points are the
                    // center, 45 arc points at 0, 2, ..., 88 degrees past unit, the exact end
                    // point at 90, and the center again to close. A fractional iter such as 22.5
                    // (Value 12.5) runs the loop one extra time, and the increment of add makes
                    // room for it.
                    float vAngle = 360.0f * (float)t.Value / 100.0f;

                    float iter = vAngle / 2.0f;
                    int add = (int)(3 + (vAngle / 2.0f));
                    if (iter - Math.Truncate(iter) > 0)
                        add++;
                    PointF[] points = new PointF[add];

                    points[0] = new PointF(r.Width / 2, r.Height / 2);

                    int i;
                    for (i = 0; i < iter; i++)
                    {

                        // Sine drives x and cosine drives y, so angle 0 lies at the bottom of the
                        // ellipse and growing angles move toward its right side.
                        points[i + 1] = new PointF(r.X + ((float)(r.Width / 2f +
                                            Math.Sin(((unit + i * 2) * Math.PI / 180)) * r.Width / 2d)), r.Y +
                                                  (float)(r.Height / 2 + Math.Cos(((unit + i * 2) * Math.PI / 180)) * r.Height / 2d));
                    }

                    points[++i] = new PointF(r.X + (float)(r.Width / 2 + Math.Sin(((unit + vAngle) * Math.PI / 180)) * r.Width / 2d),
                                            r.Y + (float)(r.Height / 2 + Math.Cos(((unit + vAngle) * Math.PI / 180)) * r.Height / 2d));
                    points[++i] = points[0];
                    gr.FillPolygon(fg, points);
                    unit = unit + vAngle;

                    fg.Dispose();
                }

                // second
                r = new Rectangle(0, 0, width - ps, height - ps - (HEIGHT * ps));
                // Resetting unit makes the colored wedges start at the same angle as the gray
                // ones, while the rectangle now sits at the top of the bitmap.
                unit = 0;

                foreach (var t in values)
                {
                    if (t == null || t.Value == -1)
                        continue;
                    // Each colored wedge fades vertically from the translucent background color to
                    // the slice's own color and is then outlined with the LightText pen.
                    Brush fg = new LinearGradientBrush(r, bgColor, t.Color, 90);
                    float vAngle = 360.0f * (float)t.Value / 100.0f;

                    float iter = vAngle / 2.0f;
                    int add = (int)(3 + (vAngle / 2.0f));
                    if (iter - Math.Truncate(iter) > 0)
                        add++;
                    PointF[] points = new PointF[add];

                    points[0] = new PointF(r.Width / 2, r.Height / 2);

                    int i;
                    for (i = 0; i < iter; i++)
                    {

                        points[i + 1] = new PointF(r.X + ((float)(r.Width / 2f +
                                            Math.Sin(((unit + i * 2) * Math.PI / 180)) * r.Width / 2d)), r.Y +
                                                  (float)(r.Height / 2 + Math.Cos(((unit + i * 2) * Math.PI / 180)) * r.Height / 2d));
                    }

                    points[++i] = new PointF(r.X + (float)(r.Width / 2 + Math.Sin(((unit + vAngle) * Math.PI / 180)) * r.Width / 2d),
                                            r.Y + (float)(r.Height / 2 + Math.Cos(((unit + vAngle) * Math.PI / 180)) * r.Height / 2d));
                    points[++i] = points[0];
                    gr.FillPolygon(fg, points);
                    gr.DrawPolygon(p, points);
                    
                    unit = unit + vAngle;

                    fg.Dispose();
                }
                p.Dispose();
            }

            gr.Dispose();
            return img;
        }
    }
}
