/*
 * Persisted BackCheck measurement record in table BackCheckRumpfLateralFlexion; it adds nothing,
 * so all fields and behaviour come from BackCheckModuleData.
 */
namespace EvmeVio.Modules.BackCheck.MeasureModule.RumpfLateralFlexion
{
    using EvmeVio.Application;
    using EvmeVio.Application.Database.Attributes;
    using EvmeVio.Application.Statistics;

    using EvmeVio.GUI.Controls;

    [DataTable("BackCheckRumpfLateralFlexion")]
    public class ModuleData : BackCheckModuleData
    {
    }
}
