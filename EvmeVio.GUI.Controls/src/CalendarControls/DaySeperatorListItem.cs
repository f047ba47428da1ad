/*
 * Draws a day divider row in a list box: the black-style background, then Day as a short date in
 * the Background color.
 */
using System;
using System.Drawing;
using EvmeVio.GUI.Style.Controls.ListBox;

namespace EvmeVio.GUI.Controls.CalendarControls
{
    public class DaySeperatorListItem : EvmeVioListItem
    {
        public DateTime Day { get; set; }

        public override void DrawContent(EvmeVioListBox box, Graphics g, Rectangle clip, bool active, bool over, bool focus)
        {
            GUITools.DrawBackgroundBlackStyle(g, clip, true);
            Color c = GUITools.GetColor(EvmeVioColors.Background);
            var f = box.Font;
            // Insets the text 4 pixels from the left and 5 from the top, and shrinks it by 16 in
            // width and 8 in height.
            var r = new Rectangle(clip.X + 4, clip.Y + 5, clip.Width - 16, clip.Height - 8);
            GUITools.DrawText(g, r, ContentAlignment.MiddleLeft, Day.ToShortDateString(), f, false, c, Color.Transparent);
        }
    }
}
