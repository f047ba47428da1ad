/*
 * Base class for the draggable common elements in the exercise tree. Subclasses supply a headline,
 * a description, an image and the object to drag. Draw lays these out in a fixed 400x60 cell: a
 * framed thumbnail on the left, the headline to its right and a clipped description below it. A
 * hover background is painted when the pointer is over the cell; otherwise a fading separator line
 * is drawn along the bottom.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Workout.Properties;

namespace EvmeVio.GUI.Workout.Exercises.ExerciseTree.TreeNodes.CommonContent
{
    public abstract class AbstractCommonContent : ICommonDragableTreeNodeContent
    {
        #region Paint Attributes
        private readonly Font _font = new Font("Tahoma", 8.25f);
        private readonly Color _textColor = Color.Black;

        private readonly Font _fontHeadline = new Font("Tahoma", 9.75f, FontStyle.Regular);
        #endregion

        #region ICommonDragableTreeNodeContent Members

        public abstract string Headline { get; }
        public abstract string Description { get; }
        public abstract Image Image { get; }
        public abstract object CreateDragableData();

        #endregion

        #region Properties
        /// <summary>
        /// Every content uses this fixed size, which matches the 60-pixel frame that Draw paints.
        /// </summary>
        public Size RequiredSize
        {
            get
            {
                return new Size(400, 60);
            }
        }
        #endregion
        #region IDrawableTreeNode Members

        public virtual void Draw(Graphics g, Rectangle clip, bool over)
        {
            int x_off = clip.X + 10;
            int y_off = clip.Y + 3;

            if (over)
                GUITools.DrawOverBackgroundCIStyle(g, new Rectangle(clip.X, clip.Y, clip.Width - 1, clip.Height - 1), true);


            g.DrawString(Headline, _fontHeadline, new SolidBrush(_textColor), x_off + 60, y_off);
            // The description box sits below the headline. For clip (0,0,400,60), x_off is 10 and
            // the box is placed at (70,23) with a size of 265x25.
            RectangleF area = new Rectangle(x_off + 60, y_off + 20, clip.Width - x_off - 90 - 35, clip.Height - 35);
            // Clipping cuts off description text that overflows the box. The clip is then reset to
            // the node's rectangle for the image and the separator.
            g.SetClip(area);
            using (SolidBrush x = new SolidBrush(GUITools.GetColor(EvmeVioColors.LightText)))
                g.DrawString(Description, _font, x, area, StringFormat.GenericDefault);
            g.SetClip(clip);

            if (Image != null)
            {
                Rectangle imageRect = new Rectangle(x_off, y_off, 50, 50);
                // The 80x80 frame resource is shrunk to 60x60 behind a white 50x50 square. Only
                // the top-left 50x50 pixels of Image are copied into that square, without scaling.
                g.DrawImage(Resources.exercisethumb80, new Rectangle(x_off, y_off, 60, 60), new Rectangle(0, 0, 80, 80), GraphicsUnit.Pixel);
                using (SolidBrush x = new SolidBrush(Color.White))
                    g.FillRectangle(x, imageRect);
                g.DrawImage(Image, imageRect, new Rectangle(0, 0, 50, 50), GraphicsUnit.Pixel);
                using (Pen x = new Pen(GUITools.GetColor(EvmeVioColors.GrayDark)))
                    g.DrawRectangle(x, imageRect);
            }

            // Without hover, the bottom line fades from the background colour to light gray at the
            // centre and back out again.
            if (!over)
            {
                Point start = new Point(clip.X, clip.Y + clip.Height - 1);
                Point end = new Point(clip.X + clip.Width, clip.Y + clip.Height - 1);
                Point middle = new Point(clip.X + clip.Width / 2, clip.Y + clip.Height - 1);

                Brush lb = new LinearGradientBrush(start, middle, GUITools.GetColor(EvmeVioColors.Background), GUITools.GetColor(EvmeVioColors.GrayLightLight));
                Brush rb = new LinearGradientBrush(middle, end, GUITools.GetColor(EvmeVioColors.GrayLightLight), GUITools.GetColor(EvmeVioColors.Background));

                g.DrawLine(new Pen(lb), start, middle);
                g.DrawLine(new Pen(rb), middle, end);
                lb.Dispose();
                rb.Dispose();
            }
        }
        #endregion
    }
}
