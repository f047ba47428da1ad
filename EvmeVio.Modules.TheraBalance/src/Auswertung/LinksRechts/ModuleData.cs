/*
 * Data type tagged with DataTable name TheraBalanceLinksRechts; it declares nothing beyond
 * BaseModuleData.
 */
using EvmeVio.Application.Database.Attributes;

namespace EvmeVio.Modules.TheraBalance.Auswertung.LinksRechts
{
    [DataTable("TheraBalanceLinksRechts")]
    public class ModuleData : BaseModuleData
    {
        public ModuleData()
        {
        }
    }
}
