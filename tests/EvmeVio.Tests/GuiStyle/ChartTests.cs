using System;
using System.Collections.Generic;
using System.Drawing;
using EvmeVio.GUI.Style;
using EvmeVio.GUI.Style.Charts;
using Xunit;

namespace EvmeVio.Tests.GuiStyle
{
    public class ChartTests
    {
        [Fact]
        public void CheckValuesAreDrawnAsACurveInTheProductColour()
        {
            var values = new List<KeyValuePair<DateTime, double>>
            {
                new KeyValuePair<DateTime, double>(new DateTime(2024, 1, 5), 80.5),
                new KeyValuePair<DateTime, double>(new DateTime(2024, 2, 5), 79.0),
                new KeyValuePair<DateTime, double>(new DateTime(2024, 3, 5), 77.2)
            };

            using (var chart = (Bitmap) ChartRenderer.DrawCheckValues("Gewicht", values, false))
            {
                // A failed chart is a 1x1 bitmap; the curve is drawn anti-aliased.
                Assert.True(chart.Width > 100 && chart.Height > 100);
                // The whole bitmap is searched, so where the curve lies does not matter. The last
                // argument, 30, is passed to HasColor along with the colour.
                Assert.True(StyledFormTests.HasColor(chart, new Rectangle(0, 0, chart.Width, chart.Height), EvmeVioStyle.GetProductColor(ColorGraduations.ColorFull), 30));
            }
        }
    }
}
