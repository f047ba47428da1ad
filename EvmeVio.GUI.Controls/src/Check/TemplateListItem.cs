/*
 * TemplateListItem draws one ModuleActivationTemplate as a list box row: an edit icon sized by the
 * configured thumbnail size, a lock for default templates, the display name, and the description
 * in gray one font line lower. The template can be replaced through the property after
 * construction, and DrawContent draws nothing while it is null.
 */
using EvmeVio.GUI.Style.Controls.ListBox;
using EvmeVio.Application.Modules;
using System.Drawing;
using EvmeVio.Application;
using EvmeVio.GUI.Controls.Common.TreeView;
using System.Windows.Forms;
using EvmeVio.GUI.Style;
using EvmeVio.GUI.Controls.Properties;

namespace EvmeVio.GUI.Controls.Check
{
    using Resources = EvmeVio.GUI.Controls.Properties.Resources;
    /// <summary>
    /// Zeigt ein Eintrag in der Templates liste an
    /// </summary>
    public class TemplateListItem : EvmeVioListItem
    {
        /// <summary>
        /// May be null, through the constructor or the setter; DrawContent checks it before
        /// drawing.
        /// </summary>
        private ModuleActivationTemplate _template;

        public TemplateListItem(ModuleActivationTemplate template)
        {
            _template = template;
        }

        /// <summary>
        /// Gibt das zugehörige ModuleActivationTemplates zurück
        /// </summary>
        public ModuleActivationTemplate Template { 
            get { return _template; }
            set { _template = value; }
        }



        #region Über EvmeVioListItem überschriebene Methoden

        /// <summary>
        /// Zeichnet den Inhalt des ListenItems
        /// </summary>
        /// <param name="g">Zielgrafikobjekt</param>
        /// <param name="clip">Zielzeichenbereich</param>
        /// <param name="active">Auswahlstatus</param>
        /// <param name="over">Mauseinstatus</param>
        /// <param name="focus">Fokusstatus</param>
        public override void DrawContent(EvmeVioListBox box, Graphics g, Rectangle clip, bool active, bool over, bool focus)
        {
            if (_template == null)
                return;
            const int DIMENSION = 10;
            // The thumbnail size comes from the application configuration, so drawing reads
            // EvmeVioApplication.Instance.
            int defaultSize = EvmeVioApplication.Instance.Configuration.CommonConfig.ThumbnailSize;
            // The text column starts 10 px past the thumbnail; for a thumbnail size of 32,
            // iconSpace is 42.
            int iconSpace = 10 + defaultSize;

            int xPos = clip.X + iconSpace;
            int borderSpace = 2;
            // The first text line starts here. With clip.Y 0, height 60 and a font height of 13:
            // (60 - 10) / 2 = 25, (2 * 13 + 2) / 2 = 14, so hoehe is 25 - 14 + 5 = 16.
            int hoehe = clip.Y +(clip.Height - DIMENSION)/ 2 - (borderSpace * box.Font.Height + 2) / 2 + 5 ; 

            // zeichne defaultgeschütztes Lock wenn das Template defaultgeschützt ist
            if (_template.Default)
            {
                Image img = Resources._lock;
                g.DrawImage(img, xPos, hoehe);
            }
            // The title and description start 5 px right of where the lock is drawn.
            xPos = xPos + 5;

            Rectangle titel = new Rectangle(xPos, hoehe, clip.Width - xPos - 4, 20);
            GUITools.DrawText(g, titel, ContentAlignment.TopLeft, _template.DisplayName, box.Font, active, box.ForeColor, box.BackColor);

            // The inverted icon is used when the row is selected.
            Image iImage = active ? Resources.editCheckTemplates_INV : Resources.editCheckTemplates;
            g.DrawImage(iImage, new Rectangle(3, clip.Y + 3, defaultSize, defaultSize),
                       new Rectangle(0, 0, iImage.Width, iImage.Height), GraphicsUnit.Pixel);


            // The description goes one font height plus 2 below the title; with the numbers above,
            // that is 16 + 13 + 2 = 31.
            hoehe = hoehe + box.Font.Height + 2;
            Rectangle description = new Rectangle(xPos, hoehe, clip.Width - xPos - 4, 20);
            GUITools.DrawText(g, description, ContentAlignment.TopLeft, _template.Description, box.Font, active, EvmeVioStyle.Gray_50, box.BackColor);
        }
        #endregion
    }
}
