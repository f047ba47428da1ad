/*
 * Declares the sit-up test as a plain SimpleTestModule, with its data type mapped to the SitUpTest
 * table and no members of its own.
 */
using EvmeVio.Application.Database;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.Modules.RequiredModules.SimpleTestModuleBase;

namespace EvmeVio.Modules.OptionalModules.SitUpTest
{
    public class Module : SimpleTestModule
    {
        public Module()
        {
        }
    }

    [DataTable("SitUpTest")]
    public class ModuleData : SimpleTestModuleData
    {
    }
}
