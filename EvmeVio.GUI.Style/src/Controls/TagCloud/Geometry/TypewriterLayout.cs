using System.Collections.Generic;
using System.Drawing;
using EvmeVio.GUI.Style.Controls.TagCloud.TextAnalaysis.Processing;

namespace EvmeVio.GUI.Style.Controls.TagCloud.Geometry
{
    /// <summary>
    /// Places the words in lines from the top left, like a typewriter; a word that does not fit
    /// on the line starts the next one. Words below the area are left out.
    /// </summary>
    public class TypewriterLayout : LayoutBase
    {
        public TypewriterLayout(SizeF size) : base(size)
        {
        }

        public override void Arrange(IEnumerable<IWord> words, IGraphicEngine graphicEngine)
        {
            Items.Clear();
            float x = 0, y = 0, lineHeight = 0;
            foreach (IWord word in words)
            {
                SizeF size = graphicEngine.Measure(word.GetCaption(), word.Occurrences);
                if (x > 0 && x + size.Width > Size.Width)
                {
                    x = 0;
                    y += lineHeight;
                    lineHeight = 0;
                }
                if (y + size.Height > Size.Height)
                    break;
                Items.Add(new LayoutItem(new RectangleF(new PointF(x, y), size), word));
                x += size.Width;
                if (size.Height > lineHeight)
                    lineHeight = size.Height;
            }
        }
    }
}
