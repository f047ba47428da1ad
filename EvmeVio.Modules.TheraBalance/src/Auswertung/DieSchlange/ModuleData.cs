/*
 * Data type tagged with DataTable name TheraBalanceDieSchlange; it declares nothing beyond
 * BaseModuleData.
 */
using EvmeVio.Application.Database.Attributes;

namespace EvmeVio.Modules.TheraBalance.Auswertung.DieSchlange
{
    [DataTable("TheraBalanceDieSchlange")]
    public class ModuleData : BaseModuleData
    {
        public ModuleData()
        {
        }
    }
}
