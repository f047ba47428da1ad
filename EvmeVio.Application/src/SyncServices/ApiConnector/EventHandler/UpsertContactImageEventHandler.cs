/*
 * Acknowledges contact-image sync events. It returns true for every item without reading the item
 * or using the session.
 */
using System;
using EvmeVio.Application.SyncServices.ApiConnector;
using EvmeVio.Application.SyncServices.ApiConnector.DTOs;
using Newtonsoft.Json.Linq;
using System.Data.SqlClient;
using EvmeVio.Application.Database;
using EvmeVio.Application.Calendar;
using EvmeVio.Application.Calendar.Repositories;

namespace EvmeVio.Application.SyncServices.ApiConnector.EventHandler
{
    public class UpsertContactImageEventHandler : IIncomingEventHandler
    {
        public bool Handle(SyncItemDTO item, Database.DatabaseSession session)
        {
            return true;
        }
    }
}
