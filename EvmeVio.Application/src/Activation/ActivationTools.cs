/*
 * Gathers usage figures for the activation refresh request, each read through the caller's
 * session. CountCustomers, CountCheckUps and CountWorkouts return the DBId of the row with the
 * highest id, not a row count. CountActiveCustomers uses the datalayer's count, and
 * CountLanvaRioCustomers delegates to EvmeVioApi.
 */
using System.Linq;
using EvmeVio.Application.Database;
using EvmeVio.Application.DataObjects;

namespace EvmeVio.Application.Activation
{
    public class ActivationTools
    {
        /// <summary>
        /// No filter is passed, so this counts every CustomerDB row the datalayer returns.
        /// </summary>
        public static int CountActiveCustomers(DatabaseSession session)
        {
            int totalCustomersCount = EvmeVioApplication.Instance.Datalayer
                .SelectDataObjectCount(session.SessionId,
                    (typeof(CustomerDB)), null, true);
            return totalCustomersCount;
        }

        internal static int CountLanvaRioCustomers(DatabaseSession session)
        {
            int n = EvmeVioApi.Instance.CountConnectedCustomers(session);
            return n;
        }

        internal static int CountCheckUps(DatabaseSession session)
        {
            // For example, checkups with ids 1, 2 and 7 left after deletions give 7; an empty
            // table gives 0.
            var last = EvmeVioApplication.Instance.Datalayer
                .SelectDataObjects(session.SessionId, typeof(CheckDB), null, "id desc", 1, false).Cast<CheckDB>().FirstOrDefault();
            return last == null ? 0 : last.DBId;
        }

        internal static int CountCustomers(DatabaseSession session)
        {
            var last = EvmeVioApplication.Instance.Datalayer
                .SelectDataObjects(session.SessionId, typeof(CustomerDB), null, "id desc", 1, false).Cast<CustomerDB>().FirstOrDefault();
            return last == null ? 0 : last.DBId;
        }

        internal static int CountWorkouts(DatabaseSession session)
        {
            var last = EvmeVioApplication.Instance.Datalayer
                .SelectDataObjects(session.SessionId, typeof(WorkoutDB), null, "id desc", 1, false).Cast<WorkoutDB>().FirstOrDefault();
            return last == null ? 0 : last.DBId;
        }
    }
}
