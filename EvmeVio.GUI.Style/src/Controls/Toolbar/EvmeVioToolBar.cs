/*
 * Panel that paints its own toolbar background. It clears to the style background colour, then has
 * the toolbar renderer draw into the client rectangle scaled by AutoScaleDimensions.
 * DrawBottomLine and DrawBackground are passed straight through to the renderer.
 */
using EvmeVio.Application.DPIAwarenessTools;
using System.Drawing;
using System.Windows.Forms;

namespace EvmeVio.GUI.Style.Controls.Toolbar
{
    /// <summary>
    /// Hintergrund einer ToolBar. Es handelt sich um ein <see cref="Panel"/>, das automatisch gezeichnet wird
    /// </summary>
    public class EvmeVioToolBar : Panel
    {
        /// <summary>
        /// The DPI is read once per instance when it is created and used on every paint to scale
        /// the drawing rectangle. Assigning a new size changes how the background is scaled.
        /// </summary>
        public SizeF AutoScaleDimensions { get; set; } = DPIAwarenessTools.GetDPI();

        public EvmeVioToolBar()
        {
            this.InitializeComponent();
            // User painting with double buffering and a repaint on every resize keeps the rendered
            // background matched to the current size without flicker.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            // The background is drawn unless turned off; the bottom line is off by default.
            this.DrawBackground = true;
        }

        public bool DrawBottomLine { get; set; }

        public bool DrawBackground { get; set; }

        protected override void OnPaint(PaintEventArgs pe)
        {
            pe.Graphics.Clear(EvmeVioStyle.Background);
            EvmeVioRenderer.ToolbarRenderer.RenderToolbar(pe.Graphics, this.AutoScaleRectangle(new Rectangle(0, 0, this.Width, this.Height),
                this.AutoScaleDimensions), this.DrawBottomLine, this.DrawBackground);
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
