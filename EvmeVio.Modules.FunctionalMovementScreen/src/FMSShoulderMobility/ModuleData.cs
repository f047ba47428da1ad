/*
 * Stores shoulder mobility values in the FMSShoulderMobility table under activation code 8480.
 */
using EvmeVio.Application.Database.Attributes;

namespace EvmeVio.Modules.FunctionalMovementScreen.FMSShoulderMobility
{
    [DataTable("FMSShoulderMobility")]
    public class ModuleData : FMSModuleData
    {
        public override long GetActivationCode()
        {
            return 8480L;
        }
    }
}
