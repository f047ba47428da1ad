using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using EvmeVio.GUI.Style.Controls.TagCloud.TextAnalaysis.Processing;

namespace EvmeVio.GUI.Style.Controls.TagCloud.Geometry
{
    /// <summary>
    /// Places the first word in the centre and each further word at the first free place along a
    /// spiral around it, so the words form a round cloud. A word that finds no free place inside
    /// the area is left out.
    /// </summary>
    public class SpiralLayout : LayoutBase
    {
        public SpiralLayout(SizeF size) : base(size)
        {
        }

        public override void Arrange(IEnumerable<IWord> words, IGraphicEngine graphicEngine)
        {
            Items.Clear();
            var area = new RectangleF(PointF.Empty, Size);
            var center = new PointF(Size.Width / 2f, Size.Height / 2f);
            float maxRadius = (float) Math.Sqrt(Size.Width * Size.Width + Size.Height * Size.Height) / 2f;
            foreach (IWord word in words)
            {
                SizeF size = graphicEngine.Measure(word.GetCaption(), word.Occurrences);
                // Archimedean spiral: the radius grows by 2 px per radian.
                for (float angle = 0; 2f * angle <= maxRadius; angle += 0.1f)
                {
                    float radius = 2f * angle;
                    var rect = new RectangleF(
                        center.X + radius * (float) Math.Cos(angle) - size.Width / 2f,
                        center.Y + radius * (float) Math.Sin(angle) - size.Height / 2f,
                        size.Width, size.Height);
                    if (area.Contains(rect) && !Items.Any(i => i.Rectangle.IntersectsWith(rect)))
                    {
                        Items.Add(new LayoutItem(rect, word));
                        break;
                    }
                }
            }
        }
    }
}
