/*
 * Draws a list entry holding one medicament name as left-aligned text, vertically centred in its
 * row.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using EvmeVio.GUI.Style.Controls.ListBox;

namespace EvmeVio.Modules.RequiredModules.Medikamente.Controls
{
    public class MedikamentenListItem : EvmeVioListItem
    {
        private readonly StringFormat _format;
        private readonly String _medikament;

        public MedikamentenListItem(String medikament)
        {
            this._medikament = medikament;

            _format = new StringFormat();
            _format.Alignment = StringAlignment.Near;
            _format.LineAlignment = StringAlignment.Center;
        }

        public String Medikament
        {
            get
            {
                return _medikament;
            }
        }

        /// <summary>
        /// The text box starts 30 pixels right of the clip edge and is 30 narrower, so with X 0 and
        /// width 200 it spans 30 to 200. The active, hover and focus flags do not change the
        /// output.
        /// </summary>
        public override void DrawContent(EvmeVio.GUI.Style.Controls.ListBox.EvmeVioListBox box, Graphics g, Rectangle clip, bool active, bool over, bool focus)
        {
            g.DrawString(_medikament, box.Font, new SolidBrush(box.ForeColor), new Rectangle(clip.X + 30, clip.Y, clip.Width - 30, clip.Height), _format);
        }
    }
}
