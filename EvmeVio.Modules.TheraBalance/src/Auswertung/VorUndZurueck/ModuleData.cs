/*
 * Data type tagged with DataTable name TheraBalanceVorUndZurueck; it declares nothing beyond
 * BaseModuleData.
 */
using EvmeVio.Application.Database.Attributes;

namespace EvmeVio.Modules.TheraBalance.Auswertung.VorUndZurueck
{
    [DataTable("TheraBalanceVorUndZurueck")]
    public class ModuleData : BaseModuleData
    {
        public ModuleData()
        {
        }
    }
}
