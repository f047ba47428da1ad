/*
 * Reads and writes three kinds of records through the application's data layer: training feedback,
 * its items, and each item's ratings. Queries use filter strings. Every value is placed inside
 * single quotes after Escape doubles any quote in it. A feedback is found by its ApiTrainingId,
 * its items by TrainingFeedbackId holding that same value, and each item's ratings by
 * RelatedFeedbackItem holding the item's ApiFeedbackItemId. Most operations come in two forms: one
 * takes an open session id, and the other opens a DatabaseSession, delegates to the first form and
 * disposes the session afterwards.
 */
namespace EvmeVio.Application.Workout.Feedback
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using EvmeVio.Application.Database;
    using EvmeVio.Application.DataObjects;

    public class TrainingFeedbackRepository
    {
        /// <summary>
        /// Registers the three record types with the data layer. Each one is checked first, so
        /// building several repositories registers each type only once.
        /// </summary>
        public TrainingFeedbackRepository()
        {
            if (!EvmeVioApplication.Instance.Datalayer.IsRegistered(typeof(TrainingFeedback)))
            {
                EvmeVioApplication.Instance.Datalayer.RegisterDataObjectType(typeof(TrainingFeedback));
            }

            if (!EvmeVioApplication.Instance.Datalayer.IsRegistered(typeof(TrainingFeedbackItem)))
            {
                EvmeVioApplication.Instance.Datalayer.RegisterDataObjectType(typeof(TrainingFeedbackItem));
            }

            if (!EvmeVioApplication.Instance.Datalayer.IsRegistered(typeof(TrainingFeedbackRating)))
            {
                EvmeVioApplication.Instance.Datalayer.RegisterDataObjectType(typeof(TrainingFeedbackRating));
            }
        }

        /// <summary>
        /// Doubles single quotes so a value stays inside its quoted filter literal, for example
        /// O'Neil becomes O''Neil. A null input returns null, which interpolates as an empty
        /// string, so the filter then compares with ''.
        /// </summary>
        private static string Escape(string value)
        {
            return value?.Replace("'", "''");
        }

        public IEnumerable<TrainingFeedback> GetFeedbackByCustomer(Customer customer)
        {
            using (var session = new DatabaseSession())
            {
                return GetFeedbackByCustomerId(session.SessionId, customer.Internal.InternalId);
            }
        }

        public IEnumerable<TrainingFeedback> GetFeedbackByCustomer(int session, Customer customer)
        {
            return GetFeedbackByCustomerId(session, customer.Internal.InternalId);
        }

        public IEnumerable<TrainingFeedback> GetFeedbackByCustomerId(string customerId)
        {
            using (var session = new DatabaseSession())
            {
                return GetFeedbackByCustomerId(session.SessionId, customerId);
            }
        }

        public IEnumerable<TrainingFeedback> GetFeedbackByCustomerId(int session, string customerId)
        {
            // ToList enumerates the selection before returning, so the overload that disposes its
            // session right after this call still hands back a finished list.
            return (from TrainingFeedback items in
                       EvmeVioApplication.Instance.Datalayer.SelectDataObjects(
                           session,
                           typeof(TrainingFeedback),
                           $"CustomerId='{Escape(customerId)}'")
                   select items).ToList();
        }

        public void SaveFeedback(TrainingFeedback feedback, IEnumerable<TrainingFeedbackItem> items)
        {
            using (var session = new DatabaseSession())
            {
                SaveFeedback(session.SessionId, feedback, items);
            }
        }

        /// <summary>
        /// Works as a replace. Any stored feedback with the same ApiTrainingId is deleted before
        /// the new one is inserted, and its items are deleted before the given items are inserted,
        /// so saving twice leaves one copy. Items are inserted as given and their
        /// TrainingFeedbackId is not set here. They are found again by GetItemsForFeedback only if
        /// that field already equals feedback.ApiTrainingId.
        /// </summary>
        public void SaveFeedback(int session, TrainingFeedback feedback, IEnumerable<TrainingFeedbackItem> items)
        {
            EvmeVioApplication.Instance.Datalayer.DeleteDataObjects(
                session,
                typeof(TrainingFeedback),
                $"ApiTrainingId='{Escape(feedback.ApiTrainingId)}'");
            EvmeVioApplication.Instance.Datalayer.InsertDataObject(session, feedback);
            EvmeVioApplication.Instance.Datalayer.DeleteDataObjects(
                session,
                typeof(TrainingFeedbackItem),
                $"TrainingFeedbackId='{Escape(feedback.ApiTrainingId)}'");

            foreach (var item in items)
            {
                EvmeVioApplication.Instance.Datalayer.InsertDataObject(session, item);

                // Old ratings of the item are deleted first, so saving the same items again leaves
                // one copy of their ratings.
                EvmeVioApplication.Instance.Datalayer.DeleteDataObjects(
                    session,
                    typeof(TrainingFeedbackRating),
                    $"RelatedFeedbackItem='{Escape(item.ApiFeedbackItemId)}'");
                foreach (var rating in item.Ratings)
                {
                    EvmeVioApplication.Instance.Datalayer.InsertDataObject(session, rating);
                }
            }
        }

        /// <summary>
        /// Sorts by TrainedOn descending and limits the result to one row, which gives the most
        /// recently trained feedback for the workout. Returns null when there is none.
        /// </summary>
        public TrainingFeedback GetLastFeedbackForWorkout(int session, string workoutId)
        {
            return (from TrainingFeedback feedback in
                        EvmeVioApplication.Instance.Datalayer.SelectDataObjects(
                            session,
                            typeof(TrainingFeedback),
                            $"RelatedWorkoutId='{Escape(workoutId)}'",
                            "TrainedOn DESC",
                            1)
                    select feedback).FirstOrDefault();
        }

        public TrainingFeedback GetLastFeedbackForWorkout(string workoutId)
        {
            using (var session = new DatabaseSession())
            {
                return GetLastFeedbackForWorkout(session.SessionId, workoutId);
            }
        }

        public IEnumerable<TrainingFeedbackItem> GetItemsForFeedback(TrainingFeedback feedback)
        {
            using (var session = new DatabaseSession())
            {
                return GetItemsForFeedback(session.SessionId, feedback);
            }
        }

        public IEnumerable<TrainingFeedbackItem> GetItemsForFeedback(int sessionId, TrainingFeedback feedback)
        {
            var items = (from TrainingFeedbackItem item in
                             EvmeVioApplication.Instance.Datalayer.SelectDataObjects(
                                 sessionId,
                                 typeof(TrainingFeedbackItem),
                                 $"TrainingFeedbackId='{Escape(feedback.ApiTrainingId)}'")
                         select item).ToList();
            // Puts null entries last and orders the rest by ascending DBId, so items with DBIds 7
            // and 3 come back as 3, 7. Ratings are loaded only after this sort.
            items.Sort(
                (a, b) =>
                    {
                        if (a == null && b == null)
                        {
                            return 0;
                        }

                        if (a == null)
                        {
                            return 1;
                        }

                        if (b == null)
                        {
                            return -1;
                        }

                        return a.DBId.CompareTo(b.DBId);
                    });
            LoadRatingsForFeedbackItem(sessionId, items);
            return items;
        }

        /// <summary>
        /// Runs one query per item and replaces each item's Ratings with a new list ordered by
        /// SetNumber. An item with no stored ratings gets an empty list.
        /// </summary>
        private static void LoadRatingsForFeedbackItem(int sessionId, List<TrainingFeedbackItem> items)
        {
            foreach (var item in items)
            {
                item.Ratings = (from TrainingFeedbackRating dataObject in
                                    EvmeVioApplication.Instance.Datalayer.SelectDataObjects(
                                        sessionId,
                                        typeof(TrainingFeedbackRating),
                                        $"RelatedFeedbackItem='{Escape(item.ApiFeedbackItemId)}'",
                                        "SetNumber ASC")
                                select dataObject).ToList();
            }
        }

        /// <summary>
        /// Returns at most count feedback records for the customer, newest TrainedOn first. The
        /// query is not materialized here, so it should be enumerated while the session is still
        /// open.
        /// </summary>
        public IEnumerable<TrainingFeedback> GetLastFeedbacksByCustomer(
            int session,
            Customer customer,
            int count)
        {
            return from TrainingFeedback dataObject in
                       EvmeVioApplication.Instance.Datalayer.SelectDataObjects(
                           session,
                           typeof(TrainingFeedback),
                           $"CustomerId='{Escape(customer.Internal.InternalId)}'",
                           "TrainedOn DESC",
                           count)
                   select dataObject;
        }

        /// <summary>
        /// Also requires Created to be later than the workout's LastChange. ConvertDateTime
        /// produces that literal, and it is inserted without quotes. Feedback recorded before the
        /// workout was last edited is therefore left out.
        /// </summary>
        public IEnumerable<TrainingFeedback> GetLastFeedbacksByCustomerAndWorkout(
            int session,
            Customer customer,
            int count,
            Workout workout)
        {
            return from TrainingFeedback dataObject in
                       EvmeVioApplication.Instance.Datalayer.SelectDataObjects(
                           session,
                           typeof(TrainingFeedback),
                           $"CustomerId='{Escape(customer.Internal.InternalId)}' AND RelatedWorkoutId='{Escape(workout.Id)}' AND Created > {EvmeVioApplication.Instance.Datalayer.ConvertDateTime(workout.LastChange)}",
                           "TrainedOn DESC",
                           count)
                   select dataObject;
        }

        public IEnumerable<TrainingFeedbackItem> GetFeebackItemsByWorkoutAndCustomer(
            int session,
            Workout workout,
            Customer customer)
        {
            // Selects the customer's items for the workout, fills their ratings, then sorts them
            // by Created so the oldest come first.
            var feedback =
                (from TrainingFeedbackItem dataObject in
                     EvmeVioApplication.Instance.Datalayer.SelectDataObjects(
                         session,
                         typeof(TrainingFeedbackItem),
                         $"CustomerId='{Escape(customer.Internal.InternalId)}' AND RelatedWorkoutId='{Escape(workout.Id)}'")
                 select dataObject).ToList();
            LoadRatingsForFeedbackItem(session, feedback);
            feedback.Sort((x, y) => x.Created.CompareTo(y.Created));
            return feedback;
        }

        /// <summary>
        /// Returns the first feedback whose ApiTrainingId matches, or null when there is none.
        /// </summary>
        public TrainingFeedback GetByApiId(int session, string id)
        {
            return (from TrainingFeedback dataObject in
                        EvmeVioApplication.Instance.Datalayer.SelectDataObjects(
                            session,
                            typeof(TrainingFeedback),
                            $"ApiTrainingId='{Escape(id)}'",
                            "null")
                    select dataObject).FirstOrDefault();
        }
    }
}
