using System.Drawing;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.CustomerRelationManagement;
using EvmeVio.GUI.Controls.Properties;
using EvmeVio.GUI.Style.Controls.ListBox;

namespace EvmeVio.GUI.Controls.Customer
{
    /// <summary>
    /// List entry showing one location's display name with a placeholder thumbnail, inverted when
    /// the entry is active.
    /// </summary>
    public class LocationListItem : EvmeVioListItem
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="LocationListItem"/> class.
        /// </summary>
        /// <param name="location">Die einem <see cref="EvmeVioListItem"/> zuzuordnende Filiale.</param>
        public LocationListItem(CRMLocation location)
        {
            CRMLocation = location;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the location.
        /// </summary>
        /// <value>The location.</value>
        public CRMLocation CRMLocation { get; private set; }

        #endregion
        #region Methods

        /// <summary>
        /// Draws the content.
        /// </summary>
        /// <seealso cref="M:EvmeVio.GUI.Style.Controls.ListBox.EvmeVioListItem.DrawContent"/>
        public override void DrawContent(EvmeVioListBox box, Graphics g, Rectangle clip,
                                         bool active, bool over, bool focus)
        {
            // The text starts 80 px in, past the 10..50 px thumbnail; the width is reduced by only
            // 70, so text may run 10 px past the clip's right edge.
            var displayRect = new Rectangle(clip.X + 80, clip.Y, clip.Width - 70,
                                            clip.Height);

            GUITools.DrawText(g, displayRect, ContentAlignment.MiddleLeft,
                              CRMLocation.DisplayName, box.Font, active, box.ForeColor, box.BackColor);

            //Das NoImage Bild einfügen
            Image img = active ? EvmeVioImages.NoImageThumbInverted : EvmeVioImages.NoImageThumb;

            // The thumbnail is scaled into a fixed 40x40 box at (10, 5) in control coordinates,
            // not offset by clip.X or clip.Y.
            g.DrawImage(img, new Rectangle(10, 5, 40, 40), new Rectangle(0, 0, img.Width, img.Height),
                        GraphicsUnit.Pixel);

            //Wenn die Filiale die aktuelle Filiale ist
            if (EvmeVioApplication.Instance.CRM.CurrentLocation != null
                && EvmeVioApplication.Instance.CRM.CurrentLocation.Id == CRMLocation.Id)
            {
                // The lock marks only the location whose Id matches the application's current
                // location; with no current location nothing is drawn.
                img = Resources._lock;

                // The lock is drawn at its native size, 30 px in from the clip's right edge and 15
                // px down.
                g.DrawImage(img,
                            new Rectangle(clip.Width - 30, 15, img.Width, img.Height),
                            new Rectangle(0, 0, img.Width, img.Height),
                            GraphicsUnit.Pixel);
            }
        }

        #endregion
    }
}
