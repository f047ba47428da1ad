/*
 * List box row for one ailment: an icon is drawn at the left when the ailment is acute, followed
 * by the ailment's text.
 */
namespace EvmeVio.Modules.RequiredModules.Vorerkrankungen.Controls
{
    using System.Drawing;
    using EvmeVio.GUI.Style.Controls.ListBox;
    using EvmeVio.Modules.RequiredModules.Properties;
    using EvmeVio.Modules.RequiredModules.Vorerkrankungen.Dataobjects;

    public class AilmentListItem : EvmeVioListItem
    {
        private readonly AilmentDO _ailment;
        private readonly StringFormat _format;

        public AilmentListItem(AilmentDO ailmentdo)
        {
            _ailment = ailmentdo;
            _format = new StringFormat {Alignment = StringAlignment.Near, LineAlignment = StringAlignment.Center};
        }

        public AilmentDO AilmentDo
        {
            get { return _ailment; }
        }

        public override void DrawContent(EvmeVioListBox box, Graphics g, Rectangle clip, bool active, bool over, bool focus)
        {
            if (_ailment.Akut)
            {
                // Text always starts 30 pixels in, so rows line up whether or not the 14×18 icon
                // is drawn.
                g.DrawImage(Resources.Birne_k, clip.X + 7, clip.Y + 8, 14, 18);
            }
            // AilmentDO.ToString returns two lines separated by a newline, which DrawString
            // renders inside this rectangle, vertically centred.
            g.DrawString(_ailment.ToString(), box.Font, new SolidBrush(box.ForeColor), new Rectangle(clip.X + 30, clip.Y, clip.Width - 30, clip.Height), _format);
        }
    }
}
