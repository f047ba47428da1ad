/*
 * Data type tagged with DataTable name TheraBalanceLabyrinth1; it declares nothing beyond
 * BaseModuleData.
 */
using EvmeVio.Application.Database.Attributes;

namespace EvmeVio.Modules.TheraBalance.Auswertung.Labyrinth1
{
    [DataTable("TheraBalanceLabyrinth1")]
    public class ModuleData : BaseModuleData
    {
        public ModuleData()
        {
        }
    }
}
