/*
 * A text row with a delete button at its right edge. Drawing fades the text out, records the
 * button rectangle and shows a cancel icon on hover. Mouse moves track whether the pointer is over
 * that button, switching the hand cursor and redrawing on each change. A click while over it hands
 * the item to the delete callback supplied by the owner.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvmeVio.GUI.Style.Controls.ListBox
{
    public class KeywordListItem : SimpleTextListItem
    {
        /// <summary>
        /// This is set on each DrawContent from the clip, so hit tests use the last drawn layout;
        /// it stays empty until the first draw.
        /// </summary>
        private Rectangle _deleteButton;
        private bool _deleteOver;
        private Action<KeywordListItem> DeleteItem;


        public KeywordListItem(string text, Action<KeywordListItem> deleteItem) : base(text)
        {
            DeleteItem = deleteItem;
        }

        public KeywordListItem(string text, Object dataObject, Action<KeywordListItem> deleteItem)
            : base(text, dataObject)
        {
            DeleteItem = deleteItem;
        }

        public override void DrawContent(EvmeVioListBox box, Graphics g, Rectangle clip, bool active, bool over, bool focus)
        {
            base.DrawContent(box, g, clip, active, over, focus);
            Color backgroundColor = IsSelectable && (active || over) ? EvmeVioStyle.Gray_10 : EvmeVioStyle.Background;
            BlendOutText(g, clip, backgroundColor);
            // With clip X 0 and width 200, the button spans x 160 to 188, on top of the fade
            // painted just before.
            _deleteButton = new Rectangle(clip.X + clip.Width - 40, clip.Y + 1, 28, clip.Height - 2);
            
            if (over)
            {
                var deleteIcon = EvmeVioRendererHelper.GetImage("internal::icon_cancel_red");
                // The icon is drawn only when the lookup finds it; otherwise the faded area stays
                // blank.
                if (deleteIcon != null)
                {
                    var deleteIconPosition = EvmeVioRendererHelper.GetContentPosition(
                        new SizeF(deleteIcon.Width, deleteIcon.Height),
                        _deleteButton,
                        Padding.Empty,
                        ContentAlignment.MiddleCenter);
                    g.DrawImage(deleteIcon, deleteIconPosition);
                }
            }
        }
        /// <summary>
        /// A 20-pixel gradient starts 40 pixels from the right, followed by a solid 20-pixel block
        /// that ends 1 pixel short. Width 200 gives a gradient at 160–180 and a block at 179–199.
        /// </summary>
        private static void BlendOutText(Graphics g, Rectangle clip, Color color)
        {
            var toTransparentAreaClip = new Rectangle(clip.X + clip.Width - 40, clip.Y + 1, 20, clip.Height - 2);
            using (var transToTransparentBrush = new System.Drawing.Drawing2D.LinearGradientBrush(toTransparentAreaClip, Color.Transparent, color, System.Drawing.Drawing2D.LinearGradientMode.Horizontal))
            {
                g.FillRectangle(transToTransparentBrush, toTransparentAreaClip);
            }
            var backGroundAreaClip = new Rectangle(clip.X + clip.Width - 20 - 1, clip.Y + 1, 20, clip.Height - 2);
            using (var backGroundBrush = EvmeVioRendererHelper.CreateBrushFromColor(color))
            {
                g.FillRectangle(backGroundBrush, backGroundAreaClip);
            }
        }

        public override void MouseMove(EvmeVioListBox box, Rectangle itemPoints, Point position)
        {
            base.MouseMove(box, itemPoints, position);
            // The stored button rectangle is shifted by the item's origin before it is tested
            // against position.
            var deleteButtonClientPosition = new Rectangle(
                itemPoints.X + _deleteButton.X,
                itemPoints.Y + _deleteButton.Y,
                _deleteButton.Width,
                _deleteButton.Height);

            // Only the enter and leave transitions act, so the cursor change and the redraw happen
            // once per crossing, not on every move.
            if (!_deleteOver &&

                deleteButtonClientPosition.Contains(position))
            {
                _deleteOver = true;
                ForceRedraw();
                box.Cursor = Cursor.Current = Cursors.Hand;
            }
            if (_deleteOver &&
                !deleteButtonClientPosition.Contains(position))
            {
                _deleteOver = false;
                box.Cursor = Cursor.Current = Cursors.Default;
                ForceRedraw();
            }
        }

        public override void MouseClick(EvmeVioListBox box, Rectangle itemPoints, Point position)
        {
            base.MouseClick(box, itemPoints, position);
            // This depends on the _deleteOver value set by the last MouseMove. A click with no
            // prior hover over the button deletes nothing.
            if (_deleteOver && DeleteItem != null)
            {
                DeleteItem.Invoke(this);
            }
        }
    }
}
