namespace EvmeVio.Application.Interfaces.EasyTorque
{
  /// <summary>
  /// status of building up the silodex range
  /// </summary>
  public enum TonusWorkoutStatus
  {
    /// <summary>
    /// Sits outside the trained range 0 to 2; Untrained is zero, the default for an uninitialized
    /// field.
    /// </summary>
    Unknown=-1,
    /// <summary>
    /// unknown whether the customer is trained somehow
    /// </summary>
    Untrained = 0,
    /// <summary>
    /// the customer is trained in endurance
    /// </summary>
    EnduranceTrained = 1,
    /// <summary>
    /// the customer is trained in power.
    /// </summary>
    PowerTrained = 2
  }
}
