#region Usings

using System;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace EvmeVio.GUI.Controls.CalendarControls
{
  /// <summary>
  /// Кнопка с датой.
  /// </summary>
  public class DateButton : CheckBox
  {
    #region Variables

    private DateTime _date;

    #endregion

    #region Constructors

    /// <summary>
    /// Создает новый объект <see cref="DateButton"/>.
    /// </summary>
    public DateButton()
    {
      // Цвета для разного типа кнопок по умолчанию
      SundayBackground = GUITools.GetColor(EvmeVioColors.EvmeVioCILightLight);
      SundayForeground = Color.Black;
      SaturdayBackground = GUITools.GetColor(EvmeVioColors.EvmeVioCILightLight);
      SaturdayForeground = Color.Black;
      SelectedBackground = GUITools.GetColor(EvmeVioColors.EvmeVioCILight);
      SelectedForeground = Color.White;
      TodayBackground = GUITools.GetColor(EvmeVioColors.EvmeVioCI);
      TodayForeground = Color.White;
      DefaultBackground = Color.White;
      DefaultForeground = Color.Black;

      // Date is set last so OnDateChanged colours the button with the default colours already
      // assigned.
      Date = DateTime.Now;
    }

    #endregion

    #region Properties

    /// <summary>
    /// Дата
    /// </summary>
    public DateTime Date
    {
      get { return _date; }

      set
      {
        // The stored value keeps its time part, so a Date with a time never equals DateTime.Today
        // and IsToday is then false.
        _date = value;
        OnDateChanged();
      }
    }

    /// <summary>
    /// Цвет фона для воскресенья
    /// </summary>
    public Color SundayBackground { get; set; }

    /// <summary>
    /// Цвет текста для воскресенья
    /// </summary>
    public Color SundayForeground { get; set; }

    /// <summary>
    /// Цвет фона для субботы
    /// </summary>
    public Color SaturdayBackground { get; set; }

    /// <summary>
    /// Цвет текста для субботы
    /// </summary>
    public Color SaturdayForeground { get; set; }

    /// <summary>
    /// Цвет фона для сегодняшней даты
    /// </summary>
    public Color TodayBackground { get; set; }

    /// <summary>
    /// Цвет текста для сегодняшней даты
    /// </summary>
    public Color TodayForeground { get; set; }

    /// <summary>
    /// Цвет фона для выбранной даты
    /// </summary>
    public Color SelectedBackground { get; set; }

    /// <summary>
    /// Цвет текста для выбранной даты
    /// </summary>
    public Color SelectedForeground { get; set; }

    /// <summary>
    /// Цвет фона по умолчанию
    /// </summary>
    public Color DefaultBackground { get; set; }

    /// <summary>
    /// Цвет текста по умолчанию
    /// </summary>
    public Color DefaultForeground { get; set; }

    /// <summary>
    /// Воскресенье?
    /// </summary>
    public bool IsSunday
    {
      get { return Date.DayOfWeek == DayOfWeek.Sunday; }
    }

    /// <summary>
    /// Суббота?
    /// </summary>
    public bool IsSaturday
    {
      get { return Date.DayOfWeek == DayOfWeek.Saturday; }
    }

    /// <summary>
    /// Сегодняшняя дата?
    /// </summary>
    public bool IsToday
    {
      // Comparison includes the time of day; the constructor uses DateTime.Now, so a fresh button
      // is normally not treated as today.
      get { return Date == DateTime.Today; }
    }

    #endregion

    /// <summary>
    /// Отображения контрола
    /// </summary>
    protected override void InitLayout()
    {
      base.InitLayout();
      // Layout settings are applied here rather than in the constructor so they overwrite values
      // set by the parent during control creation.
      Height = 19;
      TextAlign = ContentAlignment.MiddleCenter;
      Padding = new Padding(0);
      Margin = new Padding(1, 0, 1, 0);
      FlatStyle = FlatStyle.Flat;
      Appearance = Appearance.Button;
      FlatAppearance.BorderColor = Color.Gray;
      FlatAppearance.CheckedBackColor = SelectedBackground;
      // A new Font is created on every call; the base font style is replaced rather than combined.
      Font = (IsToday) ? new Font(Font, FontStyle.Bold) : new Font(Font, FontStyle.Regular);
      SetColors();
    }

    private void SetColors()
    {
      // Weekend colours take precedence over the today colours, so today on a Saturday or Sunday
      // only shows as bold.
      if (IsSunday)
      {
        ForeColor = SundayForeground;
        BackColor = SundayBackground;
      }
      else if (IsSaturday)
      {
        ForeColor = SaturdayForeground;
        BackColor = SaturdayBackground;
      }
      else if (IsToday)
      {
        ForeColor = TodayForeground;
        BackColor = TodayBackground;
      }
      else
      {
        BackColor = DefaultBackground;
        ForeColor = DefaultForeground;
      }
    }

    /// <see cref="CheckBox.OnCheckedChanged"/>
    protected override void OnCheckedChanged(EventArgs e)
    {
      base.OnCheckedChanged(e);
      // Selection colours override all others while checked; unchecking restores the weekday-based
      // colours.
      if (Checked)
      {
        BackColor = SelectedBackground;
        ForeColor = SelectedForeground;
      }
      else
      {
        SetColors();
      }
    }

    /// <summary>
    /// Обновление отображения после смены даты
    /// </summary>
    private void OnDateChanged()
    {
      // Same precedence as OnCheckedChanged, so a checked button keeps selection colours when its
      // date changes.
      if (Checked)
      {
        BackColor = SelectedBackground;
        ForeColor = SelectedForeground;
      }
      else
      {
        SetColors();
      }
      Font = (IsToday ? new Font(Font, FontStyle.Bold) : new Font(Font, FontStyle.Regular));
      // Only the day number is shown, so buttons for the same day in different months look alike.
      Text = Date.Day.ToString();
    }
  }
}
