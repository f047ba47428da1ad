/*
 * Data type tagged with DataTable name TheraBalanceDiagnosemodus; it declares nothing beyond
 * BaseModuleData.
 */
using EvmeVio.Application.Database.Attributes;

namespace EvmeVio.Modules.TheraBalance.Auswertung.Diagnosemodus
{
    [DataTable("TheraBalanceDiagnosemodus")]
    public class ModuleData : BaseModuleData
    {
        public ModuleData()
        {
        }
    }
}
