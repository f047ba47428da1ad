/*
 * Persisted BackCheck measurement record in table BackCheckSchulterAbduktionLinksRechts; all
 * fields and behaviour come from BackCheckModuleData.
 */
namespace EvmeVio.Modules.BackCheck.MeasureModule.SchulterAbduktionLinksRechts
{
    using EvmeVio.Application;
    using EvmeVio.Application.Database.Attributes;

    [DataTable("BackCheckSchulterAbduktionLinksRechts")]
    public class ModuleData : BackCheckModuleData
    {
    }
}
