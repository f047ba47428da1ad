using System;
using EvmeVio.Application.SyncServices.ApiConnector.DTOs;
using Newtonsoft.Json.Linq;
using System.Data.SqlClient;
using EvmeVio.Application.Database;
using Evmevio.Application.Database.V2;
using EvmeVio.Application.CourseManagement.Repositories;
using log4net;
using EvmeVio.Application.Calendar;
using EvmeVio.Application.Calendar.Repositories;
using EvmeVio.Application.SyncServices.CalendarSync;
using EvmeVio.Application.TrainingPlanning.Repositories;

namespace EvmeVio.Application.SyncServices.ApiConnector.EventHandler
{
    /// <summary>
    /// Accepts customer deletions as handled without changing anything locally.
    /// </summary>
    public class DeleteCustomerEventHandler : IIncomingEventHandler
    {
        public bool Handle(SyncItemDTO item, Database.DatabaseSession session)
        {
            return true;
        }
    }
}
