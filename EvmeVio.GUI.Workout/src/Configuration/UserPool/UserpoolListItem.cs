/*
 * One exercise row in a user-pool list box that paints itself. It draws a shadowed, bordered
 * thumbnail on the left, the exercise name, and a dumbbell image for levels 0, 1 or 2. It also
 * draws the icon of the set named by the first group's category, the category text, and the short
 * description clipped to its box. Most vertical positions come from the clip rectangle that
 * DrawContent receives, so the item draws into whichever row the list box gives it.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using EvmeVio.Application.Workout.Exercises;
using EvmeVio.GUI.Style.Controls.ListBox;
using log4net;
using EvmeVio.Application.Workout;
using EvmeVio.GUI.Controls;

namespace EvmeVio.GUI.Workout.Configuration.UserPool
{
    public class UserpoolListItem : EvmeVioListItem
    {
        /// <summary>
        /// DrawContent reads the name, level, groups and description from this value, so it must be
        /// non-null whenever the row is painted.
        /// </summary>
        private ExerciseInfo _info;

        public ExerciseInfo Info
        {
            get { return _info; }
            set { _info = value; }
        }

        /// <summary>
        /// This may be null, and then the shared no-image thumbnail is drawn instead.
        /// </summary>
        private Image _thumb;
        public Image Thumb
        {
            get { return _thumb; }
            set { _thumb = value; }
        }

        private string _category;
        public string Category
        {
            get { return _category; }
            set { _category = value; }
        }

        public UserpoolListItem(ExerciseInfo info, Image thumb, string category)
        {
            _info = info;
            _thumb = thumb;
            _category = category;
        }

        public override void DrawContent(Style.Controls.ListBox.EvmeVioListBox box, Graphics g, Rectangle clip, bool active, bool over, bool focus)
        {
            // The text column starts 115 px right of clip.X: a 75 px thumbnail plus 20 px gives
            // 95, plus another 20 px margin.
            int thumbSize = 75;
            int xOffset = 20 + thumbSize;
            int xStart = clip.X + xOffset + 20;
            int curY = clip.Y + 10;

            Image thumb = _thumb ?? EvmeVioImages.NoImageThumb;

            // The thumbnail x is fixed at 6 whatever clip.X is. The 50×50 shadow bitmap is
            // stretched to 85×85 under it.
            Rectangle rect = new Rectangle(6, clip.Y + 3, thumbSize, thumbSize);
            g.DrawImage(Properties.Resources.shadow50, new Rectangle(6, clip.Y + 3, thumbSize + 10, thumbSize + 10), new Rectangle(0, 0, 50, 50), GraphicsUnit.Pixel);

            // Filling the thumbnail area with the list background hides the shadow behind it, so
            // transparent thumbnail pixels show the background instead.
            using(SolidBrush bb = new SolidBrush(box.BackColor)){
                g.FillRectangle(bb, rect);
            }

            // The whole source image is scaled into the 75×75 box, whatever its own size.
            g.DrawImage(thumb, rect, new Rectangle(0, 0, thumb.Width, thumb.Height), GraphicsUnit.Pixel);

            // Draw image border
            using (Pen p = new Pen(GUITools.GetColor(EvmeVioColors.GrayDark)))
            {
                g.DrawRectangle(p, rect);
            }

            // Exercise name
            rect = new Rectangle(xStart, curY, clip.Width - xOffset, box.Font.Height + 2);
            GUITools.DrawText(g, rect, System.Drawing.ContentAlignment.MiddleLeft, _info.Name, box.Font, active, box.ForeColor, box.BackColor);
            // The name row is Font.Height + 2 high, and every later element starts below it.
            curY += box.Font.Height + 2;

            #region " Difficulty "

                // Difficulty level
            if (_info.Level == 0)
                g.DrawImage(Properties.Resources.Hantel_grün, clip.Width - 35, curY);
            else if (_info.Level == 1)
                g.DrawImage(Properties.Resources.Hantel_gelb, clip.Width - 35, curY);
            else if (_info.Level == 2)
                g.DrawImage(Properties.Resources.Hantel_rot, clip.Width - 35, curY);
            #endregion

            #region " Icon "
            
            Image iconImage = null;
            try
            {
                // The icon id comes from the set of the first group's category, or of "strength"
                // when there are no groups. A missing "thumb" resource gives null, so DrawImage
                // throws. Any such failure is logged, and the row still paints without the icon.
                iconImage = Properties.Resources.ResourceManager.GetObject("thumb" + WorkoutManager.Instance.GetSetConfiguration(_info.Groups != null && _info.Groups.Length > 0 ? _info.Groups[0].Category : "strength").IconId) as Image;
                g.DrawImage(iconImage, new Rectangle(clip.Width - 180, curY, iconImage.Width, iconImage.Height), new Rectangle(0, 0, iconImage.Width, iconImage.Height), GraphicsUnit.Pixel);
            }
            catch (Exception ex)
            {
                LogManager.GetLogger(this.GetType()).Error(ex.Message, ex);
            }

            #endregion

            // Categories
            rect = new Rectangle(clip.Width - 160, curY + 2, 120, clip.Bottom - curY - 10);
            // The category text is 120 px wide and starts 160 px left of the right edge, between
            // the icon at 180 px and the dumbbell at 35 px.
            GUITools.DrawText(g, rect, ContentAlignment.TopLeft, _category, box.Font, active, box.ForeColor, box.BackColor);

            // Short description
            rect = new Rectangle(xStart, curY, clip.Width - xStart - 190, clip.Height - 15 - box.Font.Height);
            // The graphics state is saved before clipping and restored afterwards. This keeps the
            // description inside its box, which leaves 190 px on the right free, without keeping
            // that clip on the Graphics object.
            GraphicsState gs = g.Save();
            g.SetClip(rect);
            GUITools.DrawText(g, rect, ContentAlignment.TopLeft, _info.Description, box.Font, active, Style.EvmeVioStyle.Gray_50, box.BackColor);
            g.Restore(gs);
        }
    }
}
