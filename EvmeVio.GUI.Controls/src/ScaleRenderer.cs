using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using EvmeVio.Application.Statistics;
using EvmeVio.GUI.Style;

namespace EvmeVio.GUI.Controls
{
    /// <summary>
    /// Renderer of a color scale and the value.
    /// </summary>
    public class ScaleRenderer : IScale
    {
        private ScaleStructure _structure;
        /// <summary>
        /// This default is used only when ScaleStructureType is set to Custom without assigning a
        /// custom structure.
        /// </summary>
        private ScaleStructure _customStructure = ScaleStructure.DarkredRedOrangeYellowGreenDarkgreen;
        private ScaleType _type = ScaleType.DarkredRedOrangeYellowGreenDarkgreen;
        /// <summary>
        /// -1 means no block is marked. RenderScale and CalcValueBlockRectangle return an empty
        /// rectangle for it.
        /// </summary>
        private int _value = -1;


        /// <summary>
        /// Creates a new <see cref="ScaleRenderer"/>.
        /// </summary>
        public ScaleRenderer()
        {

        }

        /// <summary>
        /// Create a <see cref="ScaleRenderer"/> with a scale structure.
        /// </summary>
        public ScaleRenderer(ScaleType type)
        {
            // This picks a preset. Without it, the renderer has no structure and draws nothing.
            this.ScaleStructureType = type;
        }

        /// <summary>
        /// Create a <see cref="ScaleRenderer"/> with a scale structure and a count value.
        /// </summary>
        public ScaleRenderer(ScaleType type, int value)
        {
            // Value and type are independent, so this order does not matter. The value is not
            // checked against the block count.
            this.Value = value;
            this.ScaleStructureType = type;
        }

        /// <summary>
        /// Gets or sets the custom scale structure, that will only be used if the ScaleSttructureType of this element is set to <see cref="ScaleType.Custom"/>
        /// </summary>
        public ScaleStructure CustomStructure
        {
            get { return _customStructure; }
            set
            {
                _customStructure = value;
            }
        }

        /// <summary>
        /// Gets or sets the scale structure type. Internal predefined structures are used by the <see cref="ScaleStructure"/> class.
        /// </summary>
        public ScaleType ScaleStructureType
        {
            get { return _type; }
            set
            {
                // Custom clears the preset so that GetStructure falls back to CustomStructure.
                // NoScale and unknown values leave the previous preset in _structure, but that
                // preset is still returned because the type is not Custom.
                _type = value;
                switch (_type)
                {
                    case ScaleType.RedToGreenToRed0To10Scale:
                        _structure = ScaleStructure.RedToGreenToRed0To10Scale;
                        break;
                    case ScaleType.RedYellowGreenYellowRed:
                        _structure = ScaleStructure.RedYellowGreenYellowRed;
                        break;
                    case ScaleType.GreenYellowRed:
                        _structure = ScaleStructure.GreenYellowRed();
                        break;
                    case ScaleType.DarkredRedOrangeYellowGreenDarkgreen:
                        _structure = ScaleStructure.DarkredRedOrangeYellowGreenDarkgreen;
                        break;
                    case ScaleType.DarkredRedOrangeYellowGreen:
                        _structure = ScaleStructure.DarkredRedOrangeYellowGreen;
                        break;
                    case ScaleType.DarkredRedOrangeYellowGreenDarkgreenDarkDarkgreen:
                        _structure = ScaleStructure.DarkredRedOrangeYellowGreenDarkgreenDarkDarkgreen;
                        break;
                    case ScaleType.DarkredRedYellowGreen:
                        _structure = ScaleStructure.DarkredRedYellowGreen;
                        break;
                    case ScaleType.RedYellowGreen:
                        _structure = ScaleStructure.RedYellowGreen;
                        break;
                    case ScaleType.RedGreenRed:
                        _structure = ScaleStructure.RedGreenRed;
                        break;
                    case ScaleType.DarkredRedYellowGreenDarkgreen:
                        _structure = ScaleStructure.DarkredRedYellowGreenDarkgreen;
                        break;
                    case ScaleType.RedYellowGreenDarkgreen:
                        _structure = ScaleStructure.RedYellowGreenDarkgreen;
                        break;
                    case ScaleType.RedYellowGreenDarkgreenDarkdarkgreen:
                        _structure = ScaleStructure.RedYellowGreenDarkgreenDarkdarkgreen;
                        break;
                    case ScaleType.GYMixDarkgreenGreenYellowRed:
                        _structure = ScaleStructure.GYMixDarkgreenGreenYellowRed;
                        break;
                    case ScaleType.GYMixGreenYellowRed:
                        _structure = ScaleStructure.GYMixGreenYellowRed;
                        break;
                    case ScaleType.BeigeDarkgreenGreenYellowOrangeRedDarkRed:
                        _structure = ScaleStructure.BeigeDarkgreenGreenYellowOrangeRedDarkRed;
                        break;
                    case ScaleType.DarkgreenGreenYellowOrangeRedDarkRed:
                        _structure = ScaleStructure.DarkgreenGreenYellowOrangeRedDarkRed;
                        break;
                    case ScaleType.Colored100PercentScale:
                        _structure = ScaleStructure.Colored100PercentScale;
                        break;
                    case ScaleType.Custom:
                        _structure = null;
                        break;
                    case ScaleType.None:
                    default: break;
                }
            }
        }

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        public virtual int Value
        {
            get { return _value; }
            set { _value = value; }
        }

        /// <summary>
        /// Renders the scale.
        /// </summary>
        public void RenderScale(Graphics g, Rectangle rect, bool useColor, byte alpha)
        {
            RenderScale(g, rect, useColor, alpha, 1);
        }

        /// <summary>
        /// Calculates the <see cref="RectangleF"/> of the value block.
        /// </summary>
        public RectangleF CalcValueBlockRectangle(Rectangle rect)
        {
            ScaleStructure structure = GetStructure();
            if (structure == null)
            {
                return new RectangleF();
            }

            RectangleF resultRect = new RectangleF();

            int count = structure.BlockCount;
            // Integer division, with no scalar and no gap. For example, a width of 100 with 6
            // blocks gives a unit of 16. X counts from rect.X.
            float unit = rect.Width / count;
            if (_value >= 0 && _value < count)
            {
                resultRect = new RectangleF(rect.X + _value * unit, rect.Y, unit, rect.Height);
            }
            return resultRect;
        }

        /// <summary>
        /// Gets the colors (two) of the selected block for the mark rendering
        /// </summary>
        /// <returns></returns>
        public System.Drawing.Color[] GetValueColor()
        {
            // Value must be a valid block index and the structure must exist. There is no range
            // check here, unlike GetValueColors.
            return GetStructure().Blocks[Value].BlockColors;
        }

        /// <summary>
        /// Renders the color scale..
        /// </summary>
        /// <param name="g">The <see cref="Graphics"/> context.</param>
        /// <param name="rect">The <see cref="Rectangle"/> to render in.</param>
        /// <param name="useColor">Boolean value indicating if colors or grays should be used.</param>
        /// <param name="alpha">The alpha value for this fast information</param>
        /// <param name="scalar">Value used for the general scaling of the renderer.</param>
        /// <returns>The drawed rectangle of the value.</returns>
        public RectangleF RenderScale(Graphics g, Rectangle rect, bool useColor, byte alpha, int scalar)
        {
            g.SmoothingMode = SmoothingMode.None;

            ScaleStructure structure = GetStructure();
            if (structure == null)
            {
                return new RectangleF();
            }

            RectangleF resultRect = new RectangleF();

            int count = structure.BlockCount;

            // The width is divided as integers before scaling. For example, width 100, 6 blocks
            // and scalar 2 give 16 * 2 = 32, and the right-hand remainder is left unfilled. A
            // count of 0 throws a DivideByZeroException.
            float unit = rect.Width / count * scalar;

            for (int i = 0; i < count; i++)
            {
                ScaleBlock block = structure.Blocks[i];

                // Each block is inset 5*scalar from the top and is (Height-10)*scalar tall, with a
                // 1*scalar gap on its right. For example, height 30 and scalar 1 give y+5 and a
                // height of 20. Positions are measured from rect.X.
                RectangleF blockRect = new RectangleF(rect.X + i * unit, rect.Y + 5 * scalar, unit - scalar, (rect.Height - 10) * scalar);
                bool isFirst = i == 0;
                bool isLast = i == count - 1;
                block.DrawBlock(g, blockRect, useColor, alpha, scalar, isFirst, isLast);
                if (i == _value)
                {
                    // The marker rectangle spans the full height, not the inset block, so the
                    // pointer can reach outside the colored band.
                    resultRect = new RectangleF(blockRect.X, rect.Y, blockRect.Width, rect.Height * scalar);
                }
            }
            return resultRect;
        }

        /// <summary>
        /// Renders the value "Pointer".
        /// </summary>
        public void RenderValue(Graphics g, RectangleF drawRect, byte alpha, int scalar)
        {
            // This draws a bar 10*scalar wide, centered on the value rectangle and as tall as it.
            // The alpha argument does not affect the color.
            RectangleF drawRectTop = new RectangleF(drawRect.X + drawRect.Width / 2 - 5 * scalar, drawRect.Y, 10 * scalar, drawRect.Height);
            using (SolidBrush brush = new SolidBrush(EvmeVioStyle.Gray_90))
            {
                g.FillRectangle(brush, drawRectTop);
            }
        }


        /// <summary>
        /// Renders the small value "Pointer" (triangle). For fast information purposes.
        /// </summary>
        public void RenderSmallValue(Graphics g, RectangleF drawRect, byte alpha, bool topDown, int scalar)
        {
            // Anti-aliasing is set only by this overload. Callers of the text overload must set it
            // themselves, and it stays set on g afterwards.
            g.SmoothingMode = SmoothingMode.AntiAlias;
            RenderSmallValue(g, drawRect, alpha, topDown, scalar, null);
        }

        /// <summary>
        /// Renders the small value "Pointer" (triangle). For fast information purposes.
        /// </summary>
        public void RenderSmallValue(Graphics g, RectangleF drawRect, byte alpha, bool topDown, int scalar, String text)
        {
            // The triangle box is 21*scalar wide, centered on the value rectangle. For example, X
            // 40, width 20 and scalar 1 give a box from x 40, 21 wide.
            Rectangle drawRectTopBounds = new Rectangle((int)drawRect.X + (int)(drawRect.Width / 2 - 10 * scalar), (int)drawRect.Y, 21 * scalar, (int)drawRect.Height);
            using (SolidBrush brush = new SolidBrush(EvmeVioStyle.Gray_90))
            {
                Point[] points;
                if (topDown)
                {
                    // Top-down puts the tip at the top edge and the base one scalar above the
                    // bottom.
                    points = new Point[] {
                new Point(drawRectTopBounds.X - scalar + drawRectTopBounds.Width / 2, drawRectTopBounds.Y),
                new Point(drawRectTopBounds.X, drawRectTopBounds.Y + drawRectTopBounds.Height - scalar),
                new Point(drawRectTopBounds.X + drawRectTopBounds.Width - scalar, drawRectTopBounds.Y + drawRectTopBounds.Height - scalar),
            };
                }
                else
                {
                    points = new Point[] {
                new Point(drawRectTopBounds.X - scalar + drawRectTopBounds.Width / 2, drawRectTopBounds.Y + drawRectTopBounds.Height - scalar),
                new Point(drawRectTopBounds.X, drawRectTopBounds.Y),
                new Point(drawRectTopBounds.X + drawRectTopBounds.Width - scalar, drawRectTopBounds.Y),
            };
                }
                g.FillPolygon(brush, points);
                if (text != null)
                {
                    // A new 6*scalar point font is created on every call.
                    Font font = new Font("Tahoma", 6 * scalar, FontStyle.Bold);
                    StringFormat format = new StringFormat
                    {
                        Alignment = StringAlignment.Center,
                        LineAlignment = topDown ? StringAlignment.Near : StringAlignment.Far
                    };
                    // The label sits in the triangle's wide end and is shifted one scalar toward
                    // the tip, down for top-down and up otherwise.
                    g.DrawString(text, font, Brushes.White, new RectangleF(drawRectTopBounds.X, drawRectTopBounds.Y + (topDown ? scalar : -scalar), drawRectTopBounds.Width, drawRectTopBounds.Height), format);
                }
            }
        }


        /// <summary>
        /// Create an <see cref="Image"/> from this instance.
        /// </summary>
        /// <param name="width">Width of the image.</param>
        /// <param name="height">Height of the image.</param>
        /// <param name="structure">The <see cref="ScaleStructure"/> to use.</param>
        /// <param name="useColor">Indicates if colored or gray blocks should be used.</param>
        /// <param name="value">The initial value</param>
        /// <returns></returns>
        public Image CreateScale(int width, int height, ScaleStructure structure, bool useColor, int value)
        {
            // This replaces the renderer's preset and value for later calls too. If the type is
            // Custom, GetStructure ignores _structure and the custom structure is drawn instead.
            _structure = structure;
            _value = value;

            Bitmap bitmap = new Bitmap(width, height);
            Graphics g = Graphics.FromImage(bitmap);
            // Always renders at scalar 1 and full opacity. The returned bitmap belongs to the
            // caller.
            RenderScale(g, new Rectangle(0, 0, width, height), useColor, 255);
            g.Dispose();
            return bitmap;
        }

        /// <summary>
        /// Gets the structure depending on the type and the custom structure.
        /// </summary>
        /// <returns></returns>
        private ScaleStructure GetStructure()
        {
            // Custom uses only CustomStructure, and every other type uses only the preset. Either
            // one being null yields null, and callers then draw nothing.
            if (_type == ScaleType.Custom && _customStructure != null)
            {
                return _customStructure;
            }
            if (_type != ScaleType.Custom && _structure != null)
            {
                return _structure;
            }
            return null;
        }

        #region IScale Members

        /// <summary>
        /// Lowest bound of the scale.
        /// </summary>
        public int MinValue
        {
            get { return 0; }
        }

        /// <summary>
        /// The upper bound of the scale.
        /// </summary>
        public int MaxValue
        {
            get
            {
                var structure = GetStructure();
                if (structure == null)
                {
                    return 0;
                }
                // This is the highest valid Value, for example 5 for six blocks. An empty
                // structure gives -1.
                return structure.BlockCount - 1;
            }
        }

        /// <summary>
        /// Gets the two colors at a specified index (-> column in table)
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public Color[] GetValueColors(int index)
        {
            var structure = GetStructure();
            if (structure == null)
            {
                // The fallback is a single black color, not two, so callers must not assume a
                // length of 2.
                return new[] {Color.Black};
            }
            if (index < 0 || index >= structure.BlockCount)
            {
                return new[] {Color.Black};
            }

            return structure.Blocks[index].BlockColors;
        }

        /// <summary>
        /// Gets all colors
        /// </summary>
        public IEnumerable<Color[]> GetColors()
        {
            var structure = GetStructure();
            if (structure == null)
            {
                return new List<Color[]>();
            }

            // The list is built at once, so later changes to the structure do not affect the
            // result.
            return structure.Blocks.Select(scaleBlock => scaleBlock.BlockColors).ToList();
        }

        #endregion
    }
}
