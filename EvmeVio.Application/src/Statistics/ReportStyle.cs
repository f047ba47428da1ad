using System.Drawing;

namespace EvmeVio.Application.Statistics
{
    /// <summary>
    ///     Repräsentiert einen Reports eines bestimmten Farbstils
    /// </summary>
    public class ReportStyle : IReportParameterStyle
    {
        /// <summary>
        /// The initializer is always overwritten by the constructor.
        /// </summary>
        private readonly Color _color = Color.Black;

        public ReportStyle(Color color)
        {
            _color = color;
        }

        /// <summary>
        ///     Für diesen Report zutreffende Farbe
        /// </summary>
        public Color Color
        {
            get { return _color; }
        }
    }

    /// <summary>
    ///     Liste möglicher Stile/Farbpaletten für Reports
    /// </summary>
    public static class ReportStyles
    {
        public static ReportStyle Default
        {
            // Every call returns a new instance.
            get { return new ReportStyle(Color.Black); }
        }
    }
}
