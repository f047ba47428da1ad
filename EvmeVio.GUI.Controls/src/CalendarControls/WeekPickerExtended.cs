/*
 * Shows the chosen week as a small tile with the calendar week, day, month abbreviation and year,
 * plus a drop-down button that opens a WeekPicker in a Popup. The selected date and minimum are
 * stored in the inner WeekPicker, and this control only passes them through. When the picker
 * reports a new date, the control raises its own DateChanged, closes the popup, resets the button
 * and repaints the tile at once.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using EvmeVio.Localization;
using EvmeVio.GUI.Style;
using EvmeVio.GUI.Controls.Common.PopupControls;

namespace EvmeVio.GUI.Controls.CalendarControls
{
    /// <summary>
    /// An extended control showing data as text and with a button to open the <see cref="WeekPicker">month view</see> as DropDown.
    /// </summary>
    public class WeekPickerExtended : UserControl
    {
        #region Members

        /// <summary>
        /// Held for the control's lifetime and never added to Controls; it is hosted only by the
        /// popup while that is open.
        /// </summary>
        private WeekPicker _weekPickerMonthView;
        private Popup _activePopup;
        private CheckBox _dropDownButton;

        #endregion

        #region Constructors

        public WeekPickerExtended()
        {
            // Runs before the size is set, so the right-anchored button is placed against the
            // default width and then moves with the right edge when Width becomes 120.
            InitializeComponent();
            Width = 120;
            Height = 80;
            // These fonts suit the fixed pixel layout in PaintCalendar, which is sized for the
            // 120x80 default.
            TopFont = new Font("Tahoma", 7f);
            DayFont = new Font("Tahoma", 35f, FontStyle.Bold);
            MonthFont = new Font("Tahoma", 10f, FontStyle.Bold);
            YearFont = new Font("Tahoma", 10f);
        }

        #endregion

        #region Events

        public event EventHandler DateChanged;

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the value indicating whether the dropdown is extended.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is extended; otherwise, <c>false</c>.
        /// </value>
        public bool IsExtended { get; set; }

        /// <summary>
        /// Gets or sets the label.
        /// </summary>
        /// <value>The label.</value>
        public string Label { get; set; }

        /// <summary>
        /// Gets or sets the selected date.
        /// </summary>
        /// <value>The selected date.</value>
        public DateTime SelectedDate
        {
            get { return _weekPickerMonthView.SelectedDate; }
            set { _weekPickerMonthView.SelectedDate = value; }
        }

        public DateTime DisplayDate
        {
            // The tile shows the week's end date instead of the selected start when ShowEndDate is
            // true.
            get { return ShowEndDate ? SelectedDateEnd : SelectedDate; }
        }

        /// <summary>
        /// Gets the selected date of the end of a week.
        /// </summary>
        public DateTime SelectedDateEnd
        {
            get { return _weekPickerMonthView.SelectedDateEnd; }
        }

        /// <summary>
        /// Gets or sets the minimum allowed date.
        /// </summary>
        /// <value>The minimum allowed date.</value>
        public DateTime MinimumAllowedDate
        {
            get { return _weekPickerMonthView.MinimumAllowedDate; }
            set { _weekPickerMonthView.MinimumAllowedDate = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to show the end date.
        /// </summary>
        /// <value><c>true</c> if show end date; otherwise, <c>false</c>.</value>
        public bool ShowEndDate { get; set; }

        /// <summary>
        /// Gets or sets the top font.
        /// </summary>
        /// <value>The top font.</value>
        public Font TopFont { get; set; }

        /// <summary>
        /// Gets or sets the year font.
        /// </summary>
        /// <value>The year font.</value>
        public Font YearFont { get; set; }

        /// <summary>
        /// Gets or sets the day font.
        /// </summary>
        /// <value>The day font.</value>
        public Font DayFont { get; set; }

        /// <summary>
        /// Gets or sets the month font.
        /// </summary>
        /// <value>The month font.</value>
        public Font MonthFont { get; set; }

        #endregion

        #region Methods

        protected override void OnEnabledChanged(EventArgs e)
        {
            // Keeps the drop-down button's enabled state the same as the control's.
            _dropDownButton.Enabled = Enabled;
        }

        /// <summary>
        /// Initializes the component.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();

            _dropDownButton = new CheckBox
                                  {
                                      Anchor = (AnchorStyles.Right| AnchorStyles.Top),
                                      Appearance = Appearance.Button,
                                      FlatStyle = FlatStyle.Flat,
                                      Location = new Point(Width - 40, 0),
                                      Name = "_checkBoxExtend",
                                      Size = new Size(40, 40),
                                      Text = "",
                                      Image = EvmeVio.GUI.Style.Properties.Resources.icon_arrow_down_white,
                                      TextAlign = ContentAlignment.MiddleCenter,
                                      UseVisualStyleBackColor = true,
                                      BackColor = EvmeVioStyle.GetProductColor(ColorGraduations.Value200),
                                      ForeColor = EvmeVioStyle.Background,
                                      Cursor = Cursors.Hand
                                  };
            _dropDownButton.Click += ToolBarButtonExtendClick;
            _dropDownButton.FlatAppearance.BorderColor = EvmeVioStyle.Gray_20;
            _dropDownButton.FlatAppearance.MouseOverBackColor = EvmeVioStyle.GetProductColor(ColorGraduations.Value200);
            _dropDownButton.FlatAppearance.CheckedBackColor = EvmeVioStyle.GetProductColor(ColorGraduations.Value200);
            _dropDownButton.FlatAppearance.MouseDownBackColor = EvmeVioStyle.GetProductColor(ColorGraduations.Value200);
            _dropDownButton.FlatAppearance.BorderSize = 0;
            _dropDownButton.BringToFront();

            _weekPickerMonthView = new WeekPicker { Width = 250, Height = 250, Dock = DockStyle.Fill };
            _weekPickerMonthView.DateChanged += WeekPickerMonthViewDateChanged;

            MouseLeave += WeekPickerExtendedMouseLeave;

            Controls.Add(_dropDownButton);

            ResumeLayout(false);
            PerformLayout();
        }

        private void WeekPickerExtendedMouseLeave(object sender, EventArgs e)
        {
            // Unchecks the button whenever the pointer leaves the control.
            _dropDownButton.Checked = false;
        }

        private void WeekPickerMonthViewDateChanged(object sender, EventArgs e)
        {
            // Raised before the popup closes, so handlers see the new date while the picker is
            // still shown.
            if (DateChanged != null)
                DateChanged(this, new EventArgs());

            _weekPickerMonthView.Update();
            if (_activePopup != null) _activePopup.Close();
            IsExtended = false;
            _dropDownButton.Checked = false;
            // Invalidate(true) includes child controls, and Update forces the repaint at once
            // instead of waiting for the message queue.
            Invalidate(true);
            Update();
        }

        private void ToolBarButtonExtendClick(object sender, EventArgs e)
        {
            if (!Enabled)
                return;

            // Every click builds a new Popup around the same WeekPicker instance, which keeps its
            // selection between openings.
            _activePopup = new Popup(_weekPickerMonthView);
            _activePopup.Show(_dropDownButton);
            // Closing the popup in any way unchecks the button.
            _activePopup.Closed += (s, ea) => _dropDownButton.Checked = false;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (var brush = new SolidBrush(EvmeVioStyle.Background))
            {
                e.Graphics.FillRectangle(brush, e.ClipRectangle);
            }
            // Paints only the part left of the drop-down button, whose width is taken away from
            // the client width.
            PaintCalendar(e.Graphics, new Rectangle(ClientRectangle.X, ClientRectangle.Y, ClientRectangle.Width - _dropDownButton.Width, ClientRectangle.Height));
        }

        private void PaintCalendar(Graphics graphics, Rectangle clip)
        {
            // Uses the same week rule and first day as the picker rows, so the tile and the
            // drop-down show the same week number.
            var calendarWeek = String.Format(EvmeVio.Localization.Application.CalendarWeekAbbrevHeadline, System.Globalization.CultureInfo.CurrentCulture.Calendar.GetWeekOfYear(DisplayDate, System.Globalization.CalendarWeekRule.FirstDay, DayOfWeek.Monday));
            var topRectangle = new Rectangle(0, 2, clip.Width, 12);
            var dayRectangle = new Rectangle(0, 16, clip.Width, 38);
            // Month and year share one line at y 53, month aligned left and year right, each
            // nudged two pixels toward its edge.
            var monthRectangle = new Rectangle(-2, 53, clip.Width, 20);
            var yearRectangle = new Rectangle(2, 53, clip.Width, 20);

            using (var backColor = new Pen(EvmeVioStyle.Gray_20))
            {
                // Width-1 and height-1 keep the border's right and bottom lines inside the client
                // area.
                graphics.DrawRectangle(backColor, clip.X, clip.Y, clip.Width - 1, clip.Height - 1);
            }

            graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            GUITools.DrawText(graphics, topRectangle, ContentAlignment.MiddleCenter, calendarWeek, TopFont, false, EvmeVioStyle.Gray_20, EvmeVioStyle.Background);
            GUITools.DrawText(graphics, dayRectangle, ContentAlignment.MiddleCenter, DisplayDate.Day.ToString(LocalizationProperties.CurrentCulture), DayFont, false, EvmeVioStyle.Gray_20, EvmeVioStyle.Background);
            GUITools.DrawText(graphics, monthRectangle, ContentAlignment.MiddleLeft, DisplayDate.ToString("MMM", LocalizationProperties.CurrentCulture).ToUpper(), MonthFont, false, EvmeVioStyle.Gray_20, EvmeVioStyle.Background);
            GUITools.DrawText(graphics, yearRectangle, ContentAlignment.MiddleRight, DisplayDate.Year.ToString(), YearFont, false, EvmeVioStyle.Gray_20, EvmeVioStyle.Background);
            // Smoothing is switched back so later drawing on this Graphics is not affected.
            graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
        }

        #endregion
    }
}
