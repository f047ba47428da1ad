/*
 * Binds FMS module data to the FMSDeepSquat table and returns a fixed activation code.
 */
using EvmeVio.Application.Database.Attributes;

namespace EvmeVio.Modules.FunctionalMovementScreen.FMSDeepSquat
{
    [DataTable("FMSDeepSquat")]
    public class ModuleData : FMSModuleData
    {
        public override long GetActivationCode()
        {
            return 8480;
        }
    }
}
