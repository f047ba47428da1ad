/*
 * Spacer control that fills itself with the background colour and, depending on SpacerMode, draws
 * a one-pixel vertical line in Gray_20 along its left edge, right edge or both. DrawLine is
 * internal and static so other code in the assembly can draw the same line within any bounds.
 */
using System.Drawing;
using System.Windows.Forms;

namespace EvmeVio.GUI.Style.Controls
{
    /// <summary>
    /// Platzhalter (z.B. damit man zwischen Controls einen Abstand setzen kann), der je nach <see cref="SpacerMode"/> senkrechte Linien am Rand zeichnet
    /// </summary>
    public class VerticalControlSpace : Control
    {
        public VerticalControlSpace()
        {
            this.InitializeComponent();
        }

        private SpacerMode _mode;
        public SpacerMode SpacerMode
        {
            get
            {
                return this._mode;
            }
            set
            {
                this._mode = value;
                // Repaints right away so a new mode shows without waiting for another redraw.
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            Graphics gfx = pe.Graphics;

            gfx.Clear(EvmeVioStyle.Background);
            // Any mode other than the three handled ones draws no line, leaving only the
            // background.
            switch (this.SpacerMode)
            {
                case SpacerMode.LeftLine:
                    VerticalControlSpace.DrawLine(gfx, this.ClientRectangle, ContentAlignment.TopLeft);
                    break;
                case SpacerMode.RightLine:
                    VerticalControlSpace.DrawLine(gfx, this.ClientRectangle, ContentAlignment.TopRight);
                    break;
                case SpacerMode.BothLines:
                    VerticalControlSpace.DrawLine(gfx, this.ClientRectangle, ContentAlignment.TopLeft);
                    VerticalControlSpace.DrawLine(gfx, this.ClientRectangle, ContentAlignment.TopRight);
                    break;
            }
            base.OnPaint(pe);
        }

        internal static void DrawLine(Graphics graphics, Rectangle bounds, ContentAlignment alignment = ContentAlignment.TopCenter)
        {
            // Asks the helper for a 1-pixel-wide, full-height area placed inside bounds by the
            // given alignment. Its left edge becomes the line's x position.
            var rf = EvmeVioRendererHelper.GetContentPosition(new SizeF(1, bounds.Height), bounds, Padding.Empty, alignment);

            using (var pen = new Pen(EvmeVioStyle.Gray_20))
            {
                // Coordinates are truncated to whole pixels, and the line runs from the area's top
                // to its bottom.
                graphics.DrawLine(pen, new Point((int)rf.Left, (int)rf.Top), new Point((int)rf.Left, (int)rf.Bottom));
            }

        }

        #region Designer

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion
    }
}
