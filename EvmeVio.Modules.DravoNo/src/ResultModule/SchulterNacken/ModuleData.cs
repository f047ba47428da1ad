using EvmeVio.Application.Database;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.Application.Statistics;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Modules;

namespace EvmeVio.Modules.DravoNo.ResultModule.SchulterNacken
{
    /// <summary>
    /// Stored in its own table; all fields come from SellazoModuleData.
    /// </summary>
    [DataTable("DravoNoSchulterNacken")]
    public class ModuleData : SellazoModuleData
    {
    }
}
