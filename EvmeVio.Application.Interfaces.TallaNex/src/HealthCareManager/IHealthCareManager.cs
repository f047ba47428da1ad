namespace EvmeVio.Application.Interfaces.TallaNex.HealthCareManager
{
    using global::EvmeVio.Application.DataObjects;

    /// <summary>
    /// Returns a pointer to the <see cref="IHealthCareManager"/> interface or null.
    /// </summary>
    /// <returns>Returns the <see cref="IHealthCareManager"/> interface.</returns>
    public delegate IHealthCareManager GetHealthCareManagerInterfaceDelegate();

    /// <summary>
    /// Short interface to access the health care manager.
    /// </summary>
    public interface IHealthCareManager
    {
        /// <summary>
        /// Gets a value indicating whether the scale is available.
        /// </summary>
        /// <value><c>true</c> if scale available; otherwise, <c>false</c>.</value>
        bool ScaleAvailable { get; }

        /// <summary>
        /// Gets a value indicating whether the glucometer is available.
        /// </summary>
        /// <value><c>true</c> if glucometer available; otherwise, <c>false</c>.</value>
        bool GlucometerAvailable { get; }

        /// <summary>
        /// Gets a value indicating whether the blood pressure meter is available.
        /// </summary>
        /// <value><c>true</c> if blood pressure meter available; otherwise, <c>false</c>.</value>
        bool BloodPressureMeterAvailable { get; }

        /// <summary>
        /// Setter for Receiving Data 
        /// </summary>
        bool ReceiveData { set; }

        /// <summary>
        /// Changes the tallanex user settings.
        /// </summary>
        /// <param name="customer">The customer.</param>
        /// <param name="activity">The activity.</param>
        /// <param name="height">The height.</param>
        void ChangeTallaNexUserSettings(Customer customer, int activity, double height);

        /// <summary>
        /// Clears the tallanex user settings.
        /// </summary>
        void ClearTallaNexSettings();

    }
}
