using System;
using EvmeVio.Application.SyncServices.ApiConnector;
using EvmeVio.Application.SyncServices.ApiConnector.DTOs;
using Newtonsoft.Json.Linq;
using System.Data.SqlClient;
using EvmeVio.Application.Database;
using Evmevio.Application.Database.V2;
using EvmeVio.Application.Calendar;
using EvmeVio.Application.Calendar.Repositories;
using EvmeVio.Application.SyncServices.CalendarSync;
using EvmeVio.Application.TrainingPlanning.Repositories;

namespace EvmeVio.Application.SyncServices.ApiConnector.EventHandler
{
    /// <summary>
    /// Accepts contact image updates as handled without storing anything, so these events are
    /// dropped.
    /// </summary>
    public class UpsertContactImageEventHandler : IIncomingEventHandler
    {
        public bool Handle(SyncItemDTO item, Database.DatabaseSession session)
        {
            return true;
        }
    }
}
