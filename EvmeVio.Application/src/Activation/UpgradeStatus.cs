/*
 * The first four values are explicit and the rest continue from them, so AnyUpgrade is 4 and
 * NoLicenseUpgradePossible is 8.
 */
namespace EvmeVio.Application.Activation
{
    public enum UpgradeStatus
    {
        Nothing = 0,
        ApiCallFailed = 1,
        AcceptedByApi = 2,
        DeniedByApi = 3,
        AnyUpgrade,
        ChangingNow,
        LicenseUpgradePossible,
        LicenseUpgradeSuccessful,
        NoLicenseUpgradePossible
    }
}
