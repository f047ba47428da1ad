/*
 * Stores shoulder clearing values in the FMSShoulderClearing table under activation code 8480.
 */
using EvmeVio.Application.Database.Attributes;

namespace EvmeVio.Modules.FunctionalMovementScreen.FMSShoulderClearing
{
    [DataTable("FMSShoulderClearing")]
    public class ModuleData : FMSModuleData
    {
        public override long GetActivationCode()
        {
            return 8480L;
        }
    }
}
