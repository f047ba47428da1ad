namespace EvmeVio.GUI.Workout
{
    partial class WorkoutView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public EvmeVio.GUI.Controls.Calendar.EvmeVio.EvmeVioCalendar Calendar;
        private System.Windows.Forms.LinkLabel _linkLabelDate;
        private System.Windows.Forms.Button _buttonDayPrevious;
        private System.Windows.Forms.Button _buttonDayNext;
        private GUI.Controls.MainFrame.NoMouseWheelScrollPanel _scrollPanel;
        private System.Windows.Forms.Timer _popupTimer;
        private System.Windows.Forms.MonthCalendar _monthCalendarSelectDate;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WorkoutView));
            EvmeVio.GUI.Controls.Calendar.CalendarHighlightRange calendarHighlightRange1 = new EvmeVio.GUI.Controls.Calendar.CalendarHighlightRange();
            EvmeVio.GUI.Controls.Calendar.CalendarHighlightRange calendarHighlightRange2 = new EvmeVio.GUI.Controls.Calendar.CalendarHighlightRange();
            EvmeVio.GUI.Controls.Calendar.CalendarHighlightRange calendarHighlightRange3 = new EvmeVio.GUI.Controls.Calendar.CalendarHighlightRange();
            EvmeVio.GUI.Controls.Calendar.CalendarHighlightRange calendarHighlightRange4 = new EvmeVio.GUI.Controls.Calendar.CalendarHighlightRange();
            EvmeVio.GUI.Controls.Calendar.CalendarHighlightRange calendarHighlightRange5 = new EvmeVio.GUI.Controls.Calendar.CalendarHighlightRange();
            this._linkLabelDate = new System.Windows.Forms.LinkLabel();
            this._buttonDayPrevious = new System.Windows.Forms.Button();
            this._buttonDayNext = new System.Windows.Forms.Button();
            this._scrollPanel = new EvmeVio.GUI.Controls.MainFrame.NoMouseWheelScrollPanel();
            this.Calendar = new EvmeVio.GUI.Controls.Calendar.EvmeVio.EvmeVioCalendar();
            this._monthCalendarSelectDate = new System.Windows.Forms.MonthCalendar();
            this._popupTimer = new System.Windows.Forms.Timer(this.components);
            this._scrollPanel.SuspendLayout();
            this.Calendar.SuspendLayout();
            this.SuspendLayout();
            // 
            // _linkLabelDate
            // 
            this._linkLabelDate.BackColor = System.Drawing.Color.Transparent;
            this._linkLabelDate.Font = new System.Drawing.Font("Tahoma", 16F);
            this._linkLabelDate.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this._linkLabelDate.LinkColor = System.Drawing.Color.Black;
            this._linkLabelDate.Location = new System.Drawing.Point(50, 10);
            this._linkLabelDate.Name = "_linkLabelDate";
            this._linkLabelDate.Size = new System.Drawing.Size(265, 30);
            this._linkLabelDate.TabIndex = 20;
            this._linkLabelDate.TabStop = true;
            this._linkLabelDate.Text = "September 2013";
            this._linkLabelDate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._linkLabelDate.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._linkLabelDate_LinkClicked);
            // 
            // _buttonDayPrevious
            // 
            this._buttonDayPrevious.BackColor = System.Drawing.Color.Transparent;
            this._buttonDayPrevious.Cursor = System.Windows.Forms.Cursors.Hand;
            this._buttonDayPrevious.FlatAppearance.BorderSize = 0;
            this._buttonDayPrevious.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._buttonDayPrevious.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._buttonDayPrevious.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._buttonDayPrevious.Image = ((System.Drawing.Image)(resources.GetObject("_buttonDayPrevious.Image")));
            this._buttonDayPrevious.Location = new System.Drawing.Point(20, 10);
            this._buttonDayPrevious.Name = "_buttonDayPrevious";
            this._buttonDayPrevious.Size = new System.Drawing.Size(30, 30);
            this._buttonDayPrevious.TabIndex = 23;
            this._buttonDayPrevious.UseVisualStyleBackColor = false;
            this._buttonDayPrevious.Click += new System.EventHandler(this._buttonDayPrevious_Click);
            // 
            // _buttonDayNext
            // 
            this._buttonDayNext.BackColor = System.Drawing.Color.Transparent;
            this._buttonDayNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this._buttonDayNext.FlatAppearance.BorderSize = 0;
            this._buttonDayNext.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._buttonDayNext.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._buttonDayNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._buttonDayNext.Image = ((System.Drawing.Image)(resources.GetObject("_buttonDayNext.Image")));
            this._buttonDayNext.Location = new System.Drawing.Point(320, 10);
            this._buttonDayNext.Name = "_buttonDayNext";
            this._buttonDayNext.Size = new System.Drawing.Size(30, 30);
            this._buttonDayNext.TabIndex = 22;
            this._buttonDayNext.UseVisualStyleBackColor = false;
            this._buttonDayNext.Click += new System.EventHandler(this._buttonDayNext_Click);
            // 
            // _scrollPanel
            // 
            this._scrollPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._scrollPanel.AutoScroll = true;
            this._scrollPanel.AutoScrollMinSize = new System.Drawing.Size(1000, 800);
            this._scrollPanel.Controls.Add(this.Calendar);
            this._scrollPanel.DoMouseWheelScroll = true;
            this._scrollPanel.IgnoreScrollIntoView = true;
            this._scrollPanel.Location = new System.Drawing.Point(0, 50);
            this._scrollPanel.Name = "_scrollPanel";
            this._scrollPanel.Size = new System.Drawing.Size(1103, 727);
            this._scrollPanel.TabIndex = 24;
            // 
            // Calendar
            // 
            this.Calendar.AllowItemEdit = false;
            this.Calendar.AllowItemResize = false;
            this.Calendar.Attendance = null;
            this.Calendar.Controls.Add(this._monthCalendarSelectDate);
            this.Calendar.CurrentDefaultCursor = null;
            this.Calendar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Calendar.FirstDayOfWeek = System.DayOfWeek.Monday;
            this.Calendar.HighlightColor = System.Drawing.Color.Empty;
            this.Calendar.HighlightedEnd = new System.DateTime(((long)(0)));
            this.Calendar.HighlightedStart = new System.DateTime(((long)(0)));
            calendarHighlightRange1.DayOfWeek = System.DayOfWeek.Monday;
            calendarHighlightRange1.EndTime = System.TimeSpan.Parse("17:00:00");
            calendarHighlightRange1.StartTime = System.TimeSpan.Parse("09:00:00");
            calendarHighlightRange2.DayOfWeek = System.DayOfWeek.Tuesday;
            calendarHighlightRange2.EndTime = System.TimeSpan.Parse("17:00:00");
            calendarHighlightRange2.StartTime = System.TimeSpan.Parse("08:00:00");
            calendarHighlightRange3.DayOfWeek = System.DayOfWeek.Wednesday;
            calendarHighlightRange3.EndTime = System.TimeSpan.Parse("17:00:00");
            calendarHighlightRange3.StartTime = System.TimeSpan.Parse("08:00:00");
            calendarHighlightRange4.DayOfWeek = System.DayOfWeek.Thursday;
            calendarHighlightRange4.EndTime = System.TimeSpan.Parse("17:00:00");
            calendarHighlightRange4.StartTime = System.TimeSpan.Parse("08:00:00");
            calendarHighlightRange5.DayOfWeek = System.DayOfWeek.Friday;
            calendarHighlightRange5.EndTime = System.TimeSpan.Parse("17:00:00");
            calendarHighlightRange5.StartTime = System.TimeSpan.Parse("08:00:00");
            this.Calendar.HighlightRanges = new EvmeVio.GUI.Controls.Calendar.CalendarHighlightRange[] {
        calendarHighlightRange1,
        calendarHighlightRange2,
        calendarHighlightRange3,
        calendarHighlightRange4,
        calendarHighlightRange5};
            this.Calendar.Icon = null;
            this.Calendar.IsHighlighted = false;
            this.Calendar.IsMouseMoveOnHalt = false;
            this.Calendar.Location = new System.Drawing.Point(0, 0);
            this.Calendar.MinimumSize = new System.Drawing.Size(1000, 800);
            this.Calendar.Name = "Calendar";
            this.Calendar.SelectedItem = null;
            this.Calendar.ShowTimeScale = true;
            this.Calendar.Size = new System.Drawing.Size(1086, 800);
            this.Calendar.TabIndex = 0;
            this.Calendar.TimeScale = EvmeVio.GUI.Controls.Calendar.CalendarTimeScale.FullHour;
            this.Calendar.Title = null;
            this.Calendar.ViewDate = new System.DateTime(2014, 10, 1, 0, 0, 0, 0);
            this.Calendar.ItemClick += new EvmeVio.GUI.Controls.Calendar.Calendar.CalendarItemEventHandler(this._calendar_ItemClick);
            this.Calendar.ItemCreated += new EvmeVio.GUI.Controls.Calendar.Calendar.CalendarItemCancelEventHandler(this._calendar_ItemCreated);
            this.Calendar.ItemDatesChanged += new EvmeVio.GUI.Controls.Calendar.Calendar.CalendarItemEventHandler(this._calendar_ItemDatesChanged);
            this.Calendar.ItemDeleted += new EvmeVio.GUI.Controls.Calendar.Calendar.CalendarItemEventHandler(this._calendar_ItemDeleted);
            this.Calendar.ItemDeleting += new EvmeVio.GUI.Controls.Calendar.Calendar.CalendarItemCancelEventHandler(this._calendar_ItemDeleting);
            // 
            // _monthCalendarSelectDate
            // 
            this._monthCalendarSelectDate.Location = new System.Drawing.Point(100, 0);
            this._monthCalendarSelectDate.Name = "_monthCalendarSelectDate";
            this._monthCalendarSelectDate.TabIndex = 25;
            this._monthCalendarSelectDate.Visible = false;
            this._monthCalendarSelectDate.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.MonthCalendarSelectDateDateSelected);
            // 
            // _popupTimer
            // 
            this._popupTimer.Interval = 500;
            this._popupTimer.Tick += new System.EventHandler(this._popupTimer_Tick);
            // 
            // WorkoutView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this._scrollPanel);
            this.Controls.Add(this._buttonDayPrevious);
            this.Controls.Add(this._buttonDayNext);
            this.Controls.Add(this._linkLabelDate);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "WorkoutView";
            this.Size = new System.Drawing.Size(1103, 777);
            this._scrollPanel.ResumeLayout(false);
            this.Calendar.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
