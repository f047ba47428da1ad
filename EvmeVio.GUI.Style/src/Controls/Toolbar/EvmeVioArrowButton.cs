/*
 * Draws a toolbar button as an arrow pointing in Direction through the shared toolbar renderer.
 * The renderer returns the outline it drew, and when the button is disabled that same outline is
 * washed over with translucent white.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace EvmeVio.GUI.Style.Controls.Toolbar
{
    /// <summary>
    /// Schaltfläche, die wie ein Pfeil dargestellt wird
    /// </summary>
    public class EvmeVioArrowButton : EvmeVioToolbarButton
    {
        public EvmeVioArrowButton()
        {
            this.InitializeComponent();
        }

        public ArrowDirection Direction { get; set; }

        protected override void OnPaint(PaintEventArgs pe)
        {
            var graphics = pe.Graphics;

            // The image is picked in priority order: selected first, then hover, then the normal
            // image.
            var path = EvmeVioRenderer.ToolbarRenderer.RenderArrowButton(graphics,
                new Rectangle(0, 0, this.Width, this.Height),
                this.Text,
                this.IsMouseOver,
                this.IsSelected,
                IsSelected ? SelectedImage : IsMouseOver ? OverImage : Image,
                ButtonStyle,
                Direction);

            // White at alpha 200 of 255 fades the arrow while keeping its shape, because only the
            // returned path is filled.
            if (!Enabled)
            {
                using (var brush = new SolidBrush(Color.FromArgb(200, Color.White)))
                {
                    pe.Graphics.FillPath(brush, path);
                }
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
