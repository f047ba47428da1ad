using EvmeVio.Application.Database;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.Application.Statistics;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Modules;

namespace EvmeVio.Modules.DravoNo.ResultModule.Brustmuskulatur
{
    /// <summary>
    /// Stored in its own table; all fields come from SellazoModuleData.
    /// </summary>
    [DataTable("DravoNoBrustmuskulatur")]
    public class ModuleData : SellazoModuleData
    {
    }
}
