/*
 * Builds a list item whose image is a 64×64 tile in the product colour. The weekday abbreviation
 * is drawn centred on the tile in the background colour, in bold 12-point Tahoma.
 */
using System.Drawing;
using EvmeVio.GUI.Style;
using EvmeVio.GUI.Style.Controls.ListBox;

namespace EvmeVio.GUI.Controls.CalendarControls.ListBox
{
    public class WeekdayListItem : ImageTextListItem
    {
        public WeekdayListItem ( string weekdayAbbreviation, string weekdayName, object dataObject )
            : base ( null, weekdayName, dataObject )
        {
            var image = new Bitmap ( 64, 64 );

            using ( var g = Graphics.FromImage ( image ) )
            {
                using ( Brush brush = new SolidBrush ( EvmeVioStyle.GetProductColor ( ColorGraduations.G100 ) ) )
                {
                    g.FillRectangle ( brush, 0, 0, image.Width, image.Height );
                }

                using ( Brush brush = new SolidBrush ( EvmeVioStyle.Background ) )
                {
                    // The text is measured with the same font it is drawn with, so the centring
                    // offsets fit the rendered string.
                    var size = g.MeasureString ( weekdayAbbreviation, Font );

                    // Centres the text: for example, a 20-pixel-wide string starts at x = 32 − 10
                    // = 22.
                    var x = image.Width / 2f - size.Width / 2f;
                    var y = image.Height / 2f - size.Height / 2f;

                    // Draws the text one pixel right and two pixels down from the computed centre.
                    g.DrawString ( weekdayAbbreviation, Font, brush, x+1, y+2 );
                }
            }

            Image = image;
        }

        private static Font Font
        {
            // Every read creates a new Font.
            get { return new Font ( "Tahoma", 12, FontStyle.Bold ); }
        }
    }
}
