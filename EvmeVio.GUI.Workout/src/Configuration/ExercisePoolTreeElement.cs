using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using EvmeVio.Application;
using EvmeVio.Application.Workout;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.Common.TreeView;
using EvmeVio.GUI.Workout.Properties;
using EvmeVio.Application.Workout.Exercises;

namespace EvmeVio.GUI.Workout.Configuration
{
    /// <summary>
    /// Represents an exercise pool within a TreeView.
    /// </summary>
    public class ExercisePoolTreeElement : TreeNode
    {
        private bool _active;
        private ExercisePool _pool;
        public event EventHandler ActiveStateChanged;
        private Font _font = new Font("MS Sans Serif", 8);
        private Color _textColor = Color.Black;

        /// <summary>
        /// Initializes a new instance of the <see cref="ExercisePoolTreeElement"/> class.
        /// </summary>
        /// <param name="pool">The respective exercise pool.</param>
        /// <param name="active">Indicates if the pool is active.</param>
        public ExercisePoolTreeElement(ExercisePool pool, bool active)
        {
            _pool = pool;
            _active = active;
        }

        /// <summary>
        /// The corresponding exercise pool (that is displayed).
        /// </summary>
        public ExercisePool ExercisePool
        {
            get { return _pool; }
        }

        /// <summary>
        /// Indicates if the pool is active.
        /// </summary>
        public bool Active
        {
            get { return _active; }
        }

        /// <summary>
        /// The respective required size of the node.
        /// </summary>
        public override System.Drawing.Size RequiredSize
        {
            // The fixed height of 75 leaves room for the 70-pixel thumbnail drawn at y + 2.
            get { return new System.Drawing.Size(425, 75); }
        }

        /// <summary>
        ///  Handles the drawing of the node.
        /// </summary>
        /// <param name="g">The <see cref="Graphics"/> object to draw on.</param>
        /// <param name="clip">The area of the node.</param>
        /// <param name="over">Indicates if the node is currently under the mouse cursor.</param>
        /// <param name="count">The number of the node.</param>
        public override void Draw(Graphics g, Rectangle clip, bool over, int count)
        {
            // Background and frame are drawn only under the mouse; otherwise whatever is already
            // behind the node stays visible.
            if (over)
            {
                this.DrawBackground(g, clip, over);
                this.DrawFrameBorder(g, clip, over);
            }

            // Assumes the pool has at least one exercise; an empty pool throws here, and a null
            // thumbnail fails in DrawImage.
            Image img = WorkoutManager.Instance.Factory.GetThumbnail(_pool.Exercises[0], -1);
            g.DrawImage(img, new Rectangle(clip.X + 10, clip.Y + 2, 70, 70), new Rectangle(0, 0, img.Width, img.Height), GraphicsUnit.Pixel);
            // Vertically centers one text line: with a 75-pixel node and a 13-pixel font height, y
            // = 37 - 6 = 31.
            g.DrawString(_pool.Name, _font, Brushes.Black, clip.X + 120, clip.Y + clip.Height / 2 - _font.Height / 2);

            // The icon only reflects the state given to the constructor; this class has no setter,
            // and ActiveStateChanged is never raised here.
            Image done = _active ? Resources.big_add : Resources.big_cross;
            g.DrawImage(done, new Rectangle(clip.X + clip.Width - 50, clip.Y + 20, 30, 30), new Rectangle(0, 0, done.Width, done.Height), GraphicsUnit.Pixel);
        }

        /// <summary>
        /// Draws the background image of the item.
        /// </summary>
        /// <param name="g">The <see cref="Graphics"/> object to draw on.</param>
        /// <param name="clip">The area of the node.</param>
        /// <param name="over">Indicates if the node is currently under the mouse cursor.</param>
        private void DrawBackground(Graphics g, Rectangle clip, bool over)
        {
            // The top fifth below a 3-pixel margin is solid, the rest a vertical gradient; for a
            // 75-pixel node offset = 72 / 5 = 14.
            int offset = (clip.Height - 3) / 5;

            Color bgColor = GUITools.GetColor(EvmeVioColors.Background);
            Color innerColor = GUITools.GetColor(EvmeVioColors.GrayLightLight);

            Brush b1 = new SolidBrush(bgColor);
            Brush b2 = new SolidBrush(innerColor);

            //lower edge
            g.FillPie(b2, new Rectangle(clip.X, clip.Y + clip.Height - 7, 6, 6), 90f, 90f);
            g.FillPie(b2, new Rectangle(clip.X + clip.Width - 6, clip.Y + clip.Height - 7, 6, 6), 0f, 90f);

            //big bodypart
            if (clip.Width > 2 && offset > 0)
            {
                Rectangle rect = new Rectangle(clip.X, clip.Y + offset, clip.Width - 1, clip.Height - 2 - offset);
                Brush b3 = new LinearGradientBrush(rect, bgColor, innerColor, 90f);
                g.FillRectangle(b3, rect);
                // Drawn after the gradient so the solid band overwrites the gradient's top edge,
                // covering y + 3 to y + offset + 3.
                g.FillRectangle(b1, new Rectangle(clip.X, clip.Y + 3, clip.Width - 1, offset + 1));

            }

            //lower row
            if (clip.Width > 6)
            {
                g.FillRectangle(b2, new Rectangle(clip.X + 2, clip.Y + clip.Height - 3, clip.Width - 4, 3));
            }
        }

        /// <summary>
        /// Draws the frame border of the item.
        /// </summary>
        /// <param name="g">The <see cref="Graphics"/> object to draw on.</param>
        /// <param name="clip">The area of the node.</param>
        /// <param name="over">Indicates if the node is currently under the mouse cursor.</param>
        private void DrawFrameBorder(Graphics g, Rectangle clip, bool over)
        {
            Pen p = new Pen(GUITools.GetColor(EvmeVioColors.Gray));
            // The four 6x6 arcs form rounded corners; the straight lines below start and end 3 to
            // 4 pixels in so they meet the arcs.
            g.DrawArc(p, new Rectangle(clip.X, clip.Y, 6, 6), 180f, 90f);
            g.DrawArc(p, new Rectangle(clip.X + clip.Width - 7, clip.Y, 6, 6), 270f, 90f);
            g.DrawArc(p, new Rectangle(clip.X, clip.Y + clip.Height - 7, 6, 6), 90f, 90f);
            g.DrawArc(p, new Rectangle(clip.X + clip.Width - 7, clip.Y + clip.Height - 7, 6, 6), 0f, 90f);

            g.DrawLine(p, new Point(clip.X + 4, clip.Y), new Point(clip.X + clip.Width - 4, clip.Y));
            g.DrawLine(p, new Point(clip.X + 4, clip.Y + clip.Height - 1), new Point(clip.X + clip.Width - 4, clip.Y + clip.Height - 1));
            g.DrawLine(p, new Point(clip.X, clip.Y + 3), new Point(clip.X, clip.Y + clip.Height - 5));
            g.DrawLine(p, new Point(clip.X + clip.Width - 1, clip.Y + 3), new Point(clip.X + clip.Width - 1, clip.Y + clip.Height - 5));
        }
    }
}
