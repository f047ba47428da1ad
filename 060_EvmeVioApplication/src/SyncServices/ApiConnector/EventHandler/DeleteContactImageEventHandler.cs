using System;
using EvmeVio.Application.SyncServices.ApiConnector;
using EvmeVio.Application.SyncServices.ApiConnector.DTOs;
using Newtonsoft.Json.Linq;
using System.Data.SqlClient;
using EvmeVio.Application.Database;
using Evmevio.Application.Database.V2;
using log4net;
using EvmeVio.Application.Calendar;
using EvmeVio.Application.Calendar.Repositories;
using EvmeVio.Application.SyncServices.CalendarSync;
using EvmeVio.Application.TrainingPlanning.Repositories;

namespace EvmeVio.Application.SyncServices.ApiConnector.EventHandler
{
    /// <summary>
    /// Accepts contact image deletions as handled without changing anything locally.
    /// </summary>
    public class DeleteContactImageEventHandler : IIncomingEventHandler
    {
        public bool Handle(SyncItemDTO item, Database.DatabaseSession session)
        {
            return true;
        }
    }
}
