using System.Drawing;
using System.IO;
using System.Reflection;
using EvmeVio.Application;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Style;
using EvmeVio.GUI.Style.Controls.ActionBar;
using Xunit;

namespace EvmeVio.Tests.GuiStyle
{
    /// <summary>
    /// The style rules: the stylesheet the web views get, the colour graduations of the
    /// product palette as controls draw them, and the shipped colour theme.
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
        public void EveryThemeColourNameHasAColourInTheShippedTheme()
        {
            // The program's load of its default theme (ci); a name the theme lacks comes back as the
            // named Color.Black (GetColor's fallback), which no theme value (even #FF000000) equals.
            typeof(EvmeVioColors).GetMethod("LoadColors", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null,
                new object[] { ApplicationHelperTools.ProcessPath(Path.Combine("$INTERNAL_CONFIG_PATH", "styles", "ci.colors.xml")) });
            foreach (FieldInfo name in typeof(EvmeVioColors).GetFields())
                Assert.NotEqual(Color.Black, GUITools.GetColor((string)name.GetValue(null)));
        }
    }
}
