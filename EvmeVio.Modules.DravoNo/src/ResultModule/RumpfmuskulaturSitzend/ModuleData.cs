using EvmeVio.Application.Database;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.Application.Statistics;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Modules;

namespace EvmeVio.Modules.DravoNo.ResultModule.RumpfmuskulaturSitzend
{
    /// <summary>
    /// Stored in its own table; all fields come from SellazoModuleData.
    /// </summary>
    [DataTable("DravoNoRumpfmuskulaturSitzend")]
    public class ModuleData : SellazoModuleData
    {
    }
}
