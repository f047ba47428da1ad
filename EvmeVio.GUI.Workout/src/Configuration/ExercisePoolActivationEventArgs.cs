using System;

namespace EvmeVio.GUI.Workout.Configuration
{
    /// <summary>
    /// The event data for the <see cref="ExercisePoolListeElement.ActivationChanged"/> event.
    /// </summary>
    public class ExercisePoolActivationEventArgs: EventArgs
    {
        /// <summary>
        /// Indicates that the state change can occur (default = true).
        /// An event handler may reset this to False to prevent the change.
        /// </summary>
        public bool Ok = true;
    }
}
