/*
 * Enums for balloon tooltips: how the balloon is aligned, whether it stays at a fixed screen spot
 * or tracks its control, and which icon it shows; plus a no-argument deactivate handler.
 */
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Design;

namespace EvmeVio.GUI.Controls.Common.BallonTips
{
    public enum BalloonAlignment
    {
        TopLeft,
        TopMiddle,
        TopRight,
        LeftMiddle,
        RightMiddle,
        BottomLeft,
        BottomMiddle,
        BottomRight
    };

    public enum BalloonPosition
    {
        Absolute, // Absolute On Screen
        Track // Track the control position
    }

    public enum TooltipIcon
    {
        None,
        Info,
        Warning,
        Error
    }

    public delegate void DeActivateEventHandler();
}
