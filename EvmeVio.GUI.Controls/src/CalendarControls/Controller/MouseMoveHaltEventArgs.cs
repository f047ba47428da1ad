/*
 * Event data holding one flag, set once at construction, that tells whether mouse movement is
 * halted.
 */
using System;

namespace EvmeVio.GUI.Controls.CalendarControls.Controller
{
    public class MouseMoveHaltEventArgs : EventArgs
    {
        public MouseMoveHaltEventArgs(bool isOnHalt)
        {
            IsOnHalt = isOnHalt;
        }

        public bool IsOnHalt { get; private set; }
    }
}
