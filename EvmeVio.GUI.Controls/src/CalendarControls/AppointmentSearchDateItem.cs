/*
 * List box item that draws its Day as a short date string, left-aligned, vertically centred, black
 * on transparent. The text sits in the clip inset 4 px from the left and 5 px from the top, with
 * the clip shrunk by 16 px in width and 8 px in height.
 */
#region

using System;
using System.Drawing;
using EvmeVio.GUI.Style.Controls.ListBox;

#endregion

namespace EvmeVio.GUI.Controls.CalendarControls{
    public class AppointmentSearchDateItem : EvmeVioListItem{
         public DateTime Day { get; set; }

        #region - Zeichenroutinen -

        public override void DrawContent(EvmeVioListBox box, Graphics g, Rectangle clip,
                                         bool active, bool over, bool focus)
        {
            var foreColor = Color.Black;
            var rect = new Rectangle(clip.X + 4, clip.Y + 5, clip.Width - 16, (clip.Height - 8));

            GUITools.DrawText(g, rect, ContentAlignment.MiddleLeft, Day.ToShortDateString(),
                            box.Font, false, foreColor,
                            Color.Transparent);
        }

        #endregion - Zeichenroutinen -
    }
}
