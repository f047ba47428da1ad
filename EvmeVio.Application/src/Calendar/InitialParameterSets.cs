namespace EvmeVio.Application.Calendar
{
  /// <summary>This enumeration describes the the set of default values for the calendar work shift function.</summary>
  public enum InitialParameterSets
  {
    /// <summary>This parameter set is used to copy the appointments in a single team member calendar to all other team member calendars.</summary>
    CopyAppointments = 0,
    /// <summary>This parameter set is used to copy all calendar work shifts in the members of a team calendar to all other team member calendars.</summary>
    CopyWorkshifts = 1,
  }
}
