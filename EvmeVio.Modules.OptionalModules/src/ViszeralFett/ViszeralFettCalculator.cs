/*
 * Maps a visceral fat score to a scale value of 2, 1 or 0. The fixed limits 13 and 18 apply unless
 * the unit is "cm³"; in that case both limits shift by the current customer's age.
 */
namespace EvmeVio.Modules.OptionalModules.ViszeralFett
{
    static class ViszeralFettCalculator
    {
        internal static int GetScaleValue(int score, string unit)
        {
            if (string.IsNullOrEmpty(unit) || unit != "cm³")
            {
                if (score < 13)
                    return 2;
                else
                    if (score >= 18)
                        return 0;
                    else
                        return 1;
            }
            else
            {
                // For example, at age 40, a score below 70 gives 2, a score of 120 or more gives
                // 0, and anything between gives 1.
                if (score < 30 + Application.Broker.ModuleBroker.Instance.CurrentCustomer.GetAge())
                    return 2;
                else if (score >= 80 + Application.Broker.ModuleBroker.Instance.CurrentCustomer.GetAge())
                    return 0;
                else
                    return 1;
            }
        }
    }
}
