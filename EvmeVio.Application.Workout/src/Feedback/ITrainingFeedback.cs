using System;
using System.Collections.Generic;
using EvmeVio.Application.DataObjects;

namespace EvmeVio.Application.Workout.Feedback
{
  /// <summary>
  /// Interface for tasks concerning storing, retrieving of and dealing with 
  /// the local available training feedbacks.
  /// </summary>
  public interface ITrainingFeedback
  {
    /// <summary>
    /// Adds a training feedback to the training feedbacks, with its item.
    /// Use this function if the atomicity of the transaction does not matter (no matter if throw with database and backup did not work).
    /// </summary>
    /// <param name="feedback">TrainingFeedback to add.</param>
    /// <param name="items">TrainingFeedbackItem belonging to the TrainingFeedback.</param>
    void SaveTrainingFeedback(TrainingFeedback feedback, IEnumerable<TrainingFeedbackItem> items);

    /// <summary>
    /// Adds a training feedback to the training feedbacks, with its item.
    /// Use this function if the atomicity of the transaction matter (rollback in called transaction necessary).
    /// </summary>
    /// <param name="session">Database session to use</param>
    /// <param name="feedback">TrainingFeedback to add.</param>
    /// <param name="items">TrainingFeedbackItem belonging to the TrainingFeedback.</param>
    void SaveTrainingFeedback(int session, TrainingFeedback feedback, IEnumerable<TrainingFeedbackItem> items);

    /// <summary>
    /// Looks up a workout by its id in the external API, within the given database session.
    /// </summary>
    Workout GetWorkoutByApiId(int session, Guid apiId);

    /// <summary>
    /// Returns all training feedbacks of a given customer.
    /// </summary>
    /// <param name="customer">Customer</param>
    /// <returns>Feedback set</returns>
    IEnumerable<TrainingFeedback> GetFeedbackByCustomer(int session, Customer customer);

    /// <summary>
    /// Gets last training feedbacks for a given customer
    /// </summary>
    /// <param name="customer">Customer</param>
    /// <param name="count">Maximum amount of feedbacks to return</param>
    /// <returns>Feedback set</returns>
    IEnumerable<TrainingFeedback> GetLastFeebacksByCustomer(int dbSession, Customer customer, int count);

    /// <summary>
    /// Like GetLastFeebacksByCustomer, but restricted to a single workout.
    /// </summary>
    IEnumerable<TrainingFeedback> GetLastFeebacksByCustomerAndWorkout(int dbSession, Customer customer, int count, Workout workout);

    /// <summary>
    /// Loads all feedbacks of the given customer & workout into the cache.
    /// </summary>
    /// <param name="session">The db session</param>
    /// <param name="workout">Workout.</param>
    /// <param name="customer">Customer</param>
    void PreloadWorkoutFeedbacks(int session, Workout workout, Customer customer);

    /// <summary>
    /// Destroys the preloaded feedbacks of a certain workout 
    /// </summary>
    void DisposePreloadedWorkoutFeedbacks();

    /// <summary>
    /// Gets all training feedback items for a given exercise
    /// </summary>
    /// <param name="id">Exercise Id</param>
    /// <returns>Feedback Items</returns>
    IEnumerable<TrainingFeedbackItem> GetFeedbacksByExercise(string id);

    /// <summary>
    /// Gets a training feedback by its Id.
    /// </summary>
    /// <param name="session">Database session to use</param>
    /// <param name="id">Feedback id</param>
    /// <returns>Feedback with the given Id or null</returns>
    TrainingFeedback GetFeedbackById(int session, string id);

    /// <summary>
    /// Get's all Items related to a given Feedback from the database.
    /// </summary>
    /// <param name="session">Database session to use</param>
    /// <param name="feedback">Used feedback</param>
    /// <returns>List of feedback items</returns>
    IEnumerable<TrainingFeedbackItem> GetFeedbackItemsByFeedback(int session, TrainingFeedback feedback);
  }
}
