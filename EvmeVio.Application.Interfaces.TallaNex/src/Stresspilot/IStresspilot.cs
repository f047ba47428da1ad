using EvmeVio.Application.DataObjects;

namespace EvmeVio.Application.Interfaces.TallaNex.Stresspilot
{
    /// <summary>
    /// Returns a pointer to the <see cref="IStresspilot"/> interface or null.
    /// </summary>
    /// <returns>Returns the <see cref="IStresspilot"/> interface.</returns>
    public delegate IStresspilot GetStresspilotInterfaceDelegate();


    /// <summary>
    /// SHort interface to the StresspilotManager.
    /// </summary>
    public interface IStresspilot
    {
        /// <summary>
        /// Gets a value indicating whether this instance is active.
        /// </summary>
        /// <value><c>true</c> if this instance is active; otherwise, <c>false</c>.</value>
        bool IsActive { get; }

        /// <summary>
        /// Starts the measuring process
        /// </summary>
        /// <param name="customer">The customer.</param>
        /// <returns></returns>
        HRVResult StartMeasuring(Customer customer);
    }
}
