using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using EvmeVio.GUI.Controls.Calendar.EvmeVio;

namespace EvmeVio.GUI.Controls.Calendar
{
    /// <summary>
    /// Calendar control: shows the days from ViewStart to ViewEnd, either as columns of time units
    /// (up to MaximumFullDays days, "expanded") or as a grid of day boxes (more days, "short"), with
    /// its items laid out in them. The Renderer lays out and draws everything; the control handles
    /// selection of time units and items, moving and resizing items with the mouse, deleting with
    /// the Delete key, and raises the item events.
    /// </summary>
    public class Calendar : ScrollableControl
    {
        public delegate void CalendarItemEventHandler(object sender, CalendarItemEventArgs e);

        public delegate void CalendarItemCancelEventHandler(object sender, CalendarItemCancelEventArgs e);

        #region Fields

        private CalendarRenderer _renderer;
        private CalendarDay[] _days = new CalendarDay[0];
        private CalendarWeek[] _weeks = new CalendarWeek[0];
        private DateTime _viewStart;
        private DateTime _viewEnd;
        private CalendarTimeScale _timeScale = CalendarTimeScale.ThirtyMinutes;
        private CalendarHighlightRange[] _highlightRanges = new CalendarHighlightRange[0];
        private int _timeUnitsOffset;
        private DayOfWeek _firstDayOfWeek = DayOfWeek.Sunday;
        private int _maximumFullDays = 8;
        private int _maximumViewDays = 35;
        private ICalendarSelectableElement _selectedElementStart;
        private ICalendarSelectableElement _selectedElementEnd;
        private Cursor _currentDefaultCursor;

        // Mouse state: the item being moved or resized, and the unit the move started from.
        private CalendarItem _dragItem;
        private CalendarTimeScaleUnit _dragStartUnit;
        private DateTime _dragOriginalStart;
        private DateTime _dragOriginalEnd;
        private bool _dragResizing;
        private bool _dragMoved;
        private bool _selectingUnits;
        private CalendarItem _hoveredItem;

        #endregion

        public Calendar()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.Selectable | ControlStyles.UserPaint, true);
            DoubleBuffered = true;
            Items = new CalendarItemCollection(this);
            AllowItemEdit = true;
            AllowItemResize = true;
            AllowNew = true;
            ShowTimeScale = true;
            _renderer = new CalendarSystemRenderer(this);
            SetViewRange(DateTime.Now.Date, DateTime.Now.Date);
        }

        #region Events

        public event CalendarItemEventHandler ItemClick;
        public event CalendarItemEventHandler ItemDoubleClick;
        public event CalendarItemEventHandler ItemSelected;
        public event CalendarItemEventHandler ItemDatesChanged;
        public event CalendarItemEventHandler ItemDeleted;
        public event CalendarItemEventHandler ItemMouseHover;
        public event CalendarItemCancelEventHandler ItemCreating;
        public event CalendarItemCancelEventHandler ItemCreated;
        public event CalendarItemCancelEventHandler ItemDeleting;

        /// <summary>
        /// Raised on each step of an item moved or resized with the mouse (ItemDatesChanged follows
        /// once, when the button is released).
        /// </summary>
        public event EventHandler<CalendarItemEventArgs> ItemDragging;

        /// <summary>
        /// Raised when the mouse button is released after an item was moved or resized (after
        /// ItemDatesChanged).
        /// </summary>
        public event EventHandler<CalendarItemEventArgs> ItemDropped;

        /// <summary>
        /// Raised when a time unit is clicked (the selection then starts and ends at that unit).
        /// </summary>
        public event EventHandler<CalendarRendererTimeUnitEventArgs> TimeScaleSelected;

        /// <summary>
        /// Raised when the time units are scrolled with the mouse wheel.
        /// </summary>
        public event EventHandler<ScrollEventArgs> Scrolled;

        /// <summary>
        /// Raised when TimeUnitsOffset changes.
        /// </summary>
        public event EventHandler<ScrollEventArgs> TimeOffsetChanged;

        #endregion

        #region Properties

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CalendarItemCollection Items { get; private set; }

        /// <summary>
        /// The days in view, in date order.
        /// </summary>
        [Browsable(false)]
        public CalendarDay[] Days
        {
            get { return _days; }
        }

        /// <summary>
        /// The days in view in rows of seven, from ViewStart.
        /// </summary>
        [Browsable(false)]
        public CalendarWeek[] Weeks
        {
            get { return _weeks; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CalendarRenderer Renderer
        {
            get { return _renderer; }
            set
            {
                _renderer = value ?? new CalendarSystemRenderer(this);
                Renderer.PerformLayout(true);
            }
        }

        public DateTime ViewStart
        {
            get { return _viewStart; }
        }

        public DateTime ViewEnd
        {
            get { return _viewEnd; }
        }

        /// <summary>
        /// The first day in view; setting it shows that single day.
        /// </summary>
        public DateTime ViewDate
        {
            get { return _viewStart; }
            set { SetViewRange(value.Date, value.Date); }
        }

        public DayOfWeek FirstDayOfWeek
        {
            get { return _firstDayOfWeek; }
            set
            {
                _firstDayOfWeek = value;
                Renderer?.PerformLayout(true);
            }
        }

        public CalendarTimeScale TimeScale
        {
            get { return _timeScale; }
            set
            {
                if (_timeScale == value)
                    return;
                _timeScale = value;
                CreateDays();
            }
        }

        public CalendarHighlightRange[] HighlightRanges
        {
            get { return _highlightRanges; }
            set
            {
                _highlightRanges = value ?? new CalendarHighlightRange[0];
                UpdateHighlights();
            }
        }

        /// <summary>
        /// Scroll position of the time units: 0 shows the day from 00:00, -n starts the view n
        /// units later.
        /// </summary>
        [DefaultValue(0)]
        public int TimeUnitsOffset
        {
            get { return _timeUnitsOffset; }
            set
            {
                if (_timeUnitsOffset == value)
                    return;
                int old = _timeUnitsOffset;
                _timeUnitsOffset = value;
                Renderer?.PerformLayout(true);
                TimeOffsetChanged?.Invoke(this, new ScrollEventArgs(ScrollEventType.ThumbPosition, -old, -value, ScrollOrientation.VerticalScroll));
            }
        }

        /// <summary>
        /// How many time units fit under the day headers.
        /// </summary>
        [Browsable(false)]
        public int VisibleTimeUnits
        {
            get
            {
                int unitHeight = Math.Max(1, Renderer.TimeScaleUnitHeight);
                int bodyHeight = ClientSize.Height - Renderer.DayHeaderHeight - Renderer.DayTopHeight;
                return Math.Max(0, bodyHeight / unitHeight);
            }
        }

        [DefaultValue(true)]
        public bool ShowTimeScale { get; set; }

        [DefaultValue(true)]
        public bool AllowItemEdit { get; set; }

        /// <summary>
        /// False keeps CreateItemOnSelection from creating items.
        /// </summary>
        [DefaultValue(true)]
        public bool AllowNew { get; set; }

        [DefaultValue(true)]
        public bool AllowItemResize { get; set; }

        /// <summary>
        /// Up to this many days the view is expanded (columns with time units); above it short.
        /// </summary>
        [DefaultValue(8)]
        public int MaximumFullDays
        {
            get { return _maximumFullDays; }
            set
            {
                _maximumFullDays = value;
                CreateDays();
            }
        }

        /// <summary>
        /// The longest range SetViewRange shows; a longer range is cut at this many days.
        /// </summary>
        [DefaultValue(35)]
        public int MaximumViewDays
        {
            get { return _maximumViewDays; }
            set { _maximumViewDays = value; }
        }

        [Browsable(false)]
        public CalendarDaysMode DaysMode
        {
            get { return _days.Length > MaximumFullDays ? CalendarDaysMode.Short : CalendarDaysMode.Expanded; }
        }

        /// <summary>
        /// The area of all days under their headers (the time units in expanded mode).
        /// </summary>
        [Browsable(false)]
        public Rectangle DaysBodyRectangle { get; internal set; }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ICalendarSelectableElement SelectedElementStart
        {
            get { return _selectedElementStart; }
            set
            {
                _selectedElementStart = value;
                UpdateSelectedUnits();
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ICalendarSelectableElement SelectedElementEnd
        {
            get { return _selectedElementEnd; }
            set
            {
                _selectedElementEnd = value;
                UpdateSelectedUnits();
            }
        }

        /// <summary>
        /// The cursor shown over the calendar while no item is moved or resized; null keeps the
        /// control's Cursor.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Cursor CurrentDefaultCursor
        {
            get { return _currentDefaultCursor; }
            set
            {
                _currentDefaultCursor = value;
                if (value != null)
                    Cursor = value;
            }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Shows the days from start to end (both included, at most MaximumViewDays).
        /// </summary>
        public void SetViewRange(DateTime start, DateTime end)
        {
            _viewStart = start.Date;
            _viewEnd = end.Date < start.Date ? start.Date : end.Date;
            if ((_viewEnd - _viewStart).TotalDays + 1 > MaximumViewDays)
            {
                _viewEnd = _viewStart.AddDays(MaximumViewDays - 1);
            }
            CreateDays();
        }

        /// <summary>
        /// True when the range from start to end overlaps the days in view.
        /// </summary>
        public bool ViewIntersects(DateTime start, DateTime end)
        {
            return start <= _viewEnd.AddDays(1).AddTicks(-1) && end >= _viewStart;
        }

        public bool ViewIntersects(CalendarItem item)
        {
            return ViewIntersects(item.StartDate, item.EndDate);
        }

        /// <summary>
        /// The day in view with the date, or null.
        /// </summary>
        public CalendarDay FindDay(DateTime date)
        {
            return _days.FirstOrDefault(d => d.Date == date.Date);
        }

        /// <summary>
        /// The time unit that holds the date and time, or null when the day is not in view.
        /// </summary>
        public CalendarTimeScaleUnit GetTimeUnit(DateTime date)
        {
            CalendarDay day = FindDay(date);
            if (day == null)
                return null;
            int index = (int)(date.TimeOfDay.TotalMinutes / (int)TimeScale);
            if (index < 0 || index >= day.TimeUnits.Length)
                return null;
            return day.TimeUnits[index];
        }

        public void SetSelectionRange(ICalendarSelectableElement start, ICalendarSelectableElement end)
        {
            _selectedElementStart = start;
            _selectedElementEnd = end;
            UpdateSelectedUnits();
            Invalidate();
        }

        /// <summary>
        /// Marks the time units that lie in one of the HighlightRanges.
        /// </summary>
        public void UpdateHighlights()
        {
            foreach (CalendarDay day in _days)
            {
                foreach (CalendarTimeScaleUnit unit in day.TimeUnits)
                {
                    TimeSpan time = unit.Date.TimeOfDay;
                    unit.Highlighted = _highlightRanges.Any(r => r != null && r.DayOfWeek == unit.Date.DayOfWeek && time >= r.StartTime && time < r.EndTime);
                }
            }
            Invalidate();
        }

        /// <summary>
        /// Creates an item over the selected time units: ItemCreating may cancel it, otherwise it is
        /// added, selected and ItemCreated is raised; nothing happens while AllowNew is false. The text is given as is (editMode asks for
        /// no in-place text editor here; the callers open their own editor from ItemCreated).
        /// </summary>
        public void CreateItemOnSelection(string itemText, bool editMode)
        {
            if (!AllowNew || _selectedElementStart == null || _selectedElementEnd == null)
                return;

            ICalendarSelectableElement first = _selectedElementStart.CompareTo(_selectedElementEnd) <= 0 ? _selectedElementStart : _selectedElementEnd;
            ICalendarSelectableElement last = first == _selectedElementStart ? _selectedElementEnd : _selectedElementStart;

            DateTime start = first.Date;
            DateTime end;
            CalendarTimeScaleUnit lastUnit = last as CalendarTimeScaleUnit;
            if (lastUnit != null)
                end = lastUnit.Date.Add(lastUnit.Duration);
            else
                end = last.Date.Date.AddDays(1).AddSeconds(-1);

            CalendarItem item = new CalendarItem(this, start, end, itemText);
            CalendarItemCancelEventArgs creating = new CalendarItemCancelEventArgs(item);
            OnItemCreating(creating);
            if (creating.Cancel)
                return;

            Items.Add(item);
            SelectItem(item);
            OnItemCreated(new CalendarItemCancelEventArgs(item));
            Invalidate();
        }

        /// <summary>
        /// Takes over an item that is being dragged (for example from another calendar): it is
        /// added if needed and follows the mouse until the button is released over this calendar.
        /// </summary>
        public void SetDragging(CalendarItem item)
        {
            if (!Items.Contains(item))
                Items.Add(item);

            item.IsDragging = true;
            _dragItem = item;
            _dragResizing = false;
            _dragMoved = true;
            _dragOriginalStart = item.StartDate;
            _dragOriginalEnd = item.EndDate;
            _dragStartUnit = GetTimeUnit(item.StartDate);
            Capture = true;
            Invalidate();
        }

        /// <summary>
        /// Removes the selected items that may be edited; ItemDeleting may cancel each one.
        /// </summary>
        public void DeleteSelectedItems()
        {
            foreach (CalendarItem item in Items.Where(i => i.Selected).ToList())
            {
                if (!AllowItemEdit || !item.AllowEdit)
                    continue;

                CalendarItemCancelEventArgs deleting = new CalendarItemCancelEventArgs(item);
                OnItemDeleting(deleting);
                if (deleting.Cancel)
                    continue;

                Items.Remove(item);
                OnItemDeleted(new CalendarItemEventArgs(item));
            }
            Invalidate();
        }

        /// <summary>
        /// The item drawn at the point (the topmost one), or null.
        /// </summary>
        public CalendarItem ItemAt(Point p)
        {
            for (int i = Items.Count - 1; i >= 0; i--)
            {
                if (Items[i].Contains(p))
                    return Items[i];
            }
            return null;
        }

        /// <summary>
        /// The visible time unit at the point, or null.
        /// </summary>
        public CalendarTimeScaleUnit TimeUnitAt(Point p)
        {
            if (DaysMode != CalendarDaysMode.Expanded)
                return null;
            foreach (CalendarDay day in _days)
            {
                if (p.X < day.Bounds.Left || p.X >= day.Bounds.Right)
                    continue;
                foreach (CalendarTimeScaleUnit unit in day.TimeUnits)
                {
                    if (unit.Visible && unit.Bounds.Contains(p))
                        return unit;
                }
            }
            return null;
        }

        #endregion

        #region Layout and painting

        internal void OnItemsChanged()
        {
            if (_renderer != null)
                _renderer.PerformLayout(true);
        }

        private void CreateDays()
        {
            int count = (int)(_viewEnd - _viewStart).TotalDays + 1;
            CalendarDay[] days = new CalendarDay[count];
            for (int i = 0; i < count; i++)
            {
                days[i] = new McCalendarDay(this, _viewStart.AddDays(i), i);
            }
            _days = days;
            CalendarWeek[] weeks = new CalendarWeek[(count + 6) / 7];
            for (int i = 0; i < weeks.Length; i++)
            {
                weeks[i] = new CalendarWeek(this, _viewStart.AddDays(7 * i));
            }
            _weeks = weeks;
            UpdateHighlights();
            UpdateSelectedUnits();
            Renderer?.PerformLayout(true);
        }

        private void UpdateSelectedUnits()
        {
            DateTime? from = null, to = null;
            if (_selectedElementStart != null && _selectedElementEnd != null)
            {
                from = _selectedElementStart.Date < _selectedElementEnd.Date ? _selectedElementStart.Date : _selectedElementEnd.Date;
                to = _selectedElementStart.Date < _selectedElementEnd.Date ? _selectedElementEnd.Date : _selectedElementStart.Date;
            }
            foreach (CalendarDay day in _days)
            {
                day.Selected = from.HasValue && day.Date >= from.Value.Date && day.Date <= to.Value.Date
                               && (_selectedElementStart is CalendarDay || _selectedElementStart is CalendarDayTop);
                foreach (CalendarTimeScaleUnit unit in day.TimeUnits)
                {
                    unit.Selected = from.HasValue && _selectedElementStart is CalendarTimeScaleUnit && unit.Date >= from.Value && unit.Date <= to.Value;
                }
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            Renderer?.PerformLayout(true);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Renderer.PerformLayout(false);
            CalendarRendererEventArgs args = new CalendarRendererEventArgs(this, e.Graphics, e.ClipRectangle);
            Renderer.OnDrawBackground(args);
            if (ShowTimeScale && Renderer.TimeScaleWidth > 0 && DaysMode == CalendarDaysMode.Expanded)
            {
                Renderer.OnDrawTimeScale(args);
            }
            if (DaysMode == CalendarDaysMode.Short)
            {
                Renderer.OnDrawDayNameHeaders(args);
            }
            Renderer.OnDrawDays(args);
            Renderer.OnDrawItems(args);
        }

        #endregion

        #region Mouse and keyboard

        private void SelectItem(CalendarItem item)
        {
            foreach (CalendarItem other in Items)
            {
                if (other != item)
                    other.SetSelected(false);
            }
            item.SetSelected(true);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            _dragItem = null;
            _dragMoved = false;
            if (e.Button != MouseButtons.Left)
                return;

            CalendarItem item = ItemAt(e.Location);
            if (item != null)
            {
                SelectItem(item);
                _selectedElementStart = null;
                _selectedElementEnd = null;
                UpdateSelectedUnits();
                OnItemSelected(new CalendarItemEventArgs(item));

                if (AllowItemEdit && item.AllowEdit && DaysMode == CalendarDaysMode.Expanded && !item.IsOnDayTop)
                {
                    _dragItem = item;
                    _dragStartUnit = TimeUnitAt(e.Location);
                    _dragOriginalStart = item.StartDate;
                    _dragOriginalEnd = item.EndDate;
                    _dragResizing = AllowItemResize && e.Y >= item.Bounds.Bottom - 4;
                    _dragMoved = false;
                }
                Invalidate();
                return;
            }

            foreach (CalendarItem other in Items)
                other.SetSelected(false);

            CalendarTimeScaleUnit unit = TimeUnitAt(e.Location);
            if (unit != null)
            {
                _selectingUnits = true;
                SetSelectionRange(unit, unit);
                OnTimeScaleSelected(new CalendarRendererTimeUnitEventArgs(new CalendarRendererEventArgs(this, null, Rectangle.Empty), unit));
                return;
            }

            CalendarDay day = _days.FirstOrDefault(d => d.Bounds.Contains(e.Location));
            if (day != null)
            {
                SetSelectionRange(day, day);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            if (_dragItem != null && !Items.Contains(_dragItem))
            {
                // The item was handed on to another calendar while it was dragged.
                _dragItem = null;
            }

            if (_dragItem != null && (e.Button == MouseButtons.Left || _dragItem.IsDragging))
            {
                CalendarTimeScaleUnit unit = TimeUnitAt(e.Location);
                if (unit == null)
                    return;
                if (_dragStartUnit == null)
                    _dragStartUnit = unit;

                TimeSpan delta = unit.Date - _dragStartUnit.Date;
                DateTime start = _dragOriginalStart + delta;
                DateTime end = _dragOriginalEnd + delta;
                if (_dragResizing)
                {
                    start = _dragItem.StartDate;
                    end = _dragOriginalEnd + delta;
                    if (end <= start)
                        end = start + unit.Duration;
                }

                if (start != _dragItem.StartDate || end != _dragItem.EndDate || (!_dragItem.IsDragging && _dragMoved))
                {
                    _dragItem.StartDate = start;
                    _dragItem.EndDate = end;
                    _dragMoved = true;
                    _dragItem.IsDragging = true;
                    Renderer.PerformLayout(true);
                    OnItemDragging(new CalendarItemEventArgs(_dragItem));
                }
                return;
            }

            if (_selectingUnits && e.Button == MouseButtons.Left)
            {
                CalendarTimeScaleUnit unit = TimeUnitAt(e.Location);
                if (unit != null && unit != _selectedElementEnd)
                {
                    SetSelectionRange(_selectedElementStart, unit);
                }
                return;
            }

            CalendarItem hovered = ItemAt(e.Location);
            if (hovered != _hoveredItem)
            {
                _hoveredItem = hovered;
                if (hovered != null)
                    ItemMouseHover?.Invoke(this, new CalendarItemEventArgs(hovered));
            }
            if (CurrentDefaultCursor == null)
            {
                bool resizeZone = hovered != null && AllowItemEdit && AllowItemResize && hovered.AllowEdit && !hovered.IsOnDayTop && e.Y >= hovered.Bounds.Bottom - 4;
                Cursor = resizeZone ? Cursors.SizeNS : Cursors.Default;
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            _selectingUnits = false;

            CalendarItem item = _dragItem;
            bool moved = _dragMoved;
            _dragItem = null;
            _dragStartUnit = null;
            _dragMoved = false;

            if (item != null && moved)
            {
                item.IsDragging = false;
                Renderer.PerformLayout(true);
                OnItemDatesChanged(new CalendarItemEventArgs(item));
                OnItemDropped(new CalendarItemEventArgs(item));
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            CalendarItem item = ItemAt(e.Location);
            if (item != null)
                OnItemClick(new CalendarItemEventArgs(item));
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            CalendarItem item = ItemAt(e.Location);
            if (item != null)
                OnItemDoubleClick(new CalendarItemEventArgs(item));
            else
                // A double click on free time units creates an item over the selected units.
                CreateItemOnSelection(string.Empty, true);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (DaysMode != CalendarDaysMode.Expanded)
                return;
            int old = TimeUnitsOffset;
            int maxScroll = Math.Max(0, 24 * 60 / (int)TimeScale - VisibleTimeUnits);
            int offset = Math.Max(-maxScroll, Math.Min(0, old + Math.Sign(e.Delta)));
            if (offset == old)
                return;
            TimeUnitsOffset = offset;
            Scrolled?.Invoke(this, new ScrollEventArgs(ScrollEventType.SmallIncrement, -old, -offset, ScrollOrientation.VerticalScroll));
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Delete)
            {
                DeleteSelectedItems();
            }
        }

        #endregion

        #region Event raisers

        protected virtual void OnItemClick(CalendarItemEventArgs e) { ItemClick?.Invoke(this, e); }

        protected virtual void OnItemDoubleClick(CalendarItemEventArgs e) { ItemDoubleClick?.Invoke(this, e); }

        protected virtual void OnItemSelected(CalendarItemEventArgs e) { ItemSelected?.Invoke(this, e); }

        protected virtual void OnItemDatesChanged(CalendarItemEventArgs e) { ItemDatesChanged?.Invoke(this, e); }

        protected virtual void OnItemDeleted(CalendarItemEventArgs e) { ItemDeleted?.Invoke(this, e); }

        protected virtual void OnItemCreating(CalendarItemCancelEventArgs e) { ItemCreating?.Invoke(this, e); }

        protected virtual void OnItemCreated(CalendarItemCancelEventArgs e) { ItemCreated?.Invoke(this, e); }

        protected virtual void OnItemDeleting(CalendarItemCancelEventArgs e) { ItemDeleting?.Invoke(this, e); }

        protected virtual void OnItemDragging(CalendarItemEventArgs e) { ItemDragging?.Invoke(this, e); }

        protected virtual void OnItemDropped(CalendarItemEventArgs e) { ItemDropped?.Invoke(this, e); }

        protected virtual void OnTimeScaleSelected(CalendarRendererTimeUnitEventArgs e) { TimeScaleSelected?.Invoke(this, e); }

        #endregion
    }
}
