/*
 * A list-box entry that forms one node of a navigation tree: it keeps its child entries, an
 * optional parent and a depth level, and draws itself shifted right by Level times IndentPerLevel.
 * Content, element and background drawing all apply the same shift before handing off to the base
 * drawing. Its text is bold for top-level entries and regular below. Only level-0 entries can show
 * a bottom separator line, which the DrawBottomLine override enforces and IsOpened hides while
 * such an entry is open.
 */
namespace EvmeVio.GUI.Style.Controls.ListBox
{
    using EvmeVio.GUI.Style;
    using EvmeVio.GUI.Style.Renderer;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;

    public class NavigationListItem : SimpleTextListItem
    {
        private bool _isOpened;
        public List<NavigationListItem> SubItems;
        /// <summary>
        /// Static and shared by every instance, so changing it changes the indent of all navigation
        /// items at once.
        /// </summary>
        public static int IndentPerLevel = 15;

        /// <summary>
        /// Unlike the other constructors, this one sets neither DataObject nor DrawBottomLine, and
        /// ParentItem stays null.
        /// </summary>
        public NavigationListItem(string text, int level) : base(text)
        {
            this.SubItems = new List<NavigationListItem>();
            base.Text = text;
            this.Level = level;
        }

        public NavigationListItem(string text, object dataObject, int level) : base(text)
        {
            this.SubItems = new List<NavigationListItem>();
            base.Text = text;
            this.Level = level;
            base.DataObject = dataObject;
            // Only top-level entries start with a separator line.
            base.DrawBottomLine = level == 0;
            this.ParentItem = null;
        }

        public NavigationListItem(string text, object dataObject, int level, NavigationListItem parentItem) : base(text)
        {
            this.SubItems = new List<NavigationListItem>();
            base.Text = text;
            this.Level = level;
            base.DataObject = dataObject;
            base.DrawBottomLine = level == 0;
            this.ParentItem = parentItem;
        }

        public override void DrawContent(EvmeVioListBox box, Graphics g, Rectangle clip, bool active, bool over, bool focus)
        {
            // Each level shifts the drawing right by IndentPerLevel pixels: at level 2 with the
            // default of 15 the clip starts 30 pixels further right, and its width is unchanged.
            clip = new Rectangle(clip.X + (this.Level * IndentPerLevel), clip.Y, clip.Width, clip.Height);
            base.DrawContent(box, g, clip, active, over, focus);
        }

        public override void DrawElement(EvmeVioListBox box, Graphics g, Rectangle clip, bool active, bool over, bool focus)
        {
            clip = new Rectangle(clip.X + (this.Level * IndentPerLevel), clip.Y, clip.Width, clip.Height);
            base.DrawElement(box, g, clip, active, over, focus);
        }

        protected override int DrawText(Graphics graphics, Rectangle itemBounds, Padding textPadding, ContentAlignment alignment, Color textcolor)
        {
            int width = (itemBounds.Width - textPadding.Left) - textPadding.Right;
            // Level 0 uses a bold 9-point font and deeper levels a regular font of the same size;
            // the font is disposed after drawing.
            using (Font font = new Font(EvmeVioStyle.DefaultText.FontFamily, 9f, (this.Level > 0) ? FontStyle.Regular : FontStyle.Bold))
            {
                RectangleF textBounds = EvmeVioRendererHelper.GetContentPosition(graphics.MeasureString(base.Text, font, width, this.NoWrapFormat), itemBounds, textPadding, alignment);
                // Clipping to the measured text box keeps a long single-line string from painting
                // past it; the clip is reset before returning.
                graphics.SetClip(textBounds);
                using (Brush brush = EvmeVioRendererHelper.CreateBrushFromColor(textcolor))
                {
                    graphics.DrawString(base.Text, font, brush, textBounds, this.NoWrapFormat);
                }
                graphics.ResetClip();
                // Returns the bottom edge of the drawn text box, truncated to int.
                return (int) textBounds.Bottom;
            }
        }

        protected override void DrawBackground(Graphics g, Rectangle clip, bool active, bool over)
        {
            clip = new Rectangle(clip.X + (this.Level * IndentPerLevel), clip.Y, clip.Width, clip.Height);
            // Selected wins over hover, and both need IsSelectable; every other case renders the
            // normal background.
            EvmeVioRenderer.ListBoxRenderer.RenderItemBackground(g, clip, base.IsSelectable && active ? ListBoxItemRenderStyle.Selected : (base.IsSelectable && over ? ListBoxItemRenderStyle.Over : ListBoxItemRenderStyle.Normal), this.DrawBottomLine);
        }

        public bool HasParentItem
        {
            get
            {
                return this.ParentItem != null;
            }
        }

        public bool HasSubItems
        {
            get
            {
                return (this.SubItems.Count > 0);
            }
        }

        public bool IsOpened
        {
            get
            {
                return this._isOpened;
            }
            set
            {
                this._isOpened = value;
                // Opening a top-level entry removes its separator line and closing it restores it;
                // for deeper levels the line stays off.
                base.DrawBottomLine = this.Level == 0 && !this._isOpened;
            }
        }

        public int Level { get; set; }

        public NavigationListItem ParentItem { get; }

        protected override int PaddingLeft
        {
            get
            {
                return 10;
            }
        }

        /// <summary>
        /// Both accessors tie the line to Level 0, so setting true on a deeper entry stores false,
        /// and reading it there yields false.
        /// </summary>
        public override bool DrawBottomLine
        {
            get
            {
                return Level == 0 && base.DrawBottomLine;
            }
            set
            {
                base.DrawBottomLine = value && Level == 0;
            }
        }
    }
}
