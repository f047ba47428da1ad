/*
 * Data type tagged with DataTable name TheraBalanceDasOval, adding no members to BaseModuleData.
 */
using EvmeVio.Application.Database.Attributes;

namespace EvmeVio.Modules.TheraBalance.Auswertung.DasOval
{
    [DataTable("TheraBalanceDasOval")]
    public class ModuleData : BaseModuleData
    {
        public ModuleData()
        {
        }
    }
}
