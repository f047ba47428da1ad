namespace EvmeVio.Application.Activation
{
    using EvmeVio.Application.DataObjects;

    /// <summary>
    /// Numbering starts at 1, so the default value 0 of this enum means that no reason is set.
    /// </summary>
    public enum ActivationFailReason
    {
        /// <summary>
        /// The EvmeVio is offline and license is not complete or plausible
        /// </summary>
        Offline = 1,

        /// <summary>
        /// Denied by API
        /// </summary>
        Denied,
        Expired,
        Unknown,
        AboutToExpire,
        DatabaseUnavailable,
        LicenseAboutToExpire,
        LicenseDenied,
        LicenseExpired,

        /// <summary>
        /// The user's password was not accepted; the start goes on (the splash does not quit for it)
        /// </summary>
        UserPasswordInvalid
    }
}
