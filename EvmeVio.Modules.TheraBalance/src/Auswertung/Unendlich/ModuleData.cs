/*
 * Data type tagged with DataTable name TheraBalanceUnendlich; it declares nothing beyond
 * BaseModuleData.
 */
using EvmeVio.Application.Database.Attributes;

namespace EvmeVio.Modules.TheraBalance.Auswertung.Unendlich
{
    [DataTable("TheraBalanceUnendlich")]
    public class ModuleData : BaseModuleData
    {
        public ModuleData()
        {
        }
    }
}
