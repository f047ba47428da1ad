/*
 * Four reminder kinds without explicit numbers: PeriodReminder is 0, UserDefinedReminder 3.
 */
namespace EvmeVio.Application.Workout
{
  public enum PeriodReminderTypes
  {
    PeriodReminder,
    CheckUpReminder,
    WorkoutReminder,
    UserDefinedReminder
  }
}
