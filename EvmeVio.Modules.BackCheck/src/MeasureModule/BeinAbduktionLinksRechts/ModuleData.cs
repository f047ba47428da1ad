/*
 * Persisted BackCheck measurement record in table BackCheckBeinAbduktionLinksRechts; all fields
 * and behaviour come from BackCheckModuleData.
 */
namespace EvmeVio.Modules.BackCheck.MeasureModule.BeinAbduktionLinksRechts
{
    using EvmeVio.Application;
    using EvmeVio.Application.Database.Attributes;

    [DataTable("BackCheckBeinAbduktionLinksRechts")]
    public class ModuleData : BackCheckModuleData
    {
    }
}
