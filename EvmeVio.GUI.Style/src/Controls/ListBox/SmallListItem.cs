/*
 * A one-line list-box entry of fixed height that shows a text and carries an arbitrary object for
 * the caller. Drawing goes through DrawContent, which picks a gray shade by the box's enabled
 * state and passes it to the overridable DrawText. DrawText measures and draws the text without
 * wrapping, using the item's NoWrapFormat and the padding from TextPadding. The GetObject helpers
 * give typed access to the carried object and return the type's default instead of throwing.
 */
namespace EvmeVio.GUI.Style.Controls.ListBox
{
    using EvmeVio.GUI.Style;
    using System.Drawing;
    using System.Windows.Forms;

    public class SmallListItem : EvmeVioListItem
    {
        private string _text;
        /// <summary>
        /// Created once per item and used both to measure and to draw, so both steps agree on no
        /// wrapping.
        /// </summary>
        protected readonly StringFormat NoWrapFormat;

        public SmallListItem(string text)
        {
            this.NoWrapFormat = new StringFormat(StringFormatFlags.NoWrap);
            this.DataObject = null;
            this._text = text;
        }

        public SmallListItem(string text, object dataObject)
        {
            this.NoWrapFormat = new StringFormat(StringFormatFlags.NoWrap);
            this._text = text;
            this.DataObject = dataObject;
        }

        public override void DrawContent(EvmeVioListBox box, Graphics g, Rectangle clip, bool active, bool over, bool focus)
        {
            // Enabled boxes draw the text in Gray_90 and disabled ones in Gray_40, always aligned
            // middle-left.
            this.DrawText(g, clip, this.TextPadding, ContentAlignment.MiddleLeft, box.Enabled ? EvmeVioStyle.Gray_90 : EvmeVioStyle.Gray_40);
        }

        public ExpectedType GetObject<ExpectedType>()
        {
            if (this == null)
            {
                return default(ExpectedType);
            }
            // A missing object and one of another type both yield default (null for reference
            // types, 0 for int), so a caller can't tell them from a stored default value.
            if (this.DataObject == null)
            {
                return default(ExpectedType);
            }
            try
            {
                return (ExpectedType) this.DataObject;
            }
            catch
            {
                return default(ExpectedType);
            }
        }

        /// <summary>
        /// Only an object whose runtime type is exactly SmallListItem is read; a subclass instance
        /// or any other object gives default.
        /// </summary>
        public static ExpectedType GetObject<ExpectedType>(object simpleTextListItem)
        {
            if (simpleTextListItem == null)
            {
                return default(ExpectedType);
            }
            if (simpleTextListItem.GetType() != typeof(SmallListItem))
            {
                return default(ExpectedType);
            }
            if (((SmallListItem) simpleTextListItem).DataObject == null)
            {
                return default(ExpectedType);
            }
            try
            {
                return (ExpectedType) ((SmallListItem) simpleTextListItem).DataObject;
            }
            catch
            {
                return default(ExpectedType);
            }
        }

        public override string ToString()
        {
            return this._text;
        }

        protected virtual int DrawText(Graphics graphics, Rectangle itemBounds, Padding textPadding, ContentAlignment alignment, Color textcolor)
        {
            // Available text width is the item width less the left and right padding: a 200-pixel
            // item with padding 10 and 5 gives 185.
            int width = (itemBounds.Width - textPadding.Left) - textPadding.Right;
            using (Font font = new Font(EvmeVioStyle.DefaultText.FontFamily, 9f, FontStyle.Bold))
            {
                // Text returns _text, so the measured string and the drawn string are the same.
                SizeF theSize = graphics.MeasureString(this.Text, font, width, this.NoWrapFormat);
                RectangleF contentPosition = EvmeVioRendererHelper.GetContentPosition(theSize, itemBounds, textPadding, alignment);
                graphics.SetClip(contentPosition);
                using (Brush brush = EvmeVioRendererHelper.CreateBrushFromColor(textcolor))
                {
                    graphics.DrawString(this._text, font, brush, contentPosition, this.NoWrapFormat);
                }
                graphics.ResetClip();
                return (int) contentPosition.Bottom;
            }
        }

        public override int ItemHeight
        {
            get
            {
                // Every item of this type is 25 pixels high.
                return 0x19;
            }
        }

        public object DataObject { get; set; }

        public string Text
        {
            get
            {
                return this._text;
            }
            set
            {
                this._text = value;
                // Changing the text asks the base item to repaint, so the list shows the new
                // value.
                base.ForceRedraw();
            }
        }

        protected virtual Padding TextPadding
        {
            get
            {
                // Left padding comes from the overridable PaddingLeft; top, right and bottom are
                // fixed at 5.
                return new Padding(this.PaddingLeft, 5, 5, 5);
            }
        }
    }
}
