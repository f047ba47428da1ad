namespace EvmeVio.Modules.FunctionalMovementScreen.FMSBodyViewHandler
{
    /// <summary>
    /// List of different regions in FMS module.
    /// Every number is a representation for an interactive body part in the FMS Summary which is part of the dashboard page.
    /// The idea behind this number pattern is, that a number in the tens place defines the module - for example 10 is for the Active Straight Leg Raise (FMSASLR)
    /// then has the first entry in this list the number 0 and the second 1. So thats why this provides the possibility to differentiate between multiple modules.
    /// </summary>
    public enum FMSRegions
    {
        /// <summary>
        /// Straight leg raise - left foot
        /// </summary>
        FMSASLR_L = 10,
        /// <summary>
        /// Straight leg raise - right foot
        /// </summary>
        FMSASLR_R = 11,

        /// <summary>
        /// Iliopsoas/hip extension - left foot
        /// </summary>
        FMSIliopsoas_L = 20,
        /// <summary>
        /// Iliopsoas/hip extension - right foot
        /// </summary>
        FMSIliopsoas_R = 21,

        /// <summary>
        /// Supported Deep Squat/ shoulder flexion - hands
        /// </summary>
        FMSDeepsquatA_L = 30,

        /// <summary>
        /// Supported Deep Squat/ shoulder flexion - hands
        /// </summary>
        FMSDeepsquatA_R = 31,

        /// <summary>
        /// Unsupported Deep Squat/ hip flexion - feet
        /// </summary>
        FMSDeepsquatB_L = 40,

        /// <summary>
        /// Unsupported Deep Squat/ hip flexion - feet
        /// </summary>
        FMSDeepsquatB_R = 41,

        /// <summary>
        /// In-Line lunge - left foot
        /// </summary>
        FMSInlineLunge_L = 50,
        /// <summary>
        /// In-Line lunge - right foot
        /// </summary>
        FMSInlineLunge_R = 51,

        /// <summary>
        /// Rotary Stability - left feet/ hands
        /// </summary>
        FMSRotStab_L = 60,

        /// <summary>
        /// Rotary Stability - right feet/ hands
        /// </summary>
        FMSRotStab_R = 61,

        /// <summary>
        /// Shoulder mobility - left hands
        /// </summary>
        FMSShoulderMob_L = 70,

        /// <summary>
        /// Shoulder mobility - right hands
        /// </summary>
        FMSShoulderMob_R = 71,

        /// <summary>
        /// Trunk stability push-up
        /// </summary>
        FMSPushupA = 80,

        /// <summary>
        /// Trunk stability push-up
        /// </summary>
        FMSPushupB = 90,

        /// <summary>
        /// When the number can't be assigned to a region, this value will be used
        /// </summary>
        unknown = -1
    }
}
