/*
 * Paints a thin separator strip: each paint clears the whole surface to the style background and
 * draws one gray line along the top edge. The style flags route all painting through OnPaint,
 * double-buffered and repainted on every resize.
 */
using EvmeVio.GUI.Style;
using System.Drawing;
using System.Windows.Forms;

namespace EvmeVio.GUI.Controls.Cockpit
{
    public class CockpitTopLine : Control
    {
        private System.ComponentModel.IContainer components;

        public CockpitTopLine()
        {
            InitializeComponent();

            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        protected override void OnPaint(PaintEventArgs pe) {
            pe.Graphics.Clear(EvmeVioStyle.Background);

            using (Pen pn = new Pen(EvmeVioStyle.Gray_20)) {
                // The line runs at y = 0 from x = 0 to Width, so only the top pixel row is marked.
                pe.Graphics.DrawLine(pn, 0, 0, this.Width, 0);
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
        }
    }
}
