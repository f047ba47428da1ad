/*
 * Paints a calendar view for one calendar. For a EvmeVioCalendar, the day header shows that
 * calendar's title and, if set, its icon. Each time unit is filled by working hours, highlight and
 * selection, with an hour label on free full-hour units. Item content goes to one of two content
 * renderers, depending on how many time units the item spans. Working hours come from the running
 * application's calendar configuration; with no application instance, time units fall back to the
 * base drawing.
 */
using System;
using System.Linq;

using System.Drawing;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Calendar.Configuration;
using EvmeVio.GUI.Style;

namespace EvmeVio.GUI.Controls.Calendar.EvmeVio.Renderer
{
	/// <summary>
	/// This renderer shows one resource for every user
	/// </summary>
	public class CalendarResourceFullModeRenderer : CalendarAppointmentModeRenderer
	{
		public CalendarResourceFullModeRenderer(EvmeVioCalendar c)
			: base(c)
		{
		}

		/// <summary>
		/// Used in OnDrawItemContent as the right padding of both content renderers, so item
		/// content stops 5 px short of the item's right edge.
		/// </summary>
		protected override int WorkShiftSpacerWidth
		{
			get
			{
				return 5;
			}
		}

		public override void OnDrawDayHeaderText(CalendarRendererBoxEventArgs e, bool today)
		{
			// Only a EvmeVioCalendar has the icon and title drawn here; any other calendar keeps
			// the base header.
			if (!(e.Calendar is EvmeVioCalendar))
			{
				base.OnDrawDayHeaderText(e, today);
				return;
			}

			// The header is cleared to white first, so the icon and title are drawn on a plain
			// background.
			using (SolidBrush b = new SolidBrush(Color.White))
			{
				e.Graphics.FillRectangle(b, e.Bounds);
			}

			if ((e.Calendar as EvmeVioCalendar).Icon != null)
			{
				Image icon = (e.Calendar as EvmeVioCalendar).Icon;
				// The icon is drawn at a fixed 16x16 size in the top-left corner of the header.
				Rectangle imageBounds = new Rectangle(e.Bounds.X, e.Bounds.Y, 16, 16);
				e.Graphics.DrawImage(icon, imageBounds);
			}
			
			GUITools.DrawText(e.Graphics, e.Bounds, ContentAlignment.TopCenter, (e.Calendar as EvmeVioCalendar).Title, e.Font, false, today ? ColorTable.TodayWeekDayName : ColorTable.WeekDayName, Color.White);
		}

        public override void OnDrawDayTimeUnit(CalendarRendererTimeUnitEventArgs e)
        {
			if (EvmeVioApplication.Instance == null)
			{
				base.OnDrawDayTimeUnit(e);
				return;
			}
			// Finds the first item whose span fully contains the unit. For example, a 10:00 unit
			// of 15 minutes matches an item from 9:00 to 11:00 but not one from 10:05 to 11:00.
			// The result only decides whether the hour label is drawn.
			CalendarItem bookedItem = EvmeVioCalendar.Items.FirstOrDefault((CalendarItem bi) =>
			{
				return e.Unit.Date >= bi.StartDate && (e.Unit.Date + e.Unit.Duration) <= bi.EndDate;
			});
			
			// Assumes one entry per weekday; if no entry matches the day, wh is null and the day
			// counts as closed.
			WorkingHours wh = EvmeVioApplication.Instance.CalendarManager.Configuration.WorkingHours.FirstOrDefault(w => w.Day == e.Unit.Date.DayOfWeek);
			// The unit's time of day, found by subtracting its midnight.
			TimeSpan testtime = e.Unit.Date - e.Unit.Date.Date;
			// Opening and Closing are reduced to their time of day the same way. With no entry,
			// both are zero, so inWorkingHours is false.
			TimeSpan openDay = wh != null ? wh.Opening - wh.Opening.Date : TimeSpan.Zero;
			TimeSpan closeDay = wh != null ? wh.Closing - wh.Closing.Date : TimeSpan.Zero;

			Color color = ColorTable.TimeUnitHighlightedBackground;

			// Closing is exclusive: with closing at 18:00, a 17:45 unit is open and an 18:00 unit
			// is closed.
			bool inWorkingHours = testtime >= openDay && testtime < closeDay;

			// Later assignments win, so selection overrides closed, and closed overrides
			// highlight.
			if (EvmeVioCalendar.IsHighlighted)
			{
				color = _colorTable.HighlightColor;
			}
			if (!inWorkingHours)
			{
				color = _colorTable.TimeUnitClosedBackground;
			}
			if (e.Unit.Selected)
			{
				color = ColorTable.TimeUnitSelectedBackground;
			}
			using (SolidBrush b = new SolidBrush(color))
			{
				e.Graphics.FillRectangle(b, e.Unit.Bounds);
			}
			// Full-hour units get a dark top line and the others a light one.
			using (Pen p = new Pen(e.Unit.Minutes == 0 ? ColorTable.TimeUnitBorderDark : ColorTable.TimeUnitBorderLight))
			{
				e.Graphics.DrawLine(p, e.Unit.Bounds.Location, new Point(e.Unit.Bounds.Right, e.Unit.Bounds.Top));
			}
			if (bookedItem == null && e.Unit.Minutes == 0)
			{
				Color fontColor = inWorkingHours ? EvmeVioStyle.Gray_20 : Color.LightGray;
				int off = 8;
				// The label is shifted 8 px left of the unit's bounds.
				Rectangle txtBounds = new Rectangle(e.Unit.Bounds.X - off, e.Unit.Bounds.Y, e.Unit.Bounds.Width, e.Unit.Bounds.Height);
				var timeFont = new Font("Tahoma", 10);
				GUITools.DrawText(e.Graphics, txtBounds, ContentAlignment.TopLeft, global::EvmeVio.Localization.Tools.GetStartTimeString(e.Unit.Date), timeFont, false, fontColor, color);
				timeFont.Dispose();
			}
        }
		/// <summary>
		/// Only a selected item that is not being dragged gets a 1 px black border; every other
		/// item gets none.
		/// </summary>
		public override void OnDrawItemBorder(CalendarRendererItemBoundsEventArgs e)
		{
			if (e.Item.Selected && !e.Item.IsDragging)
			{
				DrawBorder(e, Color.Black, 1);
			}
		}

        public override void OnDrawItemContent(CalendarRendererItemBoundsEventArgs e)
        {
            // Both renderers are configured before either is chosen. An item spanning more than
            // one unit uses the full renderer, and a single-unit item uses the small one.
            _itemContentRenderer.IsInPlanningMode = IsInPlanningMode;
            _itemContentRenderer.ItemPadding = new Padding(0, 0, WorkShiftSpacerWidth, 0);
            _smallItemContentRenderer.IsInPlanningMode = IsInPlanningMode;
            _smallItemContentRenderer.ItemPadding = new Padding(0, 0, WorkShiftSpacerWidth, 0);
            if (e.Item.UnitsPassing.Count > 1)
            {
                _itemContentRenderer.Render(e);
            }
            else
            {
                _smallItemContentRenderer.Render(e);
            }
        }
	}
}
