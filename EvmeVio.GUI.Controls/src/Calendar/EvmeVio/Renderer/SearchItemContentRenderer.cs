/*
 * Draws appointment content for search results. It shows a time-range line, an optional "member:
 * title" line below it, and the duration in hours and minutes at the right. When a work shift is
 * set, a 3 px strip in the shift category's colour is added on the right edge. The iteration,
 * participant, resource and note overrides are empty, so this renderer draws nothing for those.
 */
using System;
using System.Drawing;
using EvmeVio.GUI.Style.Properties;

namespace EvmeVio.GUI.Controls.Calendar.EvmeVio.Renderer
{
    public class SearchItemContentRenderer : ItemContentRenderer
    {
        protected override void RenderAppointment(Graphics graphics, Rectangle boundsWithPadding)
        {
            base.RenderAppointment(graphics, boundsWithPadding);

            // The strip is drawn after the base appointment rendering, on top of its right-most 3
            // px.
            if (WorkShift != null)
            {
                using (SolidBrush br = new SolidBrush(WorkShift.Category.Color))
                {
                    graphics.FillRectangle(br, boundsWithPadding.Right - 3, boundsWithPadding.Y, 3, boundsWithPadding.Height);
                }
            }
        }

        protected override void DrawStartTimeAndTitle(Graphics graphics, Rectangle bounds)
        {
            // The time line is 20 px high and moved 12 px left. The title box starts 20 px lower
            // and is 32 px high.
            Rectangle line = new Rectangle(bounds.X - 12, bounds.Y, bounds.Width, 20);
            Rectangle nameRect = new Rectangle(bounds.X, bounds.Y + 20, bounds.Width, 32);

            string timeText = Appointment.Begin.ToShortTimeString();
            timeText += " - " + Appointment.End.ToShortTimeString();
            GUITools.DrawText(graphics, line, ContentAlignment.MiddleLeft, timeText,
                TimeFont, false,
                ForegroundColor, BackgroundColor);

            string title = string.Empty;
            // The team member's name becomes a prefix, such as "Name: ", ahead of the title.
            if (TeamMember != null)
            {
                title = TeamMember.DisplayName + ": ";
            }
            // With an empty ConcreteTitle, nothing is drawn on this line, even when a team member
            // is set.
            if (!string.IsNullOrEmpty(Appointment.ConcreteTitle))
            {
                title += Appointment.ConcreteTitle;

                float titleHeight = graphics.MeasureString(title, TitleFont).Height;
                // The title is skipped when its measured height would pass the bottom of the
                // bounds. For example, with bounds at Y 0 and height 40, the title box starts at
                // 20, so a 22 px title gives 42 > 40 and is not drawn.
                if (nameRect.Y + titleHeight > bounds.Y + bounds.Height)
                {
                    return;
                }

                using (SolidBrush sb = new SolidBrush(ForegroundColor))
                {
                    graphics.DrawString(title, TitleFont, sb, nameRect);
                }
            }
        }

        protected override void DrawIterationIndicator(Graphics graphics, Rectangle itemBounds)
        {
        }

        protected override void DrawDuration(Graphics graphics, Rectangle bounds)
        {
            TimeSpan span = Appointment.End - Appointment.Begin;
            // Total hours include whole days, so 26h30m shows as "26:30".
            string duration = string.Format("{0}:{1:00}", (int)span.TotalHours, span.Minutes);

            // The duration sits in a 40 px box at the right edge, as tall as the renderer's
            // Height.
            Rectangle line = new Rectangle(bounds.Right - 40, bounds.Y, 40, Height);
            GUITools.DrawText(graphics, line, ContentAlignment.MiddleLeft, duration, IconFont, false, ForegroundColor, BackgroundColor);
        }

        protected override void DrawParticipantsIcon(Graphics graphics, Rectangle bounds)
        {
        }

        protected override void DrawResourceIcon(Graphics graphics, Rectangle bounds)
        {
        }

        protected override void DrawNoteIcon(Graphics graphics, Rectangle bounds)
        {
        }

        protected override void DrawParticipants(Graphics graphics, Rectangle bounds)
        {
        }
    }
}
