using System.Drawing;
using EvmeVio.GUI.Style;
using EvmeVio.GUI.Style.Controls.ActionBar;
using Xunit;

namespace EvmeVio.Tests.GuiStyle
{
    /// <summary>
    /// The style rules: the stylesheet the web views get, and the colour graduations of the
    /// product palette as controls draw them.
    /// </summary>
    public class StyleRulesTests
    {
        [Fact]
        public void StylesheetPlaceholdersAreFilledFromThePalette()
        {
            string css = EvmeVioCssCommandProcessor.CompileCssToString();

            Assert.DoesNotContain("$$", css);
            // Without an application the product is reha: product_100 and product_55 are its
            // full and 55 % colours, named fields are read as they are.
            Assert.Contains("color: " + ColorTranslator.ToHtml(EvmeVioStyle.EvmeVio_reha_100) + ";", css);
            Assert.Contains(ColorTranslator.ToHtml(EvmeVioStyle.EvmeVio_reha_55), css);
            Assert.Contains("border-bottom: 1px solid " + ColorTranslator.ToHtml(EvmeVioStyle.Gray_20), css);
            Assert.Contains(".product-reha .highlight", css);
        }

        [Fact]
        public void GraduationsPickTheProductColourAndAButtonIsDrawnInIt()
        {
            // The graduation value is the suffix of the palette field; without an application
            // instance every product identifier falls back to reha.
            Assert.Equal(EvmeVioStyle.EvmeVio_reha_40, EvmeVioStyle.GetProductColor(ColorGraduations.Color40, EvmeVioStyle.FitnessWellness));
            Assert.Equal(EvmeVioStyle.EvmeVio_reha_100, EvmeVioStyle.EvmeVio_Product);

            using (var button = new EvmeVioActionBarButton { Graduation = ColorGraduations.Color55, Size = new Size(40, 40) })
            using (var bitmap = new Bitmap(40, 40))
            {
                button.DrawToBitmap(bitmap, new Rectangle(0, 0, 40, 40));
                Assert.Equal(EvmeVioStyle.EvmeVio_reha_55.ToArgb(), bitmap.GetPixel(2, 2).ToArgb());
                button.Enabled = false;
                button.DrawToBitmap(bitmap, new Rectangle(0, 0, 40, 40));
                Assert.Equal(EvmeVioStyle.Gray_10.ToArgb(), bitmap.GetPixel(2, 2).ToArgb());
            }
        }

        [Fact]
        public void EveryGraduationNameHasAPaletteColour()
        {
            // A graduation whose value is no palette suffix is drawn black (GetColorByName's fallback).
            foreach (ColorGraduations graduation in System.Enum.GetValues(typeof(ColorGraduations)))
                Assert.NotEqual(Color.Black.ToArgb(), EvmeVioStyle.GetProductColor(graduation).ToArgb());
        }
    }
}
