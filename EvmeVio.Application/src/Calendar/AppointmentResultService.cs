/*
 * Serves the appointment result configuration held by AppointmentResultConfiguration.Instance
 * (result groups and result types) and builds per-appointment AppointmentResultRelation sets from
 * the result group ids of the appointment's category. It also reads and writes relation rows
 * through the application data layer: each database method opens a session, builds a filter string
 * from the connector's field delimiter and double-quoted values escaped by EscapeValue, and closes
 * the session. Separately, an in-memory registry maps result type ids to value handlers so that
 * every control showing the same result type receives a value pushed through SyncValue. The static
 * helpers reach the per-process object through Instance, which is created on first access.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Itenso.TimePeriod;
using EvmeVio.Application.Calendar;
using EvmeVio.Application.Calendar.Configuration;
using EvmeVio.Application.Calendar.Repositories;
using EvmeVio.Application.Database;
using log4net;

namespace EvmeVio.Application.Calendar
{
    public class AppointmentResultService
    {
        /// <summary>
        /// Keyed by result type id; each list holds the handlers registered through SyncControl in
        /// registration order, and SyncValue reads it.
        /// </summary>
        private Dictionary<string, List<Action<int>>> SyncControlDictionary = new Dictionary<string, List<Action<int>>>();

        private static AppointmentResultService _instance;
        public static AppointmentResultService Instance
        {
            get
            {
                // Created on first access and returned unchanged on every later call.
                if( _instance == null )
                {
                    _instance = new AppointmentResultService();
                }
                return _instance;
            }
        }

        public AppointmentResultGroup GetResultGroup(string groupId)
        {
            // Returns null when no group has this id; with duplicate ids the first configured
            // group wins.
            return AppointmentResultConfiguration.Instance.ResultGroups.FirstOrDefault( rg => rg.Id == groupId );
        }

        /// <summary>
        /// Callback that is called when the configuration changes
        /// </summary>
        public Action ConfigChanged { get; set; }

        public void RefreshConfiguration( string config )
        {
            // Parses the XML through AppointmentResultConfiguration.FromXml and discards its
            // return value; ConfigChanged is not invoked here.
            AppointmentResultConfiguration.FromXml( config );
        }

        public static List<AppointmentResultGroup> GetAppointmentResultGroups()
        {
            return AppointmentResultConfiguration.Instance.ResultGroups;
        }

        public static List<AppointmentResultType> GetAppointmentResultTypes()
        {
            return AppointmentResultConfiguration.Instance.ResultTypes;
        }

        public static void AddAppointmentResultType(AppointmentResultType newResultType)
        {
            // Appends without checking the id, so adding an id that already exists leaves two
            // entries, and GetResultTypeById then returns the earlier one.
            AppointmentResultConfiguration.Instance.ResultTypes.Add(newResultType);
        }

        public static void DeleteAppointmentResultType(AppointmentResultType resultType)
        {
            AppointmentResultConfiguration.Instance.RemoveResultType(resultType);
        }

        public IEnumerable<AppointmentResultGroup> GetResultGroupsForAppointmentCategory(Category category)
        {
            if (category == null)
            {
                yield break;
            }

            // A null id list counts as empty, so no groups are yielded. Results follow
            // configuration order, not the category's order.
            var categoryGroupIds = category.AppointmentResultGroupIds?.ToList() ?? new List<string>();

            foreach (var resultGroup in AppointmentResultConfiguration.Instance.ResultGroups)
            {
                if (categoryGroupIds.Any(rgId => rgId == resultGroup.Id))
                {
                    yield return resultGroup;
                }
            }
        }

        public IEnumerable<AppointmentResultRelation> GetResultsByAppointment(string appointmentId)
        {
            var session = EvmeVioApplication.Instance.Datalayer.OpenSession();
            try
            {
                var c = '"';
                var keyWord = EvmeVioApplication.Instance.Datalayer.Connector.FieldNameDefinitionChar;

                // The filter puts the delimiter around the field name and the escaped id inside
                // double quotes, e.g. with delimiter d and id a"b it reads dAppointmentIdd="a""b";
                var result = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(session, typeof(AppointmentResultRelation),
                    keyWord + "AppointmentId" + keyWord + "=" + c + EscapeValue(appointmentId, c) + c + ";", false); 
                EvmeVioApplication.Instance.Datalayer.CloseSession(session);
                // ConvertDatabaseResult is lazy, so the rows are cast only when the caller
                // enumerates the returned sequence.
                return ConvertDatabaseResult(result);
            }
            catch (Exception ex)
            {
                // Logs against this type, then rethrows with the original stack trace.
                LogManager.GetLogger(GetType()).Error(ex);
                throw;
            }
            finally
            {
                if (session != -1)
                {
                    EvmeVioApplication.Instance.Datalayer.CloseSession(session);
                }
            }
        }

        public void SetConfiguration(string xml)
        { }

        public string GetConfiguration()
        {
            // Serializes whatever the configuration singleton currently holds.
            return AppointmentResultConfiguration.Instance.ToXml();
        }

        public void RefreshResultType(AppointmentResultType appointmentResultType)
        {
            // Matches on AppointmentResultTypeId. Only Title and ValueType are copied onto an
            // existing entry; its other properties keep their values. A new entry is the passed
            // object itself.
            var toBeModified = AppointmentResultConfiguration.Instance.ResultTypes.FirstOrDefault(art => art.AppointmentResultTypeId == appointmentResultType.AppointmentResultTypeId);
            //add it if it doesn't exist
            if (toBeModified == null)
            {
                AppointmentResultConfiguration.Instance.ResultTypes.Add(appointmentResultType);
                toBeModified = appointmentResultType;
            }               
            toBeModified.Title = appointmentResultType.Title;
            toBeModified.ValueType = appointmentResultType.ValueType;
        }

        public AppointmentResultType GetResultTypeById(string resultId)
        {
            return AppointmentResultConfiguration.Instance.ResultTypes.FirstOrDefault(art => art.AppointmentResultTypeId == resultId);
        }

        private IEnumerable<AppointmentResultRelation> ConvertDatabaseResult(AbstractDataObject[] result)
        {
            foreach (var row in result)
            {
                // Each row must be an AppointmentResultRelation; any other row type throws
                // InvalidCastException during enumeration.
                yield return (AppointmentResultRelation)row;
            }
        }

        public List<AppointmentResultGroup> GetResultGroups
        {
            get
            {
                return AppointmentResultConfiguration.Instance.ResultGroups;
            }
        }

        /// <summary>
        /// Clears sync references for Appointment Results controls
        /// </summary>
        public void ClearSyncReferences()
        {
            // Drops all registered handlers; SyncValue calls nothing until controls register
            // again.
            SyncControlDictionary = new Dictionary<string, List<Action<int>>>();
        }

        /// <summary>
        /// Sync Method for Appointment Results controls (one result type could have more controls, therefore list otherwise it would be a dictionary)
        /// </summary>
        /// <param name="appointmentResultTypeId">ResultType that the control is responsible for</param>
        /// <param name="receiveSyncedValueHandler">Handler method for <see cref="SyncValue(string, int)"/>)</param>
        public void SyncControl(string appointmentResultTypeId, Action<int> receiveSyncedValueHandler)
        {
            // Handlers accumulate per id; registering the same handler twice makes SyncValue call
            // it twice.
            if (SyncControlDictionary.ContainsKey(appointmentResultTypeId))
            {
                SyncControlDictionary[appointmentResultTypeId].Add(receiveSyncedValueHandler);
            }
            else
            {
                SyncControlDictionary.Add(appointmentResultTypeId, new List<Action<int>>() { receiveSyncedValueHandler });
            }
        }

        public void SyncValue(string appointmentResultTypeId, int value)
        {
            if ( SyncControlDictionary == null || SyncControlDictionary.Count == 0 ) { return; }

            if (!SyncControlDictionary.ContainsKey(appointmentResultTypeId)) { return; }

            // Handlers run in registration order. A handler that registers another handler for
            // this id while the loop runs changes the list, and the enumeration then throws.
            foreach (var receiveAction in SyncControlDictionary[appointmentResultTypeId])
            {
                receiveAction(value);
            }
        }

        public static bool AppointmentCategoryHasResults( Appointment appointment )
        {
            if (appointment == null || appointment.CategoryObject == null || appointment.CategoryObject == Category.Empty )
            {
                return false;
            }

            var resultTypeIds = appointment.CategoryObject.AppointmentResultGroupIds;
            // These ids are resolved as result group ids through GetResultGroup.
            if ( resultTypeIds == null || resultTypeIds.Count < 1 )
            {
                return false;
            }

            foreach ( var rtId in resultTypeIds )
            {
                // Returns true as soon as one referenced group exists and lists at least one type
                // id; it does not check whether those type ids exist in the configuration.
                // Example: category ids [x, G1] with x unknown and G1 listing [t1] gives true.
                var resultGroup = Instance.GetResultGroup( rtId );
                if ( resultGroup != null && resultGroup.AppointmentResultTypeIds != null && resultGroup.AppointmentResultTypeIds.Count > 0 )
                {
                    return true;
                }
            }
            return false;
        }

        public static IEnumerable<AppointmentResultRelation> CreateNewResultRelationsSet(Appointment appointment)
        {
            if (appointment == null || appointment.CategoryObject == null || appointment.CategoryObject == Category.Empty)
            {
                return new AppointmentResultRelation[0];
            }

            // Unlike AppointmentCategoryHasResults, there is no null check on this list, so a
            // category with null AppointmentResultGroupIds throws in the loop.
            var resultGroupIds = appointment.CategoryObject.AppointmentResultGroupIds;
            var allResultTypes = new List<AppointmentResultType>();
            foreach (var rgId in resultGroupIds)
            {
                var resultGroup = Instance.GetResultGroup(rgId);
                if (resultGroup != null)
                {
                    // A group whose AppointmentResultTypeIds is null throws here, because AddRange
                    // enumerates GetResultTypeInstances at once.
                    allResultTypes.AddRange(GetResultTypeInstances(resultGroup.AppointmentResultTypeIds));
                }
            }
            var results = new List<AppointmentResultRelation>();

            foreach (var resultType in allResultTypes)
            {
                // Deduplicates by type id and keeps the first occurrence. Example: G1 [t1, t2] and
                // G2 [t2, t3] yield relations for t1, t2 and t3.
                if (!results.Any(r => r.AppointmentResultId == resultType.AppointmentResultTypeId))
                { 
                    results.Add(new AppointmentResultRelation(resultType, appointment));
                }
            }

            return results;
        }

        public static IEnumerable<AppointmentResultType> GetResultTypeInstances(List<string> appointmentResultTypeIds)
        {
            // Keeps input order and skips ids missing from the configuration; a repeated id yields
            // the same instance again.
            foreach (string resultTypeId in appointmentResultTypeIds)
            {
                if (AppointmentResultConfiguration.Instance.ResultTypes.Any(rt => rt.AppointmentResultTypeId == resultTypeId))
                {
                    // The preceding Any check means this lookup never returns null.
                    yield return AppointmentResultConfiguration.Instance.ResultTypes.FirstOrDefault(rt => rt.AppointmentResultTypeId == resultTypeId);
                }
            }
        }

        /// <summary>
        /// gets existing result data (if appointment has this category and result of a specific type) or create new empty objects
        /// </summary>
        public static void UpdateResultRelationSet(List<AppointmentResultRelation> results, Appointment appointment)
        {
            // Mutates the caller's list in place: existing relations stay and only missing result
            // types are appended.
            if (appointment == null || appointment.CategoryObject == null || appointment.CategoryObject == Category.Empty)
            {
                return;
            }
            
            var resultGroupIds = appointment.CategoryObject.AppointmentResultGroupIds;
            var allResultTypes = new List<AppointmentResultType>();
            foreach (var resultGroupId in resultGroupIds)
            {
                var resultGroup = Instance.GetResultGroup(resultGroupId);
                if (resultGroup != null)
                {
                    allResultTypes.AddRange(GetResultTypeInstances(resultGroup.AppointmentResultTypeIds));
                }
            }

            foreach (var resultType in allResultTypes)
            {
                // Matches on AppointmentResultId alone, so a relation already in the list counts
                // regardless of its AppointmentId.
                if (!results.Any(r => r.AppointmentResultId == resultType.AppointmentResultTypeId))
                {
                    results.Add(new AppointmentResultRelation(resultType, appointment));
                }
            }
        }

        public static void InsertOrUpdateDb(AppointmentResultRelation result)
        {
            int sessionId = -1;
            try
            {
                var c = '"';
                var keyWord = EvmeVioApplication.Instance.Datalayer.Connector.FieldNameDefinitionChar;
                sessionId = EvmeVioApplication.Instance.Datalayer.OpenSession();
                // Counts rows with both this appointment id and this result id; one or more means
                // update, none means insert.
                if (EvmeVioApplication.Instance.Datalayer.SelectDataObjectCount(sessionId, typeof(AppointmentResultRelation),
                    keyWord + "AppointmentId" + keyWord + "=" + c + EscapeValue(result.AppointmentId, c) + c + " AND " +
                    keyWord + "AppointmentResultId" + keyWord + " = " + c + EscapeValue(result.AppointmentResultId, c) + c, false) > 0)
                {
                    EvmeVioApplication.Instance.Datalayer.UpdateDataObject(sessionId, false, result);
                }
                else
                {
                    EvmeVioApplication.Instance.Datalayer.InsertDataObject(sessionId, result);
                }

                EvmeVioApplication.Instance.Datalayer.CloseSession(sessionId);
                // Resetting to -1 stops the finally block from closing the session a second time.
                // If an exception occurs, the session is closed in finally and the exception
                // propagates unlogged.
                sessionId = -1;
            }
            finally
            {
                if (sessionId != -1)
                {
                    EvmeVioApplication.Instance.Datalayer.CloseSession(sessionId);
                }
            }
        }

        /// <summary>
        /// Returns true only when no stored appointment has this id and the appointment was
        /// written; otherwise it returns false and writes nothing.
        /// </summary>
        public static bool CreateAppointmentIfNonexistant(Appointment appointment)
        {
            if (appointment == null) { return false; }

            if (AppointmentRepository.GetAppointment(appointment.AppointmentId) == null)
            {
                var session = -1;
                try
                {
                    session = EvmeVioApplication.Instance.Datalayer.OpenSession();
                    // An appointment with an iteration template id gets AddIterationException at
                    // ActualBegin in the same session before it is saved.
                    if (!string.IsNullOrEmpty(appointment.IterationTemplateId))
                    {
                        appointment.AddIterationException(appointment.ActualBegin, true, session);
                    }
                    appointment.UpdateDb(session, false);
                    EvmeVioApplication.Instance.Datalayer.CloseSession(session);
                }
                catch
                {
                    throw;
                }
                finally
                {
                    if (session != -1)
                    {
                        EvmeVioApplication.Instance.Datalayer.CloseSession(session);
                    }
                }
                return true;
            }
            return false;
        }

        private static string EscapeValue(string value, char quote)
        {
            // Doubles every quote character so the value can sit between quotes, e.g. a"b becomes
            // a""b. A null value stays null, and the concatenated filter then has nothing between
            // the quotes.
            return value == null ? null : value.Replace(quote.ToString(), new string(quote, 2));
        }
    }
}
