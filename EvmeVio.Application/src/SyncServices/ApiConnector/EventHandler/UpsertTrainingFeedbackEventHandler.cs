/*
 * Hands training-feedback sync events to TrainingFeedbackService.Instance. It passes the whole
 * item and the session id and returns the service's result unchanged. There is no try/catch here,
 * so exceptions from the service reach the caller.
 */
using EvmeVio.Application.SyncServices.ApiConnector.DTOs;
using EvmeVio.Application.SyncServices.Chat;
using EvmeVio.Application.SyncServices.TrainingFeedback;
using System;
using Newtonsoft.Json.Linq;
using System.Data.SqlClient;
using Newtonsoft.Json;
using log4net;
using EvmeVio.Application.Calendar;
using EvmeVio.Application.Calendar.Repositories;

namespace EvmeVio.Application.SyncServices.ApiConnector.EventHandler
{
    public class UpsertTrainingFeedbackEventHandler : IIncomingEventHandler
    {
        public bool Handle(SyncItemDTO item, Database.DatabaseSession session)
        {
            return TrainingFeedbackService.Instance.UpsertTrainingFeedback(item, session.SessionId);
        }
    }
}
