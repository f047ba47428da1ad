using System;
using System.Collections.Generic;
using System.Drawing;

namespace EvmeVio.GUI.Controls.Calendar
{
    /// <summary>
    /// An entry of the calendar (an appointment, a shift, a workout, ...) from StartDate to
    /// EndDate. The calendar lays it out into one rectangle per day it is shown in; the renderer
    /// draws it there.
    /// </summary>
    public class CalendarItem
    {
        private readonly List<Rectangle> _allBounds = new List<Rectangle>();
        private readonly List<CalendarTimeScaleUnit> _unitsPassing = new List<CalendarTimeScaleUnit>();

        public CalendarItem(Calendar calendar)
        {
            Calendar = calendar;
            AllowEdit = true;
            BackgroundColor = Color.Empty;
            ForeColor = Color.Empty;
            Text = string.Empty;
        }

        public CalendarItem(Calendar calendar, DateTime startDate, DateTime endDate, string text)
            : this(calendar)
        {
            StartDate = startDate;
            EndDate = endDate;
            Text = text;
        }

        public Calendar Calendar { get; private set; }

        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }

        public TimeSpan Duration { get { return EndDate - StartDate; } }

        /// <summary>
        /// The start date and time (same as StartDate).
        /// </summary>
        public DateTime Date { get { return StartDate; } }

        /// <summary>
        /// The date of the first day the item is shown in.
        /// </summary>
        public DateTime DayStart { get { return StartDate.Date; } }

        /// <summary>
        /// The last day the item is shown in: an item ending at midnight ends on the day before.
        /// </summary>
        public DateTime DayEnd
        {
            get
            {
                if (EndDate > StartDate && EndDate == EndDate.Date)
                {
                    return EndDate.AddDays(-1).Date;
                }
                return EndDate.Date;
            }
        }

        public string Text { get; set; }

        public object Tag { get; set; }

        public Image Image { get; set; }

        public CalendarItemImageAlign ImageAlign { get; set; }

        public Color BackgroundColor { get; set; }

        public Color ForeColor { get; set; }

        /// <summary>
        /// False keeps the item from being moved, resized or deleted with the mouse and keyboard.
        /// </summary>
        public bool AllowEdit { get; set; }

        public bool Selected { get; private set; }

        public bool IsDragging { get; internal set; }

        /// <summary>
        /// True keeps the item's text from being edited in place.
        /// </summary>
        public bool Locked { get; set; }

        /// <summary>
        /// True while the item's text is being edited in place.
        /// </summary>
        public bool IsEditing { get; private set; }

        /// <summary>
        /// True for items that last a whole day (00:00 to 23:59:59 or longer) or run over more than
        /// one day: they are shown in the day top strip, not over the time units.
        /// </summary>
        public bool IsOnDayTop
        {
            get { return Duration >= TimeSpan.FromDays(1) - TimeSpan.FromMinutes(1) || DayStart != DayEnd; }
        }

        /// <summary>
        /// The first rectangle the item is drawn in (empty when it is not in view).
        /// </summary>
        public Rectangle Bounds
        {
            get { return _allBounds.Count > 0 ? _allBounds[0] : Rectangle.Empty; }
        }

        /// <summary>
        /// The time units of the view that the item covers.
        /// </summary>
        public List<CalendarTimeScaleUnit> UnitsPassing
        {
            get { return _unitsPassing; }
        }

        public IEnumerable<Rectangle> GetAllBounds()
        {
            return _allBounds.ToArray();
        }

        public void SetIsEditing(bool isEditing)
        {
            IsEditing = isEditing;
        }

        public void SetIsDragging(bool isDragging)
        {
            IsDragging = isDragging;
        }

        public void SetSelected(bool selected)
        {
            Selected = selected;
        }

        /// <summary>
        /// Sets the colour the item is filled with.
        /// </summary>
        public void ApplyColor(Color color)
        {
            BackgroundColor = color;
        }

        internal void ClearBounds()
        {
            _allBounds.Clear();
            _unitsPassing.Clear();
        }

        internal void AddBounds(Rectangle bounds)
        {
            _allBounds.Add(bounds);
        }

        internal bool Contains(Point p)
        {
            foreach (Rectangle r in _allBounds)
            {
                if (r.Contains(p))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// True when the item overlaps the range from start (inclusive) to end (exclusive).
        /// </summary>
        internal bool Intersects(DateTime start, DateTime end)
        {
            return StartDate < end && EndDate > start;
        }
    }

    /// <summary>
    /// The items of a calendar; adding or removing one lays the calendar out again.
    /// </summary>
    public class CalendarItemCollection : List<CalendarItem>
    {
        private readonly Calendar _calendar;

        public CalendarItemCollection(Calendar calendar)
        {
            _calendar = calendar;
        }

        public new void Add(CalendarItem item)
        {
            base.Add(item);
            _calendar.OnItemsChanged();
        }

        public new void AddRange(IEnumerable<CalendarItem> items)
        {
            base.AddRange(items);
            _calendar.OnItemsChanged();
        }

        public new bool Remove(CalendarItem item)
        {
            bool removed = base.Remove(item);
            _calendar.OnItemsChanged();
            return removed;
        }

        public new void Clear()
        {
            base.Clear();
            _calendar.OnItemsChanged();
        }
    }
}
