using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Calendar.Services;

namespace EvmeVio.GUI.Controls.CalendarControls
{
  /// <summary>
  /// User control for a day in the calendar/planning
  /// </summary>
  public class DaySelection : UserControl
  {
    #region Fields

    private DateTime _dateTime;
    private readonly Dictionary<int, DateButton> _dayButtons = new Dictionary<int, DateButton>();
    private DateButton _checkedButton;
    private int _currentDayCount = 31;

    private IContainer components;
    private FlowLayoutPanel flowLayoutPanelDays;

    #endregion Fields

    #region Constructors (1)

    public DaySelection()
    {
      InitializeComponent();
      InitializeDays();
      SelectedDate = MemorizeCalendarDateService.Instance.LastSelectedCalendarDate;
    }

    #endregion Constructors (1)

    #region Events (1)

    public event EventHandler<DateChangedEventArgs> DateChanged;

    #endregion Events (1)

    #region Properties (1)

    public DateTime SelectedDate
    {
      get
      {
        return _dateTime;
      }
      set
      {
        SetDateWithoutEvent(value);
        InvokeDateChanged();
      }
    }

    #endregion Properties (1)

    #region Methods

    public void SetDateWithoutEvent(DateTime date)
    {
      _dateTime = date;
      UpdateDayList();
      SetDayButton();
    }

    private void InitializeDays()
    {
#if !DESIGNER
      if (EvmeVioApplication.Instance == null) return;
#endif

      flowLayoutPanelDays.Controls.Clear();
      _dayButtons.Clear();
      int buttonWidth = (flowLayoutPanelDays.Width / _currentDayCount) - 2;
      Font font = flowLayoutPanelDays.Font;

      for (int i = 1; i <= 31; i++)
      {
        DateTime d = new DateTime(SelectedDate.Year, SelectedDate.Month, i);
        var b = new DateButton()
          {
            Width = buttonWidth,
            Date = d,
            Font = font
          };

        b.Click += DayButtonClick;
        _dayButtons.Add(i, b);
        flowLayoutPanelDays.Controls.Add(b);
      }
    }

    private void SetDayButton()
    {
#if !DESIGNER
      if (EvmeVioApplication.Instance == null) return;
#endif

      if (!_dayButtons.ContainsKey(SelectedDate.Day)) return;
      var b = _dayButtons[SelectedDate.Day];
      if (_checkedButton != null && _checkedButton != b) _checkedButton.Checked = false;
      b.Checked = true;
      _checkedButton = b;
    }

    private void UpdateDayList()
    {
#if !DESIGNER
      if (EvmeVioApplication.Instance == null) return;
#endif

      int endDay = DateTime.DaysInMonth(SelectedDate.Year, SelectedDate.Month);
      _currentDayCount = endDay;
      int buttonWidth = (flowLayoutPanelDays.Width / _currentDayCount) - 2;

      int d = 1;

      foreach (var t in _dayButtons.Values)
      {
        t.Width = buttonWidth;

        if (d <= _currentDayCount)
        {
          t.Date = new DateTime(SelectedDate.Year, SelectedDate.Month, d);
          t.Visible = true;
        }
        else
        {
          t.Date = DateTime.MinValue;
          t.Visible = false;
        }

        d++;
      }
    }

    private void DayButtonClick(object sender, EventArgs e)
    {
      if (!(sender is DateButton)) return;
      var b = sender as DateButton;
      SelectedDate = b.Date;
    }

    private void FowLayoutPanelDaysResize(object sender, EventArgs e)
    {
      SetButtonSize();
    }

    private void SetButtonSize()
    {
      if (_currentDayCount == 0) return;

      Font font = flowLayoutPanelDays.Font;

      if (Width < 820)
      {
        font = new Font(font.FontFamily, 6);
      }

      int buttonWidth = (flowLayoutPanelDays.Width / _currentDayCount) - 2;
      foreach (CheckBox cb in flowLayoutPanelDays.Controls)
      {
        cb.Width = buttonWidth;
        cb.Font = font;
      }
    }

    private void InvokeDateChanged()
    {
      if (DateChanged != null) DateChanged(this, new DateChangedEventArgs(SelectedDate));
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

    private void InitializeComponent()
    {
      this.flowLayoutPanelDays = new FlowLayoutPanel();
      this.SuspendLayout();
      // 
      // flowLayoutPanelDays
      // 
      this.flowLayoutPanelDays.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      this.flowLayoutPanelDays.Font = new Font("Tahoma", 6.5F);
      this.flowLayoutPanelDays.Location = new Point(3, 3);
      this.flowLayoutPanelDays.MinimumSize = new Size(500, 21);
      this.flowLayoutPanelDays.Name = "flowLayoutPanelDays";
      this.flowLayoutPanelDays.Size = new Size(863, 21);
      this.flowLayoutPanelDays.TabIndex = 6;
      this.flowLayoutPanelDays.Resize += new EventHandler(this.FowLayoutPanelDaysResize);
      // 
      // DaySelection
      // 
      this.AutoScaleDimensions = new SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.None;
      this.BackColor = SystemColors.ControlLight;
      this.Controls.Add(this.flowLayoutPanelDays);
      this.Name = "DaySelection";
      this.Size = new Size(869, 28);
      this.ResumeLayout(false);
    }

    #endregion Component Designer generated code
  }
}
