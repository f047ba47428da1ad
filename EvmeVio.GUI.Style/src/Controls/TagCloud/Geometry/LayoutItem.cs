using System.Drawing;
using EvmeVio.GUI.Style.Controls.TagCloud.TextAnalaysis.Processing;

namespace EvmeVio.GUI.Style.Controls.TagCloud.Geometry
{
    /// <summary>
    /// A word placed by a layout, with the rectangle it takes in the cloud.
    /// </summary>
    public class LayoutItem
    {
        public LayoutItem(RectangleF rectangle, IWord word)
        {
            Rectangle = rectangle;
            Word = word;
        }

        public RectangleF Rectangle { get; private set; }

        public IWord Word { get; private set; }
    }
}
