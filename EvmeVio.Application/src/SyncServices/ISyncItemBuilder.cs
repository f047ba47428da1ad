/*
 * Builds a sync item; it is visible only inside this assembly.
 */
namespace EvmeVio.Application.SyncServices
{
    internal interface ISyncItemBuilder
    {
        SyncItem Build();
    }
}
