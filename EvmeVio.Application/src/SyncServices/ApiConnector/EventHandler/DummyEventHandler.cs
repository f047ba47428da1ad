/*
 * Fallback for sync events with no matching handler: it logs the entity id as a discarded event
 * and always reports failure (false).
 */
using log4net;
using EvmeVio.Application.SyncServices.ApiConnector.DTOs;
using System;

namespace EvmeVio.Application.SyncServices.ApiConnector.EventHandler
{
    public class DummyEventHandler : IIncomingEventHandler
    {
        public bool Handle(SyncItemDTO item, Database.DatabaseSession session)
        {
            LogManager.GetLogger(typeof(DummyEventHandler)).Error("Discarded unhandled event " + item.EntityId);
            return false;
        }
    }
}
