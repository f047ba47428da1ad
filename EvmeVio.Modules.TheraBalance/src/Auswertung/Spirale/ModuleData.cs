using EvmeVio.Application.Database.Attributes;

namespace EvmeVio.Modules.TheraBalance.Auswertung.Spirale
{
    /// <summary>
    /// Results of this exercise, stored in table TheraBalanceSpirale.
    /// </summary>
    [DataTable("TheraBalanceSpirale")]
    public class ModuleData : BaseModuleData
    {
        public ModuleData()
        {
        }
    }
}
