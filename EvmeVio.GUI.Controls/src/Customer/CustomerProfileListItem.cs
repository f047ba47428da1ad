/*
 * Draws one customer category as a list row. The name goes on a top line with the description in
 * gray beneath it, a placeholder thumbnail sits on the left, and a lock icon is added on the right
 * for locked categories.
 */
using EvmeVio.GUI.Style.Controls.ListBox;
using System.Drawing;
using EvmeVio.GUI.Style;
using EvmeVio.Application.CustomerRelationManagement;

namespace EvmeVio.GUI.Controls.Customer
{
    public class CustomerProfileListItem : EvmeVioListItem
    {
        public CustomerProfileListItem(CustomerCategory category)
        {
            this.CustomerCategory = category;
        }

        public CustomerCategory CustomerCategory { get; private set; }

        public override void DrawContent(EvmeVioListBox box, Graphics g, Rectangle clip, bool active, bool over, bool focus)
        {
            // Text starts 80 pixels into the row to leave room for the thumbnail. For a 496-wide
            // row, the name box starts at x+80, is 426 wide and is 20 high from y+5. The
            // description fills the remaining height from y+25.
            Rectangle r = new Rectangle(clip.X + 10 + 40 + 30, clip.Y + 5, clip.Width - 10 - 40 - 20, 20);
            GUITools.DrawText(g, r, ContentAlignment.MiddleLeft, this.CustomerCategory.DisplayName, box.Font, active, box.ForeColor, box.BackColor);

            r = new Rectangle(clip.X + 10 + 40 + 30, clip.Y + 25, clip.Width - 10 - 40 - 20, clip.Height - 25);
            GUITools.DrawText(g, r, ContentAlignment.TopLeft, this.CustomerCategory.Description, box.Font, active, EvmeVioStyle.Gray_50, box.BackColor);

            // Active rows get the inverted placeholder image, drawn at a fixed 40×40 box at (10,
            // 5).
            Image img = active ? Controls.EvmeVioImages.NoImageThumbInverted : Controls.EvmeVioImages.NoImageThumb;
            g.DrawImage(
                img, 
                new Rectangle(10, 5, 40, 40), 
                new Rectangle(0, 0, img.Width, img.Height), 
                GraphicsUnit.Pixel);
      
            if (this.CustomerCategory.Locked)
            {            
                img = EvmeVio.GUI.Controls.Properties.Resources._lock;
                g.DrawImage(
                    img,
                    new Rectangle(clip.Width - 30, 15, img.Width, img.Height),
                    new Rectangle(0, 0, img.Width, img.Height),
                    GraphicsUnit.Pixel);
            }
        }
    }
}
