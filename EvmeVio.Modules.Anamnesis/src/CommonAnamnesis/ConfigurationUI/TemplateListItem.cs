/*
 * Draws one template as a two-line list entry. A thumbnail sits at the left, followed by optional
 * default and lock icons. The first line holds the template name and the second its info string in
 * gray.
 */
using System.Windows.Forms;
using System.Drawing;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Style.Controls.ListBox;
using EvmeVio.Application.Globalization;
using EvmeVio.GUI.Style;
using EvmeVio.Modules;

namespace EvmeVio.Modules.Anamnesis.CommonAnamnesis.ConfigurationUI {
    public class TemplateListItem : EvmeVioListItem {
        private Template _template;

        public TemplateListItem(Template template) {
            _template = template;
        }

        public Template Template {
            get { return _template; }
            set { _template = value; }
        }

        public override void DrawContent(EvmeVioListBox box, Graphics g, System.Drawing.Rectangle clip, bool active, bool over, bool focus) {
            int thumbnailsize = Application.EvmeVioApplication.Instance.Configuration.CommonConfig.ThumbnailSize;
            // Text starts 10 pixels past the thumbnail; with a thumbnail size of 32, x is 42.
            int x = 10 + thumbnailsize; //5 Seitenabstand, 5 Bildabstand
            int xText = clip.X + x;
            int lineCount = 2;
            // Centres a block of two font heights plus 2 pixels within the clip height less 10,
            // then shifts it down 5. For example, clip.Y 0, height 50 and font height 13 give 20 -
            // 14 + 5 = 11.
            int yplus = clip.Y + (clip.Height - 10) / 2 - (lineCount * box.Font.Height + 2) / 2 + 5;

            if(_template.IsDefault) {
                Image img = Properties.Resources.award_star_bronze_2;
                g.DrawImage(img,xText,yplus);
            }
            // Each icon slot is 20 pixels wide and is reserved even when its icon isn't drawn, so
            // names stay aligned across items.
            xText += 20;
            if(_template.Locked) {
                Image img = Properties.Resources.Lock;
                g.DrawImage(img,xText,yplus);
            }
            xText += 20;

            Rectangle tr = new Rectangle(xText, yplus, clip.Width - xText - 4, 20);
            GUITools.DrawText(g, tr, ContentAlignment.TopLeft, _template.Name, box.Font, active, box.ForeColor,  box.BackColor);

            Image image = Properties.Resources.template;
            g.DrawImage(image,new Rectangle(3, clip.Y+3, thumbnailsize, thumbnailsize),new Rectangle(0,0,image.Width,image.Height),GraphicsUnit.Pixel);
            
            yplus += box.Font.Height + 2;

            tr = new Rectangle(xText, yplus, clip.Width - xText - 4, 20);
            GUITools.DrawText(g,tr,ContentAlignment.TopLeft,_template.ToInfoString(),box.Font,active,EvmeVioStyle.Gray_50,box.BackColor);
        }
    }
}
