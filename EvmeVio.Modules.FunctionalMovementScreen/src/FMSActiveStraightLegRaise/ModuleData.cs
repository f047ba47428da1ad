/*
 * Data record for one module, which reports 8480 as its activation code.
 */
using EvmeVio.Application.Database.Attributes;

namespace EvmeVio.Modules.FunctionalMovementScreen.FMSActiveStraightLegRaise
{
    [DataTable("FMSActiveStraightLegRaise")]
    public class ModuleData : FMSModuleData
    {
        public override long GetActivationCode()
        {
            return 8480;
        }
    }
}
