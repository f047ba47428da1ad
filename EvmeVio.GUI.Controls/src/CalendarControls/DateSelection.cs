/*
 * Shows a selected date as a long-date label and keeps three DateTimePickers (full date, month and
 * year) and an optional day strip in step with it. Changes from the pickers, the previous and next
 * day buttons and the today button all go through the SelectedDate setter. The setter stores the
 * date, rewrites every display through UpdateDate and then raises DateChanged. A flag makes the
 * setter ignore the picker writes made inside UpdateDate, so each user change raises DateChanged
 * once. In full-date mode the day buttons are hidden and the picker panel is widened; otherwise
 * the panel is hidden and the day buttons are shown.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EvmeVio.Application.Calendar.Services;
using EvmeVio.GUI.Controls.Common.ToolBar;
using ToolBarButton = EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton;
using EvmeVio.GUI.Controls.Properties;

namespace EvmeVio.GUI.Controls.CalendarControls
{
  /// <summary>
  /// User control for selecting a specific date, _isFullDateMode can be enabled to enable the selction of month and year
  /// </summary>
  public class DateSelection : UserControl
  {
    #region Fields

    private DateTime _dateTime;
    private bool _internalUpdate;
    private bool _isFullDateMode;
    /// <summary>
    /// Optional: it stays null until ConnectDaySelection is called, and UpdateDate skips it while
    /// it is null.
    /// </summary>
    private DaySelection _daySelection;

    private IContainer components;
    private DateTimePicker dateTimePickerYear;
    private DateTimePicker dateTimePickerMonth;
    private DateTimePicker dateTimePickerComplete;
    private Label labelDate;
    private ToolBarPanel _toolbar;
    private ToolBarButton _buttonNextDay;
    private ToolBarButton _buttonPreviousDay;
    private Panel _panelFullDateControls;
    private ToolBarButton toolBarButtonToday;

    #endregion Fields

    #region Constructors (1)

    public DateSelection()
    {
      InitializeComponent();

      Init();

      // The initial date is set before full-date mode is switched on, so the mode itself only
      // takes effect in OnLoad or through IsFullDateMode.
      SelectedDate = MemorizeCalendarDateService.Instance.LastSelectedCalendarDate;
      _isFullDateMode = true;
    }

    private void Init()
    {
      labelDate.Text = EvmeVio.Localization.Application.Calendar_DateSelectionDate;
    }

    #endregion Constructors (1)

    #region Events (1)

    public event EventHandler<DateChangedEventArgs> DateChanged;

    #endregion Events (1)

    #region Properties (2)

    public bool IsFullDateMode
    {
      get
      {
        return _isFullDateMode;
      }
      set
      {
        _isFullDateMode = value;
        // SetDateMode runs on every set, even when the value is unchanged, and it moves or hides
        // controls at once instead of waiting for OnLoad.
        SetDateMode();
      }
    }

    public DateTime SelectedDate
    {
      get
      {
        return _dateTime;
      }
      private set
      {
        // This guard drops the ValueChanged callbacks raised while UpdateDate writes the three
        // pickers. Without it, each write would set the date again and fire DateChanged once more.
        if (_internalUpdate) return;

        _dateTime = value;
        UpdateDate();
        InvokeDateChanged();
      }
    }

    #endregion Properties (2)

    #region Methods

    /// <summary>
    /// Each call adds another handler. The strip is not set to the current date here; it first
    /// receives SelectedDate at the next UpdateDate.
    /// </summary>
    public void ConnectDaySelection(DaySelection daySelection)
    {
      _daySelection = daySelection;
      _daySelection.DateChanged += DaySelectionDateChanged;
    }

    protected override void OnLoad(EventArgs e)
    {
      base.OnLoad(e);
      SetDateMode();
    }

    private void SetDateMode()
    {
      if (IsFullDateMode)
      {
        _buttonPreviousDay.Visible = false;
        _buttonNextDay.Visible = false;
        // The panel is moved over the space of the hidden day buttons and keeps a 3 pixel margin
        // on each side. A 740 pixel control gives it a width of 734.
        _panelFullDateControls.Location = new Point(3, 0);
        _panelFullDateControls.Width = Width - 6;
      }
      else
      {
        // Once hidden here, the panel is not made visible again when full-date mode is turned back
        // on.
        _panelFullDateControls.Visible = false;
        _buttonPreviousDay.Visible = true;
        _buttonNextDay.Visible = true;
      }
    }

    /// <summary>
    /// A change that comes from the day strip updates the display without raising this control's
    /// DateChanged.
    /// </summary>
    private void DaySelectionDateChanged(object sender, DateChangedEventArgs e)
    {
      _dateTime = e.Date;
      UpdateDate();
    }

    /// <summary>
    /// Each picker's Value is a full DateTime, and the custom formats only hide parts of it. A
    /// month or year step therefore carries the other fields along, including any time of day the
    /// picker holds.
    /// </summary>
    private void DateTimePickerMonthValueChanged(object sender, EventArgs e)
    {
      SelectedDate = dateTimePickerMonth.Value;
    }

    private void DateTimePickerCompleteValueChanged(object sender, EventArgs e)
    {
      SelectedDate = dateTimePickerComplete.Value;
    }

    private void DateTimePickerYearValueChanged(object sender, EventArgs e)
    {
      SelectedDate = dateTimePickerYear.Value;
    }

    private void ButtonPreviousDayClick(object sender, EventArgs e)
    {
      // Day steps work on the date part only, so any time of day is dropped.
      SelectedDate = SelectedDate.Date.AddDays(-1);
    }

    private void ButtonNextDayClick(object sender, EventArgs e)
    {
      SelectedDate = SelectedDate.Date.AddDays(1);
    }

    private void ToolBarButtonTodayClick(object sender, EventArgs e)
    {
      // Today does not depend on the current selection and always lands on midnight of the local
      // current day.
      SelectedDate = DateTime.Now.Date;
    }

    private void UpdateDate()
    {
      // ToLongDateString follows the current culture, so the label text changes with the thread's
      // culture.
      labelDate.Text = SelectedDate.ToLongDateString();
      // The flag must be set before the first picker write and cleared only after the last one, or
      // the later writes would pass the guard.
      _internalUpdate = true;
      dateTimePickerComplete.Value = SelectedDate;
      dateTimePickerMonth.Value = SelectedDate;
      dateTimePickerYear.Value = SelectedDate;
      _internalUpdate = false;
      if (_daySelection != null)
      {
        // SetDateWithoutEvent keeps the day strip from raising DateChanged back into
        // DaySelectionDateChanged.
        _daySelection.SetDateWithoutEvent(SelectedDate);
      }
    }

    private void InvokeDateChanged()
    {
      if (DateChanged != null)
      {
        // The event carries the date as it stands after UpdateDate has run.
        DateChanged(this, new DateChangedEventArgs(SelectedDate));
      }
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #endregion Methods

    #region Component Designer generated code

    /// <summary>
    /// Designer layout for a 740 by 43 control: the day buttons cover x 3 to 35 and 705 to 737, and
    /// the picker panel spans 41 to 699, which leaves a 6 pixel gap next to each button.
    /// </summary>
    private void InitializeComponent()
    {
      this._toolbar = new ToolBarPanel();
      this._buttonNextDay = new ToolBarButton();
      this._buttonPreviousDay = new ToolBarButton();
      this.labelDate = new Label();
      this._panelFullDateControls = new Panel();
      this.toolBarButtonToday = new ToolBarButton();
      this.dateTimePickerComplete = new DateTimePicker();
      this.dateTimePickerMonth = new DateTimePicker();
      this.dateTimePickerYear = new DateTimePicker();
      this._toolbar.SuspendLayout();
      this._panelFullDateControls.SuspendLayout();
      this.SuspendLayout();
      // 
      // _toolbar
      // 
      this._toolbar.Controls.Add(this._buttonNextDay);
      this._toolbar.Controls.Add(this._buttonPreviousDay);
      this._toolbar.Controls.Add(this.labelDate);
      this._toolbar.Controls.Add(this._panelFullDateControls);
      this._toolbar.Dock = DockStyle.Fill;
      this._toolbar.DrawTopLine = false;
      this._toolbar.Location = new Point(0, 0);
      this._toolbar.Name = "_toolbar";
      this._toolbar.Size = new Size(740, 43);
      this._toolbar.TabIndex = 7;
      // 
      // _buttonNextDay
      // 
      this._buttonNextDay.Action = null;
      this._buttonNextDay.Anchor = AnchorStyles.Top | AnchorStyles.Right;
      this._buttonNextDay.ButtonFunction = ToolBarButton.ToolBarButtonFunction.Button;
      this._buttonNextDay.ButtonStyle = ToolBarButton.ToolBarButtonStyle.Bump;
      this._buttonNextDay.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
      this._buttonNextDay.InvertBackground = false;
      this._buttonNextDay.Location = new Point(705, 5);
      this._buttonNextDay.MouseOverImage = null;
      this._buttonNextDay.Name = "_buttonNextDay";
      this._buttonNextDay.RenderBorder = true;
      this._buttonNextDay.Rounded = true;
      this._buttonNextDay.Size = new Size(32, 32);
      this._buttonNextDay.TabIndex = 7;
      this._buttonNextDay.Text = ">";
      this._buttonNextDay.UseVisualStyleBackColor = true;
      this._buttonNextDay.Click += new EventHandler(this.ButtonNextDayClick);
      // 
      // _buttonPreviousDay
      // 
      this._buttonPreviousDay.Action = null;
      this._buttonPreviousDay.ButtonFunction = ToolBarButton.ToolBarButtonFunction.Button;
      this._buttonPreviousDay.ButtonStyle = ToolBarButton.ToolBarButtonStyle.Bump;
      this._buttonPreviousDay.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
      this._buttonPreviousDay.InvertBackground = false;
      this._buttonPreviousDay.Location = new Point(3, 5);
      this._buttonPreviousDay.MouseOverImage = null;
      this._buttonPreviousDay.Name = "_buttonPreviousDay";
      this._buttonPreviousDay.RenderBorder = true;
      this._buttonPreviousDay.Rounded = true;
      this._buttonPreviousDay.Size = new Size(32, 32);
      this._buttonPreviousDay.TabIndex = 7;
      this._buttonPreviousDay.Text = "<";
      this._buttonPreviousDay.UseVisualStyleBackColor = true;
      this._buttonPreviousDay.Click += new EventHandler(this.ButtonPreviousDayClick);
      // 
      // labelDate
      // 
      this.labelDate.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      this.labelDate.BackColor = Color.Transparent;
      this.labelDate.Font = new Font("Tahoma", 11.25F);
      this.labelDate.Location = new Point(234, 12);
      this.labelDate.Name = "labelDate";
      this.labelDate.Size = new Size(356, 19);
      this.labelDate.TabIndex = 6;
      this.labelDate.Text = "[Datum]";
      this.labelDate.TextAlign = ContentAlignment.MiddleCenter;
      // 
      // _panelFullDateControls
      // 
      this._panelFullDateControls.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      this._panelFullDateControls.BackColor = Color.Transparent;
      this._panelFullDateControls.Controls.Add(this.toolBarButtonToday);
      this._panelFullDateControls.Controls.Add(this.dateTimePickerComplete);
      this._panelFullDateControls.Controls.Add(this.dateTimePickerMonth);
      this._panelFullDateControls.Controls.Add(this.dateTimePickerYear);
      this._panelFullDateControls.Location = new Point(41, 0);
      this._panelFullDateControls.Name = "_panelFullDateControls";
      this._panelFullDateControls.Size = new Size(658, 43);
      this._panelFullDateControls.TabIndex = 8;
      // 
      // toolBarButtonToday
      // 
      this.toolBarButtonToday.Action = null;
      this.toolBarButtonToday.ButtonFunction = ToolBarButton.ToolBarButtonFunction.Button;
      this.toolBarButtonToday.ButtonStyle = ToolBarButton.ToolBarButtonStyle.Flat;
      this.toolBarButtonToday.Image = Resources.IconCalendar25;
      this.toolBarButtonToday.InvertBackground = false;
      this.toolBarButtonToday.Location = new Point(155, 5);
      this.toolBarButtonToday.MouseOverImage = null;
      this.toolBarButtonToday.Name = "toolBarButtonToday";
      this.toolBarButtonToday.RenderBorder = true;
      this.toolBarButtonToday.Rounded = true;
      this.toolBarButtonToday.Size = new Size(35, 32);
      this.toolBarButtonToday.TabIndex = 5;
      this.toolBarButtonToday.UseVisualStyleBackColor = true;
      this.toolBarButtonToday.Click += new EventHandler(this.ToolBarButtonTodayClick);
      // 
      // dateTimePickerComplete
      // 
      this.dateTimePickerComplete.Anchor = AnchorStyles.Top | AnchorStyles.Right;
      this.dateTimePickerComplete.CustomFormat = " ";
      this.dateTimePickerComplete.Format = DateTimePickerFormat.Short;
      this.dateTimePickerComplete.Location = new Point(555, 10);
      this.dateTimePickerComplete.Name = "dateTimePickerComplete";
      this.dateTimePickerComplete.Size = new Size(100, 21);
      this.dateTimePickerComplete.TabIndex = 4;
      this.dateTimePickerComplete.ValueChanged += new EventHandler(this.DateTimePickerCompleteValueChanged);
      // 
      // dateTimePickerMonth
      // 
      this.dateTimePickerMonth.CustomFormat = "MMMM";
      this.dateTimePickerMonth.Format = DateTimePickerFormat.Custom;
      this.dateTimePickerMonth.Location = new Point(3, 9);
      this.dateTimePickerMonth.Name = "dateTimePickerMonth";
      this.dateTimePickerMonth.ShowUpDown = true;
      this.dateTimePickerMonth.Size = new Size(80, 21);
      this.dateTimePickerMonth.TabIndex = 3;
      this.dateTimePickerMonth.ValueChanged += new EventHandler(this.DateTimePickerMonthValueChanged);
      // 
      // dateTimePickerYear
      // 
      this.dateTimePickerYear.CustomFormat = "yyyy";
      this.dateTimePickerYear.Format = DateTimePickerFormat.Custom;
      this.dateTimePickerYear.Location = new Point(89, 9);
      this.dateTimePickerYear.Name = "dateTimePickerYear";
      this.dateTimePickerYear.ShowUpDown = true;
      this.dateTimePickerYear.Size = new Size(60, 21);
      this.dateTimePickerYear.TabIndex = 2;
      this.dateTimePickerYear.ValueChanged += new EventHandler(this.DateTimePickerYearValueChanged);
      // 
      // DateSelection
      // 
      this.AutoScaleDimensions = new SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.None;
      this.Controls.Add(this._toolbar);
      this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      this.Name = "DateSelection";
      this.Size = new Size(740, 43);
      this._toolbar.ResumeLayout(false);
      this._panelFullDateControls.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    #endregion Component Designer generated code
  }
}
