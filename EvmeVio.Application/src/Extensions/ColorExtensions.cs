using System.Drawing;

namespace EvmeVio.Application.Extensions
{
    /// <summary>
    /// extension methods for System.Drawing.Color type
    /// </summary>
    public static class ColorExtensions
    {
        /// <summary>
        /// Calculates the luminance for the given color. Example: Pure black will return 0.
        /// </summary>
        /// <param name="color">The color.</param>
        /// <returns>The luminance.</returns>
        public static int GetLuminance(this Color color)
        {
            // Weighted sum 0.3/0.59/0.11 of the channels, truncated; white gives 255, pure red
            // (255,0,0) gives 76.
            return (int)((color.R * 0.3) + (color.G * 0.59) + (color.B * 0.11));
        }

        /// <summary>
        /// Create a valid color code from the Color-object.
        /// Default ToHtml method not really predictable
        /// </summary>
        /// <param name="color">The color.</param>
        /// <returns>The color code.</returns>
        public static string ToColorHexCode(this Color color)
        {
            // Rebuilding the colour from its ARGB value drops the known or named colour identity,
            // so ToHtml returns a hex code such as "#FF0000" instead of a colour name.
            return ColorTranslator.ToHtml(Color.FromArgb(color.ToArgb()));
        }
    }
}
