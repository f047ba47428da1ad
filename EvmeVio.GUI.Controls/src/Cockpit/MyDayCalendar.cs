/*
 * Draws the current user's appointments as a vertical timeline in which one logical unit is one
 * minute, starting at the whole hour of _currentDate and spanning twelve hours. A BackgroundWorker
 * loads the appointments for _currentDate's day, and its completion invalidates the control so
 * OnPaint redraws grid, hour labels and appointment blocks. While painting, each block's unscaled
 * rectangle is recorded in _appointmentHook, which mouse move and click then test after scaling,
 * so hit-testing always reflects the last paint. Initialize and RefreshDate start a load only when
 * the worker is idle.
 */
using EvmeVio.Application;
using EvmeVio.Application.Calendar;
using EvmeVio.Application.Calendar.Services;
using EvmeVio.Application.DPIAwarenessTools;
using EvmeVio.Application.Extensions;
using EvmeVio.GUI.Style;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace EvmeVio.GUI.Controls.Cockpit
{
    public class MyDayCalendar : Control
    {
        /// <summary>
        /// Maps each block's unscaled rectangle from the last paint to its appointment; it is
        /// cleared at the start of OnPaint, and when two appointments produce an identical
        /// rectangle only the first is kept.
        /// </summary>
        private readonly Dictionary<Rectangle, Appointment> _appointmentHook;
        /// <summary>
        /// Passed to every AutoScale* helper so logical minute coordinates become device
        /// coordinates; initialised from DPIAwarenessTools.GetDPI().
        /// </summary>
        public SizeF AutoScaleDimensions { get; set; } = DPIAwarenessTools.GetDPI();

        /// <summary>
        /// Written by DoWork on the worker thread and read by OnPaint; while it is null, only the
        /// first grid and the hour labels are painted.
        /// </summary>
        private IEnumerable<Appointment> _appointments;
        /// <summary>
        /// Its date selects which day is loaded and its hour sets the top of the timeline.
        /// </summary>
        DateTime _currentDate;

        /// <summary>
        /// Twelve hours equal 720 logical minutes, the same span the 48 quarter-hour grid lines
        /// cover.
        /// </summary>
        private const int MaxRenderHours = 12;

        private System.ComponentModel.IContainer components;
        private System.ComponentModel.BackgroundWorker _loadAppointmentsWorker;

        /// <summary>
        /// The worker must exist before Initialize runs; loading is skipped when there is no
        /// application instance, and any exception is logged instead of escaping the constructor.
        /// </summary>
        public MyDayCalendar() {
            InitializeComponent();
            _appointmentHook = new Dictionary<Rectangle, Appointment>();
            try {
                if (EvmeVioApplication.Instance != null) {
                    Initialize();
                }
            } catch (Exception exc) {
                log4net.LogManager.GetLogger(this.GetType()).Error(exc.Message, exc);
            }
        }

        public event AppointmentClickedEventHandler AppointmentClicked;

        /// <summary>
        /// Resets to the current moment and starts a load; if a load is already running, no second
        /// one is queued.
        /// </summary>
        public void Initialize() {
            _currentDate = DateTime.Now;
            if (!_loadAppointmentsWorker.IsBusy) {
                _loadAppointmentsWorker.RunWorkerAsync();
            }
        }

        protected override void OnPaint(PaintEventArgs pe) {
            _appointmentHook.Clear();

            // Truncated to the whole hour, e.g. 14:37 becomes 14:00, so y = 0 is the start of the
            // current hour.
            DateTime now = new DateTime(_currentDate.Year, _currentDate.Month, _currentDate.Day, _currentDate.Hour, 0, 0);
            using (Pen pnHour = new Pen(EvmeVioStyle.Gray_20)) {
                using (Pen pnMinute = new Pen(EvmeVioStyle.Gray_10)) {
                    // Lines fall at y = 15, 30, ... 720; every fourth one (a multiple of 60) uses
                    // the darker hour pen, the others the quarter pen.
                    for (int i = 1; i <= 48; i++) {
                        int minute = i * 15;
                        pe.Graphics.DrawLine(minute % 60 == 0 ? pnHour : pnMinute,
                            this.AutoScalePoint(new Point(0, minute), this.AutoScaleDimensions),
                            this.AutoScalePoint(new Point(this.Width, minute), this.AutoScaleDimensions));
                    }
                }
            }

            using (SolidBrush textBrush = new SolidBrush(EvmeVioStyle.Gray_20)) {
                for (int i = 0; i < MaxRenderHours; i++) {
                    DateTime relTime = now.AddHours(i);
                    // Labels sit 2 units below each hour line, e.g. i = 3 draws now + 3h at y =
                    // 182.
                    int relMinute = 2 + i * 60;

                    pe.Graphics.DrawString(relTime.ToString("HH:mm"), EvmeVioStyle.DefaultText, textBrush, this.AutoScalePoint(new Point(10, relMinute), this.AutoScaleDimensions));
                }
            }

            if (_appointments != null) {
                DateTime startRender = now;
                DateTime endRender = now.AddHours(MaxRenderHours);
                foreach (Appointment appointment in _appointments) {
                    // Overlap test with the window [now, now + 12h): an appointment that began
                    // earlier but is still running is included, one ending exactly at now is not.
                    if (appointment.ActualBegin < endRender && appointment.ActualEnd > startRender) {
                        TimeSpan startOffset = appointment.ActualBegin - now;
                        // A start before now gives a negative offset above the top edge.
                        int relStartMinute = (int)startOffset.TotalMinutes;
                        TimeSpan duration = appointment.ActualEnd - appointment.ActualBegin;
                        int minuteDuration = (int)duration.TotalMinutes;

                        // The rectangle is in logical minutes: y is the start offset and height
                        // the whole duration, so a 90-minute appointment starting 30 minutes after
                        // now spans y 30 to 120.
                        Rectangle appointmentRect = new Rectangle(0, relStartMinute, Width, minuteDuration);

                        if (!_appointmentHook.ContainsKey(appointmentRect)) {
                            _appointmentHook.Add(appointmentRect, appointment);
                        }
                        // Clipping to the scaled block keeps the title, icon and note inside their
                        // own block; ResetClip at the end of the iteration lifts it before the
                        // next appointment.
                        pe.Graphics.SetClip(this.AutoScaleRectangle(appointmentRect, this.AutoScaleDimensions));

                        using (SolidBrush categoryBrush = new SolidBrush(appointment.CategoryObject.Color)) {
                            pe.Graphics.FillRectangle(categoryBrush, this.AutoScaleRectangle(appointmentRect, this.AutoScaleDimensions));
                        }
                        // Dark category colours (luminance below 210) get white text, light ones
                        // dark gray.
                        Color textColor = appointment.CategoryObject.Color.GetLuminance() < 210 ? Color.White : EvmeVioStyle.Gray_90;
                        using (SolidBrush textBrush = new SolidBrush(textColor)) {
                            pe.Graphics.DrawString(appointment.ActualBegin.ToString("HH:mm"), EvmeVioStyle.DefaultText, textBrush, this.AutoScaleWidth(10, this.AutoScaleDimensions), this.AutoScaleHeight(appointmentRect.Y + 2, this.AutoScaleDimensions));

                            using (Font bold = new Font(EvmeVioStyle.DefaultText, FontStyle.Bold)) {
                                // The title sits 45 units right of the time text and 2 below the
                                // block top, since relStartMinute equals the rectangle's Y.
                                pe.Graphics.DrawString(appointment.Title, bold, textBrush, this.AutoScalePoint(new Point(appointmentRect.X + 45, relStartMinute + 2), this.AutoScaleDimensions));
                            }
                        }

                        // The team icon appears only for categories with participants and at least
                        // one booked participant, drawn at 70% size and right-aligned 5 units in
                        // from the block edge.
                        if (appointment.CategoryObject.HasParticipants) {
                            // Participants Icon
                            if (appointment.GetNumberOfBookedParticipants() > 0) {
                                Image bmpTeam = EvmeVioStyle.Icons.Team;
                                if (bmpTeam != null) {
                                    float iconScale = 0.7f;
                                    pe.Graphics.DrawImage(bmpTeam,
                                        this.AutoScaleRectangleF(new RectangleF(appointmentRect.X + appointmentRect.Width - bmpTeam.Width * iconScale - 5, appointmentRect.Y + 2, bmpTeam.Width * iconScale, bmpTeam.Height * iconScale), this.AutoScaleDimensions),
                                        this.AutoScaleRectangleF(new RectangleF(0, 0, bmpTeam.Width, bmpTeam.Height), this.AutoScaleDimensions), GraphicsUnit.Pixel);
                                }
                            }
                        }

                        // Draw note if available
                        if (!string.IsNullOrEmpty(appointment.Note)) {
                            // The note starts 20 units below the block top, under the title row;
                            // with X at 0 its width is Width - 15, which leaves a 5-unit right
                            // margin.
                            RectangleF noteBounds = this.AutoScaleRectangleF(new RectangleF(appointmentRect.X + 10, appointmentRect.Y + 20, appointmentRect.Width - appointmentRect.X - 15, appointmentRect.Height - 20), this.AutoScaleDimensions);
                            using (Font italic = new Font(EvmeVioStyle.DefaultText, FontStyle.Italic)) {
                                pe.Graphics.DrawString(appointment.Note, italic, Brushes.White, noteBounds);
                            }
                        }

                        // A white line on the block's last row separates back-to-back
                        // appointments.
                        pe.Graphics.DrawLine(Pens.White,
                            this.AutoScalePoint(new Point(appointmentRect.Left, appointmentRect.Bottom - 1), this.AutoScaleDimensions),
                            this.AutoScalePoint(new Point(appointmentRect.Right, appointmentRect.Bottom - 1), this.AutoScaleDimensions));

                        pe.Graphics.ResetClip();
                    }
                }

                // The grid is drawn again with translucent pens (alpha 40 on hours, 20 on
                // quarters) so it shows through the filled blocks.
                using (Pen pn1 = new Pen(Color.FromArgb(40, EvmeVioStyle.Gray_90))) {
                    using (Pen pn2 = new Pen(Color.FromArgb(20, EvmeVioStyle.Gray_90))) {
                        for (int i = 1; i <= 48; i++) {
                            int minute = i * 15;
                            pe.Graphics.DrawLine(minute % 60 == 0 ? pn1 : pn2,
                            this.AutoScalePoint(new Point(0, minute), this.AutoScaleDimensions),
                            this.AutoScalePoint(new Point(this.Width, minute), this.AutoScaleDimensions));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs on the worker thread and replaces _appointments with the current user's
        /// appointments for the date part of _currentDate.
        /// </summary>
        private void _loadAppointmentsWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e) {
            _appointments = AppointmentService.GetAppointments(EvmeVioApplication.Instance.UserManager.GetCurrentUser().Id, _currentDate.Date, false);
        }

        private void _loadAppointmentsWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e) {
            // Raised once loading ends; invalidating with children triggers the repaint that shows
            // the new list.
            this.Invalidate(true);
        }

        internal void RefreshDate(DateTime newDate) {
            // Reloads only when the day or hour changes, e.g. 10:05 to 10:40 keeps the data while
            // 10:59 to 11:00 reloads; if the worker is busy, the date is stored but no load
            // starts.
            if (newDate.Date != _currentDate.Date || (newDate).Hour != _currentDate.Hour) {
                _currentDate = newDate;
                if (!_loadAppointmentsWorker.IsBusy) {
                    _loadAppointmentsWorker.RunWorkerAsync();
                }
            }
        }

        protected override void OnMouseMove(MouseEventArgs e) {
            base.OnMouseMove(e);
            // Hit tests against the scaled rectangles, since mouse coordinates are in device pixels.
            if (_appointmentHook.Keys.Any(rect => this.AutoScaleRectangle(rect, this.AutoScaleDimensions).Contains(e.Location))) {
                this.Cursor = Cursors.Hand;
            } else {
                this.Cursor = Cursors.Default;
            }
        }

        protected override void OnMouseClick(MouseEventArgs e) {
            base.OnMouseClick(e);
            // Uses the same scaled rectangles as OnMouseMove; the loop raises AppointmentClicked
            // for the first match in the dictionary's enumeration order and returns, so
            // overlapping blocks report a single appointment.
            IEnumerable<Appointment> mouseAppointments = _appointmentHook.Keys.Where(rect => this.AutoScaleRectangle(rect, this.AutoScaleDimensions).Contains(e.Location)).Select(rect => _appointmentHook[rect]);
            foreach (Appointment appointment in mouseAppointments) {
                AppointmentClicked?.Invoke(this, appointment);
                return;
            }
        }

        internal void CleanUp() {
            // DateTime.MinValue differs in day from any real date, so the next RefreshDate always
            // starts a load.
            _currentDate = DateTime.MinValue;
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the worker and wires its DoWork and RunWorkerCompleted handlers; the constructor
        /// calls this before Initialize uses the worker.
        /// </summary>
        private void InitializeComponent() {
            _loadAppointmentsWorker = new System.ComponentModel.BackgroundWorker();
            SuspendLayout();
            _loadAppointmentsWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(_loadAppointmentsWorker_DoWork);
            _loadAppointmentsWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(_loadAppointmentsWorker_RunWorkerCompleted);
            ResumeLayout(false);
        }
    }
}
