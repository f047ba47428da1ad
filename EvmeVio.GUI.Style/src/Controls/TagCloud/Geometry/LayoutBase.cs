/*
 * Holds the area size and the list of placed words for a layout; a derived Arrange clears and
 * fills Items, and GetWordsInArea then answers which placed words overlap a given rectangle.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using EvmeVio.GUI.Style.Controls.TagCloud.TextAnalaysis.Processing;

namespace EvmeVio.GUI.Style.Controls.TagCloud.Geometry
{
    /// <summary>
    /// Keeps the words a layout has placed within an area of the given size.
    /// </summary>
    public abstract class LayoutBase : ILayout
    {
        protected LayoutBase(SizeF size)
        {
            Size = size;
            Items = new List<LayoutItem>();
        }

        protected SizeF Size { get; private set; }

        protected List<LayoutItem> Items { get; private set; }

        public abstract void Arrange(IEnumerable<IWord> words, IGraphicEngine graphicEngine);

        public IEnumerable<LayoutItem> GetWordsInArea(RectangleF area)
        {
            // ToList takes a snapshot, so a later Arrange, which clears Items, does not change a
            // result already returned.
            return Items.Where(i => i.Rectangle.IntersectsWith(area)).ToList();
        }
    }
}
