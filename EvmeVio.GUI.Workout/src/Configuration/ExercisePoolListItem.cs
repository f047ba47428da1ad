/*
 * List items for an exercise pool list that draw text, a picture on the right and an activation
 * checkbox in a 100-pixel row. The generic base keeps the bound object in DataObject and dims
 * inactive rows. A click near the checkbox toggles IsActive and raises ActivationChanged, and
 * every other click goes to the base list item. The two subclasses fix the bound type, and the
 * ExerciseInfo variant copies each new IsActive state into its data item.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using EvmeVio.Application.Workout.Exercises;
using EvmeVio.GUI.Style;
using EvmeVio.GUI.Style.Controls.ListBox;


namespace EvmeVio.GUI.Workout.Configuration
{
    public class ExercisePoolListItemBase<T> : ImageTextListItem
    {
        public ExercisePoolListItemBase(Image image, string text, T dataItem)
            : base(image, text, dataItem)
        {

        }

        /// <summary>
        /// Raised after a checkbox click flips IsActive; setting IsActive in code does not raise
        /// it.
        /// </summary>
        public event EventHandler ActivationChanged;

        public bool IsActive { get; set; }

        public T DataItem
        {
            // This is a direct cast of the stored object, so it throws if DataObject holds
            // something that is not a T.
            get { return (T)DataObject; }
            set { DataObject = value; }
        }

        /// <summary>
        /// Fixed row height; the checkbox position, image square and text padding are all derived
        /// from it.
        /// </summary>
        public override int ItemHeight
        {
            get
            {
                return 100;
            }
        }

        public override void MouseMove(EvmeVioListBox box, Rectangle itemPoints, Point position)
        {
            base.MouseMove(box, itemPoints, position);
            Rectangle cbHotZone = GetCheckBoxRectangle(itemPoints);
            // Uses the plain checkbox bounds, while MouseClick tests the expanded bounds.
            box.Cursor = cbHotZone.Contains(position) ? Cursors.Hand : Cursors.Default;
        }

        public override void MouseClick(EvmeVioListBox box, Rectangle itemPoints, Point position)
        {
            // The click target is the checkbox bounds passed through ExpandCheckBoxRectangle with
            // a margin of 5.
            if (ExpandCheckBoxRectangle(GetCheckBoxRectangle(itemPoints), 5).Contains(position))
            {
                var e = new ExercisePoolActivationEventArgs();
                // The toggle and the event happen only when the newly created args report Ok.
                if (e.Ok)
                {
                    this.IsActive = !this.IsActive;
                    if (ActivationChanged != null)
                        ActivationChanged(this, e);
                }
            }
            else
                base.MouseClick(box, itemPoints, position);
        }

        /// <summary>
        /// Example: a 16x16 box at (20, 42) with margin 5 passes both origin checks and becomes
        /// (15, 37) at 21x21. The final shifts then give (20, 42) at 26x26. When an origin
        /// coordinate is below the margin, its check is skipped and only the final shift applies to
        /// it.
        /// </summary>
        private Rectangle ExpandCheckBoxRectangle(Rectangle rectangle, int enhanceClickSensitiveZone)
        {
            var rc = new Rectangle(rectangle.Location, rectangle.Size);

            if (rc.X >= enhanceClickSensitiveZone)
            {
                rc.X -= enhanceClickSensitiveZone;
                rc.Width += enhanceClickSensitiveZone;
            }

            if (rc.Y >= enhanceClickSensitiveZone)
            {
                rc.Y -= enhanceClickSensitiveZone;
                rc.Height += enhanceClickSensitiveZone;
            }

            rc.X += enhanceClickSensitiveZone;
            rc.Width += enhanceClickSensitiveZone;
            rc.Y += enhanceClickSensitiveZone;
            rc.Height += enhanceClickSensitiveZone;

            return rc;
        }

        public override void DrawContent(EvmeVioListBox box, Graphics g, Rectangle clip, bool active, bool over, bool focus)
        {
            // Unselectable rows always use the background color. Selectable rows turn Gray_10
            // while active or hovered, and this color feeds both the text fade and the image call.
            Color contentColor = !IsSelectable
                                    ? EvmeVioStyle.Background
                                    : (active || over)
                                        ? EvmeVioStyle.Gray_10
                                        : EvmeVioStyle.Background;

            // The fade area stops half a row height, 50 pixels, short of the right edge.
            var textArea = new Rectangle(clip.X, clip.Y, clip.Width - ItemHeight / 2, clip.Height);

            // A right padding of ItemHeight + 5 keeps the text clear of the picture square, and
            // the extra 20 on the left leaves room for the checkbox.
            DrawText(g,
                     clip,
                     new Padding(PaddingLeft + 20, 5, ItemHeight + 5, 5),
                     ContentAlignment.MiddleLeft,
                     EvmeVioStyle.Gray_90);

            BlendOutText(g, textArea, contentColor);

            // The picture is a 98-pixel square placed at clip.Width - 100, measured from zero
            // rather than from clip.X.
            RenderImage(g, new RectangleF(clip.Width - ItemHeight - 2, clip.Y, ItemHeight - 2, ItemHeight - 2), contentColor);

            // Inactive rows get a mostly opaque background wash (alpha 200 of 255), inset by 2
            // pixels, so their content looks faded.
            if (!IsActive)
            {
                using (var brush = new SolidBrush(Color.FromArgb(200, EvmeVioStyle.Background)))
                {
                    g.FillRectangle(brush, new Rectangle(clip.X + 2, clip.Y + 2, clip.Width - 4, clip.Height - 4));
                }
            }

            // Drawn after the wash so the checkbox stays fully visible on inactive rows.
            ControlPaint.DrawCheckBox(g, GetCheckBoxRectangle(clip), ButtonState.Flat | (IsActive ? ButtonState.Checked : ButtonState.Normal));
        }

        /// <summary>
        /// The color argument is ignored; the whole source image is scaled into the target
        /// rectangle.
        /// </summary>
        protected override void RenderImage(Graphics g, RectangleF position, Color color)
        {
            if (Image == null)
                return;

            g.DrawImage(Image, position, new RectangleF(0, 0, Image.Width, Image.Height), GraphicsUnit.Pixel);
        }

        /// <summary>
        /// A 16-pixel square at PaddingLeft, centered vertically: with ItemHeight 100 its top sits
        /// 50 - 8 = 42 pixels below the row top.
        /// </summary>
        private Rectangle GetCheckBoxRectangle(Rectangle itemBounds)
        {
            return new Rectangle(itemBounds.X + PaddingLeft,
                itemBounds.Y + ItemHeight / 2 - 8,
                16, 16);
        }
    }

    public class ExercisePoolListItem : ExercisePoolListItemBase<Application.Workout.Exercises.ExercisePool>
    {
        public ExercisePoolListItem(Image image, string text, ExercisePool dataItem)
            : base(image, text, dataItem)
        {
        }
    }

    public class ExerciseInfoListItem : ExercisePoolListItemBase<ExerciseInfo>
    {
        public ExerciseInfoListItem(Image image, string text, ExerciseInfo dataItem)
            : base(image, text, dataItem)
        {
            // Copies the new state into the ExerciseInfo after each checkbox toggle. This
            // constructor does not read the item's starting IsActive from dataItem.
            ActivationChanged += (sender, args) => dataItem.IsActive = IsActive;
        }
    }
}
