using System.Drawing;
using System.Xml.Serialization;

namespace EvmeVio.GUI.Controls
{
    /// <summary>
    /// Represents an block in a scale.
    /// </summary>
    public abstract class ScaleBlock
    {
        /// <summary>
        /// Renders a block in the scale.
        /// </summary>
        /// <param name="g">The <see cref="Graphics"/> context.</param>
        /// <param name="drawRect">The <see cref="RectangleF"/> to draw in.</param>
        /// <param name="useColor">Indicates if colored or gray colors should be used.</param>
        /// <param name="alpha">The alpha value of the color (0..255).</param>
        /// <param name="scale">The current scalar.</param>
        /// <param name="isFirstBlock">Indicates if this block is the left border.</param>
        /// <param name="isLastBlock">Indicates if this block is the right border.</param>
        public abstract void DrawBlock(Graphics g, RectangleF drawRect, bool useColor, byte alpha, int scale, bool isFirstBlock, bool isLastBlock);

        /// <summary>
        /// The color of this block
        /// </summary>
        public abstract Color[] BlockColors { get; }
    }

    /// <summary>
    /// A <see cref="ScaleBlock"/>, that renders two colors. Optimized for the XmlSerializer class, but could also be set in code.
    /// </summary>
    public class TwoColorsScaleBlock : ScaleBlock
    {
        /// <summary>
        /// The first color id, e.g. "ScaleRed"
        /// </summary>
        [XmlAttribute("color1")]
        public string ColorId1 = "ScaleDefault";

        /// <summary>
        /// The second color id, e.g. "ScaleDefault"
        /// </summary>
        [XmlAttribute("color2")]
        public string ColorId2 = "ScaleDefault";

        /// <summary>
        /// The gray color id (for color = false).
        /// </summary>
        [XmlAttribute("gray1")]
        public string GrayId1 = "ScaleDefault";

        /// <summary>
        /// The gray color id (for color = false).
        /// </summary>
        [XmlAttribute("gray2")]
        public string GrayId2 = "ScaleDefault";

        /// <summary>
        /// Creates a new <see cref="TwoColorsScaleBlock"/>
        /// </summary>
        public TwoColorsScaleBlock()
        { }

        /// <summary>
        /// Creates a new <see cref="TwoColorsScaleBlock"/> with the given color ids
        /// </summary>
        public TwoColorsScaleBlock(string color1, string gray1, string color2, string gray2)
        {
            // The constructor parameter order is color1, gray1, color2, gray2, which differs from
            // the field declaration order. Callers pass the pairs interleaved.
            ColorId1 = color1;
            GrayId1 = gray1;
            ColorId2 = color2;
            GrayId2 = gray2;
        }

        /// <summary>
        /// Gets the two colors
        /// </summary>
        public override Color[] BlockColors
        {
            get
            {
                // This always returns both color ids and ignores the gray ids, even when gray mode
                // is rendered.
                Color color1, color2;
                color1 = GUITools.GetColor(ColorId1);
                color2 = GUITools.GetColor(ColorId2);
                return new Color[] { color1, color2 };
            }
        }

        /// <summary>
        /// Renders the block
        /// </summary>
        public override void DrawBlock(Graphics g, RectangleF drawRect, bool useColor, byte alpha, int scale, bool isFirstBlock, bool isLastBlock)
        {
            // Ids are resolved by name through GUITools.GetColor, and the given alpha replaces the
            // alpha of the resolved color.
            Color col1 = Color.FromArgb(alpha, useColor ? GUITools.GetColor(this.ColorId1) : GUITools.GetColor(this.GrayId1));
            Color col2 = Color.FromArgb(alpha, useColor ? GUITools.GetColor(this.ColorId2) : GUITools.GetColor(this.GrayId2) );
            Brush brush1 = new SolidBrush(col1);
            Brush brush2 = new SolidBrush(col2);

            // The block is split into six equal stripes that alternate color1 and color2. For
            // example, a width of 60 gives stripes 10 wide, with color1 at x offsets 0, 20 and 40
            // and color2 at 10, 30 and 50.
            float unit = drawRect.Width / 6.0f;
            for (int i = 0; i < 6; i+=2)
            {
                var rect1 = new RectangleF(drawRect.X + i * unit, drawRect.Y, unit, drawRect.Height);
                var rect2 = new RectangleF(drawRect.X + (i + 1) * unit, drawRect.Y, unit, drawRect.Height);
                g.FillRectangle(brush1, rect1);
                g.FillRectangle(brush2, rect2);
            }
            brush1.Dispose();
            brush2.Dispose();
        }
    }
}
