/*
 * Data type tagged with DataTable name TheraBalanceGleichgewicht; it declares nothing beyond
 * BaseModuleData.
 */
using EvmeVio.Application.Database.Attributes;

namespace EvmeVio.Modules.TheraBalance.Auswertung.Gleichgewicht
{
    [DataTable("TheraBalanceGleichgewicht")]
    public class ModuleData : BaseModuleData
    {
        public ModuleData()
        {
        }
    }
}
