namespace EvmeVio.Application.Calendar
{
  /// <summary>This enumeration describes the value types of the values that an appointment result may contain.</summary>
  public enum AppointmentResultValueTypes
  {
    /// <summary>The appointment result has boolean values.</summary>
    booleanValue,
    /// <summary>The appointment result has integer values.</summary>
    integerValue,
  }
}
