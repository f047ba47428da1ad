using System.Drawing;
using System.Windows.Forms;

namespace EvmeVio.GUI.Style.Controls.Tabbing
{
    /// <summary>
    /// Tab control whose tab headers are drawn by the tab renderer: the selected tab in the
    /// product colour with the arrow below it, the others grey. A page with an image
    /// (<see cref="EvmeVioTabPage.ImageId"/>) shows the image instead of its text.
    /// </summary>
    public class EvmeVioTabControl : TabControl
    {
        public EvmeVioTabControl()
        {
            this.DrawMode = TabDrawMode.OwnerDrawFixed;
            this.SetStyle(ControlStyles.ResizeRedraw, true);
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (e.Index < 0 || e.Index >= this.TabPages.Count)
                return;
            TabPage page = this.TabPages[e.Index];
            bool active = e.Index == this.SelectedIndex;
            using (Brush background = EvmeVioRendererHelper.CreateBrushFromColor(EvmeVioStyle.Background))
            {
                e.Graphics.FillRectangle(background, e.Bounds);
            }
            Image image = page is EvmeVioTabPage ? ((EvmeVioTabPage) page).Image : null;
            if (image != null)
            {
                EvmeVioRenderer.TabRenderer.RenderTabImage(e.Graphics, e.Bounds, image, active, this.Enabled);
            }
            else
            {
                EvmeVioRenderer.TabRenderer.RenderTab(e.Graphics, e.Bounds, page.Text ?? string.Empty, active, this.Enabled);
            }
            base.OnDrawItem(e);
        }

        protected override void OnSelectedIndexChanged(System.EventArgs e)
        {
            // The arrow and colour move with the selection.
            this.Invalidate();
            base.OnSelectedIndexChanged(e);
        }
    }
}
