using System;
using System.Drawing;
using System.Drawing.Text;

namespace EvmeVio.GUI.Style.Controls.TagCloud.Geometry
{
    /// <summary>
    /// Measures and draws the words with GDI+: the font size grows linearly with the weight from
    /// the minimum to the maximum size, heavier words get stronger product colours.
    /// </summary>
    public class GdiGraphicEngine : IGraphicEngine
    {
        /// <summary>
        /// Ordered from weakest to strongest colour; Draw picks an index by the word's share, so
        /// the lightest word gets the first entry and the heaviest the last.
        /// </summary>
        private static readonly ColorGraduations[] Graduations =
        {
            ColorGraduations.Color55, ColorGraduations.Color70, ColorGraduations.Color85, ColorGraduations.ColorFull
        };

        private readonly Graphics _graphics;
        private readonly FontFamily _fontFamily;
        private readonly float _minFontSize;
        private readonly float _maxFontSize;
        private readonly int _minWeight;
        private readonly int _maxWeight;

        public GdiGraphicEngine(Graphics graphics, FontFamily fontFamily, float minFontSize, float maxFontSize, int minWeight, int maxWeight)
        {
            _graphics = graphics;
            _fontFamily = fontFamily;
            _minFontSize = minFontSize;
            _maxFontSize = maxFontSize;
            _minWeight = minWeight;
            _maxWeight = maxWeight;
            // Set once on the shared Graphics so that Measure and Draw use the same hint and the
            // measured size matches the drawn text.
            _graphics.TextRenderingHint = TextRenderingHint.AntiAlias;
        }

        /// <summary>
        /// 0 for the lightest word, 1 for the heaviest; all words weigh the same when the weights
        /// are equal.
        /// </summary>
        private float Share(int weight)
        {
            // The equal-weights branch also avoids a division by zero; every word then gets the
            // maximum size and strongest colour.
            return _maxWeight == _minWeight ? 1f : (float) (weight - _minWeight) / (_maxWeight - _minWeight);
        }

        private Font CreateFont(int weight)
        {
            // Example: sizes 8 to 24 and share 0.5 give 8 + 16 * 0.5 = 16 points.
            return new Font(_fontFamily, _minFontSize + (_maxFontSize - _minFontSize) * Share(weight), FontStyle.Regular);
        }

        public SizeF Measure(string text, int weight)
        {
            using (Font font = CreateFont(weight))
            {
                return _graphics.MeasureString(text, font);
            }
        }

        public void Draw(LayoutItem layoutItem)
        {
            // Share times 3 picks one of the four graduations. Math.Round rounds halves to even,
            // so a share of 0.5 gives 1.5, which becomes 2.
            int index = (int) Math.Round(Share(layoutItem.Word.Occurrences) * (Graduations.Length - 1));
            Draw(layoutItem, EvmeVioStyle.GetProductColor(Graduations[index]));
        }

        public void DrawEmphasized(LayoutItem layoutItem)
        {
            Draw(layoutItem, EvmeVioStyle.Gray_90);
        }

        private void Draw(LayoutItem layoutItem, Color color)
        {
            using (Font font = CreateFont(layoutItem.Word.Occurrences))
            using (Brush brush = EvmeVioRendererHelper.CreateBrushFromColor(color))
            {
                _graphics.DrawString(layoutItem.Word.GetCaption(), font, brush, layoutItem.Rectangle.Location);
            }
        }

        /// <summary>
        /// The Graphics and font family come from the caller and are not disposed here.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
