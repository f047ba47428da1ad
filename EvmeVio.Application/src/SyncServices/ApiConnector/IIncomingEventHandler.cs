/*
 * Handles one incoming sync item within a database session and returns a bool.
 */
using EvmeVio.Application.Database;
using EvmeVio.Application.SyncServices.ApiConnector.DTOs;


namespace EvmeVio.Application.SyncServices.ApiConnector
{
    public interface IIncomingEventHandler
    {
        bool Handle(SyncItemDTO item, DatabaseSession session);
    }
}
