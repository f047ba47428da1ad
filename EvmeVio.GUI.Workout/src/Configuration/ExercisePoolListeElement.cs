using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using EvmeVio.Application.Workout;
using EvmeVio.Application.Workout.Exercises;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Style.Controls.ListBox;
using EvmeVio.GUI.Workout.Properties;

namespace EvmeVio.GUI.Workout.Configuration
{
    /// <summary>
    /// Represents an exercise pool within an <see cref="EvmeVioListBox"/>.
    /// </summary>
    public class ExercisePoolListeElement : EvmeVioListItem
    {
        private bool _active;
        private readonly ExercisePool _pool;
        private readonly EvmeVioListBox _box;
        /// <summary>
        /// The corresponding exercise pool (that is displayed).
        /// </summary>
        public ExercisePool ExercisePool { get { return _pool; } }

        /// <summary>
        /// Indicates if the pool is active.
        /// </summary>
        public bool Active
        {
            get { return _active; }
            set
            {
                // Setting the same value still invalidates the list box.
                _active = value;
                _box.Invalidate();
            }
        }

        /// <summary>
        /// Raised when the user clicks the "Active" check box.
        /// </summary>
        public event EventHandler ActivationChanged;

        /// <summary>
        /// Initializes a new instance of the <see cref="ExercisePoolListeElement"/> class.
        /// </summary>
        /// <param name="box">The list box that the item belongs to.</param>
        /// <param name="pool">The respective exercise pool.</param>
        /// <param name="active">If the exercise pool is active.</param>
        public ExercisePoolListeElement(EvmeVioListBox box, ExercisePool pool, bool active)
        {
            _box = box;
            _pool = pool;
            _active = active;
        }

        /// <summary>
        /// Handles mouse movements over the item.
        /// </summary>
        /// <param name="x">The x-coordinate of the pointer, relative to this item (X=0).</param>
        /// <param name="y">The y-coordinate of the pointer, relative to this item (Y=0).</param>
        public void MouseMove(int x, int y)
        {
            // The 16x16 square at (105, 35) must match the check box drawn at the end of
            // DrawContent; move both together or the hand cursor and the drawn box disagree.
            if (new Rectangle(105, 35, 16, 16).Contains(x, y))
            {
                _box.Cursor = Cursors.Hand;
            }
            else
            {
                _box.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Handles mouse clicks on the item.
        /// </summary>
        /// <param name="x">The x-coordinate of the pointer, relative to this item (X=0).</param>
        /// <param name="y">The y-coordinate of the pointer, relative to this item (Y=0).</param>
        public void MouseClick(int x, int y)
        {
            // Same hit area as MouseMove and DrawContent; clicks outside it do nothing.
            if (new Rectangle(105, 35, 16, 16).Contains(x, y))
            {
                // A fresh args object per click starts with Ok = true, so with no listener
                // attached the state always toggles.
                ExercisePoolActivationEventArgs ea = new ExercisePoolActivationEventArgs();
                if (ActivationChanged != null)
                {
                    ActivationChanged(this, ea);
                }

                // Any handler that sets Ok to false vetoes the toggle; with several handlers the
                // last value written wins.
                if (ea.Ok)
                {
                    // Goes through the property rather than the field so the list box is
                    // invalidated and the new state is redrawn.
                    this.Active = !this.Active;
                }
            }
        }

        /// <summary>
        /// Draws the items content.
        /// </summary>
        /// <param name="box">The <see cref="EvmeVioListBox"/> that the item belongs to.</param>
        /// <param name="g">The <see cref="Graphics"/> object to draw on.</param>
        /// <param name="clip">The clipping region that should be repainted.</param>
        /// <param name="active">Indicates if the list box possesses the input focus.</param>
        /// <param name="over">Indicates if the respective item is currently under the mouse cursor.</param>
        /// <param name="focus">Indicates if the respective item possesses the input focus.</param>
        public override void DrawContent(EvmeVioListBox box, Graphics g, Rectangle clip, bool active, bool over, bool focus)
        {
            int THUM_WIDTH = 75;
            Image i = _pool.LogoImage;
            if (i == null)
            {
                if (_pool.Exercises.Length > 0)
                {
                    // Without a logo the first exercise's thumbnail stands in; the length check
                    // keeps an empty pool from indexing past the end.
                    i = WorkoutManager.Instance.Factory.GetThumbnail(_pool.Exercises[0], -1);
                }
                else
                {
                    i = Resources.NoImage_thumb;
                }
            }
            // The factory may still return null, so a second fallback image keeps DrawImage from
            // receiving null.
            Image thum = i ?? EvmeVioImages.NoImageThumb;
            Rectangle thumRect = new Rectangle(6, clip.Y + 3, THUM_WIDTH, THUM_WIDTH);
            // The shadow is 10 pixels larger than the 75-pixel thumbnail and is drawn first so the
            // thumbnail covers all but its lower right edge.
            g.DrawImage(Resources.shadow50, new Rectangle(6, clip.Y + 3, THUM_WIDTH + 10, THUM_WIDTH + 10), new Rectangle(0, 0, 50, 50), GraphicsUnit.Pixel);
            using (var brush = new SolidBrush(_box.BackColor))
            {
                // Filling with the back color first keeps transparent thumbnails from showing the
                // shadow through.
                g.FillRectangle(brush, thumRect);
            }
            g.DrawImage(thum, thumRect, new Rectangle(0, 0, thum.Width, thum.Height), GraphicsUnit.Pixel);
            using (var pen = new Pen(GUITools.GetColor(EvmeVioColors.GrayDark)))
            {
                g.DrawRectangle(pen, thumRect);
            }

            //Draw main text:
            Rectangle textRect = new Rectangle(clip.X + THUM_WIDTH + 55, clip.Y, clip.Width - clip.X - (THUM_WIDTH + 45), clip.Height);
            GUITools.DrawText(g, textRect, ContentAlignment.MiddleLeft, _pool.Name, box.Font, active, box.ForeColor, box.BackColor);

            //Draw overlay if item is deactivated:
            if (!_active)
            {
                // A 200-alpha wash in the back color greys out the thumbnail and text of an
                // inactive pool; the check box is drawn after it so it stays fully visible.
                g.FillRectangle(new SolidBrush(Color.FromArgb(200, _box.BackColor)), new Rectangle(clip.X + 2, clip.Y + 2, clip.Width - 4, clip.Height - 4));
            }

            //Draw activation check box:
            ControlPaint.DrawCheckBox(g, clip.X + 105, clip.Y + 35, 16, 16, ButtonState.Flat | (_active ? ButtonState.Checked : ButtonState.Normal));
        }
    }
}
