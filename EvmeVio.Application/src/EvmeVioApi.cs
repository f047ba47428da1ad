using System;
using System.Runtime.Serialization;

using EvmeVio.Application.Broker;
using EvmeVio.Application.Calendar;
using EvmeVio.Application.Database;
using EvmeVio.Application.DataObjects;

namespace EvmeVio.Application
{
    public static class EvmeVioApi
    {
        /// <summary>
        /// Callers reading Instance twice may get two different objects: the dummy is rebuilt on
        /// each call, and the broker is queried again.
        /// </summary>
        public static IEvmeVioApi Instance
        {
            get
            {
                if (ModuleBroker.Instance == null)
                {
                    //some tests don't start the module broker
                    return new DummyEvmeVioApi();
                }

                if (!ModuleBroker.Instance.ServiceAvailable("evmevio.api"))
                {
                    return new DummyEvmeVioApi();
                }

                // The registered service is a delegate; DynamicInvoke with no arguments calls it,
                // and the cast throws InvalidCastException if the result is not an IEvmeVioApi.
                return (IEvmeVioApi)ModuleBroker.Instance.GetModuleService("evmevio.api").DynamicInvoke();
            }
        }

        /// <summary>
        /// Answers every call with a neutral value: disabled, NotAvailable, zero customers, null
        /// links, calendar and user, and "standard" feedback mode, so callers can run without the
        /// real service.
        /// </summary>
        private class DummyEvmeVioApi : IEvmeVioApi
        {
            public bool Enabled => false;

            public IEvmeVioCalendarApi CalendarApi => null;

            public EvmeVioApiConnectionState ApiConnectionState {
                get
                {
                    return EvmeVioApiConnectionState.NotAvailable;
                }
                // The assigned value is discarded, so the state always reads back as NotAvailable.
                set
                {
                }
            }

            /// <summary>Counts the connected customers.</summary>
            public int CountConnectedCustomers(DatabaseSession session)
            {
                return 0;
            }

            public EvmeVioApiConnectionState GetCustomerApiConnectionState(Customer customer)
            {
                return EvmeVioApiConnectionState.NotAvailable;
            }

            public string GetIosAppLink()
            {
                return null;
            }

            public string GetAndroidAppLink()
            {
                return null;
            }

            public bool ResetAuth()
            {
                // Reports success without doing anything, so callers that proceed on a true result
                // carry on unchanged.
                return true;
            }

            public ApiUserInfo GetCurrentCalDavUser()
            {
                return null;
            }

            public string GetTrainingFeedbackMode()
            {
                return "standard";
            }
        }
    }

    public class ApiUserInfo
    {
        public string Name { get; set; }
        public string Id { get; set; }
        public string Address { get; set; }
        public string Email { get; set; }
        public string Endpoint { get; set; }
        public string CaldavEndpoint { get; set; }
        public string PrincipalId { get; set; }
    }

    [Serializable]
    public class EvmeVioApiException : Exception
    {
        public EvmeVioApiException()
        {
        }

        public EvmeVioApiException(string message) : base(message)
        {
        }

        public EvmeVioApiException(string message, Exception inner) : base(message, inner)
        {
        }

        /// <summary>
        /// Serialization constructor that the [Serializable] pattern needs to rebuild the exception
        /// from SerializationInfo.
        /// </summary>
        protected EvmeVioApiException(SerializationInfo info,
            StreamingContext context) : base(info, context)
        {
        }
    }
}
