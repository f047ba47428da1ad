/*
 * Implements ITrainingFeedback mostly by forwarding to a TrainingFeedbackRepository, and adds a
 * cache for one workout at a time. PreloadWorkoutFeedbacks fills two fields with a customer's
 * feedback items for a workout and their parent feedback records. GetFeedbacksByExercise reads
 * items from that cache, and DisposePreloadedWorkoutFeedbacks clears it. Before a preload or after
 * disposal, GetFeedbacksByExercise returns an empty sequence. The cache is plain instance state,
 * so each preload replaces the previous one.
 */
namespace EvmeVio.Application.Workout.Feedback
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using EvmeVio.Application.DataObjects;

    public class TrainingFeedbackService : ITrainingFeedback
    {
        private readonly TrainingFeedbackRepository _repository;

        /// <summary>
        /// Parent feedback records of the preloaded items, at most one per ApiTrainingId. They are
        /// used only to sort the items.
        /// </summary>
        private IList<TrainingFeedback> _preloadedFeedbackMetaData;

        /// <summary>
        /// Items from the last preload, newest training first. Null before the first preload and
        /// after disposal.
        /// </summary>
        private IEnumerable<TrainingFeedbackItem> _preloadedFeedbacks;

        public TrainingFeedbackService()
        {
            _repository = new TrainingFeedbackRepository();
        }

        public void SaveTrainingFeedback(TrainingFeedback feedback, IEnumerable<TrainingFeedbackItem> items)
        {
            _repository.SaveFeedback(feedback, items);
        }

        public void SaveTrainingFeedback(
            int session,
            TrainingFeedback feedback,
            IEnumerable<TrainingFeedbackItem> items)
        {
            _repository.SaveFeedback(session, feedback, items);
        }

        public Workout GetWorkoutByApiId(int session, Guid apiId)
        {
            return Workout.GetByApiId(session, apiId.ToString());
        }

        public IEnumerable<TrainingFeedback> GetFeedbackByCustomer(int session, Customer customer)
        {
            return _repository.GetFeedbackByCustomer(session, customer);
        }

        public IEnumerable<TrainingFeedback> GetLastFeebacksByCustomer(
            int dbSession,
            Customer customer,
            int count)
        {
            return _repository.GetLastFeedbacksByCustomer(dbSession, customer, count);
        }

        public IEnumerable<TrainingFeedback> GetLastFeebacksByCustomerAndWorkout(
            int dbSession,
            Customer customer,
            int count,
            Workout workout)
        {
            return _repository.GetLastFeedbacksByCustomerAndWorkout(dbSession, customer, count, workout);
        }

        public void PreloadWorkoutFeedbacks(int session, Workout workout, Customer customer)
        {
            // The metadata list is reset before the mode check, so an early return still leaves an
            // empty list rather than stale data.
            _preloadedFeedbackMetaData = new List<TrainingFeedback>();
            var mode = EvmeVioApi.Instance.GetTrainingFeedbackMode();

            // Skips loading when the API is disabled and the customer is not connected, or when
            // the mode is anything other than "standard". With the API enabled, the customer's
            // connection state does not matter.
            if ((!EvmeVioApi.Instance.Enabled
                 && EvmeVioApi.Instance.GetCustomerApiConnectionState(customer) != EvmeVioApiConnectionState.Connected)
                || mode != "standard")
            {
                _preloadedFeedbacks = new List<TrainingFeedbackItem>();
                return;
            }

            // A null result from the repository becomes an empty list.
            var items = _repository.GetFeebackItemsByWorkoutAndCustomer(session, workout, customer)?.ToList()
                        ?? new List<TrainingFeedbackItem>();

            // The query is deferred, so the All check sees the parents added in earlier passes.
            // Items that share a TrainingFeedbackId cause only one parent lookup, provided that
            // lookup found a row.
            foreach (var feedbackitem in from feedbackitem in items
                                         where
                                             _preloadedFeedbackMetaData.All(
                                                 f => f.ApiTrainingId != feedbackitem.TrainingFeedbackId)
                                         select feedbackitem)
            {
                // GetByApiId can return null when no parent row exists; no entry is added then.
                var feedback = _repository.GetByApiId(session, feedbackitem.TrainingFeedbackId);
                if (feedback != null)
                {
                    _preloadedFeedbackMetaData.Add(feedback);
                }
            }

            // Compares b's parent TrainedOn with a's, which orders items newest first. For
            // example, an item trained Tuesday comes before one trained Monday. When b has no
            // parent in the list, the pair counts as equal.
            items.Sort(
                (a, b) =>
                    {
                        var feedback = _preloadedFeedbackMetaData.FirstOrDefault(
                            f => f.ApiTrainingId == b.TrainingFeedbackId);
                        return feedback?.TrainedOn.CompareTo(
                            _preloadedFeedbackMetaData.FirstOrDefault(f => f.ApiTrainingId == a.TrainingFeedbackId)
                                ?.TrainedOn) ?? 0;
                    });
            _preloadedFeedbacks = items;
        }

        public void DisposePreloadedWorkoutFeedbacks()
        {
            _preloadedFeedbacks = null;
            _preloadedFeedbackMetaData = null;
        }

        /// <summary>
        /// Filters the cached items again on each enumeration. Matches keep the newest-first order
        /// set during the preload.
        /// </summary>
        public IEnumerable<TrainingFeedbackItem> GetFeedbacksByExercise(string exerciseId)
        {
            return _preloadedFeedbacks?.Where(i => i.ExerciseId == exerciseId) ?? new TrainingFeedbackItem[0];
        }

        public TrainingFeedback GetFeedbackById(int dbSession, string id)
        {
            return _repository.GetByApiId(dbSession, id);
        }

        public IEnumerable<TrainingFeedbackItem> GetFeedbackItemsByFeedback(int session, TrainingFeedback feedback)
        {
            return _repository.GetItemsForFeedback(session, feedback);
        }

        /// <summary>
        /// Forwards to the same repository call as GetFeedbackByCustomer.
        /// </summary>
        public IEnumerable<TrainingFeedback> GetTrainingFeedbackByCustomer(int session, Customer customer)
        {
            return _repository.GetFeedbackByCustomer(session, customer);
        }
    }
}
