/*
 * Maps this test's stored results to the FMSLWSClearing table, inheriting its fields from
 * FMSModuleData.
 */
using EvmeVio.Application.Database.Attributes;

namespace EvmeVio.Modules.FunctionalMovementScreen.FMSLWSClearing
{
    [DataTable("FMSLWSClearing")]
    public class ModuleData : FMSModuleData
    {
        public override long GetActivationCode()
        {
            return 0x2120;
        }
    }
}
