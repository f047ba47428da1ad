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
    }
}
