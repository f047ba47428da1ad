/*
 * Paints a button as a filled ellipse in the product colour, with its Image drawn at natural size
 * in the centre, in place of the standard button look. The hover flag is updated on mouse enter
 * and leave.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace EvmeVio.GUI.Style.Controls
{
    /// <summary>
    /// Schaltfläche, die rund dargestellt wird und ein Icon enthält
    /// </summary>
    public class RoundIconButton : Button
    {
        private bool _over;
        public RoundIconButton()
        {
            this.InitializeComponent();
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            pe.Graphics.Clear(this.BackColor);
            // The rectangle is one pixel smaller than the control so that the ellipse's right and
            // bottom edges stay inside the client area.
            var rect = new Rectangle(0, 0, Width - 1, Height - 1);
            pe.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            using (var brush = new SolidBrush(EvmeVioStyle.GetProductColor(ColorGraduations.ColorFull)))
            {
                pe.Graphics.FillEllipse(brush, rect);
            }
            // Anti-aliasing is switched off again after the ellipse, so the image is drawn with
            // default smoothing.
            pe.Graphics.SmoothingMode = SmoothingMode.Default;

            if (Image != null)
            {
                // The image keeps its own size and is centred in the ellipse's rectangle with no
                // padding.
                var rfImage = EvmeVioRenderer.GetContentPosition(new SizeF(Image.Width, Image.Height),
                    rect, Padding.Empty, ContentAlignment.MiddleCenter);
                pe.Graphics.DrawImage(Image, rfImage);
            }
        }

        protected override void OnMouseEnter(System.EventArgs e)
        {
            this._over = true;
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(System.EventArgs e)
        {
            this._over = false;
            base.OnMouseLeave(e);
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
