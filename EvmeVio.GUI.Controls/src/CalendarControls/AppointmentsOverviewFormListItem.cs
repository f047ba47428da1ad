/*
 * Paints one row of a custom list box: a solid or gradient background, optional 1-pixel top and
 * bottom lines, a square thumbnail or fallback text, and a label. DrawContent derives all sizes
 * from the row rectangle, then calls the private drawing helpers in that order, so later strokes
 * sit on top of the background.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using DDay.iCal;
using EvmeVio.GUI.Style.Controls.ListBox;
using EvmeVio.Localization;
using Color=System.Drawing.Color;

namespace EvmeVio.GUI.Controls.CalendarControls
{
    public class AppointmentsOverviewFormListItem : EvmeVioListItem
    {
        /// <summary>
        /// Defaults give dark text that switches to the background color when active, a bordered
        /// thumbnail and a transparent row.
        /// </summary>
        public AppointmentsOverviewFormListItem()
        {
            TextColor = GUITools.GetColor(EvmeVioColors.DefaultText);
            TextColorActive = GUITools.GetColor(EvmeVioColors.Background);
            ShowImageBorder = true;
            ThumbnailNullFont = new Font("Tahoma", 9f,FontStyle.Bold);
            BackgroundColor = Color.Transparent;
            BackgroundColor2 = Color.Transparent;

        }

        public Color TextColor { get; set; }

        public Color TextColorActive { get; set; }

        public Image Thumbnail { get; set; }

        public Image ThumbnailInverted { get; set; }

        public string ThumbnailNullString { get; set; }

        public Font ThumbnailNullFont { get; set; }

        public string Text { get; set; }

        public object Tag { get; set; }

        public bool ShowImageBorder { get; set; }

        public Color BackgroundColor { get; set; }

        public Color BackgroundColor2 { get; set; }

        public bool ShowGradient { get; set; }

        public bool DrawTopLine { get; set; }

        public Color LineColor { get; set; }

        public Color LineColor2 { get; set; }

        private void DrawBackground(Graphics g, Rectangle clip, bool active, bool over)
        {
            // A hovered row that is not active uses BackgroundColor at alpha 128, but only on the
            // solid path.
            Color backColor = (over && !active ? Color.FromArgb(128, BackgroundColor) : BackgroundColor);
            if (ShowGradient)
            {
                var colorBlend = new ColorBlend
                {
                    Positions = new[] { 0.0f, 0.5f, 1.0f },
                    Colors = new[] { BackgroundColor2, BackgroundColor, BackgroundColor2 }
                };

                // Angle 0 gives a horizontal gradient, and InterpolationColors replaces the two
                // constructor colors, so the row runs from BackgroundColor2 at both edges to
                // BackgroundColor at its center.
                var brush = new LinearGradientBrush(clip, BackgroundColor, BackgroundColor2, 0.0f)
                                {
                                    InterpolationColors = colorBlend
                                };
                g.FillRectangle(brush, clip);
            }
            else
            {
                Brush brush = new SolidBrush(backColor);
                g.FillRectangle(brush, clip);
            }
        }

        private void DoDrawTopLine(Graphics g, Rectangle clip)
        {
            Color lineColor = LineColor;
            var topLineRect = new Rectangle(clip.X, clip.Y, clip.Width, 1);
            DrawLine(topLineRect, g, lineColor);
        }

        private void DoDrawBottomLine(Graphics g, Rectangle clip)
        {
            Color lineColor = LineColor ;
            // Y is clip.Y + clip.Height - 1, so the line sits on the row's last pixel row.
            var bottomLineRect = new Rectangle(clip.X, clip.Y + clip.Height -1, clip.Width, 1);
            DrawLine(bottomLineRect, g, lineColor);
        }

        private void DrawLine(Rectangle rect, Graphics g, Color background)
        {
            // With ShowGradient the line uses the LineColor2, LineColor, LineColor2 blend, and the
            // background argument is not used.
            if (ShowGradient)
            {
                var colorBlend = new ColorBlend
                                     {
                                         Positions = new[] { 0.0f, 0.5f, 1.0f },
                                         Colors = new[] { LineColor2, LineColor, LineColor2 }
                                     };

                var brush = new LinearGradientBrush(rect, BackgroundColor, BackgroundColor2, 0.0f)
                                {
                                    InterpolationColors = colorBlend
                                };
                g.FillRectangle(brush, rect);
            }
            else
            {
                Brush brush = new SolidBrush(background);
                g.FillRectangle(brush, rect);
            }
        }

        private void DrawThumbnail(Graphics g, Rectangle clip, int thumbRectWidth, Color textColor, bool active)
        {
            if (Thumbnail != null)
            {
                // The inverted image is used only when the row is active and one is set; otherwise
                // the normal thumbnail is shown.
                var image = active && ThumbnailInverted != null ? ThumbnailInverted : Thumbnail;
                g.DrawImage(image, clip.X + 8, clip.Y + 4, thumbRectWidth, thumbRectWidth);
            }
            else if (!String.IsNullOrEmpty(ThumbnailNullString))
            {
                float w = g.MeasureString(ThumbnailNullString, ThumbnailNullFont).Width;
                // Example: thumbRectWidth 32 and a measured width of 20 give 16 - (10 + 1) = 5, so
                // the text box starts 5 pixels right of clip.X; halving thumbRectWidth is integer
                // division.
                float offset = (thumbRectWidth/2) - ((w/2f) + 1);
                var thumbRect = new Rectangle(clip.X + (int)offset, clip.Y + 6, thumbRectWidth, thumbRectWidth);
                GUITools.DrawText(g, thumbRect, ContentAlignment.MiddleLeft, ThumbnailNullString, ThumbnailNullFont, false, textColor, Color.Transparent);
            }

            if (ShowImageBorder)
                g.DrawRectangle(new Pen(Color.Black), clip.X + 8, clip.Y + 4, thumbRectWidth, thumbRectWidth);
        }

        private void DrawText(Graphics g, EvmeVioListBox box, int textRectHeight, int thumbRectWidth, Color textColor, int textRectY, int textRectWidth)
        {
            // X = 16 + thumbRectWidth is relative to the row, which works because DrawContent has
            // already moved the origin to clip.X, clip.Y.
            var textRect = new Rectangle(16 + thumbRectWidth, textRectY, textRectWidth, textRectHeight);
            GUITools.DrawText(g, textRect, ContentAlignment.MiddleLeft, Text, box.Font, false, textColor, Color.Transparent);
        }

        public override void DrawContent(EvmeVioListBox box, Graphics g, Rectangle clip, bool active, bool over, bool focus)
        {
            // Example: a 40-pixel row with 13-pixel-high text gives thumbRectWidth 32, textRectY
            // 20 - 6 = 14 and textRectWidth clip.Width - 48, leaving 8 pixels left of the
            // thumbnail and 4 above and below it.
            var textRectHeight = (int)g.MeasureString(Text, box.Font).Height;
            var thumbRectWidth = clip.Height - 8;
            var textRectY = ((clip.Height / 2) - (textRectHeight / 2));
            var textRectWidth = clip.Width - (16 + thumbRectWidth);

            // The active text color is used only for selectable rows, so a row that is not
            // selectable keeps TextColor when active.
            var textColor = active && IsSelectable ? TextColorActive : TextColor;

            DrawBackground(g, clip, active, over);

            if (DrawTopLine)
            {
                DoDrawTopLine(g, clip);
            }
            if (DrawBottomLine)
            {
                DoDrawBottomLine(g, clip);
            }

            DrawThumbnail(g, clip, thumbRectWidth, textColor, active);
            // The thumbnail is drawn in absolute coordinates first; the text then uses
            // row-relative ones, and Restore undoes the translation so it does not carry into
            // later painting on the shared Graphics.
            var state = g.Save();
            g.TranslateTransform(clip.X, clip.Y);
            DrawText(g, box, textRectHeight, thumbRectWidth, textColor, textRectY, textRectWidth);
            g.Restore(state);
        }
    }
}
