/*
 * Data type tagged with DataTable name TheraBalanceKorbjagd; it declares nothing beyond
 * BaseModuleData.
 */
using EvmeVio.Application.Database.Attributes;

namespace EvmeVio.Modules.TheraBalance.Auswertung.Korbjagd
{
    [DataTable("TheraBalanceKorbjagd")]
    public class ModuleData : BaseModuleData
    {
        public ModuleData()
        {
        }
    }
}
