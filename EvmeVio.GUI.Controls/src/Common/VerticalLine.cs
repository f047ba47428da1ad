using System.Drawing;
using System.Windows.Forms;
using EvmeVio.GUI.Style;

namespace EvmeVio.GUI.Controls.Common
{
    /// <summary>
    /// Represents a vertical line.
    /// </summary>
    public class VerticalLine : Control
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Creates a new instance of <see cref="VerticalLine"/>.
        /// </summary>
        public VerticalLine()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Overrides OnPaint from <see cref="Control"/> in order to draw a vertical line.
        /// </summary>
        /// <param name="e"><see cref="PaintEventArgs"/></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The static helper lets other painters draw the same separator into their own
            // Graphics.
            DrawLine(e.Graphics, ClientRectangle);
        }

        /// <summary>
        /// Draws a VerticalLine in the provided <see cref="Graphics"/>-object.
        /// </summary>
        /// <param name="graphics">The Graphics-object to draw in.</param>
        /// <param name="bounds">The bounds whose left edge the line is drawn along.</param>
        /// <param name="alignment">The alignment of the line.</param>
        internal static void DrawLine(Graphics graphics, Rectangle bounds, ContentAlignment alignment = ContentAlignment.TopCenter)
        {
            // The pen is created and disposed on every call, so callers keep no drawing resources.
            using (var pen = new Pen(EvmeVioStyle.Gray_20))
            {
                // The line always runs along the left edge of the given bounds, top to bottom.
                // With the ClientRectangle it therefore sits in the control's first pixel column,
                // whatever the control's width.
                graphics.DrawLine(pen, new Point(bounds.Left, bounds.Top), new Point(bounds.Left, bounds.Bottom));
            }
        }

        #region IDisposable Members

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the managed path releases the container.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
