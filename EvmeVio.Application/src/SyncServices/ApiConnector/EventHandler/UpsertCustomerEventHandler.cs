/*
 * Applies a customer upsert event. With beta functions off, the event is acknowledged without
 * changes. Otherwise the payload becomes a CustomerDTO, then a Customer via ItemConverters with
 * the given session, and that Customer is written with the ClearSyncFlag directive. It returns
 * true for success or discard, and false, after logging, for a missing payload, a null Customer or
 * any exception.
 */
using System;
using log4net;
using EvmeVio.Application.Database;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.SyncServices.ApiConnector.DTOs;
using Newtonsoft.Json;

namespace EvmeVio.Application.SyncServices.ApiConnector.EventHandler
{
    public class UpsertCustomerEventHandler : IIncomingEventHandler
    {
        public bool Handle(SyncItemDTO item, DatabaseSession session)
        {
            // Only if Beta-Flag is set.
            if (!EvmeVioApplication.Instance.BetaFunctionsEnabled)
            {
                return true; // discard but ack (success)
            }

            try
            {
                // This also covers a null item; the log then shows an empty event id.
                if (item?.Payload == null)
                {
                    LogManager.GetLogger(typeof(UpsertCustomerEventHandler)).Error("Payload is null! Discarded event " +
                                                                                   item?.EventId + "");
                    return false;
                }

                // ToObject throws if the payload does not fit CustomerDTO, and the catch below
                // turns that into false.
                var dto = item.Payload.ToObject<CustomerDTO>();
                var customer = ItemConverters.CustomerDTOToCustomer(dto, session);
                if (customer == null)
                {
                    LogManager.GetLogger(typeof(UpsertCustomerEventHandler))
                        .Error("Payload for event " + item.EntityId + ":" + item.EventType + " resulted in null-Customer.");
                    return false;
                }

                customer.UpdateDbEntry(session.SessionId, Customer.SyncDirective.ClearSyncFlag);

                return true;
            }
            catch (Exception e)
            {
                LogManager.GetLogger(typeof(UpsertCustomerEventHandler))
                    .Error("Error handling appointment.upsert: " + e);
                return false;
            }
        }
    }
}
