using EvmeVio.ApplicationFramework.Communication.Targets;

namespace EvmeVio.ApplicationFramework.Communication
{
    /// <summary>
    /// Passes messages of the application (for example TaskAdded and TaskFinished of the
    /// scheduler) on to whoever listens.
    /// </summary>
    public interface ICommunicationHub
    {
        /// <summary>
        /// Any method called on the sink is a message: its name and arguments go to every target.
        /// </summary>
        dynamic Sink { get; }

        void AddTarget(ICommunicationTarget target);
    }
}
