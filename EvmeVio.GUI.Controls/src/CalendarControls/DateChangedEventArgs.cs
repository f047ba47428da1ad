#region Usings

using System;

#endregion

namespace EvmeVio.GUI.Controls.CalendarControls
{
  /// <summary>
  /// Класс с данными для смены даты в календаре.
  /// </summary>
  public class DateChangedEventArgs : EventArgs
  {
    /// <summary>
    /// Создает новый объект <see cref="DateChangedEventArgs"/>.
    /// </summary>
    public DateChangedEventArgs(DateTime date)
    {
      // Date can only be set here, so the event data cannot be changed by handlers.
      Date = date;
    }

    /// <summary>
    /// Новая выбранная дата
    /// </summary>
    public DateTime Date { get; private set; }
  }
}
