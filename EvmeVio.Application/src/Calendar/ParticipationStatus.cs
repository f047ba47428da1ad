namespace EvmeVio.Application.Calendar
{
  /// <summary>This enumeration describes the different participation status that an appointment participant may assume.</summary>
  public enum ParticipationStatus
  {
    /// <summary>Do not change the status.</summary>
    None = 0,
    /// <summary>Customer has participated.</summary>
    Participated = 1,
    /// <summary>The customer did not show up for the appointment.</summary>
    Noshowup = 2,
    /// <summary>The customer waits for the appointment.</summary>
    WaitingList = 3,
    /// <summary>First initialisation after creation</summary>
    NotSet = -1,
  }
}
