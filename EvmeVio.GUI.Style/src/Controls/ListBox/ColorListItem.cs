/*
 * Shows a colour swatch as a list item by painting a solid 50×50 bitmap of the chosen colour and
 * handing it to the image drawing inherited from ImageTextListItem. Setting Color rebuilds that
 * bitmap, and the selected state draws a rounded icon filled with the same colour.
 */
using System.Drawing;
using EvmeVio.GUI.Style.Properties;

namespace EvmeVio.GUI.Style.Controls.ListBox
{
    public class ColorListItem : ImageTextListItem
    {
        private Color _color;

        /// <summary>
        /// The base constructor gets a null image; setting Color right after supplies the swatch
        /// bitmap.
        /// </summary>
        public ColorListItem(Color color, string text, object dataObject) : base(null, text, dataObject)
        {
            Color = color;
            ShowSelectedIcon = true;
        }

        public Color Color
        {
            get { return _color; }
            set
            {
                _color = value;
                CreateImage(_color);
            }
        }

        public bool ShowSelectedIcon { get; set; }

        public void Redraw()
        {
            ForceRedraw();
        }

        protected override void RenderSelectedMode(Graphics g, RectangleF position)
        {
            // With ShowSelectedIcon false the selected state shows a plain circle in the item
            // colour.
            Image selectedIcon = ShowSelectedIcon ? SelectedIcon : null;
            EvmeVioRenderer.RenderRoundedIcon(g, position, selectedIcon, Color);
        }

        private void CreateImage(Color color)
        {
            Image img = new Bitmap(50, 50);
            using (Graphics g = Graphics.FromImage(img))
            using (Brush brush = new SolidBrush(color))
            {
                g.FillRectangle(brush, 0, 0, img.Width, img.Height);
            }
            Image = img;
        }
    }
}
