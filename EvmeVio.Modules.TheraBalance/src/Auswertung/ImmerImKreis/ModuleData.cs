/*
 * Data type tagged with DataTable name TheraBalanceImmerImKreis; it declares nothing beyond
 * BaseModuleData.
 */
using EvmeVio.Application.Database.Attributes;

namespace EvmeVio.Modules.TheraBalance.Auswertung.ImmerImKreis
{
    [DataTable("TheraBalanceImmerImKreis")]
    public class ModuleData : BaseModuleData
    {
        public ModuleData()
        {
        }
    }
}
