namespace EvmeVio.Application.Dongle
{
    /// <summary>
    /// License carrier that identifies the user. Init runs during startup with the progress
    /// callback, and Check revalidates it.
    /// </summary>
    public interface IDongle : System.IDisposable
    {
        /// <summary>
        /// Gets a value indicating whether the user is valid.
        /// </summary>
        bool IsValid { get; }

        /// <summary>
        /// Gets the user id.
        /// </summary>
        byte[] UserId { get; }

        /// <summary>
        /// Gets a description string.
        /// </summary>
        string DongleDescriptionString { get; }       

        /// <summary>
        /// Checks the password.
        /// </summary>
        /// <param name="entered"></param>
        /// <returns>True if the password is correct, otherwise false.</returns>
        bool CheckPassword(string entered);

        /// <summary>
        /// May use the callback to show progress, report license data or ask for a password.
        /// </summary>
        void Init(IInitCallback callback);

        event System.EventHandler UserLogout;

        event System.EventHandler UserLogin;

        /// <summary>
        /// Called when the main window becomes active.
        /// </summary>
        void OnGUIActivated();

        void Check();
    }
}
