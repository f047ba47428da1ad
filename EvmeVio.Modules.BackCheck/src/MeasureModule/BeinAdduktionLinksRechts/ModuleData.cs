/*
 * Persisted BackCheck measurement record in table BackCheckBeinAdduktionLinksRechts; all fields
 * and behaviour come from BackCheckModuleData.
 */
namespace EvmeVio.Modules.BackCheck.MeasureModule.BeinAdduktionLinksRechts
{
    using EvmeVio.Application;
    using EvmeVio.Application.Database.Attributes;

    [DataTable("BackCheckBeinAdduktionLinksRechts")]
    public class ModuleData : BackCheckModuleData
    {
    }
}
