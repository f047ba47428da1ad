/*
 * Passes a server chat-message sync event to the chat service. The item's JSON payload is read as
 * a ChatSyncSignalDTO, and ChatService.Instance processes it for the session. Its boolean result
 * becomes the handler's result. A null payload or any exception during conversion or processing is
 * logged and reported as false.
 */
using EvmeVio.Application.SyncServices.ApiConnector.DTOs;
using Newtonsoft.Json.Linq;
using System.Data.SqlClient;
using EvmeVio.Application.SyncServices.Chat;
using Newtonsoft.Json;
using System;
using log4net;
using EvmeVio.Application.Database;
using EvmeVio.Application.Calendar;
using EvmeVio.Application.Calendar.Repositories;
using CustomerDTO = EvmeVio.Application.SyncServices.ApiConnector.DTOs.CustomerDTO;

namespace EvmeVio.Application.SyncServices.ApiConnector.EventHandler
{
    public class UpsertChatMessageEventHandler: IIncomingEventHandler
    {
        public bool Handle(SyncItemDTO item, Database.DatabaseSession session)
        {
            try
            {
                if (item.Payload == null)
                {
                    LogManager.GetLogger(typeof(UpsertChatMessageEventHandler)).Error("Payload is null! Discarded event " + item.EventId);
                    return false;
                }
                var signalDto = ((JToken)item.Payload).ToObject<ChatSyncSignalDTO>();
                // Success depends entirely on ProcessIncomingChatSignal; this handler adds no
                // checks of its own on the signal.
                return ChatService.Instance.ProcessIncomingChatSignal(signalDto, session.SessionId);
            }
            catch (Exception e)
            {
                LogManager.GetLogger(typeof(UpsertChatMessageEventHandler)).Error("Error in ProcessIncomingChatSignal: " + e);
            }
            return false;
        }
    }

}
