/*
 * Data type tagged with DataTable name TheraBalanceDieAcht, adding no members to BaseModuleData.
 */
using EvmeVio.Application.Database.Attributes;

namespace EvmeVio.Modules.TheraBalance.Auswertung.DieAcht
{
    [DataTable("TheraBalanceDieAcht")]
    public class ModuleData : BaseModuleData
    {
        public ModuleData()
        {
        }
    }
}
