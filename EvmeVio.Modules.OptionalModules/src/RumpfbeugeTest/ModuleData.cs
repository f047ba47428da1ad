using EvmeVio.Application.Database.Attributes;
using EvmeVio.Modules.RequiredModules.SimpleTestModuleBase;

namespace EvmeVio.Modules.OptionalModules.RumpfbeugeTest
{
    /// <summary>
    /// Datenmodell fuer die Rumpfbeuge
    /// </summary>
    [DataTable("RumpfbeugeTest")]
    public class ModuleData : SimpleTestModuleData
    {
    }
}
