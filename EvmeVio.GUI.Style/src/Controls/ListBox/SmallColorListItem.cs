/*
 * Draws a colour swatch list item at a smaller 25-pixel scale, repeating the image placement of
 * ImageTextListItem on top of TextListItem instead of inheriting it. Setting Color paints a 25×25
 * solid bitmap into Image, and DrawContent chooses a rendering by state in a 21×21 box at the
 * right. The selected state and the hover on a non-selectable item both draw a filled circle in
 * the item colour with the optional selected icon. They use this class's own small helpers rather
 * than EvmeVioRenderer.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using EvmeVio.GUI.Style.Properties;

namespace EvmeVio.GUI.Style.Controls.ListBox
{
    public class SmallColorListItem : TextListItem
    {
        private Color _color;
        private bool _lock;
        private Image _noImageIcon;
        private Image _noImageIconOver;

        public SmallColorListItem(Color color, string text, object dataObject) : base(text, dataObject)
        {
            Color = color;
            ShowSelectedIcon = true;
            RoundImage = true;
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

        public Image Image { get; set; }

        public bool RoundImage { get; set; }

        public bool ShowSelectedIcon { get; set; }

        public void Redraw()
        {
            ForceRedraw();
        }

        /// <summary>
        /// The fixed row height matches the 25-pixel swatch box.
        /// </summary>
        public override int ItemHeight
        {
            get { return 25; }
        }

        protected virtual ContentAlignment ImagePosition
        {
            get { return ContentAlignment.MiddleRight; }
        }

        public bool Lock
        {
            get { return _lock; }
            set
            {
                _lock = value;
                ForceRedraw();
            }
        }

        public override void DrawContent(EvmeVioListBox box, Graphics g, Rectangle clip, bool active, bool over, bool focus)
        {
            base.DrawContent(box, g, clip, active, over, focus);
            Color backgroundColor = IsSelectable && (active || over) ? EvmeVioStyle.Gray_10 : EvmeVioStyle.Background;
            // This is a 25×25 box with a right padding of 10. Each branch below applies
            // Inflate(-2,-2), which trims 2 pixels per side to 21×21.
            var imagePosition = EvmeVioRendererHelper.GetContentPosition(new SizeF(25, 25), clip, new System.Windows.Forms.Padding(PaddingLeft, 2, 10, 2), ImagePosition);
            // The first matching case wins. Unlike ImageTextListItem, the hover case for
            // non-selectable items reuses RenderSelectedMode, and no text fade is drawn.
            if (IsSelectable && active)
            {
                imagePosition.Offset(0, 0);
                imagePosition.Inflate(-2f, -2f);
                RenderSelectedMode(g, imagePosition);
            }
            else if (!IsSelectable && !EditMode && over)
            {
                imagePosition.Offset(0, 0);
                imagePosition.Inflate(-2f, -2f);
                RenderSelectedMode(g, imagePosition);
            }
            else if (Image == null)
            {
                imagePosition.Offset(0, 0);
                imagePosition.Inflate(-2f, -2f);
                // Over or focus picks NoImageIconOver, falling back to NoImageIcon, and uses the
                // background colour as the foreground.
                RenderNoImage(g, imagePosition, backgroundColor, (over || focus) ? NoImageIconOver ?? NoImageIcon : NoImageIcon, (over || focus) ? EvmeVioStyle.Background : EvmeVioStyle.Gray_10);
            }
            else
            {
                imagePosition.Offset(0, 0);
                imagePosition.Inflate(-2f, -2f);
                RenderImage(g, imagePosition, backgroundColor);
            }
        }

        protected virtual void RenderImage(Graphics g, RectangleF position, Color color)
        {
            if (RoundImage)
            {
                RenderRoundedSmallImage(g, position, color, Image);
            }
            else
            {
                // Without rounding, the full bitmap is scaled into the box.
                g.DrawImage(Image,
                    position,
                    new RectangleF(0, 0, Image.Width, Image.Height),
                    GraphicsUnit.Pixel);
            }
        }

        private void RenderNoImage(Graphics g, RectangleF position, Color background, Image icon, Color foreColor)
        {
            EvmeVioRenderer.RenderRoundedIcon(g, position, icon ?? Properties.Resources.icon_noImage_white, background, foreColor);
        }

        public virtual Image NoImageIcon
        {
            get { return _noImageIcon; }
            set
            {
                _noImageIcon = value;
                ForceRedraw();
            }
        }

        public virtual Image NoImageIconOver
        {
            get { return _noImageIconOver; }
            set
            {
                _noImageIconOver = value;
                ForceRedraw();
            }
        }

        protected virtual Image SelectedIcon
        {
            get { return Properties.Resources.icon_listitem_selected; }
        }

        protected void RenderSelectedMode(Graphics g, RectangleF position)
        {
            Image selectedIcon = ShowSelectedIcon ? SelectedIcon : null;
            // Passing Color.Transparent as the outline means RenderRoundedSmallIcon draws no ring
            // around the circle.
            RenderRoundedSmallIcon(g, position, selectedIcon, Color, Color.Transparent);
        }

        private void CreateImage(Color color)
        {
            // A new bitmap is built on every Color change, and RenderImage draws it.
            Image img = new Bitmap(25, 25);
            using (Graphics g = Graphics.FromImage(img))
            using (Brush brush = new SolidBrush(color))
            {
                g.FillRectangle(brush, 0, 0, img.Width, img.Height);
            }
            Image = img;
        }

        public static void RenderRoundedSmallImage(Graphics g, RectangleF position, Color color, Image image)
        {
            // A transparent colour is swapped for white when the round image is built, and pixels
            // matching color are then made transparent on the result. The cast assumes
            // CreateRoundImage returns a Bitmap.
            using (var roundedImage = EvmeVioRendererHelper.CreateRoundImage(image, color == Color.Transparent ? Color.White : color))
            {
                ((Bitmap)roundedImage).MakeTransparent(color);
                g.DrawImage(roundedImage, position);
            }
        }

        private static void RenderRoundedSmallIcon(Graphics g, RectangleF position, Image image, Color iconBackground, Color outline)
        {
            // The smoothing mode is saved so it can be restored before the icon is drawn.
            // HighQuality antialiases the circle and the ring.
            var mode = g.SmoothingMode;
            g.SmoothingMode = SmoothingMode.HighQuality;
            using (var b = EvmeVioRendererHelper.CreateBrushFromColor(iconBackground))
            {
                g.FillEllipse(b, position);
            }
            if (outline != Color.Transparent)
            {
                using (var pen = EvmeVioRendererHelper.CreatePenFromColor(outline))
                {
                    g.DrawEllipse(pen, position);
                }
            }

            // With no icon, only the circle, plus any ring, is drawn.
            if (image == null)
            {
                return;
            }
            try
            {
                g.SmoothingMode = SmoothingMode.None;
                // The position is truncated to whole pixels, and the icon is centred with 2 pixels
                // of left padding.
                var iconBounds = EvmeVioRendererHelper.GetContentPosition(new SizeF(image.Width, image.Height), new Rectangle((int)position.X, (int)position.Y, (int)position.Width, (int)position.Height), new System.Windows.Forms.Padding(2, 0, 0, 0), ContentAlignment.MiddleCenter);
                g.SmoothingMode = mode;
                g.DrawImage(image, iconBounds.Location);
            }
            catch (System.ArgumentException)
            {
                // An ArgumentException while placing or drawing the icon falls back to the
                // no-image resource, positioned and drawn the same way.
                image = Properties.Resources.icon_noImage_white;
                var iconBounds = EvmeVioRendererHelper.GetContentPosition(new SizeF(image.Width, image.Height), new Rectangle((int)position.X, (int)position.Y, (int)position.Width, (int)position.Height), new System.Windows.Forms.Padding(2, 0, 0, 0), ContentAlignment.MiddleCenter);
                g.SmoothingMode = mode;
                g.DrawImage(image, iconBounds.Location);
            }
        }
    }
}
