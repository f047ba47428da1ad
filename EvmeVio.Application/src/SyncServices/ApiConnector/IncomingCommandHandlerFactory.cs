using System;
using log4net;
using EvmeVio.Application.Database;
using EvmeVio.Application.SyncServices.ApiConnector.EventHandler;

namespace EvmeVio.Application.SyncServices.ApiConnector
{
    /// <summary>
    /// The IncomingCommandHandlerFactory is responsible for mapping a command type (appointment.delete, customer.update, etc.) 
    /// to a matching handler, which can then do the job all heavy lifting, i.e. calling the suitable business logic and
    /// database handling.
    /// </summary>
    public class IncomingCommandHandlerFactory
    {
        /// <summary>
        /// Maps an event type to the handler that processes it. Matching ignores case, so
        /// "Contact.Upsert" and "contact.upsert" return the same handler. A null eventType throws.
        /// The session parameter is not used by any branch.
        /// </summary>
        public static IIncomingEventHandler CreateHandler(string eventType, DatabaseSession session)
        {
            switch (eventType.ToLower())
            {
                case "appointment.upsert":
                    return new UpsertAppointmentEventHandler();

                case "appointment.delete":
                    return new DeleteAppointmentEventHandler();

                case "contact.upsert":
                    return new UpsertCustomerEventHandler(); 

                case "contact.delete":
                    return new DeleteCustomerEventHandler();

                case "contactimage.upsert":
                    return new UpsertContactImageEventHandler();

                case "contactimage.delete":
                    return new DeleteContactImageEventHandler();
                case "chatmessage.upsert":
                    return new UpsertChatMessageEventHandler();
                case "workout.upsert":
                   return new UpsertTrainingFeedbackEventHandler();
                // Unknown types are logged and get a DummyEventHandler rather than an exception,
                // so one unrecognised event does not stop the rest of a sync run. A new event type
                // needs its own case here, or it is quietly passed to the dummy handler.
                default:
                    LogManager.GetLogger(typeof(IncomingCommandHandlerFactory)).Error("Unknown eventType: "+eventType);
                    return new DummyEventHandler();
            }
        }
    }
}
