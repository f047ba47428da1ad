/*
 * Persisted BackCheck measurement record in table BackCheckHueftstreckungLinksRechts; it adds
 * nothing, so all fields and behaviour come from BackCheckModuleData.
 */
namespace EvmeVio.Modules.BackCheck.MeasureModule.HueftstreckungLinksRechts
{
    using EvmeVio.Application;
    using EvmeVio.Application.Database.Attributes;
    using EvmeVio.Application.Statistics;

    using EvmeVio.GUI.Controls;

    [DataTable("BackCheckHueftstreckungLinksRechts")]
    public class ModuleData : BackCheckModuleData
    {
    }
}
