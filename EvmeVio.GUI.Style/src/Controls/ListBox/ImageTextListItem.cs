/*
 * Draws a list item with text plus a 50-pixel image, placed at the right unless a subclass
 * overrides ImagePosition. TextPadding reserves 60 pixels on the image side. DrawContent draws the
 * base text first and fades it out under a right-hand image. It then picks one image rendering by
 * state: a selected icon, a subclass hover icon, a placeholder when Image is null, or the image
 * itself. The generic subclass only adds a typed view of DataObject.
 */
using System.Drawing;
using System.Windows.Forms;
using EvmeVio.GUI.Style.Properties;
using Padding = System.Windows.Forms.Padding;

namespace EvmeVio.GUI.Style.Controls.ListBox
{
    public class ImageTextListItem : TextListItem
    {
        private bool _lock;
        private Image _noImageIcon;
        private Image _noImageIconOver;

        public ImageTextListItem(Image img, string text, object obj)
            : base(text, obj)
        {
            RoundImage = true;
            Image = img;
        }

        public ImageTextListItem(Image img, string text, string subtext, object dataObject)
            : base(text, subtext, dataObject)
        {
            RoundImage = true;
            Image = img;
        }

        protected virtual ContentAlignment ImagePosition
        {
            get { return ContentAlignment.MiddleRight; }
        }

        public Image Image { get; set; }

        public bool RoundImage { get; set; }

        public bool Lock
        {
            get { return _lock; }
            set
            {
                _lock = value;
                ForceRedraw();
            }
        }

        protected override Padding TextPadding
        {
            get
            {
                var basePadding = base.TextPadding;
                // This adds 60 pixels on the image side. For example, a base Left 10 and Right 5
                // with the default MiddleRight gives Left 10 and Right 65.
                return new Padding(
                    basePadding.Left + (ImagePosition == ContentAlignment.MiddleLeft ? 60 : 0),
                    basePadding.Top,
                    basePadding.Right + (ImagePosition == ContentAlignment.MiddleLeft ? 0 : 60),
                    basePadding.Bottom);
            }
        }

        public override void DrawContent(EvmeVioListBox box, Graphics g, Rectangle clip, bool active, bool over, bool focus)
        {
            base.DrawContent(box, g, clip, active, over, focus);
            // Selectable rows that are active or hovered use Gray_10. The same colour goes to the
            // fade and the render helpers, so they paint against the row colour.
            Color backgroundColor = IsSelectable && (active || over) ? EvmeVioStyle.Gray_10 : EvmeVioStyle.Background;
            if (ImagePosition != ContentAlignment.MiddleLeft)
            {
                BlendOutText(g, clip, backgroundColor);
            }
            // A 50×50 box with a right padding of 10 and a left padding of PaddingLeft, aligned by
            // ImagePosition.
            var imagePosition = EvmeVioRendererHelper.GetContentPosition(new SizeF(50, 50), clip, new Padding(PaddingLeft, 2, 10, 2), ImagePosition);
            // The order sets the priority: selected, then hover on a non-selectable item outside
            // edit mode, then the placeholder, then the image. Only the first matching case draws.
            if (IsSelectable && active)
            {
                // Offset(1,1) followed by Inflate(-2,-2) moves the box 3 pixels in on each axis
                // and shrinks it by 4. A 50×50 box at (100,10) becomes 46×46 at (103,13).
                imagePosition.Offset(1, 1);
                imagePosition.Inflate(-2f, -2f);
                RenderSelectedMode(g, imagePosition);
            }
            else if (!IsSelectable && !EditMode && over)
            {
                imagePosition.Offset(1, 1);
                imagePosition.Inflate(-2f, -2f);
                RenderCustomOverIcon(g, imagePosition, backgroundColor);
            }
            else if (Image == null)
            {
                imagePosition.Offset(1, 1);
                imagePosition.Inflate(-2f, -2f);
                // Hover or focus prefers NoImageIconOver, falls back to NoImageIcon, and draws in
                // the background colour; otherwise NoImageIcon is drawn in Gray_10.
                RenderNoImage(g, imagePosition, backgroundColor, (over || focus) ? NoImageIconOver ?? NoImageIcon : NoImageIcon, (over || focus) ? EvmeVioStyle.Background : EvmeVioStyle.Gray_10);
            }
            else
            {
                RenderImage(g, imagePosition, backgroundColor);
            }
        }

        /// <summary>
        /// This is an empty hook, so the hover state of a non-selectable item draws no icon unless
        /// a subclass overrides it.
        /// </summary>
        protected virtual void RenderCustomOverIcon(Graphics g, RectangleF position, Color background)
        {
        }

        private void RenderNoImage(Graphics g, RectangleF position, Color background, Image icon, Color foreColor)
        {
            // A null icon falls back to the built-in no-image resource.
            EvmeVioRenderer.RenderRoundedIcon(g, position, icon ?? Properties.Resources.icon_noImage_white, background, foreColor);
        }

        protected virtual void RenderSelectedMode(Graphics g, RectangleF position)
        {
            EvmeVioRenderer.RenderRoundedIcon(g, position, SelectedIcon, EvmeVioStyle.EvmeVio_Product);
        }

        /// <summary>
        /// This covers the rightmost 90 pixels: a 30-pixel gradient from transparent to the row
        /// colour, then a solid 60-pixel block under the image. With clip X 0 and width 300, the
        /// gradient spans 210–240 and the block spans 240–300, both inset 1 pixel top and bottom.
        /// </summary>
        protected virtual void BlendOutText(Graphics g, Rectangle clip, Color color)
        {
            var toTransparentAreaClip = new Rectangle(clip.X + clip.Width - 90, clip.Y + 1, 30, clip.Height - 2);
            using (var transToTransparentBrush = new System.Drawing.Drawing2D.LinearGradientBrush(toTransparentAreaClip, Color.Transparent, color, System.Drawing.Drawing2D.LinearGradientMode.Horizontal))
            {
                g.FillRectangle(transToTransparentBrush, toTransparentAreaClip);
            }
            var backGroundAreaClip = new Rectangle(clip.X + clip.Width - 60, clip.Y + 1, 60, clip.Height - 2);
            using (var backGroundBrush = EvmeVioRendererHelper.CreateBrushFromColor(color))
            {
                g.FillRectangle(backGroundBrush, backGroundAreaClip);
            }
        }

        protected virtual void RenderImage(Graphics g, RectangleF position, Color color)
        {
            if (RoundImage)
            {
                EvmeVioRenderer.RenderRoundedImage(g, position, color, Image);
            }
            else
            {
                // Without rounding, the whole source image is scaled into the target box.
                g.DrawImage(Image,
                    position,
                    new RectangleF(0, 0, Image.Width, Image.Height),
                    GraphicsUnit.Pixel);
            }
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
    }

    public class ImageTextListItem<T> : ImageTextListItem
    {
        public ImageTextListItem(Image img, string text, T obj)
            : base(img, text, obj)
        {
        }

        public ImageTextListItem(Image img, string text, string subtext, T dataObject)
            : base(img, text, subtext, dataObject)
        {
        }

        /// <summary>
        /// This hides the base DataObject behind a cast to T, which relies on the stored object
        /// being a T as the constructors supply.
        /// </summary>
        public new T DataObject
        {
            get { return (T) base.DataObject; }
        }
    }
}
