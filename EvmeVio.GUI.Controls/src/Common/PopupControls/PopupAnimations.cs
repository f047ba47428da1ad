/*
 * Flag values for popup animation direction and style that can be OR-combined; direction bits sit
 * in the low byte, style bits higher up, and None is zero.
 */
using System;

namespace EvmeVio.GUI.Controls.Common.PopupControls
{
    [Flags]
    public enum PopupAnimations
    {
        None = 0x00000000,
        LeftToRight = 0x00000001,
        RightToLeft = 0x00000002,
        TopToBottom = 0x00000004,
        BottomToTop = 0x00000008,
        Center = 0x00000010,
        Slide = 0x00040000,
        Blend = 0x00080000,
        Roll = 0x00100000,
        SystemDefault = 0x00200000
    }
}
