/*
 * Fills one block of a scale display with one solid colour, picked from two colour ids: one for
 * the elapsed part and one for the rest. Both ids are plain strings, set through the constructor
 * or read from XML attributes. They are turned into colours through GUITools.GetColor each time a
 * colour is needed, so nothing is cached between draws.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml.Serialization;

namespace EvmeVio.GUI.Controls
{
  /// <summary>
  /// Der Indikatorblock für die Fortschrittsbarstufe
  /// </summary>
  public class DefaultScaleBlock : ScaleBlock
  {
    /// <summary>
    /// Colour id used where the block lies in the elapsed part; it is also the only colour reported
    /// by BlockColors.
    /// </summary>
    [XmlAttribute("color")]
    public string ColorId = "ScaleDefault";

    /// <summary>
    /// Colour id used for the part not yet elapsed. Both ids start with the same value, so a block
    /// built with the parameterless constructor looks the same in either state.
    /// </summary>
    [XmlAttribute("gray")]
    public string GrayId = "ScaleDefault";

    /// <summary>
    /// Erstellt einen default IndicatorBlock
    /// </summary>
    public DefaultScaleBlock() { }

    /// <summary>
    /// Erstellt einen IndicatorBlock
    /// </summary>
    /// <param name="color"></param>
    /// <param name="gray"></param>
    public DefaultScaleBlock(string color, string gray)
    {
      // The ids are stored as given and only resolved later, in BlockColors and DrawBlock.
      ColorId = color;
      GrayId = gray;
    }

    /// <summary>
    /// Gibt alle verwendeten Farben in diesem Block zurück
    /// </summary>
    public override Color[] BlockColors
    {
      // Only the elapsed colour is listed, and GrayId is left out of the result; each read builds
      // a new one-element array.
      get { return new[] { GUITools.GetColor(ColorId) }; }
    }

    /// <summary>
    /// Zeichnet den Block
    /// </summary>
    /// <param name="g"></param>
    /// <param name="drawRect"></param>
    /// <param name="useColor">Wird gesetzt, wenn dieses Element im verstrichenen Teil der Anzeige gezeichnet wird</param>
    /// <param name="alpha"></param>
    /// <param name="scale"></param>
    /// <param name="isFirstBlock"></param>
    /// <param name="isLastBlock"></param>
    public override void DrawBlock(Graphics g, RectangleF drawRect, bool useColor, byte alpha, int scale, bool isFirstBlock, bool isLastBlock)
    {
      // The alpha argument replaces the alpha of the resolved colour, so alpha 128 draws it
      // half-transparent whatever alpha GetColor returned; scale, isFirstBlock and isLastBlock
      // have no effect here.
      using (SolidBrush brush = new SolidBrush(Color.FromArgb(alpha, useColor ? GUITools.GetColor(ColorId) : GUITools.GetColor(GrayId))))
      {
        // The whole rectangle is filled with square corners, and the brush is disposed right after
        // this single fill.
        g.FillRectangle(brush, drawRect);
      }
    }

    private GraphicsPath CreateRoundedLeftBlock(RectangleF rectangle, int scale)
    {
      GraphicsPath path = new GraphicsPath();
      int radius = 4 * scale;
      long diameter = radius * 2;
      if (radius < 1)
      {
        path.AddRectangle(rectangle);
      }
      else
      {
        path.AddLine(rectangle.X + radius, rectangle.Y, rectangle.X + rectangle.Width - radius, rectangle.Y);
        path.AddLine(rectangle.X + rectangle.Width, rectangle.Y, rectangle.X + rectangle.Width, rectangle.Y + rectangle.Height);
        path.AddLine(rectangle.X + rectangle.Width, rectangle.Y + rectangle.Height, rectangle.X + radius, rectangle.Y + rectangle.Height);
        path.AddArc(rectangle.X, rectangle.Y + rectangle.Height - diameter, diameter, diameter, 90, 90);
        path.AddLine(rectangle.X, rectangle.Y + rectangle.Height - radius, rectangle.X, rectangle.Y + radius);
        path.AddArc(rectangle.X, rectangle.Y, diameter, diameter, 180, 90);
      }

      return path;
    }

    private GraphicsPath CreateRoundedRightBlock(RectangleF rectangle, int scale)
    {
      GraphicsPath path = new GraphicsPath();
      int radius = 4 * scale;
      long diameter = radius * 2;
      if (radius < 1)
      {
        path.AddRectangle(rectangle);
      }
      else
      {
        path.AddLine(rectangle.X, rectangle.Y, rectangle.X + rectangle.Width - radius, rectangle.Y);
        path.AddArc(rectangle.X + rectangle.Width - diameter, rectangle.Y, diameter, diameter, 270, 90);
        path.AddLine(rectangle.X + rectangle.Width, rectangle.Y + radius, rectangle.X + rectangle.Width, rectangle.Y + rectangle.Height - radius);
        path.AddArc(rectangle.X + rectangle.Width - diameter, rectangle.Y + rectangle.Height - diameter, diameter, diameter, 0, 90);
        path.AddLine(rectangle.X + rectangle.Width - radius, rectangle.Y + rectangle.Height, rectangle.X, rectangle.Y + rectangle.Height);
        path.AddLine(rectangle.X, rectangle.Y + rectangle.Height, rectangle.X, rectangle.Y);
      }

      return path;
    }
  }
}
