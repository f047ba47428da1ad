/*
 * Converts a changed total-cholesterol value into risk points. It reports them under the key
 * "cholesterin" for the current customer's internal id to the risk-factor watcher shared through
 * BlutCholesterin.Module.
 */
using EvmeVio.Modules.OptionalModules.KleinesBlutbild;
using EvmeVio.Application.Broker;
using EvmeVio.Application;

namespace EvmeVio.Modules.OptionalModules.BlutCholesterin
{
    public class GesamtCholesterinBrokerHandler : IElementBrokerHandler
    {
        #region IElementBrokerHandler Member

        public void ValueChanged(string id, double value)
        {
            // A value of -1 means no measurement and keeps the default of 2 points. Any other
            // value is scored by Cholesterin.CalculatePoints.
            int points = 2;
            if (value != -1)
            {
                points = EvmeVio.Modules.Anamnesis.RiscAnamnesis.Questions.Cholesterin.CalculatePoints(value);
            }

            // Nothing is reported if the watcher has not been created yet or a dongle unplug is in
            // progress.
            if (Module.RiscFactorWatcher != null && !EvmeVioApplication.Instance.UserManager.DongleUnplugInProgress)
            {
                Module.RiscFactorWatcher.SetRiscFactorData(ModuleBroker.Instance.CurrentCustomer.Internal.InternalId, "cholesterin", points);
            }
        }

        #endregion
    }
}
