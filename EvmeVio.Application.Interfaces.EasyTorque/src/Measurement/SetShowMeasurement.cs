namespace EvmeVio.Application.Interfaces.EasyTorque.Measurement
{
  /// <summary>
  /// This delegate defines an interface for showing the current position of the
  /// graph
  /// </summary>
  public delegate void SetShowMeasurement(double xMarker);
}
