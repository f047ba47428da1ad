/*
 * Draws work shifts: each item's Tag is read as a WorkShift and coloured by its Category. Time
 * units grow with Scale. Shifts get a faint category tint and a thick category-coloured frame,
 * plus a dashed box when selected. They are labelled with start time, duration, category title and
 * end time, and everything else is painted by CalendarEvmeVioRenderer.
 */
using System.Drawing;
using EvmeVio.Application;
using EvmeVio.Application.Calendar;
using EvmeVio.GUI.Style;
using EvmeVio.GUI.Calendar;

namespace EvmeVio.GUI.Controls.Calendar.EvmeVio.Renderer
{
    public class CalendarWorkShiftModeRenderer : CalendarEvmeVioRenderer
    {
        public CalendarWorkShiftModeRenderer(EvmeVioCalendar c)
            : base(c)
        {
        }

        /// <summary>
        /// Unit height follows Scale: 100 gives 24 px, 50 gives 12, and 75 gives 18 after
        /// truncation.
        /// </summary>
        public override int TimeScaleUnitHeight
        {
            get { return (int)(0.24f * Scale); }
        }

        public override void OnDrawItemBackground(CalendarRendererItemBoundsEventArgs e)
        {
            // A faint tint: alpha 30 normally and 15 while dragging. The work shift's category
            // colour overrides the item BackgroundColor, which in turn overrides the table colour.
            var alpha = e.Item.IsDragging ? 15 : 30;
            var color = e.Item.Selected ? ColorTable.ItemSelectedBackground : ColorTable.ItemBackground;

            if (!e.Item.BackgroundColor.IsEmpty)
            {
                color = e.Item.BackgroundColor;
            }

            if (e.Item.Tag is WorkShift)
            {
                var workShift = e.Item.Tag as WorkShift;

                if (workShift.Category != null)
                {
                    color = workShift.Category.Color;
                }
            }

            // With the inherited WorkShiftSpacerWidth of 0, this rectangle equals e.Bounds.
            var rect = new Rectangle(e.Bounds.X + WorkShiftSpacerWidth, e.Bounds.Y, e.Bounds.Width - WorkShiftSpacerWidth, e.Bounds.Height);
            ItemFill(e, rect, Color.FromArgb(alpha, color), Color.FromArgb(alpha, color));
        }

        public override void OnDrawItemBorder(CalendarRendererItemBoundsEventArgs e)
        {
            // Expects every item Tag to be a WorkShift with a Category. The 3 px frame uses the
            // category colour, with white swapped for Gray_90 so the frame stays visible on the
            // light fill.
            var workShift = (WorkShift)e.Item.Tag;
            using (var pen = new System.Drawing.Pen(workShift.Category.Color == Color.White ? EvmeVioStyle.Gray_90 : workShift.Category.Color, 3f))
            {
                e.Graphics.DrawLine(pen, e.Bounds.X + WorkShiftSpacerWidth, e.Bounds.Y, e.Bounds.X + WorkShiftSpacerWidth, e.Bounds.Y + e.Bounds.Height);
                e.Graphics.DrawLine(pen, e.Bounds.X + WorkShiftSpacerWidth, e.Bounds.Y, e.Bounds.X + e.Bounds.Width, e.Bounds.Y);
                e.Graphics.DrawLine(pen, e.Bounds.X + WorkShiftSpacerWidth, e.Bounds.Y + e.Bounds.Height, e.Bounds.X + e.Bounds.Width, e.Bounds.Y + e.Bounds.Height);
                e.Graphics.DrawLine(pen, e.Bounds.X + e.Bounds.Width, e.Bounds.Y, e.Bounds.X + e.Bounds.Width, e.Bounds.Y + e.Bounds.Height);
            }

            // Selection adds a 1 px dashed black box on top of the coloured frame.
            if (e.Item.Selected)
            {
                var rect = new Rectangle(e.Bounds.X, e.Bounds.Y, e.Bounds.Width - WorkShiftSpacerWidth, e.Bounds.Height);

                using (var pen = new Pen(Color.Black, 1f))
                {
                    pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                    e.Graphics.DrawLine(pen, rect.X + WorkShiftSpacerWidth, rect.Y, rect.X + WorkShiftSpacerWidth, rect.Y + rect.Height);
                    e.Graphics.DrawLine(pen, rect.X + WorkShiftSpacerWidth, rect.Y, rect.X + rect.Width, rect.Y);
                    e.Graphics.DrawLine(pen, rect.X + WorkShiftSpacerWidth, rect.Y + rect.Height, rect.X + rect.Width, rect.Y + rect.Height);
                    e.Graphics.DrawLine(pen, rect.X + rect.Width, rect.Y, rect.X + rect.Width, rect.Y + rect.Height);
                }
            }
        }

        public override void OnDrawItemContent(CalendarRendererItemBoundsEventArgs e)
        {
            var fontBold = new Font(new FontFamily("Tahoma"), 8.5f, FontStyle.Bold);
            var fontRegular = new Font(new FontFamily("Tahoma"), 8.5f);

            // A half-transparent white wash lightens the tint beneath the text.
            using (var brush = new SolidBrush(Color.FromArgb(128, Color.White)))
                e.Graphics.FillRectangle(brush, e.Bounds);

            var workShift = (WorkShift)e.Item.Tag;
            Color workShiftColor = workShift.Category.Color == Color.White ? EvmeVioStyle.Gray_90 : workShift.Category.Color;

            // Four labels are placed in the corners and the centre: start time top-left, duration
            // top-right, category title centred, end time bottom-left, all in the frame colour.
            GUITools.DrawText(e.Graphics, e.Bounds, ContentAlignment.TopLeft, e.Item.StartDate.ToShortTimeString(), fontBold, false, workShiftColor, Color.Transparent);
            GUITools.DrawText(e.Graphics, e.Bounds, ContentAlignment.TopRight, ItemContentRenderer.FormatDuration(e.Item.Duration), fontRegular, false, workShiftColor, Color.Transparent);
            GUITools.DrawText(e.Graphics, e.Bounds, ContentAlignment.MiddleCenter, workShift.Category.Title, fontBold, false, workShiftColor, Color.Transparent);
            GUITools.DrawText(e.Graphics, e.Bounds, ContentAlignment.BottomLeft, e.Item.EndDate.ToShortTimeString(), fontBold, false, workShiftColor, Color.Transparent);
        }
    }
}
