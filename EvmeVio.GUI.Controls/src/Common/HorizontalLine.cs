using System.Drawing;
using System.Windows.Forms;
using EvmeVio.GUI.Style;

namespace EvmeVio.GUI.Controls.Common
{
    /// <summary>
    /// Represents a horizontal line (the separator the module screens place under their headings;
    /// the counterpart of <see cref="VerticalLine"/>).
    /// </summary>
    public class HorizontalLine : Control
    {
        /// <summary>
        /// Overrides OnPaint from <see cref="Control"/> in order to draw a horizontal line.
        /// </summary>
        /// <param name="e"><see cref="PaintEventArgs"/></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (var pen = new Pen(EvmeVioStyle.Gray_20))
            {
                // The line runs along the top edge of the control, left to right.
                e.Graphics.DrawLine(pen, new Point(ClientRectangle.Left, ClientRectangle.Top), new Point(ClientRectangle.Right, ClientRectangle.Top));
            }
        }
    }
}
