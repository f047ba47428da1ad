namespace EvmeVio.Application.Interfaces.EasyTorque
{
  /// <summary>
  /// enum for defining the way the mesurement module should handle left and right measurements
  /// </summary>
  public enum TonusMeasurementSide
  {
    /// <summary>
    /// take only left side measurement
    /// </summary>
    Left,
    /// <summary>
    /// take only right side measurement
    /// </summary>
    Right,
    /// <summary>
    /// take left and right side in one single measurement
    /// </summary>
    Both,
    /// <summary>
    /// undefined
    /// </summary>
    Undefined = -1,
  }
}
