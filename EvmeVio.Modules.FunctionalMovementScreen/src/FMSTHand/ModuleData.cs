/*
 * Binds FMSModuleData to the FMSTHand table and returns a fixed activation code.
 */
using EvmeVio.Application.Database.Attributes;

namespace EvmeVio.Modules.FunctionalMovementScreen.FMSTHand
{
    [DataTable("FMSTHand")]
    public class ModuleData : FMSModuleData
    {
        public override long GetActivationCode()
        {
            return 8480;
        }
    }
}
