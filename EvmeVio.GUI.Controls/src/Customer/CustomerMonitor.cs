/*
 * Handlers for requests to edit a check-up or workout by id, and the contract a workout view
 * implements: it exposes its control, takes a customer and reference date, builds its UI, creates
 * or edits workouts and reports document changes.
 */
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.DataObjects;

namespace EvmeVio.GUI.Controls.Customer
{
    public delegate void EditCheckUpRequestetEventHandler(string checkId);
    public delegate void EditWorkoutRequestetEventHandler(string workoutId);

    /// <summary>
    /// Provides an interface for the workout contrioller
    /// </summary>
    public interface IWorkoutView
    {
        event System.EventHandler DocumentsChanged;
        Control Control { get; }
        void SetCustomer(Application.DataObjects.Customer customer);
        void SetRefDate(System.DateTime date);
        bool CreateNewWorkout();
        bool CreateNewWorkout(Application.DataObjects.Customer customer);
        void EditWorkout(string workoutId);
        void CreateUi();
    }
}
