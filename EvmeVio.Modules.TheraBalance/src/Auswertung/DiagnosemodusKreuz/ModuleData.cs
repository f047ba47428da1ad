/*
 * Data type tagged with DataTable name TheraBalanceDiagnosemodusKreuz; it declares nothing beyond
 * BaseModuleData.
 */
using EvmeVio.Application.Database.Attributes;

namespace EvmeVio.Modules.TheraBalance.Auswertung.DiagnosemodusKreuz
{
    [DataTable("TheraBalanceDiagnosemodusKreuz")]
    public class ModuleData : BaseModuleData
    {
        public ModuleData()
        {
        }
    }
}
