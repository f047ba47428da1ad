using System.Drawing;

using EvmeVio.Application;
using EvmeVio.Application.DataObjects;
using EvmeVio.GUI.Style;
using EvmeVio.GUI.Style.Controls.ListBox;


namespace EvmeVio.GUI.Controls.Check
{
    /// <summary>
    /// List item represents single list of search result.
    /// </summary>
    public class CheckListItem : EvmeVioListItem
    {
        private EvmeVioListBox _box;
        private readonly Application.DataObjects.Check _check;

        /// <summary>
        /// List item constructor.
        /// </summary>
        /// <param name="box">Owner box.</param>
        /// <param name="check">Check.</param>
        public CheckListItem(EvmeVioListBox box, Application.DataObjects.Check check)
        {
            _check = check;
            _box = box;
        }
        
        /// <summary>
        /// Searched check.
        /// </summary>
        public Application.DataObjects.Check Check { get { return _check; } }
        

        /// <summary>
        /// Draw item content.
        /// </summary>
        /// <param name="box">Owner box.</param>
        /// <param name="g">Graphics context.</param>
        /// <param name="clip">Clip area.</param>
        /// <param name="active">Is item active?</param>
        /// <param name="over">Is mouse over?</param>
        /// <param name="focus">Does item have focus?</param>
        public override void DrawContent(EvmeVioListBox box, Graphics g, Rectangle clip, bool active, bool over, bool focus)
        {
            int thumbnailSize = EvmeVioApplication.Instance.Configuration.CommonConfig.ThumbnailSize;
            int left = 10 + thumbnailSize;

            int x = clip.X + left;
            int yConst = 2;
            // Centres a block of two text lines (two font heights plus a 2-pixel gap) inside the
            // clip, with 5 pixels of padding trimmed at top and bottom. Example: Height 56, font
            // 13 gives 0+(46/2)-(28/2)+5 = 14.
            int y = clip.Y + ((clip.Height - 10) / 2) - ((yConst * box.Font.Height + 2) / 2) + 5;

            // Width reserves 4 pixels on the right; each line box is 20 pixels high whatever the
            // font.
            Rectangle textArea = new Rectangle(x, y, clip.Width - x - 4, 20);
            GUITools.DrawText(g, textArea, ContentAlignment.TopLeft, _check.Title, box.Font, active, box.ForeColor, box.BackColor);

            // The inverted placeholder is chosen on active rows so the thumbnail stays visible
            // against the selection colour.
            Image thumbnail = active ? EvmeVioImages.NoImageThumbInverted : EvmeVioImages.NoImageThumb;
            // Thumbnail is offset within the clip; its size is fixed and takes no account of
            // ThumbnailSize, unlike the text column at left.
            g.DrawImage(thumbnail, new Rectangle(clip.X + 10, clip.Y + 5, 40, 40),
                 new Rectangle(0, 0, thumbnail.Width, thumbnail.Height), GraphicsUnit.Pixel);

            // Second line starts one font height plus the same 2-pixel gap used in the centring
            // sum above.
            y += box.Font.Height+2;
            textArea = new Rectangle(x, y, clip.Width - x - 4, 20);

            GUITools.DrawText(g, textArea, ContentAlignment.TopLeft, _check.ToString(), box.Font, active, EvmeVioStyle.Gray_50, box.BackColor);
        }
    }
}
