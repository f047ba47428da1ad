/*
 * Paints a headline label by clearing the whole control to the style's Gray_20. It then passes the
 * text and full bounds to the renderer's headline drawing, with Gray_40 as its color argument. The
 * style flags set in the constructor make painting fully custom, double-buffered and redrawn on
 * every resize.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EvmeVio.GUI.Style.Controls
{
    public class HeadlineLabel : Control
    {
        private IContainer components;

        public HeadlineLabel()
        {
            InitializeComponent();
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            pe.Graphics.Clear(EvmeVioStyle.Gray_20);

            EvmeVioRenderer.RenderHeadlineElement(pe.Graphics, new Rectangle(0, 0, Width, Height), Text, EvmeVioStyle.Gray_40);

            base.OnPaint(pe);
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
