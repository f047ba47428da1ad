/*
 * Choices for deleting one occurrence of an appointment series, all of them, or the following
 * ones.
 */
namespace EvmeVio.GUI.Controls.CalendarControls
{
    public enum AppointmentIterationDeleteQuestionResult
    {
        DeleteSingle,
        DeleteAll,
        DeleteFollowing,
    }
}
