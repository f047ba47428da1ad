namespace EvmeVio.GUI.Controls.CalendarControls
{
    using EvmeVio.Application;
    using EvmeVio.Application.Dongle.UserManagement;
    using EvmeVio.Application.Calendar;
    using EvmeVio.Application.Calendar.Configuration;
    using EvmeVio.Application.Calendar.Services;
    using EvmeVio.GUI.Controls.Calendar;
    using EvmeVio.GUI.Controls.Calendar.EvmeVio;
    using EvmeVio.GUI.Controls.CalendarControls.Controller;
    using EvmeVio.Localization;
    using EvmeVio.GUI.Style;
    using EvmeVio.GUI.Style.Controls.ActionBar;
    using EvmeVio.GUI.Controls.Common;
    using EvmeVio.GUI.Style.Controls.ListBox;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Style.Controls;

    partial class WeekView
    {
        private System.ComponentModel.IContainer components = null;

        private ComboBox _comboBoxSchedule;
        private EvmeVioActionBar _evmeVioActionBar;
        private BackgroundWorker _backgroundWorker;
        private bool _actionBarVisible;
        private Button _buttonMoveAppointments;
        private EvmeVioCalendar _calendar;
        private WaitAnimation _waitAnimation;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this._comboBoxSchedule = new ComboBox();
            this._evmeVioActionBar = new EvmeVioActionBar();
            this._backgroundWorker = new BackgroundWorker();
            this._buttonMoveAppointments = new System.Windows.Forms.Button();
            this._calendar = new global::EvmeVio.GUI.Controls.Calendar.EvmeVio.EvmeVioCalendar();
            this._waitAnimation = new WaitAnimation();
            this.SuspendLayout();
            // 
            // _comboBoxSchedule
            // 
            this._comboBoxSchedule.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this._comboBoxSchedule.DisplayMember = "DisplayText";
            this._comboBoxSchedule.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._comboBoxSchedule.FormattingEnabled = true;
            this._comboBoxSchedule.Items.AddRange(new object[] {
            ""});
            this._comboBoxSchedule.Location = new System.Drawing.Point(60, 10);
            this._comboBoxSchedule.Name = "_comboBoxSchedule";
            this._comboBoxSchedule.Size = new System.Drawing.Size(708, 21);
            this._comboBoxSchedule.TabIndex = 4;
            this._comboBoxSchedule.ValueMember = "Id";
            this._comboBoxSchedule.Visible = false;
            //
            // _evmeVioActionBar
            //
            this._evmeVioActionBar.BackColor = System.Drawing.SystemColors.Control;
            this._evmeVioActionBar.DisplayStyle = EvmeVioActionBar.ActionBarDisplayStyle.IconsOnly;
            this._evmeVioActionBar.Location = new System.Drawing.Point(0, 40);
            this._evmeVioActionBar.Name = "_evmeVioActionBar";
            this._evmeVioActionBar.Size = new System.Drawing.Size(40, 40);
            this._evmeVioActionBar.TabIndex = 8;
            // 
            // _buttonMoveAppointments
            // 
            this._buttonMoveAppointments.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._buttonMoveAppointments.BackColor = System.Drawing.Color.Transparent;
            this._buttonMoveAppointments.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this._buttonMoveAppointments.FlatAppearance.BorderSize = 0;
            this._buttonMoveAppointments.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this._buttonMoveAppointments.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._buttonMoveAppointments.Image = global::EvmeVio.GUI.Controls.Properties.Resources.next;
            this._buttonMoveAppointments.Location = new System.Drawing.Point(773, 8);
            this._buttonMoveAppointments.Name = "_buttonMoveAppointments";
            this._buttonMoveAppointments.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this._buttonMoveAppointments.Size = new System.Drawing.Size(20, 25);
            this._buttonMoveAppointments.TabIndex = 7;
            this._buttonMoveAppointments.UseVisualStyleBackColor = false;
            this._buttonMoveAppointments.Visible = false;
            // 
            // _calendar
            // 
            this._calendar.AllowDrop = true;
            this._calendar.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._calendar.Attendance = null;
            this._calendar.CurrentDefaultCursor = null;
            this._calendar.HighlightColor = System.Drawing.Color.Empty;
            this._calendar.HighlightedEnd = new System.DateTime(0L);
            this._calendar.HighlightedStart = new System.DateTime(0L);
            this._calendar.HighlightRanges = new global::EvmeVio.GUI.Controls.Calendar.CalendarHighlightRange[] {
						  new global::EvmeVio.GUI.Controls.Calendar.CalendarHighlightRange { DayOfWeek = System.DayOfWeek.Monday, EndTime = System.TimeSpan.Parse("17:00:00"), StartTime = System.TimeSpan.Parse("09:00:00") },
						  new global::EvmeVio.GUI.Controls.Calendar.CalendarHighlightRange { DayOfWeek = System.DayOfWeek.Tuesday, EndTime = System.TimeSpan.Parse("17:00:00"), StartTime = System.TimeSpan.Parse("08:00:00") },
						  new global::EvmeVio.GUI.Controls.Calendar.CalendarHighlightRange { DayOfWeek = System.DayOfWeek.Wednesday, EndTime = System.TimeSpan.Parse("17:00:00"), StartTime = System.TimeSpan.Parse("08:00:00") },
						  new global::EvmeVio.GUI.Controls.Calendar.CalendarHighlightRange { DayOfWeek = System.DayOfWeek.Thursday, EndTime = System.TimeSpan.Parse("17:00:00"), StartTime = System.TimeSpan.Parse("08:00:00") },
						  new global::EvmeVio.GUI.Controls.Calendar.CalendarHighlightRange { DayOfWeek = System.DayOfWeek.Friday, EndTime = System.TimeSpan.Parse("17:00:00"), StartTime = System.TimeSpan.Parse("08:00:00") }};
            this._calendar.Icon = null;
            this._calendar.IsHighlighted = false;
            this._calendar.IsMouseMoveOnHalt = false;
            this._calendar.Location = new System.Drawing.Point(40, 40);
            this._calendar.Name = "_calendar";
            this._calendar.SelectedItem = null;
            this._calendar.ShowTimeScale = false;
            this._calendar.Size = new System.Drawing.Size(760, 360);
            this._calendar.TabIndex = 6;
            this._calendar.Text = "evmeVioCalendar1";
            this._calendar.TimeScale = CalendarTimeScale.FifteenMinutes;
            this._calendar.Title = null;
            this._calendar.ViewDate = new System.DateTime(2014, 11, 10, 0, 0, 0, 0);
            this._calendar.ItemCreated += new global::EvmeVio.GUI.Controls.Calendar.Calendar.CalendarItemCancelEventHandler(this.CalendarItemCreated);
            this._calendar.ItemCreating += new global::EvmeVio.GUI.Controls.Calendar.Calendar.CalendarItemCancelEventHandler(this.CalendarItemCreating);
            this._calendar.ItemDatesChanged += new global::EvmeVio.GUI.Controls.Calendar.Calendar.CalendarItemEventHandler(this.CalendarItemDatesChanged);
            this._calendar.ItemDoubleClick += new global::EvmeVio.GUI.Controls.Calendar.Calendar.CalendarItemEventHandler(this.CalendarItemDoubleClick);
            this._calendar.ItemSelected += new global::EvmeVio.GUI.Controls.Calendar.Calendar.CalendarItemEventHandler(this.CalendarItemSelected);
            this._calendar.TimeScaleSelected += new EventHandler<global::EvmeVio.GUI.Controls.Calendar.CalendarRendererTimeUnitEventArgs>(this.CalendarTimeScaleSelected);
            this._calendar.ItemDragging += new EventHandler<global::EvmeVio.GUI.Controls.Calendar.CalendarItemEventArgs>(this.CalendarItemDragging);
            this._calendar.ItemDropped += new EventHandler<global::EvmeVio.GUI.Controls.Calendar.CalendarItemEventArgs>(this.CalendarItemDropped);
            this._calendar.Paint += new PaintEventHandler(this.CalendarPaint);
            // 
            // _waitAnimation
            // 
            this._waitAnimation.Bordered = false;
            this._waitAnimation.IsSmallAnimation = true;
            this._waitAnimation.Location = new System.Drawing.Point(10, 10);
            this._waitAnimation.Name = "_waitAnimation";
            this._waitAnimation.Size = new System.Drawing.Size(20, 20);
            this._waitAnimation.TabIndex = 9;
            this._waitAnimation.Text = "Bitte warten ...";
            this._waitAnimation.Visible = false;
            // 
            // WeekView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._waitAnimation);
            this.Controls.Add(this._calendar);
            this.Controls.Add(this._comboBoxSchedule);
            this.Controls.Add(this._buttonMoveAppointments);
            this.Controls.Add(this._evmeVioActionBar);
            this.Name = "WeekView";
            this.Size = new System.Drawing.Size(800, 400);
            this.ResumeLayout(false);

        }

        #endregion
    }

    public class AppointmentTypeListItem : EvmeVioListItem
    {
        #region Construction

        public AppointmentTypeListItem()
        {
            this.NullCategoryText = string.Empty;
        }

        #endregion


        #region Properties

        public Category Category { get; set; }

        public bool IsLocked { get; set; }

        public string NullCategoryText { get; set; }
        #endregion

        public override void DrawContent(EvmeVioListBox box, Graphics g, Rectangle clip, bool active, bool over, bool focus)
        {
            string text = this.Category != null ? this.Category.Title : NullCategoryText;
            var size = (int) g.MeasureString(text, box.Font).Height;
            int iSize = clip.Height - 8;
            int ipTop = (clip.Height / 2) - (size / 2);
            int iWidth = clip.Width - (16 + iSize);

            var color = active ? GUITools.GetColor(EvmeVioColors.Background) : GUITools.GetColor(EvmeVioColors.DefaultText);

            g.DrawRectangle(new Pen(Color.Black), clip.X + 8, clip.Y + 4, iSize, iSize);
            if (this.Category != null)
            {
                g.FillRectangle(new SolidBrush(this.Category.Color), clip.X + 8, clip.Y + 4, iSize, iSize);
            }
            

            var rect = new Rectangle(16 + iSize, ipTop, iWidth, size);
            GUITools.DrawText(g, rect, ContentAlignment.MiddleLeft, text, box.Font, false, color, Color.Transparent);

            if (this.IsLocked) g.DrawImage(Properties.Resources._lock, clip.Width - 28, 8);
        }
    }
}
