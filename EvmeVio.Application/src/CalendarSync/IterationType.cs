namespace EvmeVio.Application.CalendarSync
{
  /// <summary>This enumeration defines the type of the iteration.</summary>
  public enum IterationType
  {
    /// <summary>The calendar entry has no iteration.</summary>
    None = 0,
    /// <summary>The calendar entry is repeted every day.</summary>
    Daily = 1,
    /// <summary>The calendar entry is repeated every week.</summary>
    Weekly = 2,
    /// <summary>The calendar entry is repeated every month.</summary>
    Monthly = 3,
    /// <summary>The calendar entry is repeated every year.</summary>
    Yearly = 4,
    /// <summary>The calendar entry has a custom iteration.</summary>
    Custom = 5,
  }
}
