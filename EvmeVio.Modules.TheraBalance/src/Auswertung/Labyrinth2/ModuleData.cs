/*
 * Data type tagged with DataTable name TheraBalanceLabyrinth2; it declares nothing beyond
 * BaseModuleData.
 */
using EvmeVio.Application.Database.Attributes;

namespace EvmeVio.Modules.TheraBalance.Auswertung.Labyrinth2
{
    [DataTable("TheraBalanceLabyrinth2")]
    public class ModuleData : BaseModuleData
    {
        public ModuleData()
        {
        }
    }
}
