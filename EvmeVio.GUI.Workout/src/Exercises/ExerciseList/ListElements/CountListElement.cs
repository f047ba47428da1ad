/*
 * Provides the shared row chrome for list elements: a gray left strip with a right-aligned
 * counter, delete, move-up and move-down buttons, and optional copy and paste buttons. Drawing
 * records the clip origin. Mouse moves, given relative to the element, arm one hover flag per
 * button, request a tooltip on entering a button and ask for a repaint on any change. A click acts
 * on whichever flag is armed, or expands a Small row to Full, by raising the base class events;
 * MouseLeave disarms everything. Subclasses choose the background brush, the button visibility and
 * a deletion veto.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using EvmeVio.Application.Globalization;
using EvmeVio.GUI.Style;
using EvmeVio.GUI.Style.Properties;
using Resources = EvmeVio.GUI.Style.Properties.Resources;

namespace EvmeVio.GUI.Workout.Exercises.ExerciseList.ListElements
{
    public abstract class CountListElement : AbstractListElement
    {
        /// <summary>
        /// Button rectangles are relative to the element's top-left corner: delete spans x 45–85,
        /// up 90–130 and down 135–175, each 40 px square, while the counter strip spans x 0–40.
        /// </summary>
        private readonly Rectangle _deleteButton = new Rectangle(45, 0, 40, 40);
        private readonly Rectangle _moveDownButton = new Rectangle(135, 0, 40, 40);
        private Rectangle _moveUpButton = new Rectangle(90, 0, 40, 40);
        private bool _copyOver;
        private bool _deleteOver;
        private bool _moveDownOver;
        private bool _moveUpOver;
        private bool _pasteOver;
        /// <summary>
        /// These are protected so subclasses that make copy or paste visible can move them. Each is
        /// drawn and hit-tested only while its *Visible property is true.
        /// </summary>
        protected Rectangle CopyButton = new Rectangle(120, 0, 60, 40);
        protected Rectangle PasteButton = new Rectangle(150, 0, 60, 40);
        /// <summary>
        /// Origin of the last clip passed to DrawControlButtons, used to turn element-relative
        /// mouse positions into tooltip positions. Both are 0 until the first draw.
        /// </summary>
        protected int CurrentXOffSet;
        protected int CurrentYOffSet;
        private static readonly Font CounterFont = new Font("Courier New", 11f, FontStyle.Regular);

        /// <summary>
        /// Shown in the left strip. The default -1 is drawn as "-1" until a caller sets it.
        /// </summary>
        public int Count { get; set; } = -1;

        public bool DrawLine { get; set; } = true;

        protected CountListElement(Control parent) : base(parent)
        {
        }

        protected virtual bool MouseOver { get; set; }

        protected virtual bool PasteButtonVisible => false;
        protected virtual bool CopyButtonVisible => false;
        /// <summary>
        /// Must return a new brush on each call, because DrawCounter disposes it after one fill.
        /// </summary>
        protected virtual Brush BackgroundBrush => EvmeVioRendererHelper.CreateBrushFromColor(EvmeVioStyle.Background);

        /// <summary>
        /// Shows a hand whenever a Small row is hovered anywhere, since a click expands it, or
        /// whenever any button is armed. Otherwise it falls back to the base default.
        /// </summary>
        public override Cursor Cursor
        {
            get
            {
                if (MouseOver && ViewMode == ExerciseViewMode.Small)
                {
                    return Cursors.Hand;
                }
                if (MouseOver && (_deleteOver || _moveDownOver || _moveUpOver || _pasteOver || _copyOver))
                {
                    return Cursors.Hand;
                }
                return base.Cursor;
            }
        }

        /// <summary>
        /// Veto point for deletion. Returning false makes a click on delete do nothing, and that
        /// click does not fall through to the other actions.
        /// </summary>
        protected virtual bool OnBeforeRemoveItem()
        {
            return true;
        }

        protected void DrawLeftLines(Graphics g, Rectangle clip, bool over)
        {
            Rectangle lineRect = new Rectangle(clip.X, clip.Y, 40, clip.Height);
            using (Brush lineBrush = new SolidBrush(EvmeVioStyle.Gray_10))
            {
                g.FillRectangle(lineBrush, lineRect);
            }
        }

        protected void DrawButton(Graphics g, Rectangle clip, Rectangle buttonRect, Image image)
        {

            int buttonX = clip.X + buttonRect.X;
            int buttonY = clip.Y + buttonRect.Y;
            g.DrawImage(image, buttonX, buttonY, image.Width, image.Height);
        }

        /// <summary>
        /// Paint order matters: the background goes first, then the left strip and buttons on top
        /// of it, then the counter text.
        /// </summary>
        protected void DrawCounter(Graphics g, Rectangle clip, bool over)
        {
            using (Brush background = BackgroundBrush)
            {
                g.FillRectangle(background, clip);
            }

            DrawLeftLines(g, clip, over);
            DrawControlButtons(clip, g);

            String curCount = Count.ToString();
            using (Brush brush = new SolidBrush(EvmeVioStyle.Gray_90))
            {
                // Right-aligns the number to x = 35 inside the 40 px strip. For a string measuring
                // 18 px, the text starts at clip.X + 17.
                g.DrawString(curCount,
                             CounterFont,
                             brush,
                             clip.X + 35 - g.MeasureString(curCount, CounterFont).Width,
                             clip.Y + 7);
            }
        }

        /// <summary>
        /// Records the clip origin for tooltips, then paints delete, up and down as Gray_50 squares
        /// with white icons centered in them. Copy and paste are painted only when visible.
        /// </summary>
        protected void DrawControlButtons(Rectangle clip, Graphics g, bool framed = false)
        {
            CurrentXOffSet = clip.X;
            CurrentYOffSet = clip.Y;


            Rectangle deleteRect = new Rectangle(_deleteButton.Location, _deleteButton.Size);
            deleteRect.Offset(clip.X, clip.Y);
            using (Brush trash = new SolidBrush(EvmeVioStyle.Gray_50))
            {
                g.FillRectangle(trash, deleteRect);
            }
            Bitmap img = Resources.icon_delete_white;
            // Centers the icon: a 16 px icon in the 40 px square lands at deleteRect.X + 20 − 8 =
            // deleteRect.X + 12.
            g.DrawImageUnscaled(img,
                                deleteRect.X + deleteRect.Width / 2 - img.Width / 2,
                                deleteRect.Y + deleteRect.Height / 2 - img.Height / 2);

            Rectangle upRect = new Rectangle(_moveUpButton.Location, _moveUpButton.Size);
            upRect.Offset(clip.X, clip.Y);
            using (Brush move = new SolidBrush(EvmeVioStyle.Gray_50))
            {
                g.FillRectangle(move, upRect);
            }
            img = Resources.icon_up_white;
            g.DrawImageUnscaled(img,
                                upRect.X + upRect.Width / 2 - img.Width / 2,
                                upRect.Y + upRect.Height / 2 - img.Height / 2);

            Rectangle downRect = new Rectangle(_moveDownButton.Location, _moveDownButton.Size);
            downRect.Offset(clip.X, clip.Y);
            using (Brush move = new SolidBrush(EvmeVioStyle.Gray_50))
            {
                g.FillRectangle(move, downRect);
            }
            img = Resources.icon_down_white;
            g.DrawImageUnscaled(img,
                                downRect.X + downRect.Width / 2 - img.Width / 2,
                                downRect.Y + downRect.Height / 2 - img.Height / 2);

            if (CopyButtonVisible)
            {
                Rectangle copy = new Rectangle(CopyButton.Location, CopyButton.Size);
                copy.Offset(clip.X, clip.Y);
                EvmeVioRenderer.ButtonRenderer.RenderActionButton(g, copy, ColorGraduations.Color55, EvmeVioStyle.Icons.ActionCopy);
            }

            if (PasteButtonVisible)
            {
                Rectangle paste = new Rectangle(PasteButton.Location, PasteButton.Size);
                paste.Offset(clip.X, clip.Y);
                EvmeVioRenderer.ButtonRenderer.RenderActionButton(g, paste, ColorGraduations.Color40, EvmeVioStyle.Icons.ActionPaste);
            }
        }

        public override void DrawElement(Graphics g, Rectangle clip, bool over)
        {
            DrawCounter(g, clip, over);
        }

        /// <summary>
        /// Reports only transitions. Entering a button arms its flag, requests a tooltip 20 px
        /// below the pointer in clip coordinates and returns true. Leaving disarms the flag and
        /// returns true, and no change returns false.
        /// </summary>
        private bool CheckOverButton(Point position, Rectangle buttonRect, ref bool currentValue, String tooltipText)
        {
            if (buttonRect.Contains(position))
            {
                if (!currentValue)
                {
                    currentValue = true;
                    // With the clip at (0, 300) and the pointer at (60, 10) over delete, the
                    // tooltip is requested at (60, 330).
                    OnToolTipRequested(tooltipText, new Point(position.X + CurrentXOffSet, position.Y + CurrentYOffSet + 20));
                    return true;
                }
            }
            else
            {
                if (currentValue)
                {
                    currentValue = false;
                    return true;
                }
            }
            return false;
        }

        public override void MouseMove(Point position)
        {
            bool redraw = false;
            base.MouseMove(position);

            // Uses | rather than || so every button's flag is updated on each move, even after an
            // earlier button has already asked for a redraw.
            redraw = redraw | CheckOverButton(position, _deleteButton, ref _deleteOver, GlobalizationManager.Instance.GetString("workout", DictionaryType.System, "Exercises.ExerciseList.ListElements.CountListElement.tooltipDeleteExercise"));
            redraw = redraw | CheckOverButton(position, _moveDownButton, ref _moveDownOver, GlobalizationManager.Instance.GetString("workout", DictionaryType.System, "Exercises.ExerciseList.ListElements.CountListElement.tooltipMoveExerciseDown"));
            redraw = redraw | CheckOverButton(position, _moveUpButton, ref _moveUpOver, GlobalizationManager.Instance.GetString("workout", DictionaryType.System, "Exercises.ExerciseList.ListElements.CountListElement.tooltipMoveExerciseUp"));
            // A hidden paste or copy button is tested with an empty rectangle, so its area arms nothing.
            redraw = redraw | CheckOverButton(position, PasteButtonVisible ? PasteButton : Rectangle.Empty, ref _pasteOver, GlobalizationManager.Instance.GetString("workout", DictionaryType.System, "Exercises.ExerciseList.ListElements.CountListElement.tooltipPasteExercise"));
            redraw = redraw | CheckOverButton(position, CopyButtonVisible ? CopyButton : Rectangle.Empty, ref _copyOver, GlobalizationManager.Instance.GetString("workout", DictionaryType.System, "Exercises.ExerciseList.ListElements.CountListElement.tooltipCopyExercise"));

            // Repaints only when some hover state changed, not on every move.
            if (redraw)
            {
                OnRefreshRequired();
            }
        }

        /// <summary>
        /// Clears every armed flag, so a click after re-entering cannot act on a button the pointer
        /// has since left.
        /// </summary>
        public override void MouseLeave()
        {
            MouseOver = false;
            _deleteOver = false;
            _moveUpOver = false;
            _moveDownOver = false;
            _copyOver = false;
            _pasteOver = false;
            base.MouseLeave();
        }

        public override void MouseEnter()
        {
            MouseOver = true;
            base.MouseEnter();
        }

        /// <summary>
        /// Checks in priority order: delete, up, down, then Small-to-Full expansion, then copy,
        /// then paste. Each branch returns, so one click triggers at most one action.
        /// </summary>
        public override void MouseClick(Point position)
        {
            base.MouseClick(position);
            if (_deleteOver)
            {
                if (OnBeforeRemoveItem())
                {
                    OnItemRemoved(this);
                }
                return;
            }

            if (_moveUpOver)
            {
                OnItemMovedUp(this);
                return;
            }

            if (_moveDownOver)
            {
                OnItemMovedDown(this);
                return;
            }

            if (MouseOver && ViewMode == ExerciseViewMode.Small)
            {
                // Sets the field directly, so ViewModeChanged is not invoked. The true flag asks
                // for a structural refresh because the row's size changes.
                ViewMode = ExerciseViewMode.Full;
                OnRefreshRequired(true);
                return;
            }

            if (_copyOver)
            {
                OnItemCopy(this);
                return;
            }

            if (_pasteOver)
            {
                OnItemPaste(this);
            }
        }
    }
}
