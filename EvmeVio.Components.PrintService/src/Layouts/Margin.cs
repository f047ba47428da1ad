/*
 * Four margin values; DefaultLayout uses Top and Bottom as the header and footer canvas heights.
 */
namespace EvmeVio.Components.PrintService.Layouts
{
    public class Margin
    {
        public float Top { get; set; }
        public float Left { get; set; }
        public float Right { get; set; }
        public float Bottom { get; set; }
    }
}
