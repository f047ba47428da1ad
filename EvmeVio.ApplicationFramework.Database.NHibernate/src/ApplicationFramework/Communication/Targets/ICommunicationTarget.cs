namespace EvmeVio.ApplicationFramework.Communication.Targets
{
    /// <summary>
    /// Receives the messages sent through the communication hub's sink.
    /// </summary>
    public interface ICommunicationTarget
    {
        void Receive(string message, object[] args);
    }
}
