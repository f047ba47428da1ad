using System.Windows.Forms;

namespace EvmeVio.GUI.Controls.Cockpit
{
    /// <summary>
    /// The scrolling area of the cockpit that holds the tile panel (CockpitView._controlPanel).
    /// </summary>
    public class CockpitControlPanel : UserControl
    {
        public CockpitControlPanel()
        {
            DoubleBuffered = true;
            AutoScroll = true;
        }
    }

    /// <summary>
    /// The panel of customer tiles, search result label and buttons in the cockpit; it scales with
    /// the AutoScaleDimensions the view hands on.
    /// </summary>
    public class CockpitTilePanel : UserControl
    {
        public CockpitTilePanel()
        {
            DoubleBuffered = true;
        }

        /// <summary>
        /// With AutoSize (as the view makes it) the panel is as high as what is placed in it, such as
        /// the customer information placed below a selected tile.
        /// </summary>
        public override System.Drawing.Size GetPreferredSize(System.Drawing.Size proposedSize)
        {
            var size = base.GetPreferredSize(proposedSize);
            foreach (Control control in Controls)
                size.Height = System.Math.Max(size.Height, control.Bottom);
            return size;
        }
    }
}
