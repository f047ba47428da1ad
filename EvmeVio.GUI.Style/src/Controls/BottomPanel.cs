/*
 * Paints the panel's background by clearing it to the style's background color, tiling a raster
 * image over the whole area from the top-left corner, and drawing a gray line along the top edge.
 * Resizing invalidates the panel so the tiles and the line are redrawn for the new size.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EvmeVio.GUI.Style.Properties;

namespace EvmeVio.GUI.Style.Controls
{
    public class BottomPanel : Panel
    {
        private IContainer components;

        public BottomPanel()
        {
            InitializeComponent();
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            e.Graphics.Clear(EvmeVioStyle.Background);

            Image raster = Properties.Resources.background_raster;

            // The loops step by the tile size, so the last row and column may run past the edge
            // and are clipped. For example, a width of 100 with a 30-pixel tile draws at x = 0,
            // 30, 60 and 90.
            for (int ypos = 0; ypos < Height; ypos += raster.Height)
            {
                for (int xpos = 0; xpos < Width; xpos += raster.Width)
                {
                    e.Graphics.DrawImage(raster, xpos, ypos);
                }
            }

            using (Pen pen = EvmeVioRendererHelper.CreatePenFromColor(EvmeVioStyle.Gray_20))
            {
                e.Graphics.DrawLine(pen, 0, 0, Width, 0);
            }
        }

        protected override void OnResize(System.EventArgs eventargs)
        {
            Invalidate();
            base.OnResize(eventargs);
        }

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
            components = new System.ComponentModel.Container();
        }
    }
}
