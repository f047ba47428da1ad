/*
 * Shows a strip of narrow, read-only day calendars side by side inside an inner panel, one column
 * per resource that is visible in compact view. UpdateResourceCalendars builds the columns and
 * must run before anything can be loaded. Setting SelectedDate pushes the date to every column and
 * reloads. Reload fills each column with that day's appointments through the caching calendar
 * service, and ScrollCalendar keeps all columns at the same time offset. The constructor, the
 * SelectedDate setter and UpdateResourceCalendars stop early when no application instance exists.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Calendar;
using EvmeVio.Application.Calendar.Configuration;
using EvmeVio.Application.Calendar.Services;
using EvmeVio.GUI.Controls.Calendar;
using EvmeVio.GUI.Controls.Calendar.EvmeVio;
using EvmeVio.GUI.Controls.Calendar.EvmeVio.Renderer;
using EvmeVio.GUI.Style;

namespace EvmeVio.GUI.Controls.CalendarControls
{
    public class ResourceCompactPanel : UserControl
    {
        private DateTime _selectedDate;

        private IContainer components;
        private Panel _panelCalendars;

        /// <summary>
        /// Columns in creation order, kept in step with the panel's children and used by every
        /// loading method; each column's Tag carries its Resource.
        /// </summary>
        private readonly List<EvmeVioCalendar> _calendars = new List<EvmeVioCalendar>();

        public ResourceCompactPanel()
        {
            InitializeComponent();

            // Without an application instance the constructor stops after layout setup.
            if (EvmeVioApplication.Instance == null)
                return;

            CalendarCount = 0;
        }

        public int DefaultCalendarWidth
        {
            get 
            { 
                // Each column occupies 40 px: the calendar itself is 35 px wide and the remaining
                // 5 px form a gap. Example: the third resource (CalendarCount 2) is placed at x
                // 80.
                return 40; 
            }
        }

        public DateTime SelectedDate
        {
            get
            {
                return _selectedDate;
            }
            set
            {
                // With no application instance the new date is discarded, not stored.
                if (EvmeVioApplication.Instance == null)
                    return;

                // Time of day is dropped, so the columns and the appointment query see a plain
                // date.
                _selectedDate = value.Date;

                foreach (var calendar in _calendars)
                    calendar.ViewDate = _selectedDate;

                Reload();
            }
        }

        public int CalendarCount{ get; private set; }

        private static CalendarManager CalendarManager{
            get{
                return EvmeVioApplication.Instance.CalendarManager;
            }
        }

        public void Reload()
        {
            LoadResources();

            // LoadResources has already invalidated; Update forces the pending paint to run now.
            Update();
        }

        public void Reload(string resourceId)
        {
            LoadResources(resourceId);

            Invalidate(true);
            Update();
        }

        public void ScrollCalendar(int position)
        {
            // Only EvmeVioCalendar children are affected, and each is repainted immediately so all
            // columns scroll together.
            foreach (var control in _panelCalendars.Controls)
            {
                if (control is EvmeVioCalendar)
                {
                    (control as EvmeVioCalendar).TimeUnitsOffset = position;
                    (control as EvmeVioCalendar).Invalidate(true);
                    (control as EvmeVioCalendar).Update();
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            using (Pen borderPen = EvmeVioStyle.CreateBorderPen())
            {
                // The divider at x 12 sits in the 20 px left margin in front of the calendar
                // panel.
                e.Graphics.DrawLine(borderPen, 12, 0, 12, Height);
            }
        }
       
        public void UpdateResourceCalendars()
        {
            if (EvmeVioApplication.Instance == null)
                return;

            // Both the list and the panel are emptied so old columns are neither shown nor loaded
            // again; the new columns hold no items until Reload runs.
            _calendars.Clear();
            _panelCalendars.Controls.Clear();
            CalendarCount = 0;            

            var locationManager = EvmeVioApplication.Instance?.CRM?.LogInLocation;
            var currentLocationId = locationManager?.Id;
            // A resource is kept when there is no login location id, when it has no location, or
            // when its location matches; it must also be marked visible in compact view. Columns
            // follow title order.
            var resources = (from resource in CalendarManager.ResourceConfiguration.UserResources
                                where (String.IsNullOrEmpty(currentLocationId) || resource.LocationId == null || resource.LocationId == currentLocationId)
                                && resource.IsVisibleInCompactView
                                orderby resource.Title
                                select resource);

            foreach (Resource resource in resources)
            {
                // Position comes from the running count, so columns are packed left to right in
                // sorted order.
                var calendarLocation = new Point(CalendarCount * DefaultCalendarWidth, 1);
                
                var calendar = GetDefaultCalendar(calendarLocation, resource);
                if (!String.IsNullOrEmpty(resource.IconId))
                {
                    // The icon is looked up by id in the resource icons; if no object is found the
                    // calendar keeps its default icon.
                    var bitmap = (Bitmap)ResourceIcons.ResourceManager.GetObject(resource.IconId);
                    if (bitmap != null)
                        calendar.Icon = bitmap;
                }

                calendar.ItemCreating += delegate (object sender, CalendarItemCancelEventArgs args)
                {
                    // Cancelling ItemCreating stops new appointments from being created in a
                    // column.
                    args.Cancel = true;
                };

                calendar.Renderer = new CalendarResourceCompactModeRenderer(calendar);

                _calendars.Add(calendar);
                _panelCalendars.Controls.Add(calendar);

                CalendarCount++;                
            }
        }

        private EvmeVioCalendar GetDefaultCalendar(Point calendarLocation, Resource resource)
        {
            // Height matches the panel, and the anchors let the column stretch vertically with it.
            // ViewDate uses SelectedDate, which is the default DateTime until the property is
            // first set.
            var calendar = new EvmeVioCalendar
            {
                Width = DefaultCalendarWidth - 5,
                Height = _panelCalendars.Height,
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left,
                Location = calendarLocation,
                ShowTimeScale = false,
                TimeUnitsOffset = 0,
                TimeScale = CalendarTimeScale.FifteenMinutes,
                ViewDate = SelectedDate,

                AllowDrop = true,
                AllowNew = false,
                AllowItemEdit = false,
                AllowItemResize = false,
                Attendance = null,
                CurrentDefaultCursor = null,
                Cursor =  Cursors.Arrow,
                FirstDayOfWeek = DayOfWeek.Monday,
                Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0))),
                HighlightedEnd = new DateTime(),
                HighlightedStart = new DateTime(),
                MinimumSize = new Size(10, 100),
                IsHighlighted = false,
                Margin = new Padding(0, 0, 0, 0),
                MaximumFullDays = 1,
                MaximumViewDays = 112,
                Name = "_calendarToday",
                SelectedItem = null,
                TabIndex = 1,
                Title = resource.Title,
                Text = "calendar1",
                Tag = resource,
            };

            return calendar;
        }

        private void LoadResources(Resource resource, Calendar.Calendar calendar)
        {
            // Clearing first means repeated loads replace the items instead of duplicating them.
            calendar.Items.Clear();

            var appointments = CachingCalendarServices.GetResourcesForDayWithCaching(resource, SelectedDate);
            
            foreach (Appointment appointment in appointments)
            {
                CalendarItem calendarItem = CreateCalendarItem(calendar, appointment);
                calendar.Items.Add(calendarItem);
            }

            calendar.Invalidate(true);
            calendar.Update();
        }

        private void LoadResources()
        {
            foreach (EvmeVioCalendar calendar in _calendars)
            {
                if (calendar.Tag is Resource)
                {
                    Resource resource = calendar.Tag as Resource;
                    LoadResources(resource, calendar);
                }
            }

            this.Invalidate(true);
        }

        private void LoadResources(string resourceId)
        {
            foreach (EvmeVioCalendar calendar in _calendars)
            {
                // Only columns whose resource Id equals resourceId are reloaded; with no match,
                // only the repaint request follows.
                if (calendar.Tag is Resource && ((Resource)calendar.Tag).Id == resourceId)
                {
                    Resource resource = calendar.Tag as Resource;
                    LoadResources(resource, calendar);
                }
            }

            this.Invalidate(true);
        }

        private static CalendarItem CreateCalendarItem(Calendar.Calendar calendar, Appointment appointment)
        {
            // Items use the appointment's actual begin and end, keep the appointment in Tag and
            // cannot be edited.
            return new CalendarItem(calendar)
            {
                Text = appointment.ConcreteTitle,
                StartDate = appointment.ActualBegin,
                EndDate = appointment.ActualEnd,
                Tag = appointment,
                ImageAlign = CalendarItemImageAlign.NorthWest,
                AllowEdit = false
            };
        }





        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent does not assign components, so only the base disposal runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._panelCalendars = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // _panelCalendars
            // 
            this._panelCalendars.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._panelCalendars.Location = new System.Drawing.Point(20, 0);
            this._panelCalendars.Name = "_panelCalendars";
            this._panelCalendars.Size = new System.Drawing.Size(80, 720);
            this._panelCalendars.TabIndex = 0;
            // 
            // ResourcePanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._panelCalendars);
            this.Name = "ResourcePanel";
            this.Size = new System.Drawing.Size(100, 720);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
