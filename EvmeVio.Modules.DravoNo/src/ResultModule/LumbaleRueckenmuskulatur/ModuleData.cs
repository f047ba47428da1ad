using EvmeVio.Application.Database;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.Application.Statistics;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Modules;

namespace EvmeVio.Modules.DravoNo.ResultModule.LumbaleRueckenmuskulatur
{
    /// <summary>
    /// Stored in its own table; all fields come from SellazoModuleData.
    /// </summary>
    [DataTable("DravoNoLumbaleRueckenmuskulatur")]
    public class ModuleData : SellazoModuleData
    {
    }
}
