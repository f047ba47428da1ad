/*
 * Usage figures sent as the JSON body to /validate, filled by GetUseageInfo from the
 * ActivationTools counts and the version string.
 */
namespace EvmeVio.Application.Activation
{
    public class RefreshValidationDTO
    {
        public int TotalCustomersCount { get; set; }
        public int ActiveCustomersCount { get; set; }
        public int LanvaRioCustomersCount { get; set; }
        public int TotalCheckUpsCount { get; set; }
        public int TotalWorkoutsCount { get; set; }
        public string Version { get; set; }
    }
}
