/*
 * HasChanges is write-only, so a controller can be told about changes but cannot be asked.
 */
namespace EvmeVio.Application.Calendar
{
    public interface IObservableCalendarController
    {
        bool HasChanges { set; }
    }
}
