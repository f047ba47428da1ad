/*
 * Handles incoming contact image deletion events as a no-op: Handle never reads the item or the
 * session.
 */
using System;
using EvmeVio.Application.SyncServices.ApiConnector;
using EvmeVio.Application.SyncServices.ApiConnector.DTOs;
using Newtonsoft.Json.Linq;
using System.Data.SqlClient;
using EvmeVio.Application.Database;
using log4net;
using EvmeVio.Application.Calendar;
using EvmeVio.Application.Calendar.Repositories;

namespace EvmeVio.Application.SyncServices.ApiConnector.EventHandler
{
    /// <summary>
    /// Accepts contact image deletions as handled without changing anything locally.
    /// </summary>
    public class DeleteContactImageEventHandler : IIncomingEventHandler
    {
        public bool Handle(SyncItemDTO item, Database.DatabaseSession session)
        {
            // Nothing here dereferences its arguments, so even a null item or session still yields
            // true.
            return true;
        }
    }
}
