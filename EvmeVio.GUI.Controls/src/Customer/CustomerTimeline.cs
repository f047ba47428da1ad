/*
 * Draws a horizontally scrolling timeline of one customer's history, five pixels per day, with the
 * reference day fixed at the control's horizontal centre. InitWithCustomer hands loading to a
 * BackgroundWorker, which sorts the customer's history, turns each item into a TimelineEvent
 * through a builder type looked up by name, and reads check-ins and the API connection state; when
 * it completes, the control repaints and raises CustomerHistoryLoaded. OnPaint walks day columns
 * from the left edge and records where each day's first event was drawn. The mouse handlers use
 * those positions, the two arrow buttons and a self-rearming timer to select events and shift the
 * visible range. _lock is taken around changes to the customer and to the loaded event arrays,
 * which the worker thread and the UI thread share.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.CustomerRelationManagement;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Globalization;
using EvmeVio.Application.Reminder;
using EvmeVio.GUI.Style;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.GUI.Controls.Customer.CustomerTimelineEventBuilder;

namespace EvmeVio.GUI.Controls.Customer
{
    /// <summary>
    /// Raised from OnMouseUp with the Id of the first recorded event position that falls inside the
    /// cursor band.
    /// </summary>
    public delegate void TimelineEventEntrySelectedEventHandler(object sender, string id);

    public class CustomerTimeline : Control
    {
        #region Private constants
        /// <summary>
        /// Height in pixels of the grey band; OnPaint centres it vertically at Height / 2 - 7.
        /// </summary>
        private const int TIMELINE_HEIGHT = 15;
        /// <summary>
        /// Pixel width of one day column, so a control 500 pixels wide shows about 100 days.
        /// </summary>
        private const int DEFAULT_DAY_WITH = 5;
        /// <summary>
        /// Days moved by one press of an arrow button, and by each later timer tick while the
        /// button is held.
        /// </summary>
        private const int SCROLL_DAY_INCREMENT = 5;
        #endregion

        #region Private fields
        /// <summary>
        /// Held while Customer, TimelineEvents or CheckInEvents are replaced. Monitor locks are
        /// reentrant, so CreateTimeLineEvents can take it again while BackgroundWorkerDoWork
        /// already holds it.
        /// </summary>
        private readonly object _lock = new object();
        /// <summary>
        /// Last pointer position. CreateCursorRect centres the selection band on it.
        /// </summary>
        private System.Drawing.Point _currentMousePosition;
        /// <summary>
        /// Rebuilt on every paint, and maps the Id of each day's first event to the point where it
        /// was drawn. Because Dictionary.Add throws on a duplicate key, ids must be unique among
        /// the events drawn in one paint.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, System.Drawing.Point> _drawPositions;
        /// <summary>
        /// Optional callback from InitWithCustomer. It is invoked on the worker thread after the
        /// timeline data is loaded.
        /// </summary>
        private System.Action<EvmeVio.Application.DataObjects.Customer> _loadAdditionalDataAsync;
        /// <summary>
        /// The left and right button rectangles are set in OnPaint and hit-tested in OnMouseDown;
        /// until the first paint they are Empty and contain no point.
        /// </summary>
        private System.Drawing.Rectangle _buttonLeft = System.Drawing.Rectangle.Empty;
        private System.Drawing.Rectangle _buttonRight = System.Drawing.Rectangle.Empty;
        private System.DateTime _currentDate = System.DateTime.Now;
        private bool _mouseButtonPressed = false;
        /// <summary>
        /// Offset in whole days from today to the day drawn at the horizontal centre: negative
        /// means the past, positive the future.
        /// </summary>
        private int _scrollDayOffset;
        private System.Threading.Timer _timer;
        /// <summary>
        /// Set when InitWithCustomer is called while the worker is busy.
        /// BackgroundWorkerRunWorkerCompleted clears it and starts one more load.
        /// </summary>
        private bool _reloadPending;
        #endregion

        #region Designer fields
        private System.ComponentModel.IContainer components;
        private System.ComponentModel.BackgroundWorker _backgroundWorker;
        #endregion

        #region Constructor - Destructor

        public CustomerTimeline()
        {
            this.InitializeComponent();
            this.Initialize();
        }

        public CustomerTimeline(System.ComponentModel.IContainer container)
        {
            container.Add(this);

            this.InitializeComponent();
            this.Initialize();
        }
        #endregion

        #region public properties
        public EvmeVio.Application.EvmeVioApiConnectionState ApiConnectionState
        {
            get;
            private set;
        }

        public bool ShowCheckIns
        {
            get;
            set;
        }

        /// <summary>
        /// Setting the date (outside design mode) raises RefDateChanged. ShowDate writes the field
        /// directly and therefore raises no event.
        /// </summary>
        public System.DateTime CurrentDate
        {
            get
            {
                return _currentDate;
            }

            set
            {
                if (DesignMode)
                {
                    return;
                }

                _currentDate = value;

                if (RefDateChanged != null)
                {
                    RefDateChanged(this, System.EventArgs.Empty);
                }
            }
        }

        public Application.DataObjects.Customer Customer
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the timeline events.
        /// </summary>
        protected TimelineEvent[] TimelineEvents
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the checkin events.
        /// </summary>
        protected EvmeVio.Application.CustomerRelationManagement.CustomerCheckInOut[] CheckInEvents
        {
            get;
            private set;
        }
        #endregion

        #region public methods
        public event TimelineEventEntrySelectedEventHandler TimelineEventSelected;
        public event System.EventHandler CustomerHistoryLoaded;
        public event System.EventHandler RefDateChanged;

        /// <summary>
        /// Stores the callback before the design-mode check, then swaps in the new customer under
        /// _lock. A null customer repaints at once and raises CustomerHistoryLoaded without
        /// starting the worker. Any exception here is shown in a message box rather than rethrown.
        /// </summary>
        public void InitWithCustomer(EvmeVio.Application.DataObjects.Customer customer, System.Action<EvmeVio.Application.DataObjects.Customer> loadAdditionalDataAsync = null)
        {
            this._loadAdditionalDataAsync = loadAdditionalDataAsync;

            try
            {
                if (DesignMode)
                {
                    return;
                }

                lock (_lock)
                {
                    this.Customer = customer;

                    if (customer == null)
                    {
                        this.Invalidate();
                        if (this.CustomerHistoryLoaded != null)
                        {
                            this.CustomerHistoryLoaded(this, new System.EventArgs());
                        }
                        return;
                    }
                }

                // A call made while a load is still running queues one reload that starts when
                // the running load completes.
                if (!this._backgroundWorker.IsBusy)
                {
                    this._backgroundWorker.RunWorkerAsync();
                }
                else
                {
                    this._reloadPending = true;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
            }
        }   
        #endregion

        #region protected methods
        private void Initialize()
        {
            // Starts with an empty array so OnPaint and GetEvent can query it before any load has
            // finished.
            this.TimelineEvents = new EvmeVio.GUI.Controls.Customer.CustomerTimelineEventBuilder.TimelineEvent[0];

            // User painting with double buffering and a repaint on resize: every pixel comes from
            // OnPaint without flicker.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);

            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        /// <summary>
        /// Repaints on move only while a click is held outside the buttons, so the shaded cursor
        /// band follows the pointer.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            this._currentMousePosition = e.Location;
            if (_mouseButtonPressed)
            {
                Invalidate();
            }
            base.OnMouseMove(e);
        }

        /// <summary>
        /// Linear search over the loaded events; returns null when no event has that id.
        /// </summary>
        public TimelineEvent GetEvent(string id)
        {
            return this.TimelineEvents.FirstOrDefault(delegate(TimelineEvent e) { return e.Id == id; });
        }

        /// <summary>
        /// A press on an arrow shifts the view by five days at once and starts the repeat timer for
        /// the same direction. A press anywhere else only arms selection, which OnMouseUp
        /// completes.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (this._buttonLeft.Contains(e.Location))
            {
                this._scrollDayOffset -= SCROLL_DAY_INCREMENT;
                this.StartTimer(-SCROLL_DAY_INCREMENT);
            }
            else if (this._buttonRight.Contains(e.Location))
            {
                this._scrollDayOffset += SCROLL_DAY_INCREMENT;
                this.StartTimer(SCROLL_DAY_INCREMENT);
            }
            else
            {
                _mouseButtonPressed = true;
            }

            this.Invalidate();

            base.OnMouseDown(e);
        }

        /// <summary>
        /// Sets the centre offset to the whole-day difference between the date and today. For
        /// example, a date three days before today gives -3. The time of day is ignored for the
        /// offset but kept in _currentDate.
        /// </summary>
        public void ShowDate(System.DateTime date)
        {
            var offset = date.Date - System.DateTime.Now.Date;

            this._scrollDayOffset = offset.Days;
            this.Invalidate();

            this._currentDate = date;
        }

        #region private methods
        /// <summary>
        /// The one-shot timer fires after 100 ms, and its callback re-arms it, so the offset keeps
        /// changing by the given step every 100 ms until OnMouseUp disposes it.
        /// The callback hands each step to the UI thread.
        /// </summary>
        private void StartTimer(int offset)
        {
            if (this._timer != null)
            {
                this._timer.Dispose();
            }

            // The single-argument Timer constructor passes the timer object itself as the callback
            // state, which is what the ReferenceEquals check below compares against _timer.
            this._timer = new System.Threading.Timer(new System.Threading.TimerCallback(delegate(object state)
            {
                // BeginInvoke needs a window handle, so a tick that comes before the handle
                // exists, or after it is gone, is dropped.
                if (!this.IsHandleCreated)
                {
                    return;
                }

                this.BeginInvoke(new System.Action(delegate
                {
                    // A timer that was stopped or replaced in the meantime neither scrolls nor re-arms.
                    if (!object.ReferenceEquals(state, this._timer))
                    {
                        return;
                    }

                    this._scrollDayOffset += offset;
                    this.Invalidate();
                    this.StartTimer(offset);
                }));
            }));

            // Due time 100 ms with period -1 (infinite) makes the timer fire once; the callback
            // starts a new timer for the next step.
            this._timer.Change(100, -1);
        }

        /// <summary>
        /// Stops auto-scrolling and sets CurrentDate to today plus the final offset, which raises
        /// RefDateChanged on every mouse release. Only a press that began outside the buttons can
        /// then select an event.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (this._timer != null)
            {
                this._timer.Dispose();
                this._timer = null;
            }

            // Both values are captured before the state is reset below; selection depends on the
            // flag as it was during the press.
            var wasPressed = this._mouseButtonPressed;
            var offset = this._scrollDayOffset;

            this.CurrentDate = System.DateTime.Now.AddDays(offset);
            this._mouseButtonPressed = false;
            this.Invalidate();

            var cursorRect = CreateCursorRect();

            // Picks the first recorded position inside the 50-pixel band, in dictionary
            // enumeration order, and stops after raising one selection.
            foreach (string key in this._drawPositions.Keys)
            {
                if (wasPressed && cursorRect.Contains(this._drawPositions[key]))
                {
                    if (this.TimelineEventSelected != null)
                    {
                        this.TimelineEventSelected(this, key);
                    }

                    break;
                }
            }
            base.OnMouseUp(e);
        }

        /// <summary>
        /// Runs on the worker thread. It loads the full history, sorts it, builds the events, and
        /// then fetches check-ins only when check-in is configured (otherwise null, which OnPaint
        /// treats as none). The API state is read outside the lock. The optional callback runs
        /// last, still on this thread.
        /// </summary>
        void BackgroundWorkerDoWork(object sender, DoWorkEventArgs e)
        {
            if (this.Customer == null)
            {
                return;
            }
            lock (_lock)
            {
                var history = this.Customer.GetHistory(true);

                history.Sort(
                    delegate(ICustomerHistoryItem item1, ICustomerHistoryItem item2)
                    {
                        return CompareItems(item1, item2);
                    });

                this.CreateTimeLineEvents(history);

                if (EvmeVioApplication.Instance.CRM.CheckIn.Configuration.UseCheckIn)
                    this.CheckInEvents = EvmeVioApplication.Instance.CRM.CheckIn.GetCheckInsForCustomer(this.Customer);
                else
                    this.CheckInEvents = null;
            }

            if (EvmeVioApi.Instance.Enabled)
            {
                this.ApiConnectionState = EvmeVioApi.Instance.GetCustomerApiConnectionState(this.Customer);
            }
            else
            {
                this.ApiConnectionState = EvmeVioApiConnectionState.Disabled;
            }

            if (this._loadAdditionalDataAsync != null)
            {
                this._loadAdditionalDataAsync(this.Customer);
            }
        }

        /// <summary>
        /// Orders items by their own CompareTo and puts null items after all non-null ones. For
        /// example, [null, b, a] sorts to [a, b, null] when a precedes b.
        /// </summary>
        private static int CompareItems(ICustomerHistoryItem item1, ICustomerHistoryItem item2)
        {
            if (item1 == item2)
            {
                return 0;
            }

            if (item1 == null && item2 == null)
            {
                return 0;
            }

            if (item1 == null)
            {
                return 1;
            }
            if (item2 == null)
            {
                return -1;
            }

            return item1.CompareTo(item2);
        }

        /// <summary>
        /// For each AbstractCustomerHistoryItem, looks up a builder type by name. The name is this
        /// control's runtime namespace, then ".CustomerTimelineEventBuilder.", then the item's
        /// TypeId, then "TimelineEventBuilder"; a TypeId of X gives the class
        /// XTimelineEventBuilder. Items of other kinds, with no such type, or whose instance is not
        /// an ICustomerTimelineEventBuilder are skipped. The events keep the sorted history order.
        /// </summary>
        private void CreateTimeLineEvents(System.Collections.Generic.IEnumerable<ICustomerHistoryItem> history)
        {
            var timelineEvents = new System.Collections.Generic.List<TimelineEvent>();

            foreach (ICustomerHistoryItem historyItem in history)
            {
                if (historyItem as EvmeVio.Application.CustomerRelationManagement.AbstractCustomerHistoryItem == null)
                {
                    continue;
                }

                // Type.GetType with a name that is not assembly-qualified searches only the
                // calling assembly and the core library, so builder classes must live beside this
                // control.
                var builderType =
                    System.Type.GetType(
                        this.GetType().Namespace + ".CustomerTimelineEventBuilder." +
                        ((EvmeVio.Application.CustomerRelationManagement.AbstractCustomerHistoryItem)historyItem).TypeId +
                        "TimelineEventBuilder");

                if (builderType == null)
                {
                    continue;
                }

                var builder = builderType.TryCreateInstance() as ICustomerTimelineEventBuilder;

                if (builder == null)
                {
                    continue;
                }

                timelineEvents.Add(builder.CreateEvent(historyItem));
            }

            // The finished array replaces the old one in a single assignment, so painting sees
            // either the previous set or the complete new set.
            lock (_lock)
            {
                this.TimelineEvents = timelineEvents.ToArray();
            }
        }

        /// <summary>
        /// Runs on the thread that started the worker. When a reload is queued, it starts that
        /// reload and skips the repaint and event, so CustomerHistoryLoaded is raised only once for
        /// the latest request.
        /// </summary>
        void BackgroundWorkerRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (this._reloadPending)
            {
                this._reloadPending = false;
                this._backgroundWorker.RunWorkerAsync();
                return;
            }

            this.Invalidate();
            if (this.CustomerHistoryLoaded != null)
            {
                this.CustomerHistoryLoaded(this, new System.EventArgs());
            }
        }

        protected override void OnResize(System.EventArgs e)
        {
            // Refresh paints synchronously, so the button rectangles used for hit-testing match
            // the new size right away.
            this.Refresh();

            base.OnResize(e);
        }

        /// <summary>
        /// Paints in layers: background and band, top border, centre line, then per-day contract
        /// shading, day lines and pins, then the cursor band, and finally the buttons on top of
        /// whatever lies beneath them.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            this._drawPositions = new System.Collections.Generic.Dictionary<string, System.Drawing.Point>();

            var timelineBounds = new System.Drawing.Rectangle(0, (this.Height / 2) - 7, this.Width, TIMELINE_HEIGHT);

            this._buttonLeft = new System.Drawing.Rectangle(0, Height / 2 - 20, 40, 40);
            this._buttonRight = new System.Drawing.Rectangle(Width - 40, Height / 2 - 20, 40, 40);

            this.DrawTimeLine(e.Graphics, timelineBounds);

            //upper line
            using (var upperLinePen = new System.Drawing.Pen(EvmeVioStyle.Gray_20))
            {
                e.Graphics.DrawLine(upperLinePen, 0, 0, this.Width, 0);
            }

            // The reference day sits at zeroX. CalculateStart moves back from it to the first
            // column at or left of x = 0, and the loop draws one day per 5 pixels until it passes
            // the right edge.
            var refDate = System.DateTime.Now.AddDays(this._scrollDayOffset);
            int zeroX = this.Width / 2;
            int startX = zeroX;

            var startDate = refDate;

            this.CalculateStart(ref startDate, ref startX);

            // int.MinValue means no month start has been seen yet, so the month that is partly
            // visible at the left edge gets no label.
            int lastMonthStartX = int.MinValue;

            int x = startX;
            var date = startDate;

            //From this item
            using (var linePen = new System.Drawing.Pen(EvmeVioStyle.Gray_20))
            {
                e.Graphics.DrawLine(linePen, zeroX, 3, zeroX, this.Height - 3);
            }

            while (x <= this.Width)
            {
                //Timelineevents
                var dayEvents =
                    this.TimelineEvents.Where(te => te.EventDate.Date == date.Date).ToArray();

                //CheckIns
                var checkIns = this.ShowCheckIns && this.CheckInEvents != null ? this.CheckInEvents.Where(checkin => checkin.Created.Date == date.Date).ToArray() : new EvmeVio.Application.CustomerRelationManagement.CustomerCheckInOut[0];

                this.DrawContractData(e, date, x, timelineBounds);

                lastMonthStartX = this.DrawDayLine(e, date, dayEvents, checkIns, x, timelineBounds, lastMonthStartX);
                this.DrawNeedles(e, checkIns, x, dayEvents);

                x += DEFAULT_DAY_WITH;
                date = date.AddDays(1);
            }

            // The shaded band shows which pins a release will select: it spans 25 pixels on each
            // side of the pointer, about ten days.
            if (this._mouseButtonPressed)
            {
                var cursorRect = this.CreateCursorRect();

                using (var brush =
                    new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(200, EvmeVioStyle.Gray_10)))
                {
                    e.Graphics.FillRectangle(brush, cursorRect);
                }
            }

            this.DrawButtons(e.Graphics);
        }

        /// <summary>
        /// Tints the day's column of the band translucent green when that date falls inside the
        /// customer's contract period.
        /// </summary>
        private void DrawContractData(PaintEventArgs e, System.DateTime date, int xPos, System.Drawing.Rectangle timelineBounds)
        {
            if (!this.HasContract(date))
            {
                return;
            }

            using (var markerBrush = new SolidBrush(Color.FromArgb(38, EvmeVioStyle.Green)))
            {
                var markerRect = new Rectangle(xPos, timelineBounds.Y, DEFAULT_DAY_WITH, timelineBounds.Height);

                e.Graphics.FillRectangle(markerBrush, markerRect);
            }
        }

        /// <summary>
        /// A day counts as covered from the customer's creation date (inclusive) up to the parsed
        /// ValidTill date (exclusive). A missing CRM record or an empty ValidTill means no day is
        /// covered.
        /// </summary>
        private bool HasContract(System.DateTime date)
        {
            if (this.Customer == null || this.Customer.CRMInformation == null)
            {
                return false;
            }
            if (string.IsNullOrEmpty(this.Customer.CRMInformation.ValidTill))
            {
                return false;
            }

            var validTill = global::EvmeVio.Application.DataObjects.CRMInformation.ParseCRMDateTimeString(this.Customer.CRMInformation.ValidTill);

            return date.Date >= this.Customer.Internal.Created.Date && date.Date < validTill.Date;
        }

        /// <summary>
        /// Draws a small needle at y = 14 when the day has any check-in, and the first event's pin
        /// at y = 4. Only that first event is recorded for selection, at the vertical middle of the
        /// control.
        /// </summary>
        private void DrawNeedles(PaintEventArgs e, EvmeVio.Application.CustomerRelationManagement.CustomerCheckInOut[] checkIns, int x, TimelineEvent[] dayEvents)
        {
            if (checkIns.Length != 0)
            {
                var needle = GUITools.GetImage("internal::icon_needlesmall_dark", false);
                e.Graphics.DrawImage(needle, x - needle.Width / 2, 14);
            }

            if (dayEvents.Length != 0)
            {
                e.Graphics.DrawImage(dayEvents[0].PinImage, x - dayEvents[0].PinImage.Width / 2, 4);
                this._drawPositions.Add(dayEvents[0].Id, new Point(x, this.Height / 2));
            }
        }

        /// <summary>
        /// Day lines take the first event's colour, or dark grey when there are only check-ins, or
        /// light grey otherwise. On the first of a month the line reaches 5 pixels above and below
        /// the band. Returns the x of the latest month start, which the next call uses as the
        /// label's left edge.
        /// </summary>
        private int DrawDayLine(PaintEventArgs e, System.DateTime date, TimelineEvent[] dayEvents, EvmeVio.Application.CustomerRelationManagement.CustomerCheckInOut[] checkIns, int x, System.Drawing.Rectangle timelineBounds, int lastMonthStartX)
        {
            if (date.Day == 1)
            {
                using (var linePen = new System.Drawing.Pen(
                    dayEvents.Length == 0 ?
                        checkIns.Length == 0 ?
                            EvmeVioStyle.Gray_20 : EvmeVioStyle.Gray_90 : dayEvents[0].Color))
                {
                    e.Graphics.DrawLine(linePen, x,
                        timelineBounds.Y - 5, x, timelineBounds.Bottom + 5);
                }

                // Labels the month that has just ended between its first column and this one. On 1
                // March the label is the name under key Monthnames.2 followed by February's year.
                // On 1 January, AddMonths(-1) yields December of the previous year.
                if (lastMonthStartX > int.MinValue)
                {
                    var textArea = new System.Drawing.Rectangle(lastMonthStartX,
                        timelineBounds.Bottom, x - lastMonthStartX, this.Height - timelineBounds.Bottom);

                    GUITools.DrawText(e.Graphics, textArea,
                        System.Drawing.ContentAlignment.TopCenter,
                         EvmeVio.Application.Globalization.GlobalizationManager.Instance.GetString(
                            "EvmeVio", EvmeVio.Application.Globalization.DictionaryType.UI,
                            "Monthnames." + date.AddMonths(-1).Month.ToString()) + " " +
                            date.AddMonths(-1).Year.ToString(),
                            this.Font, false, EvmeVioStyle.Gray_90, EvmeVioStyle.Gray_90);
                }

                lastMonthStartX = x;
            }
            else
            {
                using (var linePen = new System.Drawing.Pen(
                    dayEvents.Length == 0 ?
                        checkIns.Length == 0 ?
                            EvmeVioStyle.Gray_20 : EvmeVioStyle.Gray_90 : dayEvents[0].Color))
                {
                    e.Graphics.DrawLine(linePen, x,
                        timelineBounds.Y, x, timelineBounds.Bottom);
                }
            }

            return lastMonthStartX;
        }

        /// <summary>
        /// Fills both buttons with the product colour, draws a divider on each button's inner side,
        /// and centres the arrow images inside them.
        /// </summary>
        private void DrawButtons(System.Drawing.Graphics graphics)
        {
            using (var colorBrush = new System.Drawing.SolidBrush(EvmeVioStyle.GetProductColor(ColorGraduations.Unmodified)))
            {
                graphics.FillRectangle(colorBrush, this._buttonLeft);
                graphics.FillRectangle(colorBrush, this._buttonRight);
            }

            VerticalLine.DrawLine(graphics, this._buttonLeft, System.Drawing.ContentAlignment.TopRight);
            VerticalLine.DrawLine(graphics, this._buttonRight, System.Drawing.ContentAlignment.TopLeft);

            var leftButimage = Properties.Resources.navileft;

            var leftPosition = GUITools.GetContentPosition(
                new System.Drawing.SizeF(leftButimage.Width, leftButimage.Height),
                this._buttonLeft, System.Windows.Forms.Padding.Empty, System.Drawing.ContentAlignment.MiddleCenter);

            graphics.DrawImage(leftButimage, leftPosition,
                new System.Drawing.RectangleF(0, 0, leftButimage.Width, leftButimage.Height),
                System.Drawing.GraphicsUnit.Pixel);

            var rightButimage = Properties.Resources.naviright;

            var rightPosition = GUITools.GetContentPosition(
                new System.Drawing.SizeF(rightButimage.Width, rightButimage.Height), this._buttonRight, System.Windows.Forms.Padding.Empty, System.Drawing.ContentAlignment.MiddleCenter);

            graphics.DrawImage(rightButimage, rightPosition,
                new System.Drawing.RectangleF(0, 0, rightButimage.Width, rightButimage.Height),
                System.Drawing.GraphicsUnit.Pixel);
        }

        /// <summary>
        /// 50 pixels wide, starting 25 pixels left of the pointer and covering the full height, so
        /// it is centred on the pointer.
        /// </summary>
        private System.Drawing.Rectangle CreateCursorRect()
        {
            var rect = new Rectangle(this._currentMousePosition.X - 25, 0, DEFAULT_DAY_WITH * 10, this.Height);

            return rect;
        }

        /// <summary>
        /// Steps back one day per 5 pixels until x is at or below zero. For a width of 203, zeroX
        /// is 101, the loop ends at x = -4 after 21 steps, and startDate lands 21 days before the
        /// reference date.
        /// </summary>
        private void CalculateStart(ref System.DateTime startDate, ref int startX)
        {
            while (startX > 0)
            {
                startX = startX - DEFAULT_DAY_WITH;
                startDate = startDate.AddDays(-1);
            }
        }

        /// <summary>
        /// Clears the whole control to the background colour, then fills the band in Gray_10. The
        /// clip starts one pixel lower, so the band's top row keeps the background colour.
        /// </summary>
        private void DrawTimeLine(System.Drawing.Graphics graphics, System.Drawing.Rectangle rectangle)
        {
            graphics.Clear(EvmeVioStyle.Background);

            var clipRectangle = new System.Drawing.Rectangle(rectangle.X, rectangle.Y + 1, rectangle.Width, rectangle.Height);

            graphics.SetClip(clipRectangle);

            using (var bgBrush = new System.Drawing.SolidBrush(EvmeVioStyle.Gray_10))
            {
                graphics.FillRectangle(bgBrush, rectangle);
            }

            graphics.ResetClip();
        }
        #endregion

        #endregion

        #region Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the worker and connects its DoWork and completion handlers. InitWithCustomer
        /// relies on this wiring, so both constructors call this method before Initialize.
        /// </summary>
        private void InitializeComponent()
        {
            this._backgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.SuspendLayout();

            //
            // _backgroundWorker
            //
            this._backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BackgroundWorkerDoWork);
            this._backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BackgroundWorkerRunWorkerCompleted);

            this.ResumeLayout(false);
        }
        #endregion
    }
}
