/*
 * Draws the calendar in appointment mode. When the configuration's UseWorkShifts is off, time
 * units, item backgrounds and item borders fall back to the base renderer. When it is on, every
 * unit and item is narrowed by WorkShiftSpacerWidth, leaving a strip on the right for a coloured
 * shift line and a vertical flag showing the shift's category title. Unit backgrounds follow
 * opening hours, per-day attendance, the covering work shift, highlighting and selection. Item
 * borders turn red when an appointment falls outside a shift, is not allowed by the shift's
 * category, or exceeds its participant limit. Flag images are cached per category id and rebuilt
 * whenever the calendar configuration is updated. _foundFirstVisibleUnit and _lastFlagYEndPosition
 * carry flag placement from one unit to the next and are reset in OnDrawDay.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using EvmeVio.Application;
using EvmeVio.Application.Calendar;
using EvmeVio.Application.Calendar.Configuration;
using EvmeVio.Application.Dongle.UserManagement;
using EvmeVio.GUI.Calendar;
using EvmeVio.GUI.Style;
using EvmeVio.Localization;
using Tools = EvmeVio.Localization.Tools;

namespace EvmeVio.GUI.Controls.Calendar.EvmeVio.Renderer
{
    public class CalendarAppointmentModeRenderer : CalendarEvmeVioRenderer
    {
        protected readonly ItemContentRenderer _itemContentRenderer;
        protected readonly SmallItemContentRenderer _smallItemContentRenderer;
        private readonly Dictionary<string, Image> _flagImages = new Dictionary<string, Image>();
        /// <summary>
        /// True once a visible unit has been seen since the last OnDrawDay. It makes sure only that
        /// first visible unit receives a flag.
        /// </summary>
        private bool _foundFirstVisibleUnit;
        /// <summary>
        /// Bottom y of the last flag drawn, so the next flag starts below it instead of overlapping
        /// it.
        /// </summary>
        private int _lastFlagYEndPosition;
        private int _workShiftSpacerWidth;

        public CalendarAppointmentModeRenderer(EvmeVioCalendar c)
            : base(c)
        {
            // Without an application instance the constructor stops here: the content renderers
            // stay null, the spacer width stays 0, and no flags are built.
            if (EvmeVioApplication.Instance == null)
            {
                return;
            }

            // Read only once, here. The ConfigurationUpdated handler rebuilds the flags but does
            // not recompute this width.
            _workShiftSpacerWidth = GetWorkShiftSpacerWidth;
            _itemContentRenderer = new ItemContentRenderer{ IsInPlanningMode = IsInPlanningMode };
            _smallItemContentRenderer = new SmallItemContentRenderer{ IsInPlanningMode = IsInPlanningMode };

            CreateWorkShiftFlags();
            EvmeVioApplication.Instance.CalendarManager.ConfigurationUpdated += (s, args) => CreateWorkShiftFlags();
        }

        protected override int WorkShiftSpacerWidth
        {
            get { return _workShiftSpacerWidth; }
        }

        /// <summary>
        /// Returns 0 when work shifts are off, 15 in full-size display mode (the width of a flag
        /// bitmap), and 5 in any other mode.
        /// </summary>
        private int GetWorkShiftSpacerWidth
        {
            get
            {
                if (!EvmeVioApplication.Instance.CalendarManager.Configuration.UseWorkShifts)
                {
                    return 0;
                }

                if (EvmeVioApplication.Instance.UserManager.GetCurrentTeamMember(false).CalendarDisplayMode == CalendarDisplayModes.FullSize)
                {
                    return 15;
                }
                else
                {
                    return 5;
                }
            }
        }

        private void CreateWorkShiftFlags()
        {
            // Rebuilds the cache from scratch so that categories removed from the configuration
            // lose their flags.
            _flagImages.Clear();

            foreach (var cat in EvmeVioApplication.Instance.CalendarManager.WorkShiftCategoryConfiguration.Categories)
            {
                using (SolidBrush brush = new SolidBrush(cat.Color))
                {
                    Font f = new Font("Tahoma", 8.5f);
                    SizeF size;
                    using (Graphics g = Graphics.FromImage(new Bitmap(1, 1)))
                    {
                        size = g.MeasureString(cat.Title, f);
                    }

                    // The flag is 15 pixels wide and 4 pixels taller than the title's measured
                    // width, because the text is turned to run vertically. For example, a title
                    // measuring 60 pixels gives a 15 by 64 flag.
                    Bitmap flag = new Bitmap(15, (int)size.Width + 4);
                    using (Graphics g = Graphics.FromImage(flag))
                    {
                        g.FillRectangle(brush, new Rectangle(0, 0, 15, (int)size.Width + 4));

                        var imageCenterX = (float)flag.Width / 2;
                        var imageCenterY = (float)flag.Height / 2;

                        // Setzt den Graphics-Koordinaten-Ursprung in den Mittelpunkt des zu zeichnenden Textes
                        g.TranslateTransform(imageCenterX, imageCenterY);

                        // rotiert im Uhrzeigersinn
                        g.RotateTransform(270);

                        // With the origin at the flag's centre, starting at minus half the text
                        // size centres the rotated text on the flag.
                        var locationPoint = new PointF(-(size.Width / 2), -(size.Height / 2));

                        g.DrawString(cat.Title, f, Brushes.White, locationPoint);
                    }

                    // Keyed by category id. Dictionary.Add throws if two categories share an id.
                    _flagImages.Add(cat.Id, (Image)flag.Clone());
                }
            }
        }

        /// <summary>
        /// Resets flag placement once the base day drawing has run, so the next day's first visible
        /// unit gets a flag again and stacking starts from the top.
        /// </summary>
        public override void OnDrawDay(CalendarRendererDayEventArgs e)
        {
            base.OnDrawDay(e);

            _foundFirstVisibleUnit = false;
            _lastFlagYEndPosition = 0;
        }

        public override void OnDrawDayTop(CalendarRendererDayEventArgs e)
        {
            // RECT ROUND THE TOP
            Rectangle dayTopRect = new Rectangle(e.Day.DayTop.Bounds.Location,
                                                 new Size(e.Day.DayTop.Bounds.Width - WorkShiftSpacerWidth, e.Day.DayTop.Bounds.Height));
            // The day top is narrowed by the spacer, filled with near-white, and given a gray line
            // along its top and bottom edges.
            using (SolidBrush dayTopBrush = new SolidBrush(Color.FromArgb(250, 250, 250)))
            {
                e.Graphics.FillRectangle(dayTopBrush, dayTopRect);
            }

            using (Pen rectPen = new Pen(GUITools.GetColor(EvmeVioColors.Gray)))
            {
                e.Graphics.DrawLine(rectPen, dayTopRect.X, dayTopRect.Y, dayTopRect.Right, dayTopRect.Y);

                // FOOTER
                e.Graphics.DrawLine(rectPen, dayTopRect.X, dayTopRect.Bottom, dayTopRect.Right, dayTopRect.Bottom);
            }

            // Uses the calendar-wide Attendance, not the per-date value, so the label depends on
            // the calendar rather than on this particular day.
            var attendance = EvmeVioCalendar.Attendance;
            if (attendance == null)
            {
                return;
            }

            // Only sick and exempted days get a label. It is centred horizontally in the day below
            // the header: text 40 pixels wide gives fWidth 41 and a left edge at the day's centre
            // minus 20.
            if (attendance.Id == DayScheduleType.SickId || attendance.Id == DayScheduleType.ExcemptedId)
            {
                Font f = new Font("Tahoma", 8.5f);
                float fWidth = e.Graphics.MeasureString(attendance.DisplayText, f).Width + 1;
                var markerRect =
                    new Rectangle(
                        e.Day.Bounds.X + (e.Day.Bounds.Width / 2) - ((int)fWidth / 2), 
                        e.Day.Bounds.Y + DayHeaderHeight + DayTopItemsPadding + 6, 
                        (int)fWidth,
                        DayHeaderHeight);

                using (SolidBrush blackBrush = new SolidBrush(Color.Black))
                {
                    e.Graphics.DrawString(attendance.DisplayText, f, blackBrush, markerRect);
                }
                f.Dispose();
            }
        }

        public override void OnDrawDayTimeUnit(CalendarRendererTimeUnitEventArgs e)
        {
            if (!EvmeVioApplication.Instance.CalendarManager.Configuration.UseWorkShifts)
            {
                base.OnDrawDayTimeUnit(e);
                return;
            }

            // make room for the appointment-plan view
            var rect = new Rectangle(e.Unit.Bounds.X,
                                     e.Unit.Bounds.Y,
                                     e.Unit.Bounds.Width - WorkShiftSpacerWidth,
                                     e.Unit.Bounds.Height);
            
            // Picks the first background item, and separately the first appointment item, that
            // fully covers this unit's span from Date to Date plus Duration. The appointment item
            // is used only to suppress the hour label.
            var backItem = EvmeVioCalendar.BackgroundItems.FirstOrDefault(bi => e.Unit.Date >= bi.StartDate && e.Unit.Date.Add(e.Unit.Duration) <= bi.EndDate);
            var item = EvmeVioCalendar.Items.FirstOrDefault(bi => e.Unit.Date >= bi.StartDate && e.Unit.Date.Add(e.Unit.Duration) <= bi.EndDate);
            WorkShift workShift = null;
            if (backItem != null)
            {
                // Background items are expected to carry a WorkShift in Tag, and the cast throws
                // otherwise.
                workShift = (WorkShift)backItem.Tag;
            }

            var showText = false;
            if (workShift != null)
            {
                // True only in the unit where the shift begins. For example, a 30-minute unit at
                // 09:00 and a shift starting at 09:15 give true.
                showText = workShift.Begin >= e.Unit.Date && workShift.Begin < e.Unit.Date.Add(e.Unit.Duration);
            }

            var foundFirst = false;
            if (!_foundFirstVisibleUnit)
            {
                // Only the first visible unit after the per-day reset sets foundFirst, and every
                // later unit leaves it false.
                foundFirst = e.Unit.Visible;
                _foundFirstVisibleUnit = foundFirst;
            }

            // Opening hours come from the weekday entry; without one for this weekday the day
            // counts as closed.
            var workingHours = EvmeVioApplication.Instance.CalendarManager.Configuration.WorkingHours.FirstOrDefault(wh => wh.Day == e.Unit.Date.DayOfWeek);

            TimeSpan timeOfDay = e.Unit.Date.TimeOfDay;
            var opening = workingHours?.Opening.TimeOfDay ?? TimeSpan.Zero;
            var closing = workingHours?.Closing.TimeOfDay ?? TimeSpan.Zero;
            // The interval includes opening and excludes closing. With hours 08:00 to 18:00, the
            // unit at 17:45 is open and the unit at 18:00 is closed. Without a weekday entry both
            // bounds are zero, so no unit is open.
            bool isOpened = timeOfDay >= opening && timeOfDay < closing;
            
            var unitBackBrush = GetBackgroundBrush(e, backItem, workShift, isOpened);
            // Without a shift the fill goes first and the hour line is drawn on top of it. With a
            // shift the fill is drawn after the line and lies over it.
            if (workShift == null)
                e.Graphics.FillRectangle(unitBackBrush, rect);

            // Full-hour units, where Minutes is 0, get the dark border and the other units get the
            // light one.
            using (Pen rectPen = new Pen(e.Unit.Minutes == 0 ? ColorTable.TimeUnitBorderDark : ColorTable.TimeUnitBorderLight))
            {
                e.Graphics.DrawLine(rectPen,
                                    rect.Location,
                                    new Point(rect.Right, rect.Top));
            }

            if (workShift != null)
                e.Graphics.FillRectangle(unitBackBrush, rect);

            // The brush is created anew by GetBackgroundBrush for each unit, so it is disposed
            // here.
            unitBackBrush.Dispose();

            // A blocking shift shows its category title in the unit where the shift begins.
            if (showText && !workShift.Category.CanAddAppointments)
            {
                GUITools.DrawText(e.Graphics,
                                    rect,
                                    ContentAlignment.MiddleCenter,
                                    workShift.Category.Title,
                                    EvmeVioStyle.DefaultText,
                                    false,
                                    workShift.Category.Color,
                                    Color.Transparent);
            }

            // The hour label appears only on full-hour units that no appointment covers. It sits 8
            // pixels left and 2 pixels down, and is darker inside a shift than outside one.
            if (item == null && e.Unit.Minutes == 0)
            {
                var color = workShift != null ? EvmeVioStyle.Gray_90 : Color.LightGray;
                var rectTypeText = new Rectangle(new Point(e.Unit.Bounds.X - 8, e.Unit.Bounds.Y + 2),
                                                 e.Unit.Bounds.Size);
                var timeFont = new Font("Tahoma", 9.75f);
                GUITools.DrawText(e.Graphics,
                                  rectTypeText,
                                  ContentAlignment.TopLeft,
                                  global::EvmeVio.Localization.Tools.GetStartTimeString(e.Unit.Date),
                                  timeFont,
                                  false,
                                  color,
                                  Color.Transparent
                    );
                timeFont.Dispose();
            }

            if (workShift != null)
            {
                using (Pen penItem = new Pen(workShift.Category.Color, 2))
                {
                    // A 2-pixel line in the category colour sits in the spacer strip just right of
                    // the narrowed unit.
                    e.Graphics.DrawLine(penItem, rect.Right + 1, rect.Y, rect.Right + 1, rect.Y + rect.Height);
                }

                // A flag is drawn at the day's first visible unit and at the unit where a shift
                // begins, but only in full-size mode and only when a flag exists for that
                // category.
                if ((foundFirst || showText)
                    && EvmeVioApplication.Instance.UserManager.GetCurrentTeamMember(false).CalendarDisplayMode ==
                    CalendarDisplayModes.FullSize
                    && _flagImages.ContainsKey(workShift.CategoryId))
                {
                    var img = _flagImages[workShift.CategoryId];
                    // Flags stack without overlapping. If the previous flag ended at y 300 and
                    // this unit's top is 280, the flag is drawn at 300 and the stored end becomes
                    // 300 plus the flag height.
                    int yPos = _lastFlagYEndPosition > rect.Top ? _lastFlagYEndPosition : rect.Top;
                    _lastFlagYEndPosition = yPos + img.Height;
                    e.Graphics.DrawImage(img, rect.Right, yPos);
                }
            }
        }

        /// <summary>
        /// Chooses the fill in this order: closed unit, absent or other non-present attendance,
        /// background item (hatched for a shift that blocks appointments, otherwise highlight or
        /// the table's highlighted background), and finally the plain unit background. Selection
        /// then replaces whatever was chosen. The caller owns the returned brush and must dispose
        /// it.
        /// </summary>
        private Brush GetBackgroundBrush(CalendarRendererTimeUnitEventArgs e, CalendarItem backItem, WorkShift workShift, bool isOpened)
        {
            Brush unitBackBrush;

            // Per-date attendance. A null value, meaning no day or no type, is treated like
            // present.
            var attendance = EvmeVioCalendar.GetAttendance(e.Unit.Date);

            if (!isOpened)
            {
                unitBackBrush = new SolidBrush(EvmeVioStyle.Gray_40);
            }
            else if (attendance != null && attendance.Id != DayScheduleType.PresentId)
            {
                unitBackBrush = new SolidBrush(Color.FromArgb(32, EvmeVioStyle.Gray_40));
            }
            else if (backItem != null)
            {
                Color backColor;
                if (workShift != null && !workShift.Category.CanAddAppointments)
                {
                    // The hatch uses the category colour at alpha 15 as background and alpha 48 as
                    // lines, which marks time where appointments cannot be added.
                    backColor = Color.FromArgb(15, workShift.Category.Color);
                    unitBackBrush = new System.Drawing.Drawing2D.HatchBrush(
                                    System.Drawing.Drawing2D.HatchStyle.BackwardDiagonal,
                                     Color.FromArgb(48, backColor), backColor);
                }
                else
                {
                    backColor = EvmeVioCalendar.IsHighlighted ? _colorTable.HighlightColor : ColorTable.TimeUnitHighlightedBackground;
                    unitBackBrush = new SolidBrush(backColor);
                }
            }
            else
            {
                unitBackBrush = new SolidBrush(ColorTable.TimeUnitBackground);
            }

            if (e.Unit.Selected)
            {
                // Selection wins over every earlier choice, drawn at alpha 192 of the selected
                // colour.
                unitBackBrush = new SolidBrush(Color.FromArgb(192, ColorTable.TimeUnitSelectedBackground));
            }

            return unitBackBrush;
        }

        public override void OnDrawItemBackground(CalendarRendererItemBoundsEventArgs e)
        {
            if (!EvmeVioApplication.Instance.CalendarManager.Configuration.UseWorkShifts)
            {
                base.OnDrawItemBackground(e);
                return;
            }

            var app = e.Item.Tag as Appointment;
            // Items whose Tag is not an Appointment get no background at all in work-shift mode.
            if (app == null)
            {
                return;
            }

            // Dragged items are drawn half transparent.
            int opacity = e.Item.IsDragging ? 128 : 255;
            var c = e.Item.Selected ? ColorTable.ItemSelectedBackground : ColorTable.ItemBackground;
            if (!e.Item.BackgroundColor.IsEmpty)
            {
                c = e.Item.BackgroundColor;
            }

            // Later sources override earlier ones: table colour, then the item's own
            // BackgroundColor, then the category colour, then the online booking colour.
            if (app.CategoryObject != null)
            {
                c = app.CategoryObject.Color;
            }

            if (app.OnlineBookingExtensions != null)
            {
                c = app.OnlineBookingExtensions.Color;
            }

            // Starts one pixel lower and is narrowed by the spacer so the shift strip stays
            // visible.
            Rectangle rect = new Rectangle(e.Bounds.X, e.Bounds.Y + 1, e.Bounds.Width - WorkShiftSpacerWidth, e.Bounds.Height - 1);
            ItemFill(e, rect, Color.FromArgb(opacity, c), Color.FromArgb(opacity, c));

            using (Pen transparentBorder = new Pen(Color.White))
            {
                // A white line along the item's bottom edge stops one pixel short of the spacer
                // strip.
                e.Graphics.DrawLine(transparentBorder,
                                    e.Item.Bounds.X,
                                    e.Item.Bounds.Bottom,
                                    e.Item.Bounds.Right - (WorkShiftSpacerWidth + 1),
                                    e.Item.Bounds.Bottom);
            }
        }

        public override void OnDrawItemBorder(CalendarRendererItemBoundsEventArgs e)
        {
            if (!EvmeVioApplication.Instance.CalendarManager.Configuration.UseWorkShifts)
            {
                base.OnDrawItemBorder(e);
                return;
            }

            bool selected = e.Item.Selected;
            // Finds the first background item whose span fully contains the appointment, which is
            // the shift the appointment belongs to.
            var ci = EvmeVioCalendar.BackgroundItems.FirstOrDefault(bi => e.Item.StartDate >= bi.StartDate && e.Item.EndDate <= bi.EndDate);
            WorkShift workShift = null;
            var app = e.Item.Tag as Appointment;
            if (app != null)
            {
                if (ci != null)
                {
                    workShift = (WorkShift)ci.Tag;
                }

                // An empty AllowedAppointments list allows every category. A non-empty list must
                // contain the appointment's category.
                var isAppNotAllowed = workShift != null && (!workShift.Category.CanAddAppointments ||
                                                            (!workShift.Category.AllowedAppointments.Contains(app.CategoryId) &&
                                                             workShift.Category.AllowedAppointments.Count > 0));

                // Counts as exceeded only for fixed-participant categories with a positive
                // maximum. For example, a maximum of 10 with 11 booked gives true.
                bool participantsExceeded = app.CategoryObject != null && app.CategoryObject.IsFixedParticipants && app.MaximumParticipants > 0 && app.GetNumberOfBookedParticipants() > app.MaximumParticipants;
                
                // A red 3-pixel border marks an appointment with no covering shift, a disallowed
                // one, or an overbooked one.
                if (workShift == null || isAppNotAllowed || participantsExceeded)
                {
                    DrawBorder(e, Color.Red, 3);
                }
            }

            // Drawn after the red border, so a selected item shows its thin black frame on top.
            if (selected && !e.Item.IsDragging)
            {
                DrawBorder(e, Color.Black, 1);
            }
        }

        protected void DrawBorder(CalendarRendererItemBoundsEventArgs e, Color color, int size)
        {
            using (Pen penBorder = new Pen(color, size))
            {
                // Uses the item's bounds narrowed by the spacer, then draws the left, top, bottom
                // and right edges.
                Rectangle rect = new Rectangle(e.Bounds.X,
                                               e.Bounds.Y,
                                               e.Bounds.Width - WorkShiftSpacerWidth,
                                               e.Bounds.Height);
                e.Graphics.DrawLine(penBorder, rect.X, rect.Y, rect.X, rect.Y + rect.Height);
                e.Graphics.DrawLine(penBorder, rect.X, rect.Y, rect.X + rect.Width, rect.Y);
                e.Graphics.DrawLine(penBorder, rect.X, rect.Y + rect.Height, rect.X + rect.Width, rect.Y + rect.Height);
                e.Graphics.DrawLine(penBorder, rect.X + rect.Width, rect.Y, rect.X + rect.Width, rect.Y + rect.Height);
            }
        }

        public override void OnDrawItemContent(CalendarRendererItemBoundsEventArgs e)
        {
            // Planning mode and padding are refreshed on every draw. The right padding of spacer
            // plus 1 keeps text out of the shift strip.
            _itemContentRenderer.IsInPlanningMode = IsInPlanningMode;
            _itemContentRenderer.ItemPadding =  new System.Windows.Forms.Padding(0, 0, WorkShiftSpacerWidth + 1, 0);
            _smallItemContentRenderer.IsInPlanningMode = IsInPlanningMode;
            _smallItemContentRenderer.ItemPadding = new System.Windows.Forms.Padding(0, 0, WorkShiftSpacerWidth + 1, 0);

            // Items spanning exactly one time unit, such as a 15-minute appointment in a 15-minute
            // unit, use the small renderer. Zero or several units use the full one.
            if (e.Item.UnitsPassing.Count == 0 || e.Item.UnitsPassing.Count > 1)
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
