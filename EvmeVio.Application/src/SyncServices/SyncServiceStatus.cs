/*
 * Lists sync service states, from active to error.
 */
namespace EvmeVio.Application.SyncServices
{
    public enum SyncServiceStatus 
    {
         Active,
        ActiveRunning,
        Inactive,
        Deactivated,
        Error
    }
}
