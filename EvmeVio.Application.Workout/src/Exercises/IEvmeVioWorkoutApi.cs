using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Workout.Exercises;
using EvmeVio.Application.Workout.Exercises.UserPools;
using System;
using System.Collections.Generic;

namespace EvmeVio.Application.Workout.Exercises
{
  /// <summary>
  /// Failed is negative, so the zero default of an unset field reads as Undefined.
  /// </summary>
  public enum LanvaRioApiExportStatus
  {
    /// <summary>
    /// No status set
    /// </summary>
    Undefined           = 0,
    /// <summary>
    /// Export failed
    /// </summary>
    Failed              = -1,
    /// <summary>
    /// Export successful
    /// </summary>
    Successful          = 1
  }
}

namespace EvmeVio.Application.Workout
{
  public interface IStatusForm
  { 
    void SetStatusText(string text);
		void Show(System.Windows.Forms.IWin32Window parent);
    void Finish();
  }

  /// <summary>
  /// Interface to provide training data
  /// </summary>
	public interface IEvmeVioTrainingApi : IEvmeVioApi
	{
    ITrainingApi Training { get; }
	}

  public interface ITrainingApi
  {
    /// <summary>
    /// Completion is reported through the callback; the exception argument carries the failure.
    /// </summary>
    void UploadTraining(int session, Customer customer, Workout workout, IEnumerable<WorkoutContentDBObject> content, Action<Exception> uploadCompleted);
  }
}
