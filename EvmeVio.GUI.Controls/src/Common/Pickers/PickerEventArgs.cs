using System;
using System.Drawing;

namespace EvmeVio.GUI.Controls.Common.Pickers
{
    /// <summary>
    /// Lets a handler draw the text of a picker's visible part itself.
    /// </summary>
    public class OwnerDrawTextEventArgs : EventArgs
    {
        public OwnerDrawTextEventArgs(Graphics graphics, Rectangle bounds, string text)
        {
            Graphics = graphics;
            Bounds = bounds;
            Text = text;
        }

        public Graphics Graphics { get; }
        public Rectangle Bounds { get; }
        public string Text { get; }
        public bool Handled { get; set; }
    }

    /// <summary>
    /// Lets a handler draw the icon of a picker's visible part.
    /// </summary>
    public class DrawIconEventArgs : EventArgs
    {
        public DrawIconEventArgs(Graphics graphics, Rectangle bounds)
        {
            Graphics = graphics;
            Bounds = bounds;
        }

        public Graphics Graphics { get; }
        public Rectangle Bounds { get; }
    }
}
